/*
 * Supplies System.Text.Json source-generated metadata for TimeSpan, Type, ICommand, int, long,
 * their nullable forms, object and string. Each public accessor caches the JsonTypeInfo obtained
 * from Options.GetTypeInfo. Each Create_ method builds that metadata: it first asks the helper
 * chain TryGetTypeInfoForRuntimeCustomConverter, GetRuntimeConverterForType and ExpandConverter
 * whether a converter registered on the options handles the type. Only when none does is a
 * built-in converter or an object description used. Every built info has OriginatingResolver set
 * to this context, and the GetTypeInfo override sends lookups back through Options.
 */
#pragma warning disable 1591, CS1998

using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;

namespace Dock.Serializer.SystemTextJson;

internal sealed partial class DockSerializerGeneratedJsonContext : JsonSerializerContext, IJsonTypeInfoResolver
{

    /// <summary>
    /// The ??= runs the options lookup only while _TimeSpan is null, and later reads reuse the
    /// cached info. The cast holds because a lookup for typeof(TimeSpan) yields a
    /// JsonTypeInfo&lt;TimeSpan&gt;.
    /// </summary>
    public JsonTypeInfo<global::System.TimeSpan> TimeSpan => _TimeSpan ??= (JsonTypeInfo<global::System.TimeSpan>)Options.GetTypeInfo(typeof(global::System.TimeSpan));

    private JsonTypeInfo<global::System.TimeSpan> Create_TimeSpan(JsonSerializerOptions options)
    {
        // A converter registered on the options wins over the built-in one. The out value is only
        // meaningful when this call returns true.
        if (!TryGetTypeInfoForRuntimeCustomConverter<global::System.TimeSpan>(options, out JsonTypeInfo<global::System.TimeSpan> jsonTypeInfo))
        {
            jsonTypeInfo = JsonMetadataServices.CreateValueInfo<global::System.TimeSpan>(options, JsonMetadataServices.TimeSpanConverter);
        }

        // Records this context as the resolver that produced the metadata, on both the
        // custom-converter and built-in paths.
        jsonTypeInfo.OriginatingResolver = this;
        return jsonTypeInfo;
    }
    public JsonTypeInfo<global::System.Type> DockType41 => _DockType41 ??= (JsonTypeInfo<global::System.Type>)Options.GetTypeInfo(typeof(global::System.Type));

    private JsonTypeInfo<global::System.Type> Create_DockType41(JsonSerializerOptions options)
    {
        if (!TryGetTypeInfoForRuntimeCustomConverter<global::System.Type>(options, out JsonTypeInfo<global::System.Type> jsonTypeInfo))
        {
            // Type gets a converter that reports the type as unsupported instead of reading or
            // writing it.
            jsonTypeInfo = JsonMetadataServices.CreateValueInfo<global::System.Type>(options, JsonMetadataServices.GetUnsupportedTypeConverter<global::System.Type>());
        }

        jsonTypeInfo.OriginatingResolver = this;
        return jsonTypeInfo;
    }
    public JsonTypeInfo<global::System.Windows.Input.ICommand> ICommand => _ICommand ??= (JsonTypeInfo<global::System.Windows.Input.ICommand>)Options.GetTypeInfo(typeof(global::System.Windows.Input.ICommand));

    private JsonTypeInfo<global::System.Windows.Input.ICommand> Create_ICommand(JsonSerializerOptions options)
    {
        if (!TryGetTypeInfoForRuntimeCustomConverter<global::System.Windows.Input.ICommand>(options, out JsonTypeInfo<global::System.Windows.Input.ICommand> jsonTypeInfo))
        {
            // ICommand is described as an object with no creator delegate and no constructor
            // parameters, so the metadata offers no way to construct an instance.
            JsonObjectInfoValues<global::System.Windows.Input.ICommand> objectInfo = new JsonObjectInfoValues<global::System.Windows.Input.ICommand>
            {
                ObjectCreator = null,
                ObjectWithParameterizedConstructorCreator = null,
                PropertyMetadataInitializer = _ => ICommandPropInit(options),
                ConstructorParameterMetadataInitializer = null,
                ConstructorAttributeProviderFactory = null,
                SerializeHandler = null,
            };

            jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<global::System.Windows.Input.ICommand>(options, objectInfo);
            // A null NumberHandling leaves number handling to whatever the options specify.
            jsonTypeInfo.NumberHandling = null;
        }

        jsonTypeInfo.OriginatingResolver = this;
        return jsonTypeInfo;
    }

