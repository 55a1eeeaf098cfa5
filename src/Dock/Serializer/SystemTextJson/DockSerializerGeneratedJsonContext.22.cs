/*
 * Describes to System.Text.Json how a ContactContext is written out, using fixed getter delegates
 * instead of discovering its members by reflection at run time. ContactContextPropInit builds one
 * property descriptor for each of ten ContactContext properties, against the options passed in, so
 * naming policy and converters come from those options. The HistoryRow accessor lazily resolves
 * and caches the metadata for HistoryRow, the element type of ContactContext.History, through this
 * context's Options. Every descriptor has a getter and no setter, so the metadata only covers
 * reading values out of an object.
 */
namespace Dock.Serializer.SystemTextJson;

internal sealed partial class DockSerializerGeneratedJsonContext : System.Text.Json.Serialization.JsonSerializerContext, System.Text.Json.Serialization.Metadata.IJsonTypeInfoResolver
{
    /// <summary>
    /// Returns the property descriptors for ContactContext in a fixed order, and JSON output
    /// follows that order unless a property sets its own order. Each entry pairs a typed getter
    /// delegate with a lazy reflection lookup that is used only to find attributes. Because every
    /// Setter is null, the descriptors give the serializer no way to assign these properties when
    /// reading JSON. The collection-typed ones can only be read from the existing instance.
    /// </summary>
    private static System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] ContactContextPropInit(System.Text.Json.JsonSerializerOptions options)
    {
        // The length must equal the number of descriptors filled below, ten here. Adding a
        // property without growing the array throws IndexOutOfRangeException, and growing it
        // without filling a slot leaves a null entry.
        var properties = new System.Text.Json.Serialization.Metadata.JsonPropertyInfo[10];
        // CanTurnAntenna is a bool, a value type, so it gets no IsGetNullable setting, unlike
        // every reference-typed entry below.
        var info0 = new System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<bool>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(LogBook.App.Services.ContactContext),
            Converter = null,
            Getter = static obj => ((LogBook.App.Services.ContactContext)obj).CanTurnAntenna,
            Setter = null,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "CanTurnAntenna",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(LogBook.App.Services.ContactContext).GetProperty("CanTurnAntenna", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(bool), [], null),
        };
        // CreatePropertyInfo binds the descriptor to these options. Because Converter is null, the
        // bool converter is looked up from the options, and the JSON name comes from PropertyName
        // after any naming policy is applied.
        properties[0] = System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<bool>(options, info0);
        // A null JsonPropertyName means no explicit name override. With no naming policy the key
        // is written exactly as ShortPathText, and a camel-case policy would turn it into
        // shortPathText.
        var info1 = new System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(LogBook.App.Services.ContactContext),
            Converter = null,
            Getter = static obj => ((LogBook.App.Services.ContactContext)obj).ShortPathText,
            Setter = null,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "ShortPathText",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(LogBook.App.Services.ContactContext).GetProperty("ShortPathText", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(string), [], null),
        };
        // The generic argument must match the JsonPropertyInfoValues type above, or the getter's
        // result and the converter type would disagree.
        properties[1] = System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info1);
        // Marks the getter as not returning null. When the options enable
        // RespectNullableAnnotations, a null ShortPathText then makes serialization throw instead
        // of writing null. Without that option the flag has no effect on output.
        properties[1].IsGetNullable = false;
        var info2 = new System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(LogBook.App.Services.ContactContext),
            Converter = null,
            Getter = static obj => ((LogBook.App.Services.ContactContext)obj).LongPathText,
            Setter = null,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "LongPathText",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(LogBook.App.Services.ContactContext).GetProperty("LongPathText", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(string), [], null),
        };
        // LongPathText gets the same string handling as ShortPathText, with its own getter and
        // attribute lookup.
        properties[2] = System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info2);
        // The same non-null rule as ShortPathText, applied to LongPathText.
        properties[2].IsGetNullable = false;
        // History is an ObservableCollection of HistoryRow, so serializing it needs metadata for
        // HistoryRow as well. The HistoryRow accessor at the end of this class supplies that
        // metadata.
        var info3 = new System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<System.Collections.ObjectModel.ObservableCollection<LogBook.App.Services.HistoryRow>>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(LogBook.App.Services.ContactContext),
            Converter = null,
            Getter = static obj => ((LogBook.App.Services.ContactContext)obj).History,
            Setter = null,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "History",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(LogBook.App.Services.ContactContext).GetProperty("History", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(System.Collections.ObjectModel.ObservableCollection<LogBook.App.Services.HistoryRow>), [], null),
        };
        // The collection converter for ObservableCollection of HistoryRow is resolved from the
        // options when this descriptor is created, not when the getter runs.
        properties[3] = System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<System.Collections.ObjectModel.ObservableCollection<LogBook.App.Services.HistoryRow>>(options, info3);
        // A null History collection counts as a violation under RespectNullableAnnotations, while
        // an empty collection is written as an empty JSON array.
        properties[3].IsGetNullable = false;
        // Memberships is a collection of plain strings, so its elements need no further custom
        // metadata.
        var info4 = new System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<System.Collections.ObjectModel.ObservableCollection<string>>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(LogBook.App.Services.ContactContext),
            Converter = null,
            Getter = static obj => ((LogBook.App.Services.ContactContext)obj).Memberships,
            Setter = null,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "Memberships",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(LogBook.App.Services.ContactContext).GetProperty("Memberships", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(System.Collections.ObjectModel.ObservableCollection<string>), [], null),
        };
        // As with History, the converter is taken from the options because Converter is left null.
        properties[4] = System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<System.Collections.ObjectModel.ObservableCollection<string>>(options, info4);
        // The non-null rule applies to the collection itself, not to the strings inside it.
        properties[4].IsGetNullable = false;
        // CbQsl and Flags share the element type StatFlag, so both reuse the same collection
        // metadata from the options.
        var info5 = new System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<System.Collections.ObjectModel.ObservableCollection<LogBook.App.Services.StatFlag>>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(LogBook.App.Services.ContactContext),
            Converter = null,
            Getter = static obj => ((LogBook.App.Services.ContactContext)obj).CbQsl,
            Setter = null,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "CbQsl",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(LogBook.App.Services.ContactContext).GetProperty("CbQsl", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(System.Collections.ObjectModel.ObservableCollection<LogBook.App.Services.StatFlag>), [], null),
        };
        // This slot order puts CbQsl before Flags in the output.
        properties[5] = System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<System.Collections.ObjectModel.ObservableCollection<LogBook.App.Services.StatFlag>>(options, info5);
        // A null CbQsl breaks the non-null rule when RespectNullableAnnotations is on.
        properties[5].IsGetNullable = false;
        // Flags has the same type as CbQsl and differs only in its getter and name.
        var info6 = new System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<System.Collections.ObjectModel.ObservableCollection<LogBook.App.Services.StatFlag>>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(LogBook.App.Services.ContactContext),
            Converter = null,
            Getter = static obj => ((LogBook.App.Services.ContactContext)obj).Flags,
            Setter = null,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "Flags",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(LogBook.App.Services.ContactContext).GetProperty("Flags", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(System.Collections.ObjectModel.ObservableCollection<LogBook.App.Services.StatFlag>), [], null),
        };
        // Both StatFlag collections resolve to one metadata instance held by the options.
        properties[6] = System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<System.Collections.ObjectModel.ObservableCollection<LogBook.App.Services.StatFlag>>(options, info6);
        // The same non-null rule, applied to Flags.
        properties[6].IsGetNullable = false;
        // Services holds ServiceRow items, so writing them depends on ServiceRow metadata resolved
        // through the options.
        var info7 = new System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<System.Collections.ObjectModel.ObservableCollection<LogBook.App.Services.ServiceRow>>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(LogBook.App.Services.ContactContext),
            Converter = null,
            Getter = static obj => ((LogBook.App.Services.ContactContext)obj).Services,
            Setter = null,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "Services",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(LogBook.App.Services.ContactContext).GetProperty("Services", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(System.Collections.ObjectModel.ObservableCollection<LogBook.App.Services.ServiceRow>), [], null),
        };
        // Slot seven follows the declaration order used in this method, not alphabetical order.
        properties[7] = System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<System.Collections.ObjectModel.ObservableCollection<LogBook.App.Services.ServiceRow>>(options, info7);
        // A null Services collection breaks the non-null rule when RespectNullableAnnotations is
        // on.
        properties[7].IsGetNullable = false;
        // BandGrid holds BandRow items and is written as a JSON array of objects.
        var info8 = new System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<System.Collections.ObjectModel.ObservableCollection<LogBook.App.Services.BandRow>>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(LogBook.App.Services.ContactContext),
            Converter = null,
            Getter = static obj => ((LogBook.App.Services.ContactContext)obj).BandGrid,
            Setter = null,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "BandGrid",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(LogBook.App.Services.ContactContext).GetProperty("BandGrid", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(System.Collections.ObjectModel.ObservableCollection<LogBook.App.Services.BandRow>), [], null),
        };
        // Slot eight holds BandGrid.
        properties[8] = System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<System.Collections.ObjectModel.ObservableCollection<LogBook.App.Services.BandRow>>(options, info8);
        // The same non-null rule, applied to BandGrid.
        properties[8].IsGetNullable = false;
        // GridBandLabels is typed as the interface IReadOnlyList of string. The serializer picks a
        // converter for that interface type, and it does not use the runtime type of the list
        // unless the options say otherwise.
        var info9 = new System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<System.Collections.Generic.IReadOnlyList<string>>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(LogBook.App.Services.ContactContext),
            Converter = null,
            Getter = static obj => ((LogBook.App.Services.ContactContext)obj).GridBandLabels,
            Setter = null,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "GridBandLabels",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(LogBook.App.Services.ContactContext).GetProperty("GridBandLabels", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(System.Collections.Generic.IReadOnlyList<string>), [], null),
        };
        // The last slot, index nine, fills the ten-element array completely.
        properties[9] = System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<System.Collections.Generic.IReadOnlyList<string>>(options, info9);
        // A null GridBandLabels breaks the non-null rule when RespectNullableAnnotations is on.
        properties[9].IsGetNullable = false;
        // The caller gets the array as is. Its order and its length of ten are the contract.
        return properties;
    }
    /// <summary>
    /// Exposes the HistoryRow metadata through this context so callers can serialize HistoryRow
    /// values directly, and so the History collection has element metadata available.
    /// </summary>
    public System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::LogBook.App.Services.HistoryRow> HistoryRow
    {
        // The ?? with assignment caches the first result in _HistoryRow, and later reads return
        // that cached instance. No lock is taken, so concurrent first reads may each call
        // GetTypeInfo and the last assignment wins. The cast is needed because GetTypeInfo returns
        // the non-generic JsonTypeInfo.
        get => _HistoryRow ?? (_HistoryRow = (System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::LogBook.App.Services.HistoryRow>)Options.GetTypeInfo(typeof(global::LogBook.App.Services.HistoryRow)));
    }
}
