/*
 * Supplies System.Text.Json metadata for four types: an interface with one Content property, two
 * enums, and a type built through an eight-argument constructor. Each public property fetches its
 * type info from Options once and caches it in a backing field. The Create_ methods build the
 * metadata. Each one first defers to a runtime custom converter found in the options, and only
 * without one builds object or enum metadata; either way it marks this context as the originating
 * resolver.
 */
namespace Dock.Serializer.SystemTextJson
{
    using Dock.Model.Controls;
    using Dock.Model.Core;
    using System.Text.Json;
    using System.Text.Json.Serialization;
    using Metadata = System.Text.Json.Serialization.Metadata;

    internal sealed partial class DockSerializerGeneratedJsonContext
    : JsonSerializerContext, Metadata.IJsonTypeInfoResolver
    {
        public Metadata.JsonTypeInfo<IToolTemplate> DockType4
        {
            // The ??= keeps the first result for later calls; GetTypeInfo returns the untyped
            // JsonTypeInfo, so the cast narrows it to the generic form.
            get => _DockType4 ??= (Metadata.JsonTypeInfo<IToolTemplate>)Options.GetTypeInfo(typeof(IToolTemplate));
        }

        private Metadata.JsonTypeInfo<IToolTemplate> Create_DockType4(JsonSerializerOptions options)
        {
            // When the options hold a custom converter for IToolTemplate, its metadata is used
            // unchanged and the object description below is skipped.
            if (!TryGetTypeInfoForRuntimeCustomConverter<Dock.Model.Controls.IToolTemplate>(options, out Metadata.JsonTypeInfo<IToolTemplate> jsonTypeInfo))
            {
                // ObjectCreator is null since an interface has no constructor, so this metadata
                // cannot create an IToolTemplate when reading; with SerializeHandler also null,
                // writing goes through the property metadata.
                Metadata.JsonObjectInfoValues<Dock.Model.Controls.IToolTemplate> objectInfo = new Metadata.JsonObjectInfoValues<IToolTemplate>
                {
                    ObjectCreator = null,
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => DockType4PropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = null,
                    SerializeHandler = null
                };

                jsonTypeInfo = Metadata.JsonMetadataServices.CreateObjectInfo(options, objectInfo);
                jsonTypeInfo.NumberHandling = null;
            }

            // Set on both branches, so converter-based and built metadata alike report this
            // context as their source.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Builds the single property entry, Content, declared as object?, so its value is written
        /// according to its runtime type.
        /// </summary>
        private static Metadata.JsonPropertyInfo[] DockType4PropInit(JsonSerializerOptions options)
        {
            var properties = new Metadata.JsonPropertyInfo[1];

            var info0 = new Metadata.JsonPropertyInfoValues<object?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = true,
                DeclaringType = typeof(Dock.Model.Controls.IToolTemplate),
                Converter = null,
                Getter = static obj => ((Dock.Model.Controls.IToolTemplate)obj).Content,
                Setter = static (obj, value) => ((Dock.Model.Controls.IToolTemplate)obj).Content = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Content",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(Dock.Model.Controls.IToolTemplate).GetProperty("Content", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(object), global::System.Array.Empty<global::System.Type>(), null)
            };

            properties[0] = Metadata.JsonMetadataServices.CreatePropertyInfo<object?>(options, info0);

            return properties;
        }

        public Metadata.JsonTypeInfo<Alignment> DockType60
        {
            get => _DockType60 ??= (Metadata.JsonTypeInfo<Alignment>)Options.GetTypeInfo(typeof(Alignment));
        }

        private Metadata.JsonTypeInfo<Alignment> Create_DockType60(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<Dock.Model.Core.Alignment>(options, out Metadata.JsonTypeInfo<Alignment> jsonTypeInfo))
            {
                // An enum needs no property list; the enum converter from the options reads and
                // writes Alignment values.
                jsonTypeInfo = Metadata.JsonMetadataServices.CreateValueInfo<Alignment>(options, Metadata.JsonMetadataServices.GetEnumConverter<Alignment>(options));
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        public Metadata.JsonTypeInfo<DockCapability> DockCapability
        {
            get => _DockCapability ??= (Metadata.JsonTypeInfo<DockCapability>)Options.GetTypeInfo(typeof(DockCapability));
        }

        private Metadata.JsonTypeInfo<DockCapability> Create_DockCapability(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<Dock.Model.Core.DockCapability>(options, out Metadata.JsonTypeInfo<DockCapability> jsonTypeInfo))
            {
                // Same pattern as Alignment: without a custom converter, the options' enum
                // converter handles DockCapability.
                jsonTypeInfo = Metadata.JsonMetadataServices.CreateValueInfo<DockCapability>(options, Metadata.JsonMetadataServices.GetEnumConverter<DockCapability>(options));
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        public Metadata.JsonTypeInfo<DockCapabilityEvaluation> DockCapabilityEvaluation
        {
            get => _DockCapabilityEvaluation ??= (Metadata.JsonTypeInfo<DockCapabilityEvaluation>)Options.GetTypeInfo(typeof(DockCapabilityEvaluation));
        }

        private Metadata.JsonTypeInfo<Dock.Model.Core.DockCapabilityEvaluation> Create_DockCapabilityEvaluation(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<Dock.Model.Core.DockCapabilityEvaluation>(options, out Metadata.JsonTypeInfo<DockCapabilityEvaluation> jsonTypeInfo))
            {
                Metadata.JsonObjectInfoValues<Dock.Model.Core.DockCapabilityEvaluation> objectInfo = new Metadata.JsonObjectInfoValues<DockCapabilityEvaluation>
                {
                    ObjectCreator = null,
                    ObjectWithParameterizedConstructorCreator = static args => new Dock.Model.Core.DockCapabilityEvaluation((Dock.Model.Core.DockCapability)args[0], (bool)args[1], (bool?)args[2], (bool?)args[3], (bool?)args[4], (bool)args[5], (Dock.Model.Core.DockCapabilityValueSource)args[6], (string)args[7]!),
                    PropertyMetadataInitializer = _ => DockCapabilityEvaluationPropInit(options),
                    ConstructorParameterMetadataInitializer = DockCapabilityEvaluationCtorParamInit,
                    ConstructorAttributeProviderFactory = static () => typeof(Dock.Model.Core.DockCapabilityEvaluation).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { typeof(Dock.Model.Core.DockCapability), typeof(bool), typeof(bool?), typeof(bool?), typeof(bool?), typeof(bool), typeof(Dock.Model.Core.DockCapabilityValueSource), typeof(string) }, null),
                    SerializeHandler = null
                };

                jsonTypeInfo = Metadata.JsonMetadataServices.CreateObjectInfo<DockCapabilityEvaluation>(options, objectInfo);
                // A null NumberHandling leaves the setting from the options in force for this
                // type.
                jsonTypeInfo.NumberHandling = null;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
    }
}