    /// <summary>
    /// Returns an empty array, so none of ICommand's members take part and an instance serializes
    /// with no properties.
    /// </summary>
    private static JsonPropertyInfo[] ICommandPropInit(JsonSerializerOptions options)
    {
        JsonPropertyInfo[] properties = [
        ];
        return properties;
    }
    public JsonTypeInfo<int> Int32 => _Int32 ??= (JsonTypeInfo<int>)Options.GetTypeInfo(typeof(int));

    private JsonTypeInfo<int> Create_Int32(JsonSerializerOptions options)
    {
        if (!TryGetTypeInfoForRuntimeCustomConverter<int>(options, out JsonTypeInfo<int> jsonTypeInfo))
        {
            jsonTypeInfo = JsonMetadataServices.CreateValueInfo<int>(options, JsonMetadataServices.Int32Converter);
        }

        jsonTypeInfo.OriginatingResolver = this;
        return jsonTypeInfo;
    }
    public JsonTypeInfo<int?> NullableInt32 => _NullableInt32 ??= (JsonTypeInfo<int?>)Options.GetTypeInfo(typeof(int?));

    private JsonTypeInfo<int?> Create_NullableInt32(JsonSerializerOptions options)
    {
        if (!TryGetTypeInfoForRuntimeCustomConverter<int?>(options, out JsonTypeInfo<int?>? jsonTypeInfo))
        {
            // The nullable converter wraps the int converter resolved from these same options, so
            // a custom int converter also applies to int?.
            JsonConverter<int?>? valueConverter = (JsonConverter<int?>?)JsonMetadataServices.GetNullableConverter<int>(options);
            jsonTypeInfo = JsonMetadataServices.CreateValueInfo<int?>(options, valueConverter);
        }

        jsonTypeInfo.OriginatingResolver = this;
        return jsonTypeInfo;
    }
    public JsonTypeInfo<long> Int64 => _Int64 ??= (JsonTypeInfo<long>)Options.GetTypeInfo(typeof(long));

    private JsonTypeInfo<long> Create_Int64(JsonSerializerOptions options)
    {
        if (!TryGetTypeInfoForRuntimeCustomConverter<long>(options, out JsonTypeInfo<long> jsonTypeInfo))
        {
            jsonTypeInfo = JsonMetadataServices.CreateValueInfo<long>(options, JsonMetadataServices.Int64Converter);
        }

        jsonTypeInfo.OriginatingResolver = this;
        return jsonTypeInfo;
    }
    public JsonTypeInfo<long?> NullableInt64 => _NullableInt64 ??= (JsonTypeInfo<long?>)Options.GetTypeInfo(typeof(long?));

    private JsonTypeInfo<long?> Create_NullableInt64(JsonSerializerOptions options)
    {
        if (!TryGetTypeInfoForRuntimeCustomConverter<long?>(options, out JsonTypeInfo<long?>? jsonTypeInfo))
        {
            // Same pattern as int?: the long? converter wraps the long converter resolved from
            // these options.
            JsonConverter<long?>? valueConverter = (JsonConverter<long?>?)JsonMetadataServices.GetNullableConverter<long>(options);
            jsonTypeInfo = JsonMetadataServices.CreateValueInfo<long?>(options, valueConverter);
        }

        jsonTypeInfo.OriginatingResolver = this;
        return jsonTypeInfo;
    }
    public JsonTypeInfo<object> Object => _Object ??= (JsonTypeInfo<object>)Options.GetTypeInfo(typeof(object));

