/*
 * Builds System.Text.Json source-generated metadata for QsoReference and StationProfile inside the
 * partial serializer context. Each Create_ method first asks
 * TryGetTypeInfoForRuntimeCustomConverter whether a converter supplied through the options should
 * handle the type. Only when none does, it assembles object metadata from a parameterless creator
 * and a lazy property initializer. QsoReferencePropInit returns five property descriptors in a
 * fixed order, each with static getter and setter lambdas that read and write the members by
 * direct cast instead of reflection. The StationProfile property caches its type info in a backing
 * field on first access. Both Create_ methods stamp OriginatingResolver with this context before
 * returning.
 */
#pragma warning disable CS0108
#nullable enable annotations
#nullable disable warnings

// Suppress warnings about [Obsolete] member usage in generated code.
#pragma warning disable CS0612, CS0618

namespace Dock.Serializer.SystemTextJson
{
    /// <summary>
    /// Source-generated JSON typed metadata.
    /// </summary>
    internal sealed partial class DockSerializerGeneratedJsonContext : global::System.Text.Json.Serialization.JsonSerializerContext
    {
        /// <summary>
        /// Defines the source generated <see cref="JsonTypeInfo{LogBook.Core.Domain.QsoReference}"/>
        /// for type <see cref="global::LogBook.Core.Domain.QsoReference"/>.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::LogBook.Core.Domain.QsoReference> Create_QsoReference(global::System.Text.Json.JsonSerializerOptions options)
        {
            // When the options carry a converter for QsoReference, the type info is built around
            // that converter and the whole block below is skipped. The converter then owns the
            // JSON shape, and QsoReferencePropInit is never called.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::LogBook.Core.Domain.QsoReference>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::LogBook.Core.Domain.QsoReference> jsonTypeInfo))
            {
                global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::LogBook.Core.Domain.QsoReference> objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::LogBook.Core.Domain.QsoReference>
                {
                    // Deserialization creates an empty instance through the parameterless
                    // constructor and then assigns each property through its setter. Both
                    // constructor-parameter entries are null because no constructor binding is
                    // used, and a null SerializeHandler means writing goes through the
                    // per-property metadata rather than a dedicated writer.
                    ObjectCreator = static () => new global::LogBook.Core.Domain.QsoReference(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => QsoReferencePropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = static () => typeof(global::LogBook.Core.Domain.QsoReference).GetConstructor(global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, global::System.Array.Empty<global::System.Type>(), null),
                    SerializeHandler = null,
                };
                // CreateObjectInfo combines the options with objectInfo. The property initializer
                // lambda ignores its argument and calls QsoReferencePropInit with the captured
                // options once the properties are first needed, not here.
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::LogBook.Core.Domain.QsoReference>(options, objectInfo);
                // A null NumberHandling leaves number handling to whatever the options specify,
                // since this type declares no override of its own.
                jsonTypeInfo.NumberHandling = default(global::System.Nullable<global::System.Text.Json.Serialization.JsonNumberHandling>);
            }

            // This is set on both paths, including the converter-backed one. The returned info
            // therefore always reports this context as the resolver that produced it.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
        /// <summary>
        /// The array order Id, QsoId, Program, Reference, IsMine is the order in which properties
        /// are written, because none of the descriptors sets an explicit order.
        /// </summary>
        private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] QsoReferencePropInit(global::System.Text.Json.JsonSerializerOptions options)
        {
            // The length 5 must match the five assignments below. A new QsoReference property
            // needs both a larger array and another descriptor, or an index error occurs or the
            // member is left out.
            var properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[5];

            // Converter is null, so the Guid converter is taken from the options. A null
            // JsonPropertyName means the JSON name comes from "Id" after the options' naming
            // policy is applied. For example, a camel-case policy gives "id".
            var info0 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.Guid>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::LogBook.Core.Domain.QsoReference),
                Converter = null,
                Getter = static (obj) => ((global::LogBook.Core.Domain.QsoReference)obj).Id,
                Setter = static (obj, value) => ((global::LogBook.Core.Domain.QsoReference)obj).Id = value,
                IgnoreCondition = default(global::System.Nullable<global::System.Text.Json.Serialization.JsonIgnoreCondition>),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Nullable<global::System.Text.Json.Serialization.JsonNumberHandling>),
                PropertyName = "Id",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::LogBook.Core.Domain.QsoReference).GetProperty("Id", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Guid), global::System.Array.Empty<global::System.Type>(), null)
            };
            // CreatePropertyInfo binds the descriptor to these options, which is where the Guid
            // converter and naming policy are resolved.
            properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.Guid>(options, info0);

            // QsoId follows the same Guid pattern as Id. It is written second and matched by the
            // name "QsoId" after the naming policy is applied.
            var info1 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.Guid>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::LogBook.Core.Domain.QsoReference),
                Converter = null,
                Getter = static (obj) => ((global::LogBook.Core.Domain.QsoReference)obj).QsoId,
                Setter = static (obj, value) => ((global::LogBook.Core.Domain.QsoReference)obj).QsoId = value,
                IgnoreCondition = default(global::System.Nullable<global::System.Text.Json.Serialization.JsonIgnoreCondition>),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Nullable<global::System.Text.Json.Serialization.JsonNumberHandling>),
                PropertyName = "QsoId",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::LogBook.Core.Domain.QsoReference).GetProperty("QsoId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Guid), global::System.Array.Empty<global::System.Type>(), null)
            };
            properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.Guid>(options, info1);

            // Program is the first string member. Its converter is likewise resolved from the
            // options.
            var info2 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::LogBook.Core.Domain.QsoReference),
                Converter = null,
                Getter = static (obj) => ((global::LogBook.Core.Domain.QsoReference)obj).Program,
                Setter = static (obj, value) => ((global::LogBook.Core.Domain.QsoReference)obj).Program = value,
                IgnoreCondition = default(global::System.Nullable<global::System.Text.Json.Serialization.JsonIgnoreCondition>),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Nullable<global::System.Text.Json.Serialization.JsonNumberHandling>),
                PropertyName = "Program",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::LogBook.Core.Domain.QsoReference).GetProperty("Program", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null)
            };
            properties[2] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info2);
            // Marks Program as non-nullable when it is read. This takes effect only when the
            // options respect nullable annotations, in which case serializing an instance whose
            // Program is null throws instead of writing JSON null.
            properties[2].IsGetNullable = false;
            // The read-side counterpart: under the same option, a JSON null for Program is
            // rejected instead of being stored.
            properties[2].IsSetNullable = false;

            // Reference repeats the Program pattern as a second string member, written fourth.
            var info3 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::LogBook.Core.Domain.QsoReference),
                Converter = null,
                Getter = static (obj) => ((global::LogBook.Core.Domain.QsoReference)obj).Reference,
                Setter = static (obj, value) => ((global::LogBook.Core.Domain.QsoReference)obj).Reference = value,
                IgnoreCondition = default(global::System.Nullable<global::System.Text.Json.Serialization.JsonIgnoreCondition>),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Nullable<global::System.Text.Json.Serialization.JsonNumberHandling>),
                PropertyName = "Reference",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::LogBook.Core.Domain.QsoReference).GetProperty("Reference", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null)
            };
            properties[3] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info3);
            // The same nullability rule as Program applies to Reference in both directions.
            properties[3].IsGetNullable = false;
            properties[3].IsSetNullable = false;

            // IsMine is a bool value type, so unlike the two strings it receives no nullability
            // flags after creation.
            var info4 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<bool>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::LogBook.Core.Domain.QsoReference),
                Converter = null,
                Getter = static (obj) => ((global::LogBook.Core.Domain.QsoReference)obj).IsMine,
                Setter = static (obj, value) => ((global::LogBook.Core.Domain.QsoReference)obj).IsMine = value,
                IgnoreCondition = default(global::System.Nullable<global::System.Text.Json.Serialization.JsonIgnoreCondition>),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Nullable<global::System.Text.Json.Serialization.JsonNumberHandling>),
                PropertyName = "IsMine",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::LogBook.Core.Domain.QsoReference).GetProperty("IsMine", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(bool), global::System.Array.Empty<global::System.Type>(), null)
            };
            properties[4] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<bool>(options, info4);

            // The returned array becomes the type's property list. Its order and length stay as
            // built here.
            return properties;
        }

        /// <summary>
        /// Gets the <see cref="JsonTypeInfo{LogBook.Core.Domain.StationProfile}"/> for the type for this instance of <see cref="DockSerializerGeneratedJsonContext"/>.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::LogBook.Core.Domain.StationProfile> StationProfile
        {
            // The first read asks Options for StationProfile's metadata and caches the result, and
            // later reads return the cached instance. The cast holds because GetTypeInfo for a
            // type returns the generic info of that same type.
            get => _StationProfile ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::LogBook.Core.Domain.StationProfile>)Options.GetTypeInfo(typeof(global::LogBook.Core.Domain.StationProfile));
        }

        /// <summary>
        /// Defines the source generated <see cref="JsonTypeInfo{LogBook.Core.Domain.StationProfile}"/>
        /// for type <see cref="global::LogBook.Core.Domain.StationProfile"/>.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::LogBook.Core.Domain.StationProfile> Create_StationProfile(global::System.Text.Json.JsonSerializerOptions options)
        {
            // This is the same converter check as for QsoReference. A converter for StationProfile
            // in the options replaces the object metadata built below.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::LogBook.Core.Domain.StationProfile>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::LogBook.Core.Domain.StationProfile> jsonTypeInfo))
            {

                // StationProfile is also created through its parameterless constructor and
                // populated through setters. Its property list is produced lazily by
                // StationProfilePropInit with the captured options.
                global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::LogBook.Core.Domain.StationProfile> objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::LogBook.Core.Domain.StationProfile>
                {
                    ObjectCreator = static () => new global::LogBook.Core.Domain.StationProfile(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => StationProfilePropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = static () => typeof(global::LogBook.Core.Domain.StationProfile).GetConstructor(global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, global::System.Array.Empty<global::System.Type>(), null),
                    SerializeHandler = null,
                };

                // The resulting info combines the options and objectInfo. The property list is not
                // built until it is first needed.
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::LogBook.Core.Domain.StationProfile>(options, objectInfo);
                // A null value again defers number handling to the options.
                jsonTypeInfo.NumberHandling = default(global::System.Nullable<global::System.Text.Json.Serialization.JsonNumberHandling>);
            }

            // OriginatingResolver is set on both branches, so converter-backed and metadata-backed
            // infos both report this context as their source.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
    }
}
