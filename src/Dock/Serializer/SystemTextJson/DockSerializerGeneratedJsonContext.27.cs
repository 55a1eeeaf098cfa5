/*
 * Builds and caches System.Text.Json contract metadata for two enums and one object type, and
 * describes how the Spot type's members and constructor arguments map to JSON. Each public
 * property fetches its type info from Options once and keeps it in a backing field for later
 * calls. Each Create_ method first lets a converter found for the type through the options supply
 * the metadata, and otherwise builds a value converter for an enum or object metadata for a class.
 * It then stamps the result with this context as its origin. SpotPropInit lists eight readable
 * Spot properties, and SpotCtorParamInit lists the six constructor arguments used to fill the six
 * that cannot be set after construction.
 */
#nullable disable
#pragma warning disable CS8669
#pragma warning disable CS0162
#pragma warning disable CS0219
#pragma warning disable CA1814
namespace Dock.Serializer.SystemTextJson
{
    internal sealed partial class DockSerializerGeneratedJsonContext : global::System.Text.Json.Serialization.JsonSerializerContext
        , global::System.Text.Json.Serialization.Metadata.IJsonTypeInfoResolver
    {

        /// <inheritdoc/>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::LogBook.Core.Domain.ConfirmationService> ConfirmationService
        {
            // The null-coalescing assignment stores the first result, so later reads return the
            // same instance without asking Options again. The cast holds because GetTypeInfo is
            // given exactly this enum's type. If two threads read this at once, each may call
            // GetTypeInfo and the later assignment replaces the earlier one.
            get => _ConfirmationService ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::LogBook.Core.Domain.ConfirmationService>)Options.GetTypeInfo(typeof(global::LogBook.Core.Domain.ConfirmationService));
        }

        /// <inheritdoc/>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::LogBook.Core.Domain.QslStatus> QslStatus
        {
            // Same caching pattern as the property above, keyed on the QslStatus type instead of
            // ConfirmationService.
            get => _QslStatus ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::LogBook.Core.Domain.QslStatus>)Options.GetTypeInfo(typeof(global::LogBook.Core.Domain.QslStatus));
        }

        /// <inheritdoc/>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::LogBook.Core.Domain.Qso> Qso
        {
            // Qso is handled like the enums here. What differs is how Create_Qso builds the info:
            // it builds object metadata rather than a value converter.
            get => _Qso ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::LogBook.Core.Domain.Qso>)Options.GetTypeInfo(typeof(global::LogBook.Core.Domain.Qso));
        }

        /// <summary>
        /// Defines the source generated JSON serialization contract metadata for a given type.
        /// </summary>
