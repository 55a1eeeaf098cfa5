/*
 * Converts dock objects to and from JSON text with System.Text.Json. The constructor prepares a
 * single options object, either the caller's or a default with indented output and trailing commas
 * allowed. It points that object's type info resolver at a source-generated context built over
 * those same options, then registers converters. Serialize and Deserialize both run through this
 * one shared instance.
 */
using System.Text.Json;
using Dock.Serializer.Abstractions;
using Dock.Serializer.SystemTextJson.Converters;

namespace Dock.Serializer.SystemTextJson;

/// <summary>
/// Implements <see cref="IDockSerializer"/> using "System.Text.Json". 
/// </summary>
public class Serializer : IDockSerializer
{
    /// <summary>
    /// Shared by both methods. The constructor mutates it in place, including an instance the
    /// caller supplied.
    /// </summary>
    private readonly JsonSerializerOptions _options;

    /// <summary>
    /// Initializes new instance of the <see cref="Serializer"/> class.
    /// </summary>
    public Serializer(JsonSerializerOptions? options = null)
    {
        // The resolver set in this initializer is replaced a few lines below, so only the other
        // settings here take effect.
        options ??= new JsonSerializerOptions
        {
            WriteIndented = true,
            AllowTrailingCommas = true,
            IgnoreReadOnlyProperties = true,
            IncludeFields = false,
            TypeInfoResolver = new ValueTypeResolverProxy(DockSerializerGeneratedJsonContext.Default)
        };
        // A caller's options must not have been used for serialization yet, because
        // System.Text.Json rejects changes to options that are already in use.
        _options = options;
        // The context is bound to _options so its metadata follows these settings. Wrapping it
        // replaces whatever resolver the caller had set.
        var dockSerializerGeneratedJsonContext = new DockSerializerGeneratedJsonContext(_options);
        _options.TypeInfoResolver = new ValueTypeResolverProxy(dockSerializerGeneratedJsonContext);
        // System.Text.Json picks the first converter in this list that accepts a type, so the
        // registration order matters wherever converters overlap.
        _options.Converters.Add(DockTypeConverter0.Instance);
        _options.Converters.Add(DockTypeConverter1.Instance);
        _options.Converters.Add(DockTypeConverter2.Instance);
        _options.Converters.Add(DockTypeConverter3.Instance);
        _options.Converters.Add(DockTypeConverter4.Instance);
        _options.Converters.Add(DockTypeConverter5.Instance);
        _options.Converters.Add(DockTypeConverter6.Instance);
        _options.Converters.Add(DockTypeConverter7.Instance);
        _options.Converters.Add(DockTypeConverter8.Instance);
        _options.Converters.Add(DockTypeConverter9.Instance);
        _options.Converters.Add(DockTypeConverter10.Instance);
        _options.Converters.Add(DockTypeConverter11.Instance);
        _options.Converters.Add(DockTypeConverter12.Instance);
        _options.Converters.Add(DockTypeConverter13.Instance);
        _options.Converters.Add(DockTypeConverter14.Instance);
        _options.Converters.Add(DockTypeConverter15.Instance);
        _options.Converters.Add(DockTypeConverter16.Instance);
        _options.Converters.Add(DockTypeConverter17.Instance);
        _options.Converters.Add(DockTypeConverter18.Instance);
        _options.Converters.Add(DockTypeConverter19.Instance);
        _options.Converters.Add(DockTypeConverter20.Instance);
        _options.Converters.Add(DockTypeConverter21.Instance);
        _options.Converters.Add(DockTypeConverter22.Instance);
        _options.Converters.Add(DockTypeConverter23.Instance);
        _options.Converters.Add(DockTypeConverter24.Instance);
        _options.Converters.Add(DockTypeConverter25.Instance);
        _options.Converters.Add(DockTypeConverter26.Instance);
        _options.Converters.Add(DockTypeConverter27.Instance);
        _options.Converters.Add(DockTypeConverter28.Instance);
        _options.Converters.Add(DockTypeConverter29.Instance);
        _options.Converters.Add(DockTypeConverter30.Instance);
        _options.Converters.Add(DockTypeConverter31.Instance);

        _options.Converters.Add(new DateTimeConverter());
        _options.Converters.Add(new NullableDateTimeConverter());
    }

    /// <inheritdoc/>
    public string Serialize<T>(T value)
    {
        // The null-forgiving operator only silences the warning, and a null value is written as
        // the JSON literal null.
        return JsonSerializer.Serialize(value!, _options);
    }

    /// <inheritdoc/>
    public T? Deserialize<T>(string? text)
    {
        // A null text reaches System.Text.Json unchanged, and it throws ArgumentNullException for
        // it.
        return JsonSerializer.Deserialize<T>(text!, _options);
    }
}
