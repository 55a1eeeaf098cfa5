/*
 * Builds the System.Text.Json property metadata that lets a StackDock be written to and read from
 * JSON. A single static method turns 54 property descriptions into JsonPropertyInfo objects bound
 * to a given JsonSerializerOptions. Each description pairs a property name and declared type with
 * static getter and setter delegates, which cast the untyped instance to the class that declares
 * the member, so values are read and assigned directly and reflection is used only for lazy
 * attribute lookup. The array holds two properties declared on StackDock, fifteen on DockBase and
 * thirty-seven on DockableBase, in that order. Six entries have no setter, and a few carry
 * non-nullable flags that matter only when the options respect nullable annotations.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;
using Dock.Avalonia.Controls;
using Dock.Model.Controls;
using Dock.Model.Core;
using Dock.Model.Mvvm.Controls;
using Dock.Model.Mvvm.Core;
using LogBook.App.ViewModels;

#nullable disable
namespace Dock.Serializer.SystemTextJson
{
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Text.Json.SourceGeneration", "10.0.15.7010")]
internal sealed partial class DockSerializerGeneratedJsonContext : global::System.Text.Json.Serialization.JsonSerializerContext, global::System.Text.Json.Serialization.Metadata.IJsonTypeInfoResolver
{
    /// <summary>
    /// Returns a new array of 54 JsonPropertyInfo objects bound to options on every call, with
    /// nothing cached here, so each options instance gets its own descriptors. For each property it
    /// fills a JsonPropertyInfoValues&lt;T&gt; record and passes it to
    /// JsonMetadataServices.CreatePropertyInfo&lt;T&gt;, which builds the runtime descriptor the
    /// serializer later uses to read and write that member. Anything left null in a record, such as
    /// converter, ignore rule, number handling or JSON key, is supplied by the options.
    /// </summary>
    private static JsonPropertyInfo[] DockType20PropInit(JsonSerializerOptions options)
    {
        // The length must equal the number of entries filled below, indices 0 through 53. The slot
        // order sets the default order in which properties appear in written JSON. Inserting a
        // property therefore means growing this size and shifting every later index together.
        var properties = new JsonPropertyInfo[54];

        // Entry 0 is typed as Orientation and declared on StackDock itself. Converter is null, so
        // the JSON shape of the value depends entirely on the converter that the options resolve
        // for Orientation.
        var info0 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::Dock.Model.Core.Orientation>
        {
            // IsProperty true marks a property rather than a field. IsPublic true lets the
            // serializer include it without a JsonInclude attribute, which is why HasJsonInclude
            // stays false. Because IgnoreCondition, NumberHandling and JsonPropertyName are null,
            // the options' DefaultIgnoreCondition, NumberHandling and PropertyNamingPolicy decide
            // whether the value is skipped, how numbers are read, and which key is used. The name
            // Orientation is used unchanged as the key only when no naming policy is set.
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Dock.Model.Mvvm.Controls.StackDock),
            Converter = null,
            Getter = static obj => ((global::Dock.Model.Mvvm.Controls.StackDock)obj).Orientation,
            Setter = static (obj, value) => ((global::Dock.Model.Mvvm.Controls.StackDock)obj).Orientation = value!,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "Orientation",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Controls.StackDock).GetProperty("Orientation", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(global::Dock.Model.Core.Orientation), global::System.Type.EmptyTypes, null),
        };
        // CreatePropertyInfo copies the record into a JsonPropertyInfo tied to options. The getter
        // casts the untyped instance to StackDock, so handing it an object of an unrelated type
        // throws InvalidCastException during serialization. The ! in value! is a null-forgiving
        // marker with no effect at run time, and it recurs in every setter below.
        properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::Dock.Model.Core.Orientation>(options, info0);
        // Entry 1 is a double, also declared on StackDock. NumberHandling is null, so whether
        // quoted numbers or the literals NaN and Infinity are accepted or produced follows
        // options.NumberHandling. Under the default handling, writing a non-finite double throws
        // instead of emitting invalid JSON.
        var info1 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<double>
        {
            // AttributeProviderFactory defers the reflection lookup of the PropertyInfo until
            // something asks for the property's custom attributes. GetProperty returns null if
            // StackDock has no instance property named Spacing that returns double and takes no
            // index parameters (Type.EmptyTypes).
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Dock.Model.Mvvm.Controls.StackDock),
            Converter = null,
            Getter = static obj => ((global::Dock.Model.Mvvm.Controls.StackDock)obj).Spacing,
            Setter = static (obj, value) => ((global::Dock.Model.Mvvm.Controls.StackDock)obj).Spacing = value!,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "Spacing",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Controls.StackDock).GetProperty("Spacing", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(double), global::System.Type.EmptyTypes, null),
        };
        // Stored at index 1, directly after Orientation, so by default Spacing is written second.
        properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<double>(options, info1);
        // Entry 2 starts the run of properties declared on DockBase, indices 2 through 16. These
        // getters cast the same instance to DockBase, so the object serialized with this array
        // must convert to DockBase as well as to StackDock. This entry is a collection typed
        // IList<IDockable>, and each element is handled by whatever the options resolve for
        // IDockable.
        var info2 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.Collections.Generic.IList<global::Dock.Model.Core.IDockable>>
        {
            // When reading, a settable IList<IDockable> property gets a newly built list that is
            // assigned through the setter, replacing any list already on the object, unless the
            // options or attributes ask for existing members to be populated. A JSON null stores
            // null here, because this entry has no non-nullable flag.
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Dock.Model.Mvvm.Core.DockBase),
            Converter = null,
            Getter = static obj => ((global::Dock.Model.Mvvm.Core.DockBase)obj).VisibleDockables,
            Setter = static (obj, value) => ((global::Dock.Model.Mvvm.Core.DockBase)obj).VisibleDockables = value!,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "VisibleDockables",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockBase).GetProperty("VisibleDockables", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(global::System.Collections.Generic.IList<global::Dock.Model.Core.IDockable>), global::System.Type.EmptyTypes, null),
        };
        // Each list element is serialized in turn, so deeply nested content counts toward
        // options.MaxDepth. Exceeding that depth makes the call throw JsonException.
        properties[2] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.Collections.Generic.IList<global::Dock.Model.Core.IDockable>>(options, info2);
        // Entry 3 is a single IDockable reference rather than a list. It and the next two entries
        // share the IDockable type with the list above, so one instance can be reached more than
        // once in the same graph. How such repeats, or a reference back to an ancestor, are
        // written is decided by options.ReferenceHandler and the IDockable converter, not by these
        // records.
        var info3 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::Dock.Model.Core.IDockable>
        {
            // As with the list, the serializer sees the declared type IDockable. Members of the
            // runtime object beyond that interface are not written unless the options supply a
            // converter or polymorphism setup for IDockable.
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Dock.Model.Mvvm.Core.DockBase),
            Converter = null,
            Getter = static obj => ((global::Dock.Model.Mvvm.Core.DockBase)obj).ActiveDockable,
            Setter = static (obj, value) => ((global::Dock.Model.Mvvm.Core.DockBase)obj).ActiveDockable = value!,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "ActiveDockable",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockBase).GetProperty("ActiveDockable", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(global::Dock.Model.Core.IDockable), global::System.Type.EmptyTypes, null),
        };
        // Index 3. On reading, a JSON null is assigned through the setter. A key that is absent
        // from the JSON never calls the setter at all, so whatever value the object already held
        // stays in place.
        properties[3] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::Dock.Model.Core.IDockable>(options, info3);
        // Entry 4 is another IDockable reference with the same handling as entry 3; only the name
        // and slot differ. Renaming the property in DockBase means updating PropertyName, the
        // getter, the setter and the GetProperty string together, or the entries fall out of step.
        var info4 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::Dock.Model.Core.IDockable>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Dock.Model.Mvvm.Core.DockBase),
            Converter = null,
            Getter = static obj => ((global::Dock.Model.Mvvm.Core.DockBase)obj).DefaultDockable,
            Setter = static (obj, value) => ((global::Dock.Model.Mvvm.Core.DockBase)obj).DefaultDockable = value!,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "DefaultDockable",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockBase).GetProperty("DefaultDockable", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(global::Dock.Model.Core.IDockable), global::System.Type.EmptyTypes, null),
        };
        properties[4] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::Dock.Model.Core.IDockable>(options, info4);
        // Entry 5 is the last of the three single IDockable references on DockBase. Like them it
        // has no converter of its own, so changing how dockables are written is done through the
        // options rather than by editing these records.
        var info5 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::Dock.Model.Core.IDockable>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Dock.Model.Mvvm.Core.DockBase),
            Converter = null,
            Getter = static obj => ((global::Dock.Model.Mvvm.Core.DockBase)obj).FocusedDockable,
            Setter = static (obj, value) => ((global::Dock.Model.Mvvm.Core.DockBase)obj).FocusedDockable = value!,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "FocusedDockable",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockBase).GetProperty("FocusedDockable", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(global::Dock.Model.Core.IDockable), global::System.Type.EmptyTypes, null),
        };
        properties[5] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::Dock.Model.Core.IDockable>(options, info5);
        // Entry 6 is the first bool on DockBase. Booleans accept only the JSON literals true and
        // false. A string such as "true" makes reading throw JsonException, and NumberHandling has
        // no effect on bool.
        var info6 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<bool>
        {
            // Every settable entry is written even when it holds false, because IgnoreCondition is
            // null and the default DefaultIgnoreCondition never skips values. Only options set to
            // WhenWritingDefault drop false here.
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Dock.Model.Mvvm.Core.DockBase),
            Converter = null,
            Getter = static obj => ((global::Dock.Model.Mvvm.Core.DockBase)obj).IsActive,
            Setter = static (obj, value) => ((global::Dock.Model.Mvvm.Core.DockBase)obj).IsActive = value!,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "IsActive",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockBase).GetProperty("IsActive", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(bool), global::System.Type.EmptyTypes, null),
        };
        properties[6] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<bool>(options, info6);
        // Entry 7 is an int. If options.NumberHandling allows reading from strings, "3" is
        // accepted as 3. Under the default strict handling, only a JSON integer within int range
        // is accepted; values such as 3000000000 or 1.5 make reading throw JsonException.
        var info7 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Dock.Model.Mvvm.Core.DockBase),
            Converter = null,
            Getter = static obj => ((global::Dock.Model.Mvvm.Core.DockBase)obj).OpenedDockablesCount,
            Setter = static (obj, value) => ((global::Dock.Model.Mvvm.Core.DockBase)obj).OpenedDockablesCount = value!,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "OpenedDockablesCount",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockBase).GetProperty("OpenedDockablesCount", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(int), global::System.Type.EmptyTypes, null),
        };
        properties[7] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<int>(options, info7);
        var info8 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<bool>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Dock.Model.Mvvm.Core.DockBase),
            Converter = null,
            Getter = static obj => ((global::Dock.Model.Mvvm.Core.DockBase)obj).CanCloseLastDockable,
            Setter = static (obj, value) => ((global::Dock.Model.Mvvm.Core.DockBase)obj).CanCloseLastDockable = value!,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "CanCloseLastDockable",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockBase).GetProperty("CanCloseLastDockable", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(bool), global::System.Type.EmptyTypes, null),
        };
        properties[8] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<bool>(options, info8);
        // Entry 9 is typed DockCapabilityPolicy and declared on DockBase. As with every entry
        // here, Converter is null, so the options pick the converter for that type, including any
        // JsonConverter attribute placed on the type itself.
        var info9 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::Dock.Model.Core.DockCapabilityPolicy>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Dock.Model.Mvvm.Core.DockBase),
            Converter = null,
            Getter = static obj => ((global::Dock.Model.Mvvm.Core.DockBase)obj).DockCapabilityPolicy,
            Setter = static (obj, value) => ((global::Dock.Model.Mvvm.Core.DockBase)obj).DockCapabilityPolicy = value!,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "DockCapabilityPolicy",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockBase).GetProperty("DockCapabilityPolicy", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(global::Dock.Model.Core.DockCapabilityPolicy), global::System.Type.EmptyTypes, null),
        };
        properties[9] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::Dock.Model.Core.DockCapabilityPolicy>(options, info9);
        // Entry 10 is the first of six read-only properties, indices 10 through 15, all with a
        // null Setter. They are still written unless options.IgnoreReadOnlyProperties is true. A
        // matching key met while reading is skipped, so the value written for CanGoBack never
        // flows back into an object during deserialization.
        var info10 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<bool>
        {
            // Setter null is the only difference from a writable bool. HasJsonInclude is false, so
            // a non-public setter on this property, if one existed, would not be used for reading
            // either.
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Dock.Model.Mvvm.Core.DockBase),
            Converter = null,
            Getter = static obj => ((global::Dock.Model.Mvvm.Core.DockBase)obj).CanGoBack,
            Setter = null,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "CanGoBack",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockBase).GetProperty("CanGoBack", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(bool), global::System.Type.EmptyTypes, null),
        };
        // Index 10. CanGoForward follows at index 11 with the same read-only treatment.
        properties[10] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<bool>(options, info10);
        var info11 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<bool>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Dock.Model.Mvvm.Core.DockBase),
            Converter = null,
            Getter = static obj => ((global::Dock.Model.Mvvm.Core.DockBase)obj).CanGoForward,
            Setter = null,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "CanGoForward",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockBase).GetProperty("CanGoForward", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(bool), global::System.Type.EmptyTypes, null),
        };
        properties[11] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<bool>(options, info11);
        // Entry 12 is typed ICommand and has no setter. Whatever the getter returns is serialized
        // through the converter the options resolve for the ICommand interface type. JSON is never
        // turned back into a command, because there is nothing to assign it through.
        var info12 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.Windows.Input.ICommand>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Dock.Model.Mvvm.Core.DockBase),
            Converter = null,
            Getter = static obj => ((global::Dock.Model.Mvvm.Core.DockBase)obj).GoBack,
            Setter = null,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "GoBack",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockBase).GetProperty("GoBack", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(global::System.Windows.Input.ICommand), global::System.Type.EmptyTypes, null),
        };
        properties[12] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.Windows.Input.ICommand>(options, info12);
        // IsGetNullable false marks the getter's result as non-nullable. It takes effect only when
        // options.RespectNullableAnnotations is true: a null returned by GoBack then makes writing
        // throw instead of emitting null. Under default options, null is written as usual.
        properties[12].IsGetNullable = false;
        // Entry 13 mirrors entry 12 for GoForward: typed ICommand, no setter, and a non-nullable
        // getter flag applied right after the descriptor is created.
        var info13 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.Windows.Input.ICommand>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Dock.Model.Mvvm.Core.DockBase),
            Converter = null,
            Getter = static obj => ((global::Dock.Model.Mvvm.Core.DockBase)obj).GoForward,
            Setter = null,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "GoForward",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockBase).GetProperty("GoForward", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(global::System.Windows.Input.ICommand), global::System.Type.EmptyTypes, null),
        };
        properties[13] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.Windows.Input.ICommand>(options, info13);
        // The flag must be set after CreatePropertyInfo returns and before the options are used to
        // serialize. A JsonPropertyInfo rejects changes with InvalidOperationException once its
        // owning type info has been locked.
        properties[13].IsGetNullable = false;
        // Entry 14, Navigate, is the third ICommand. It gets the same read-only and
        // non-nullable-getter treatment as the two before it.
        var info14 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.Windows.Input.ICommand>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Dock.Model.Mvvm.Core.DockBase),
            Converter = null,
            Getter = static obj => ((global::Dock.Model.Mvvm.Core.DockBase)obj).Navigate,
            Setter = null,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "Navigate",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockBase).GetProperty("Navigate", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(global::System.Windows.Input.ICommand), global::System.Type.EmptyTypes, null),
        };
        properties[14] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.Windows.Input.ICommand>(options, info14);
        // Only the getter side is flagged. With no setter, there is nothing for IsSetNullable to
        // govern.
        properties[14].IsGetNullable = false;
        // Entry 15, Close, is the last of the four ICommand entries and the last read-only one.
        // Every entry after it has a setter again.
        var info15 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.Windows.Input.ICommand>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Dock.Model.Mvvm.Core.DockBase),
            Converter = null,
            Getter = static obj => ((global::Dock.Model.Mvvm.Core.DockBase)obj).Close,
            Setter = null,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "Close",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockBase).GetProperty("Close", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(global::System.Windows.Input.ICommand), global::System.Type.EmptyTypes, null),
        };
        properties[15] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.Windows.Input.ICommand>(options, info15);
        properties[15].IsGetNullable = false;
        // Entry 16 is a settable bool and the last property declared on DockBase. From index 17
        // on, every getter and setter casts to DockableBase instead.
        var info16 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<bool>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Dock.Model.Mvvm.Core.DockBase),
            Converter = null,
            Getter = static obj => ((global::Dock.Model.Mvvm.Core.DockBase)obj).EnableGlobalDocking,
            Setter = static (obj, value) => ((global::Dock.Model.Mvvm.Core.DockBase)obj).EnableGlobalDocking = value!,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "EnableGlobalDocking",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockBase).GetProperty("EnableGlobalDocking", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(bool), global::System.Type.EmptyTypes, null),
        };
        properties[16] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<bool>(options, info16);
        // Entry 17 opens the DockableBase block, indices 17 through 53, 37 entries in all. It is a
        // string, so the default converter accepts any JSON string, including an empty one. A
        // number or any other token makes reading throw JsonException.
        var info17 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
        {
            // The getter, the setter and the GetProperty lookup all name DockableBase, matching
            // DeclaringType. All four must name the same class for member access and attribute
            // lookup to agree.
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Dock.Model.Mvvm.Core.DockableBase),
            Converter = null,
            Getter = static obj => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).Id,
            Setter = static (obj, value) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).Id = value!,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "Id",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockableBase).GetProperty("Id", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(string), global::System.Type.EmptyTypes, null),
        };
        properties[17] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info17);
        // Both nullability flags are cleared for Id. When options.RespectNullableAnnotations is
        // true, a null Id makes writing throw and a JSON null for Id makes reading throw. Under
        // default options, null passes through in both directions.
        properties[17].IsGetNullable = false;
        // IsSetNullable governs only values that arrive from JSON. An absent Id key never reaches
        // the setter, so this flag does not force the key to be present; that would need
        // IsRequired.
        properties[17].IsSetNullable = false;
        // Entry 18, Title, gets the same pair of non-nullable flags as Id. These two strings are
        // the only entries with IsSetNullable cleared. DockGroup and SelectorTitle below are
        // strings left nullable in both directions.
        var info18 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Dock.Model.Mvvm.Core.DockableBase),
            Converter = null,
            Getter = static obj => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).Title,
            Setter = static (obj, value) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).Title = value!,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "Title",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockableBase).GetProperty("Title", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(string), global::System.Type.EmptyTypes, null),
        };
        properties[18] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info18);
        properties[18].IsGetNullable = false;
        properties[18].IsSetNullable = false;
        // Entry 19 is declared as object. When writing, the serializer's object handling uses the
        // runtime type of the stored value, so the output shape depends on what was stored. When
        // reading with the default converter, the value comes back as a JsonElement rather than
        // the type originally written.
        var info19 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<object>
        {
            // Because the declared type is object and Converter is null, the options' handling of
            // object applies. That includes options.UnknownTypeHandling, which chooses between
            // JsonElement and JsonNode for values read into this property.
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Dock.Model.Mvvm.Core.DockableBase),
            Converter = null,
            Getter = static obj => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).Context,
            Setter = static (obj, value) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).Context = value!,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "Context",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockableBase).GetProperty("Context", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(object), global::System.Type.EmptyTypes, null),
        };
        // Index 19. Reading yields a JsonElement by default, so code that expects Context to hold
        // its original type after a round trip needs the options to supply a different converter
        // for object.
        properties[19] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<object>(options, info19);
        // Entry 20, Owner, is an IDockable held on DockableBase. Together with the IDockable
        // members on DockBase, it lets one object be reachable from several places in the graph.
        // Without options.ReferenceHandler, a cycle among such references ends in a JsonException
        // once options.MaxDepth is exceeded.
        var info20 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::Dock.Model.Core.IDockable>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Dock.Model.Mvvm.Core.DockableBase),
            Converter = null,
            Getter = static obj => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).Owner,
            Setter = static (obj, value) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).Owner = value!,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "Owner",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockableBase).GetProperty("Owner", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(global::Dock.Model.Core.IDockable), global::System.Type.EmptyTypes, null),
        };
        properties[20] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::Dock.Model.Core.IDockable>(options, info20);
        // Entry 21, OriginalOwner, has the same IDockable type and the same handling as Owner.
        var info21 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::Dock.Model.Core.IDockable>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Dock.Model.Mvvm.Core.DockableBase),
            Converter = null,
            Getter = static obj => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).OriginalOwner,
            Setter = static (obj, value) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).OriginalOwner = value!,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "OriginalOwner",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockableBase).GetProperty("OriginalOwner", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(global::Dock.Model.Core.IDockable), global::System.Type.EmptyTypes, null),
        };
        properties[21] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::Dock.Model.Core.IDockable>(options, info21);
        // Entry 22 is typed IFactory, an interface, and is both read and written. An interface
        // cannot be instantiated by itself, so reading a non-null value here throws
        // NotSupportedException unless the options provide a converter or polymorphism setup for
        // IFactory.
        var info22 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::Dock.Model.Core.IFactory>
        {
            // When writing, the declared type IFactory is what the serializer walks. Members of
            // the runtime object beyond that interface are therefore not included by default.
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Dock.Model.Mvvm.Core.DockableBase),
            Converter = null,
            Getter = static obj => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).Factory,
            Setter = static (obj, value) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).Factory = value!,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "Factory",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockableBase).GetProperty("Factory", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(global::Dock.Model.Core.IFactory), global::System.Type.EmptyTypes, null),
        };
        properties[22] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::Dock.Model.Core.IFactory>(options, info22);
        // Entry 23 is a settable bool on DockableBase. From here on the block mixes bool, double,
        // int and several Dock.Model.Core types, each handled by the converter the options resolve
        // for it.
        var info23 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<bool>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Dock.Model.Mvvm.Core.DockableBase),
            Converter = null,
            Getter = static obj => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).IsEmpty,
            Setter = static (obj, value) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).IsEmpty = value!,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "IsEmpty",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockableBase).GetProperty("IsEmpty", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(bool), global::System.Type.EmptyTypes, null),
        };
        properties[23] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<bool>(options, info23);
        var info24 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<bool>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Dock.Model.Mvvm.Core.DockableBase),
            Converter = null,
            Getter = static obj => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).IsCollapsable,
            Setter = static (obj, value) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).IsCollapsable = value!,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "IsCollapsable",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockableBase).GetProperty("IsCollapsable", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(bool), global::System.Type.EmptyTypes, null),
        };
        properties[24] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<bool>(options, info24);
        // Entry 25 is a double. These records do no range checking, so a JSON value of 1.5 or -2
        // reaches the setter unchanged, and any limit is up to the property itself.
        var info25 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<double>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Dock.Model.Mvvm.Core.DockableBase),
            Converter = null,
            Getter = static obj => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).Proportion,
            Setter = static (obj, value) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).Proportion = value!,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "Proportion",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockableBase).GetProperty("Proportion", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(double), global::System.Type.EmptyTypes, null),
        };
        properties[25] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<double>(options, info25);
        // Entry 26 is typed DockMode. Like Orientation and DockingWindowState, its written form
        // follows the converter the options resolve for that type.
        var info26 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::Dock.Model.Core.DockMode>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Dock.Model.Mvvm.Core.DockableBase),
            Converter = null,
            Getter = static obj => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).Dock,
            Setter = static (obj, value) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).Dock = value!,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "Dock",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockableBase).GetProperty("Dock", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(global::Dock.Model.Core.DockMode), global::System.Type.EmptyTypes, null),
        };
        properties[26] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::Dock.Model.Core.DockMode>(options, info26);
        var info27 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::Dock.Model.Core.DockingWindowState>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Dock.Model.Mvvm.Core.DockableBase),
            Converter = null,
            Getter = static obj => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).DockingState,
            Setter = static (obj, value) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).DockingState = value!,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "DockingState",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockableBase).GetProperty("DockingState", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(global::Dock.Model.Core.DockingWindowState), global::System.Type.EmptyTypes, null),
        };
        properties[27] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::Dock.Model.Core.DockingWindowState>(options, info27);
        // Entry 28 starts four consecutive ints, indices 28 through 31. By default each accepts
        // only whole JSON numbers within int range: 2 is accepted, while 2.0 or 2147483648 makes
        // reading throw JsonException.
        var info28 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Dock.Model.Mvvm.Core.DockableBase),
            Converter = null,
            Getter = static obj => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).Column,
            Setter = static (obj, value) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).Column = value!,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "Column",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockableBase).GetProperty("Column", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(int), global::System.Type.EmptyTypes, null),
        };
        properties[28] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<int>(options, info28);
        var info29 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Dock.Model.Mvvm.Core.DockableBase),
            Converter = null,
            Getter = static obj => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).Row,
            Setter = static (obj, value) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).Row = value!,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "Row",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockableBase).GetProperty("Row", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(int), global::System.Type.EmptyTypes, null),
        };
        properties[29] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<int>(options, info29);
        var info30 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Dock.Model.Mvvm.Core.DockableBase),
            Converter = null,
            Getter = static obj => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).ColumnSpan,
            Setter = static (obj, value) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).ColumnSpan = value!,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "ColumnSpan",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockableBase).GetProperty("ColumnSpan", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(int), global::System.Type.EmptyTypes, null),
        };
        properties[30] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<int>(options, info30);
        var info31 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Dock.Model.Mvvm.Core.DockableBase),
            Converter = null,
            Getter = static obj => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).RowSpan,
            Setter = static (obj, value) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).RowSpan = value!,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "RowSpan",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockableBase).GetProperty("RowSpan", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(int), global::System.Type.EmptyTypes, null),
        };
        properties[31] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<int>(options, info31);
        var info32 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<bool>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Dock.Model.Mvvm.Core.DockableBase),
            Converter = null,
            Getter = static obj => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).IsSharedSizeScope,
            Setter = static (obj, value) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).IsSharedSizeScope = value!,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "IsSharedSizeScope",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockableBase).GetProperty("IsSharedSizeScope", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(bool), global::System.Type.EmptyTypes, null),
        };
        properties[32] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<bool>(options, info32);
        // Entry 33 begins five doubles, indices 33 through 37. Nothing in these records relates
        // one to another, so a document with MinWidth 300 and MaxWidth 100 hands both values to
        // their setters unchanged.
        var info33 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<double>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Dock.Model.Mvvm.Core.DockableBase),
            Converter = null,
            Getter = static obj => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).CollapsedProportion,
            Setter = static (obj, value) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).CollapsedProportion = value!,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "CollapsedProportion",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockableBase).GetProperty("CollapsedProportion", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(double), global::System.Type.EmptyTypes, null),
        };
        properties[33] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<double>(options, info33);
        var info34 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<double>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Dock.Model.Mvvm.Core.DockableBase),
            Converter = null,
            Getter = static obj => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).MinWidth,
            Setter = static (obj, value) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).MinWidth = value!,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "MinWidth",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockableBase).GetProperty("MinWidth", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(double), global::System.Type.EmptyTypes, null),
        };
        properties[34] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<double>(options, info34);
        var info35 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<double>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Dock.Model.Mvvm.Core.DockableBase),
            Converter = null,
            Getter = static obj => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).MaxWidth,
            Setter = static (obj, value) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).MaxWidth = value!,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "MaxWidth",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockableBase).GetProperty("MaxWidth", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(double), global::System.Type.EmptyTypes, null),
        };
        properties[35] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<double>(options, info35);
        var info36 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<double>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Dock.Model.Mvvm.Core.DockableBase),
            Converter = null,
            Getter = static obj => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).MinHeight,
            Setter = static (obj, value) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).MinHeight = value!,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "MinHeight",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockableBase).GetProperty("MinHeight", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(double), global::System.Type.EmptyTypes, null),
        };
        properties[36] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<double>(options, info36);
        var info37 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<double>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Dock.Model.Mvvm.Core.DockableBase),
            Converter = null,
            Getter = static obj => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).MaxHeight,
            Setter = static (obj, value) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).MaxHeight = value!,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "MaxHeight",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockableBase).GetProperty("MaxHeight", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(double), global::System.Type.EmptyTypes, null),
        };
        properties[37] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<double>(options, info37);
        // Entry 38 opens a run of settable bools. Each is written as true or false. When reading,
        // each is assigned only if its key is present, so an absent key leaves the object's
        // existing value in place.
        var info38 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<bool>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Dock.Model.Mvvm.Core.DockableBase),
            Converter = null,
            Getter = static obj => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).CanClose,
            Setter = static (obj, value) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).CanClose = value!,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "CanClose",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockableBase).GetProperty("CanClose", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(bool), global::System.Type.EmptyTypes, null),
        };
        properties[38] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<bool>(options, info38);
        var info39 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<bool>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Dock.Model.Mvvm.Core.DockableBase),
            Converter = null,
            Getter = static obj => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).CanPin,
            Setter = static (obj, value) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).CanPin = value!,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "CanPin",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockableBase).GetProperty("CanPin", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(bool), global::System.Type.EmptyTypes, null),
        };
        properties[39] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<bool>(options, info39);
        var info40 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<bool>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Dock.Model.Mvvm.Core.DockableBase),
            Converter = null,
            Getter = static obj => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).KeepPinnedDockableVisible,
            Setter = static (obj, value) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).KeepPinnedDockableVisible = value!,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "KeepPinnedDockableVisible",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockableBase).GetProperty("KeepPinnedDockableVisible", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(bool), global::System.Type.EmptyTypes, null),
        };
        properties[40] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<bool>(options, info40);
        // Entry 41 is typed PinnedDockDisplayMode?. The ? here means Nullable<T>, because typeof
        // does not accept a nullable reference type, so null is a state distinct from every value
        // of the underlying type. A JSON null stores null; any other value is read through the
        // converter for the underlying type.
        var info41 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::Dock.Model.Core.PinnedDockDisplayMode?>
        {
            // Because the value is a Nullable<T>, the default DefaultIgnoreCondition of Never
            // writes null explicitly. WhenWritingNull or WhenWritingDefault leave the key out
            // instead.
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Dock.Model.Mvvm.Core.DockableBase),
            Converter = null,
            Getter = static obj => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).PinnedDockDisplayModeOverride,
            Setter = static (obj, value) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).PinnedDockDisplayModeOverride = value!,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "PinnedDockDisplayModeOverride",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockableBase).GetProperty("PinnedDockDisplayModeOverride", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(global::Dock.Model.Core.PinnedDockDisplayMode?), global::System.Type.EmptyTypes, null),
        };
        // Index 41. When reading, an absent key leaves the previous value in place rather than
        // resetting it to null.
        properties[41] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::Dock.Model.Core.PinnedDockDisplayMode?>(options, info41);
        // Entry 42, DockRect?, is also Nullable<T> for the same reason. A present value is written
        // with whatever converter the options resolve for DockRect.
        var info42 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::Dock.Model.Core.DockRect?>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Dock.Model.Mvvm.Core.DockableBase),
            Converter = null,
            Getter = static obj => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).PinnedBounds,
            Setter = static (obj, value) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).PinnedBounds = value!,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "PinnedBounds",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockableBase).GetProperty("PinnedBounds", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(global::Dock.Model.Core.DockRect?), global::System.Type.EmptyTypes, null),
        };
        properties[42] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::Dock.Model.Core.DockRect?>(options, info42);
        // Entries 43 through 46 are four more settable bools. These records carry no default
        // values, so a bool absent from the JSON keeps whatever the object held before reading.
        var info43 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<bool>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Dock.Model.Mvvm.Core.DockableBase),
            Converter = null,
            Getter = static obj => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).CanFloat,
            Setter = static (obj, value) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).CanFloat = value!,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "CanFloat",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockableBase).GetProperty("CanFloat", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(bool), global::System.Type.EmptyTypes, null),
        };
        properties[43] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<bool>(options, info43);
        var info44 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<bool>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Dock.Model.Mvvm.Core.DockableBase),
            Converter = null,
            Getter = static obj => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).CanDrag,
            Setter = static (obj, value) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).CanDrag = value!,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "CanDrag",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockableBase).GetProperty("CanDrag", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(bool), global::System.Type.EmptyTypes, null),
        };
        properties[44] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<bool>(options, info44);
        var info45 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<bool>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Dock.Model.Mvvm.Core.DockableBase),
            Converter = null,
            Getter = static obj => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).CanDrop,
            Setter = static (obj, value) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).CanDrop = value!,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "CanDrop",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockableBase).GetProperty("CanDrop", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(bool), global::System.Type.EmptyTypes, null),
        };
        properties[45] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<bool>(options, info45);
        var info46 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<bool>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Dock.Model.Mvvm.Core.DockableBase),
            Converter = null,
            Getter = static obj => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).CanDockAsDocument,
            Setter = static (obj, value) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).CanDockAsDocument = value!,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "CanDockAsDocument",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockableBase).GetProperty("CanDockAsDocument", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(bool), global::System.Type.EmptyTypes, null),
        };
        properties[46] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<bool>(options, info46);
        // Entry 47 is typed DockCapabilityOverrides. A non-null JSON value is built through the
        // metadata the options provide for that type. If the type is a non-nullable value type, a
        // JSON null for it makes reading throw JsonException.
        var info47 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::Dock.Model.Core.DockCapabilityOverrides>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Dock.Model.Mvvm.Core.DockableBase),
            Converter = null,
            Getter = static obj => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).DockCapabilityOverrides,
            Setter = static (obj, value) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).DockCapabilityOverrides = value!,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "DockCapabilityOverrides",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockableBase).GetProperty("DockCapabilityOverrides", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(global::Dock.Model.Core.DockCapabilityOverrides), global::System.Type.EmptyTypes, null),
        };
        properties[47] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::Dock.Model.Core.DockCapabilityOverrides>(options, info47);
        var info48 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<bool>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Dock.Model.Mvvm.Core.DockableBase),
            Converter = null,
            Getter = static obj => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).IsModified,
            Setter = static (obj, value) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).IsModified = value!,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "IsModified",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockableBase).GetProperty("IsModified", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(bool), global::System.Type.EmptyTypes, null),
        };
        properties[48] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<bool>(options, info48);
        // Entry 49, DockGroup, is a string with neither nullability flag cleared. Null therefore
        // round-trips as null under any setting of RespectNullableAnnotations.
        var info49 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Dock.Model.Mvvm.Core.DockableBase),
            Converter = null,
            Getter = static obj => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).DockGroup,
            Setter = static (obj, value) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).DockGroup = value!,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "DockGroup",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockableBase).GetProperty("DockGroup", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(string), global::System.Type.EmptyTypes, null),
        };
        properties[49] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info49);
        // Entries 50 and 51 share the DockOperationMask type and differ only in name and
        // accessors. A JSON key is matched to one or the other by its name, after the options'
        // naming policy and options.PropertyNameCaseInsensitive are applied.
        var info50 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::Dock.Model.Core.DockOperationMask>
        {
            // PropertyName holds the C# name. With a naming policy such as camel case, the JSON
            // key is derived from it when the descriptor is bound to the options. JsonPropertyName
            // null means no explicit key overrides that derivation.
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Dock.Model.Mvvm.Core.DockableBase),
            Converter = null,
            Getter = static obj => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).AllowedDockOperations,
            Setter = static (obj, value) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).AllowedDockOperations = value!,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "AllowedDockOperations",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockableBase).GetProperty("AllowedDockOperations", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(global::Dock.Model.Core.DockOperationMask), global::System.Type.EmptyTypes, null),
        };
        properties[50] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::Dock.Model.Core.DockOperationMask>(options, info50);
        var info51 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::Dock.Model.Core.DockOperationMask>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Dock.Model.Mvvm.Core.DockableBase),
            Converter = null,
            Getter = static obj => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).AllowedDropOperations,
            Setter = static (obj, value) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).AllowedDropOperations = value!,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "AllowedDropOperations",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockableBase).GetProperty("AllowedDropOperations", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(global::Dock.Model.Core.DockOperationMask), global::System.Type.EmptyTypes, null),
        };
        properties[51] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::Dock.Model.Core.DockOperationMask>(options, info51);
        var info52 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<bool>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Dock.Model.Mvvm.Core.DockableBase),
            Converter = null,
            Getter = static obj => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).ShowInSelector,
            Setter = static (obj, value) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).ShowInSelector = value!,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "ShowInSelector",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockableBase).GetProperty("ShowInSelector", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(bool), global::System.Type.EmptyTypes, null),
        };
        properties[52] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<bool>(options, info52);
        // Entry 53, SelectorTitle, is the last property and another string left nullable. Its
        // index, 53, is the last valid slot of the 54-element array.
        var info53 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
        {
            // As with DockGroup, no nullability flag is cleared after creation. Under
            // RespectNullableAnnotations, a null SelectorTitle is still accepted in both
            // directions.
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Dock.Model.Mvvm.Core.DockableBase),
            Converter = null,
            Getter = static obj => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).SelectorTitle,
            Setter = static (obj, value) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).SelectorTitle = value!,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "SelectorTitle",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockableBase).GetProperty("SelectorTitle", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(string), global::System.Type.EmptyTypes, null),
        };
        properties[53] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info53);
        // Every slot is filled before the array is returned. The descriptors are already bound to
        // options and, as with the nullability flags above, can still be adjusted only until the
        // enclosing type info is locked.
        return properties;
    }
}
}