#pragma warning disable SYSLIB0020
#pragma warning disable IL3050
#pragma warning disable IL2026
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::LogBook.Core.Domain.ConfirmationService> Create_ConfirmationService(global::System.Text.Json.JsonSerializerOptions options)
        {
            // The enum converter below is built only when this call returns false. When it returns
            // true, jsonTypeInfo comes back already filled from a converter reached through the
            // options, and the code goes straight to tagging its origin.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::LogBook.Core.Domain.ConfirmationService>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::LogBook.Core.Domain.ConfirmationService> jsonTypeInfo))
            {
                // GetEnumConverter with these options gives a single-value converter, so a
                // ConfirmationService is written as one JSON value rather than as an object with
                // members.
                global::System.Text.Json.Serialization.JsonConverter converter = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.GetEnumConverter<global::LogBook.Core.Domain.ConfirmationService>(options);
                // CreateValueInfo wraps the converter in type info that has no property list,
                // which is the usual shape for primitives and enums.
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateValueInfo<global::LogBook.Core.Domain.ConfirmationService>(options, converter);
            }

            // Both branches reach this line, so metadata that came from the converter lookup is
            // also tagged with this context as the resolver that produced it.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Defines the source generated JSON serialization contract metadata for a given type.
        /// </summary>
#pragma warning disable SYSLIB0020
#pragma warning disable IL3050
#pragma warning disable IL2026
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::LogBook.Core.Domain.QslStatus> Create_QslStatus(global::System.Text.Json.JsonSerializerOptions options)
        {
            // QslStatus follows the same two-way choice as ConfirmationService: a converter from
            // the options wins, and the enum value converter is only the fallback.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::LogBook.Core.Domain.QslStatus>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::LogBook.Core.Domain.QslStatus> jsonTypeInfo))
            {
                global::System.Text.Json.Serialization.JsonConverter converter = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.GetEnumConverter<global::LogBook.Core.Domain.QslStatus>(options);
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateValueInfo<global::LogBook.Core.Domain.QslStatus>(options, converter);
            }

            // Tagging happens after the if block so the origin is set whichever branch supplied
            // jsonTypeInfo.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Defines the source generated JSON serialization contract metadata for a given type.
        /// </summary>
#pragma warning disable SYSLIB0020
#pragma warning disable IL3050
#pragma warning disable IL2026
        private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] SpotPropInit(global::System.Text.Json.JsonSerializerOptions options)
        {
            // The array length must equal the number of property blocks that follow: indexes 0
            // through 7 are each filled exactly once. Adding a Spot member here means raising the
            // length, or the new assignment throws IndexOutOfRangeException.
            global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[8];

            var info0 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>()
            {
                // Spotter is init-only, so its setter throws instead of assigning. On read, its
                // value has to reach Spot through constructor argument 0 of the same name listed
                // in SpotCtorParamInit. The getter casts the boxed object back to Spot, so it
                // relies on the serializer only passing Spot instances.
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::LogBook.Cluster.Spot),
                Converter = null,
                Getter = static obj => ((global::LogBook.Cluster.Spot)obj).Spotter,
                Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Spotter",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::LogBook.Cluster.Spot).GetProperty("Spotter", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
            };

            // Both nullability flags are cleared because Spotter is a non-nullable string. When
            // the options ask the serializer to respect nullable annotations, writing or reading a
            // null Spotter is rejected instead of passing through.
            properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info0);
            properties[0].IsGetNullable = false;
            properties[0].IsSetNullable = false;

            // FrequencyHz is a long, so it is written as a JSON number, for example 14074000, and
            // like Spotter it can only be supplied through the constructor, at position 1.
            var info1 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<long>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::LogBook.Cluster.Spot),
                Converter = null,
                Getter = static obj => ((global::LogBook.Cluster.Spot)obj).FrequencyHz,
                Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "FrequencyHz",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::LogBook.Cluster.Spot).GetProperty("FrequencyHz", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(long), global::System.Array.Empty<global::System.Type>(), null),
            };

            // No nullability flags are set because a long can never hold null.
            properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<long>(options, info1);

            // Callsign repeats the Spotter pattern: a non-nullable, init-only string filled
            // through constructor position 2.
            var info2 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::LogBook.Cluster.Spot),
                Converter = null,
                Getter = static obj => ((global::LogBook.Cluster.Spot)obj).Callsign,
                Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Callsign",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::LogBook.Cluster.Spot).GetProperty("Callsign", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
            };

            // Same null rules as Spotter, applied to Callsign.
            properties[2] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info2);
            properties[2].IsGetNullable = false;
            properties[2].IsSetNullable = false;

            // Comment is also non-nullable and init-only. It matches constructor position 3.
            var info3 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::LogBook.Cluster.Spot),
                Converter = null,
                Getter = static obj => ((global::LogBook.Cluster.Spot)obj).Comment,
                Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Comment",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::LogBook.Cluster.Spot).GetProperty("Comment", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
            };

            // With annotations respected, a null Comment fails on both write and read, the same as
            // Spotter and Callsign.
            properties[3] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info3);
            properties[3].IsGetNullable = false;
            properties[3].IsSetNullable = false;

            // TimeUtc uses the default DateTime converter, which reads and writes ISO 8601 text.
            // The converter does not change the value's Kind, so the UTC in the name is not
            // enforced here.
            var info4 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.DateTime>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::LogBook.Cluster.Spot),
                Converter = null,
                Getter = static obj => ((global::LogBook.Cluster.Spot)obj).TimeUtc,
                Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "TimeUtc",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::LogBook.Cluster.Spot).GetProperty("TimeUtc", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.DateTime), global::System.Array.Empty<global::System.Type>(), null),
            };

            // DateTime is a value type, so, as with FrequencyHz, no nullability flags apply.
            properties[4] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.DateTime>(options, info4);

            // SpotterLocator is the one init-only string that may be null. It matches constructor
            // position 5, which is marked IsNullable = true.
            var info5 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::LogBook.Cluster.Spot),
                Converter = null,
                Getter = static obj => ((global::LogBook.Cluster.Spot)obj).SpotterLocator,
                Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "SpotterLocator",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::LogBook.Cluster.Spot).GetProperty("SpotterLocator", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
            };

            // No nullability flags are set here, unlike the other strings, so a null
            // SpotterLocator is accepted in both directions even when annotations are respected.
            properties[5] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info5);

            // Band has a null Setter and no constructor argument, so it is written out but any
            // Band member in incoming JSON has nowhere to go and does not affect the created Spot.
            var info6 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::LogBook.Cluster.Spot),
                Converter = null,
                Getter = static obj => ((global::LogBook.Cluster.Spot)obj).Band,
                Setter = null,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Band",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::LogBook.Cluster.Spot).GetProperty("Band", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
            };

            // Band's getter is left nullable, so a null Band is written as JSON null without
            // complaint.
            properties[6] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info6);

            // Mode is, like Band, a getter-only value that goes out in JSON and is never read
            // back.
            var info7 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::LogBook.Cluster.Spot),
                Converter = null,
                Getter = static obj => ((global::LogBook.Cluster.Spot)obj).Mode,
                Setter = null,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Mode",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::LogBook.Cluster.Spot).GetProperty("Mode", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
            };

            properties[7] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info7);
            // Only IsGetNullable is cleared because Mode has no setter. With annotations
            // respected, a Spot whose Mode returns null fails to serialize, while a null Band
            // still passes.
            properties[7].IsGetNullable = false;
            // Indexes 0 to 7 follow the order the blocks appear in, and that order is also the
            // member order in written JSON.
            return properties;
        }

        /// <summary>
        /// Defines the source generated JSON serialization contract metadata for a given type.
        /// </summary>
