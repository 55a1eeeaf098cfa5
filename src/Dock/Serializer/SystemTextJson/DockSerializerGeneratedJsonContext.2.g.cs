#pragma warning disable CS9113 // Parameter is unread.
#nullable enable

using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;

namespace Dock.Serializer.SystemTextJson
{
    internal sealed partial class DockSerializerGeneratedJsonContext : global::System.Text.Json.Serialization.JsonSerializerContext
    {
        /// <summary>
        /// Defines the <see cref="DockType5PropInit"/>
        /// </summary>
        private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] DockType5PropInit(global::System.Text.Json.JsonSerializerOptions options)
        {
            var properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[7];

            JsonPropertyInfoValues<bool> info0 = new() { IsProperty = true, IsPublic = true,  IsVirtual = false, DeclaringType = typeof(global::Dock.Model.Core.DockCapabilityOverrides), Converter = null, Getter = static (obj) => ((global::Dock.Model.Core.DockCapabilityOverrides)obj).HasAnyOverride, Setter = null, IgnoreCondition = default, HasJsonInclude = false, IsExtensionData = false, NumberHandling = default, PropertyName = "HasAnyOverride", JsonPropertyName = null, AttributeProviderFactory = static () => typeof(global::Dock.Model.Core.DockCapabilityOverrides).GetProperty("HasAnyOverride", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic, null, typeof(bool), global::System.Array.Empty<global::System.Type>(), null) };

            properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info0);

            JsonPropertyInfoValues<bool?> info1 = new() { IsProperty = true, IsPublic = true,  IsVirtual = false, DeclaringType = typeof(global::Dock.Model.Core.DockCapabilityPolicy), Converter = null, Getter = static (obj) => ((global::Dock.Model.Core.DockCapabilityPolicy)obj).CanClose, Setter = static (obj, value) => ((global::Dock.Model.Core.DockCapabilityPolicy)obj).CanClose = value, IgnoreCondition = default, HasJsonInclude = false, IsExtensionData = false, NumberHandling = default, PropertyName = "CanClose", JsonPropertyName = null, AttributeProviderFactory = static () => typeof(global::Dock.Model.Core.DockCapabilityPolicy).GetProperty("CanClose", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic, null, typeof(bool?), global::System.Array.Empty<global::System.Type>(), null) };

            properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info1);

            JsonPropertyInfoValues<bool?> info2 = new() { IsProperty = true, IsPublic = true,  IsVirtual = false, DeclaringType = typeof(global::Dock.Model.Core.DockCapabilityPolicy), Converter = null, Getter = static (obj) => ((global::Dock.Model.Core.DockCapabilityPolicy)obj).CanPin, Setter = static (obj, value) => ((global::Dock.Model.Core.DockCapabilityPolicy)obj).CanPin = value, IgnoreCondition = default, HasJsonInclude = false, IsExtensionData = false, NumberHandling = default, PropertyName = "CanPin", JsonPropertyName = null, AttributeProviderFactory = static () => typeof(global::Dock.Model.Core.DockCapabilityPolicy).GetProperty("CanPin", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic, null, typeof(bool?), global::System.Array.Empty<global::System.Type>(), null) };

            properties[2] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info2);

            JsonPropertyInfoValues<bool?> info3 = new() { IsProperty = true, IsPublic = true,  IsVirtual = false, DeclaringType = typeof(global::Dock.Model.Core.DockCapabilityPolicy), Converter = null, Getter = static (obj) => ((global::Dock.Model.Core.DockCapabilityPolicy)obj).CanFloat, Setter = static (obj, value) => ((global::Dock.Model.Core.DockCapabilityPolicy)obj).CanFloat = value, IgnoreCondition = default, HasJsonInclude = false, IsExtensionData = false, NumberHandling = default, PropertyName = "CanFloat", JsonPropertyName = null, AttributeProviderFactory = static () => typeof(global::Dock.Model.Core.DockCapabilityPolicy).GetProperty("CanFloat", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic, null, typeof(bool?), global::System.Array.Empty<global::System.Type>(), null) };

            properties[3] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info3);

            JsonPropertyInfoValues<bool?> info4 = new() { IsProperty = true, IsPublic = true,  IsVirtual = false, DeclaringType = typeof(global::Dock.Model.Core.DockCapabilityPolicy), Converter = null, Getter = static (obj) => ((global::Dock.Model.Core.DockCapabilityPolicy)obj).CanDrag, Setter = static (obj, value) => ((global::Dock.Model.Core.DockCapabilityPolicy)obj).CanDrag = value, IgnoreCondition = default, HasJsonInclude = false, IsExtensionData = false, NumberHandling = default, PropertyName = "CanDrag", JsonPropertyName = null, AttributeProviderFactory = static () => typeof(global::Dock.Model.Core.DockCapabilityPolicy).GetProperty("CanDrag", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic, null, typeof(bool?), global::System.Array.Empty<global::System.Type>(), null) };

            properties[4] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info4);

            JsonPropertyInfoValues<bool?> info5 = new() { IsProperty = true, IsPublic = true,  IsVirtual = false, DeclaringType = typeof(global::Dock.Model.Core.DockCapabilityPolicy), Converter = null, Getter = static (obj) => ((global::Dock.Model.Core.DockCapabilityPolicy)obj).CanDrop, Setter = static (obj, value) => ((global::Dock.Model.Core.DockCapabilityPolicy)obj).CanDrop = value, IgnoreCondition = default, HasJsonInclude = false, IsExtensionData = false, NumberHandling = default, PropertyName = "CanDrop", JsonPropertyName = null, AttributeProviderFactory = static () => typeof(global::Dock.Model.Core.DockCapabilityPolicy).GetProperty("CanDrop", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic, null, typeof(bool?), global::System.Array.Empty<global::System.Type>(), null) };

            properties[5] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info5);

            JsonPropertyInfoValues<bool?> info6 = new() { IsProperty = true, IsPublic = true,  IsVirtual = false, DeclaringType = typeof(global::Dock.Model.Core.DockCapabilityPolicy), Converter = null, Getter = static (obj) => ((global::Dock.Model.Core.DockCapabilityPolicy)obj).CanDockAsDocument, Setter = static (obj, value) => ((global::Dock.Model.Core.DockCapabilityPolicy)obj).CanDockAsDocument = value, IgnoreCondition = default, HasJsonInclude = false, IsExtensionData = false, NumberHandling = default, PropertyName = "CanDockAsDocument", JsonPropertyName = null, AttributeProviderFactory = static () => typeof(global::Dock.Model.Core.DockCapabilityPolicy).GetProperty("CanDockAsDocument", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic, null, typeof(bool?), global::System.Array.Empty<global::System.Type>(), null) };

            properties[6] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info6);

            return properties;
        }

        private JsonTypeInfo<global::Dock.Model.Core.DockCapabilityPolicy>? _DockType6;
        /// <summary>
        /// Gets the JsonTypeInfo for <see cref="global::Dock.Model.Core.DockCapabilityPolicy"/>.
        /// </summary>
        public JsonTypeInfo<global::Dock.Model.Core.DockCapabilityPolicy> DockType6 => _DockType6 ?? (_DockType6 = (JsonTypeInfo<global::Dock.Model.Core.DockCapabilityPolicy>)Options.GetTypeInfo(typeof(global::Dock.Model.Core.DockCapabilityPolicy)));

        /// <summary>
        /// Defines the <see cref="Create_DockType6(global::System.Text.Json.JsonSerializerOptions)"/>
        /// </summary>
        /// <param name="options">The <see cref="global::System.Text.Json.JsonSerializerOptions"/></param>
        /// <returns>The <see cref="JsonTypeInfo"/></returns>
        private JsonTypeInfo<global::Dock.Model.Core.DockCapabilityPolicy> Create_DockType6(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Dock.Model.Core.DockCapabilityPolicy>(options, out JsonTypeInfo<global::Dock.Model.Core.DockCapabilityPolicy> jsonTypeInfo))
            {
                JsonObjectInfoValues<global::Dock.Model.Core.DockCapabilityPolicy> objectInfo = new()
                {
                    ObjectCreator = static () => new global::Dock.Model.Core.DockCapabilityPolicy(),
                    PropertyMetadataInitializer = _ => DockType6PropInit(options),
                    ConstructorAttributeProviderFactory = static () => typeof(global::Dock.Model.Core.DockCapabilityPolicy).GetConstructor(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic, null, global::System.Array.Empty<global::System.Type>(), null),
                };

                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::Dock.Model.Core.DockCapabilityPolicy>(options, objectInfo);
                jsonTypeInfo.NumberHandling = default;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
    }
}
#pragma warning restore CS9113 // Parameter is unread.