    private JsonTypeInfo<object> Create_Object(JsonSerializerOptions options)
    {
        if (!TryGetTypeInfoForRuntimeCustomConverter<object>(options, out JsonTypeInfo<object> jsonTypeInfo))
        {
            // Without a registered converter, object values use the built-in object converter.
            jsonTypeInfo = JsonMetadataServices.CreateValueInfo<object>(options, JsonMetadataServices.ObjectConverter);
        }

        jsonTypeInfo.OriginatingResolver = this;
        return jsonTypeInfo;
    }
    public JsonTypeInfo<string> String => _String ??= (JsonTypeInfo<string>)Options.GetTypeInfo(typeof(string));

    private JsonTypeInfo<string> Create_String(JsonSerializerOptions options)
    {
        if (!TryGetTypeInfoForRuntimeCustomConverter<string>(options, out JsonTypeInfo<string> jsonTypeInfo))
        {
            jsonTypeInfo = JsonMetadataServices.CreateValueInfo<string>(options, JsonMetadataServices.StringConverter);
        }

        jsonTypeInfo.OriginatingResolver = this;
        return jsonTypeInfo;
    }

    /// <summary>
    /// Options reported as the generated defaults come from s_defaultOptions.
    /// </summary>
    protected override JsonSerializerOptions GeneratedSerializerOptions { get; } = s_defaultOptions;

    public DockSerializerGeneratedJsonContext() : base(null)
    {
    }

    public DockSerializerGeneratedJsonContext(JsonSerializerOptions options) : base(options)
    {
    }

    /// <summary>
    /// Example: if the options hold a converter whose CanConvert(typeof(int)) is true, this returns
    /// true with a value info built on that converter. Otherwise it returns false and sets the out
    /// value to null, which callers then overwrite.
    /// </summary>
    private static bool TryGetTypeInfoForRuntimeCustomConverter<TJsonMetadataType>(JsonSerializerOptions options, out JsonTypeInfo<TJsonMetadataType> jsonTypeInfo)
    {
        JsonConverter? converter = GetRuntimeConverterForType(typeof(TJsonMetadataType), options);
        if (converter != null)
        {
            jsonTypeInfo = JsonMetadataServices.CreateValueInfo<TJsonMetadataType>(options, converter);
            return true;
        }

        jsonTypeInfo = null!;
        return false;
    }

    private static JsonConverter? GetRuntimeConverterForType(Type type, JsonSerializerOptions options)
    {
        // Converters are scanned in registration order and the first match wins. If two registered
        // converters both accept long, the earlier one is used. Null entries are skipped by the ?.
        // check.
        for (int i = 0; i < options.Converters.Count; i++)
        {
            JsonConverter? converter = options.Converters[i];
            if (converter?.CanConvert(type) == true)
            {
                // The compatibility check is turned off here because CanConvert has just returned
                // true for this type.
                return ExpandConverter(type, converter, options, validateCanConvert: false);
            }
        }

        return null;
    }

    private static JsonConverter ExpandConverter(Type type, JsonConverter converter, JsonSerializerOptions options, bool validateCanConvert = true)
    {
        // Callers that have not already checked compatibility get an exception naming both the
        // converter and the type.
        if (validateCanConvert && !converter.CanConvert(type))
        {
            throw new InvalidOperationException(string.Format("The converter '{0}' is not compatible with the type '{1}'.", converter.GetType(), type));
        }

        // A factory is expanded into a concrete converter for the requested type. The result must
        // be neither null nor another factory, so one expansion step always yields a usable
        // converter.
        if (converter is JsonConverterFactory factory)
        {
            converter = factory.CreateConverter(type, options)!;
            if (converter is null or JsonConverterFactory)
                throw new InvalidOperationException(string.Format("The converter '{0}' cannot return null or a JsonConverterFactory instance.", factory.GetType()));
        }

        return converter;
    }
    /// <summary>
    /// Resolves through Options and returns null instead of throwing when no metadata is found; the
    /// success flag from TryGetTypeInfo is ignored.
    /// </summary>
    public override JsonTypeInfo? GetTypeInfo(Type type)
    {
        Options.TryGetTypeInfo(type, out JsonTypeInfo? typeInfo);
        return typeInfo;
    }
}