#pragma warning disable SYSLIB0020
#pragma warning disable IL3050
#pragma warning disable IL2026
        private static global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues[] SpotCtorParamInit()
        {
            // Positions 0 to 5 give the argument order for Spot's constructor. Each Name matches a
            // property listed in SpotPropInit so incoming JSON members can be bound to arguments.
            // Band and Mode are absent, which is why they are output-only. Since no entry has a
            // default value, a member missing from the JSON is passed as the type's default, such
            // as null or 0, unless the options require constructor parameters to be present.
            return new global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues[]
            {
                new()
                {
                    // Only Position 5, SpotterLocator, is marked IsNullable = true; every other
                    // argument is non-nullable, matching the property flags set in SpotPropInit.
                    Name = "Spotter",
                    ParameterType = typeof(string),
                    Position = 0,
                    HasDefaultValue = false,
                    DefaultValue = null,
                    IsNullable = false
                },
                new()
                {
                    Name = "FrequencyHz",
                    ParameterType = typeof(long),
                    Position = 1,
                    HasDefaultValue = false,
                    DefaultValue = null,
                    IsNullable = false
                },
                new()
                {
                    Name = "Callsign",
                    ParameterType = typeof(string),
                    Position = 2,
                    HasDefaultValue = false,
                    DefaultValue = null,
                    IsNullable = false
                },
                new()
                {
                    Name = "Comment",
                    ParameterType = typeof(string),
                    Position = 3,
                    HasDefaultValue = false,
                    DefaultValue = null,
                    IsNullable = false
                },
                new()
                {
                    Name = "TimeUtc",
                    ParameterType = typeof(global::System.DateTime),
                    Position = 4,
                    HasDefaultValue = false,
                    DefaultValue = null,
                    IsNullable = false
                },
                new()
                {
                    Name = "SpotterLocator",
                    ParameterType = typeof(string),
                    Position = 5,
                    HasDefaultValue = false,
                    DefaultValue = null,
                    IsNullable = true
                },
            };
        }

        /// <summary>
        /// Defines the source generated JSON serialization contract metadata for a given type.
        /// </summary>
#pragma warning disable SYSLIB0020
#pragma warning disable IL3050
#pragma warning disable IL2026
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::LogBook.Core.Domain.Qso> Create_Qso(global::System.Text.Json.JsonSerializerOptions options)
        {
            // As with the enums, object metadata is built only when no converter from the options
            // has already produced the info.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::LogBook.Core.Domain.Qso>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::LogBook.Core.Domain.Qso> jsonTypeInfo))
            {
                // ObjectCreator calls the public parameterless constructor. Because the
                // parameterized creator and the constructor parameter initializer are both null,
                // reading a Qso means creating an empty instance first and then assigning each
                // property through its setter. SerializeHandler is null, so writing also goes
                // through the property metadata rather than a dedicated fast path. The property
                // list comes from QsoPropInit, called with the same options when the metadata is
                // first needed.
                var objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::LogBook.Core.Domain.Qso>()
                {
                    ObjectCreator = static () => new global::LogBook.Core.Domain.Qso(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => QsoPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = static () => typeof(global::LogBook.Core.Domain.Qso).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, global::System.Array.Empty<global::System.Type>(), null),
                    SerializeHandler = null
                };

                // CreateObjectInfo combines the creator, the property initializer and the options
                // into one JsonTypeInfo for Qso.
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::LogBook.Core.Domain.Qso>(options, objectInfo);
                // Default number handling is strict, so numeric Qso members must appear as JSON
                // numbers; quoted numbers such as "5" are rejected unless a property sets its own
                // handling.
                jsonTypeInfo.NumberHandling = default;
            }

            // Set outside the if block so that Qso info coming from the converter branch is also
            // tagged with this context.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
#pragma warning restore SYSLIB0020
#pragma warning restore IL3050
#pragma warning restore IL2026
    }
}
#pragma warning restore CS8669
#pragma warning restore CS0162
#pragma warning restore CS0219
#pragma warning restore CA1814
