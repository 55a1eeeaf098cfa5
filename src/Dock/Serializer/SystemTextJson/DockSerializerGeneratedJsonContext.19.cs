/*
 * Describes to System.Text.Json how to read and write every serializable property of one object,
 * through a single method that returns a 53-entry metadata array. Each entry pairs a typed getter,
 * an optional setter, a JSON name source and a deferred reflection lookup. Entry 0 is declared on
 * WrapDock, entries 1 to 15 on DockBase and entries 16 to 52 on DockableBase, and the same
 * instance is passed through all three views. When writing, the serializer walks the array in
 * order, and when reading it matches incoming keys against it. Six DockBase entries have no setter
 * and are output-only, and six entries carry extra null rules.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;
using LogBook.App.ViewModels;
using Dock.Model.Core;
using Dock.Model.Controls;
using Dock.Model.Core;
using Dock.Model.Mvvm.Core;
using Dock.Avalonia.Controls;
using Dock.Model.Mvvm.Controls;
using System.Windows.Input;
namespace Dock.Serializer.SystemTextJson
{
    internal sealed partial class DockSerializerGeneratedJsonContext : JsonSerializerContext
    {
        /// <summary>
        /// Builds and returns 53 property descriptions, each created from the supplied options. No
        /// object is touched while the method runs. The getters and setters are static lambdas that
        /// run later, once per instance, during Serialize or Deserialize. Every entry leaves
        /// JsonPropertyName null and IgnoreCondition and NumberHandling at default, so the naming
        /// policy, default ignore condition and number handling in the options apply to all 53
        /// entries.
        /// </summary>
        private static JsonPropertyInfo[] DockType24PropInit(JsonSerializerOptions options)
        {
            // The length must equal the number of slots filled below, indices 0 through 52. Adding
            // or removing a property means changing this count as well: an unfilled slot stays
            // null, and writing past index 52 throws IndexOutOfRangeException. No entry sets an
            // explicit order, so properties are written in array sequence, from Orientation first
            // to SelectorTitle last.
            JsonPropertyInfo[] properties = new JsonPropertyInfo[53];
            // Orientation is the only entry whose DeclaringType is WrapDock itself. No converter
            // is named here, so the enum uses whatever the options resolve. By default that writes
            // the numeric underlying value, so a member whose value is 1 appears as 1 in the JSON,
            // unless a string enum converter is registered in the options or on the enum type.
            var info0Values = new JsonPropertyInfoValues<global::Dock.Model.Core.Orientation>
            {
                // These flags recur in every entry. IsProperty and IsPublic mark a public property
                // rather than a field. Converter null defers to the converter the options resolve
                // for the property type. A default IgnoreCondition falls back to
                // options.DefaultIgnoreCondition, and a default NumberHandling falls back to the
                // type or options setting. HasJsonInclude and IsExtensionData stay false, so the
                // member is plain and never collects unknown JSON keys.
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Dock.Model.Mvvm.Controls.WrapDock),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Mvvm.Controls.WrapDock)obj).Orientation,
                Setter = static (obj, value) => ((global::Dock.Model.Mvvm.Controls.WrapDock)obj).Orientation = value,
                IgnoreCondition =  default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling =  default,
                PropertyName = "Orientation",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Controls.WrapDock).GetProperty("Orientation", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Dock.Model.Core.Orientation), global::System.Array.Empty<global::System.Type>(), null),
            };
            // CreatePropertyInfo combines the values with the options into the runtime
            // description. Because JsonPropertyName is null, the key is PropertyName run through
            // options.PropertyNamingPolicy when one is set. With JsonNamingPolicy.CamelCase,
            // Orientation is written and matched as orientation; with no policy it stays
            // Orientation. Key matching on read is case-sensitive unless
            // options.PropertyNameCaseInsensitive is true.
            properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info0Values);

            // VisibleDockables is a list typed by interface. On read, the serializer builds a new
            // collection and hands it to the setter, so any list already on the object is replaced
            // rather than filled, unless object creation handling is set to populate. Each element
            // is typed IDockable, so reading elements back depends on what the options supply for
            // that interface, such as a converter or polymorphic type information, because an
            // interface has no constructor to call.
            var info1Values = new JsonPropertyInfoValues<global::System.Collections.Generic.IList<global::Dock.Model.Core.IDockable>>
            {
                // From this entry on, the lambdas cast to DockBase, whereas entry 0 cast to
                // WrapDock. The serializer passes one and the same instance to every lambda in
                // this array. That instance must therefore convert to WrapDock, DockBase and
                // DockableBase, or the first access throws InvalidCastException.
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Dock.Model.Mvvm.Core.DockBase),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Mvvm.Core.DockBase)obj).VisibleDockables,
                Setter = static (obj, value) => ((global::Dock.Model.Mvvm.Core.DockBase)obj).VisibleDockables = value,
                IgnoreCondition =  default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling =  default,
                PropertyName = "VisibleDockables",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockBase).GetProperty("VisibleDockables", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Collections.Generic.IList<global::Dock.Model.Core.IDockable>), global::System.Array.Empty<global::System.Type>(), null),
            };
            // A null list is written as JSON null. This entry leaves the nullability flags
            // untouched, so even with options.RespectNullableAnnotations on, a JSON null under
            // this key is handed to the setter.
            properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info1Values);

            // ActiveDockable holds a single IDockable, and the same object may also be an element
            // of VisibleDockables. With default options, such an object is written once for each
            // place it is referenced and comes back as separate instances. Keeping one shared
            // instance across both places requires options.ReferenceHandler to preserve
            // references.
            var info2Values = new JsonPropertyInfoValues<global::Dock.Model.Core.IDockable>
            {
                // The reflection call inside AttributeProviderFactory runs only when something
                // asks this property's metadata for its attributes, not on every serialize. It
                // finds the property by exact name, with instance, public and non-public binding,
                // the exact return type and an empty parameter list, which rules out indexers. If
                // the property is renamed or its type changes while this string and type stay as
                // they are, the lookup returns null.
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Dock.Model.Mvvm.Core.DockBase),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Mvvm.Core.DockBase)obj).ActiveDockable,
                Setter = static (obj, value) => ((global::Dock.Model.Mvvm.Core.DockBase)obj).ActiveDockable = value,
                IgnoreCondition =  default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling =  default,
                PropertyName = "ActiveDockable",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockBase).GetProperty("ActiveDockable", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Dock.Model.Core.IDockable), global::System.Array.Empty<global::System.Type>(), null),
            };
            // Like the entries before it, this one takes effect only once it is stored in its
            // slot, because the serializer knows nothing about the values object on its own.
            properties[2] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info2Values);

            // DefaultDockable is another IDockable slot on DockBase. For a property typed as an
            // interface, the serializer writes the members it knows for the declared type
            // IDockable, not for the runtime class, unless polymorphism is configured in the
            // options or on the interface.
            var info3Values = new JsonPropertyInfoValues<global::Dock.Model.Core.IDockable>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Dock.Model.Mvvm.Core.DockBase),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Mvvm.Core.DockBase)obj).DefaultDockable,
                Setter = static (obj, value) => ((global::Dock.Model.Mvvm.Core.DockBase)obj).DefaultDockable = value,
                IgnoreCondition =  default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling =  default,
                PropertyName = "DefaultDockable",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockBase).GetProperty("DefaultDockable", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Dock.Model.Core.IDockable), global::System.Array.Empty<global::System.Type>(), null),
            };
            // The declared type IDockable, not the runtime class of the value, decides which
            // converter this slot uses in both directions.
            properties[3] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info3Values);

            // FocusedDockable closes the run of IDockable-typed entries on DockBase, indices 1
            // through 4. A change to how the options handle IDockable alters all four, and also
            // Owner and OriginalOwner further down.
            var info4Values = new JsonPropertyInfoValues<global::Dock.Model.Core.IDockable>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Dock.Model.Mvvm.Core.DockBase),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Mvvm.Core.DockBase)obj).FocusedDockable,
                Setter = static (obj, value) => ((global::Dock.Model.Mvvm.Core.DockBase)obj).FocusedDockable = value,
                IgnoreCondition =  default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling =  default,
                PropertyName = "FocusedDockable",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockBase).GetProperty("FocusedDockable", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Dock.Model.Core.IDockable), global::System.Array.Empty<global::System.Type>(), null),
            };
            // Stored at index 4, this entry belongs to the DockBase group that runs up to index
            // 15.
            properties[4] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info4Values);

            // Boolean entries such as IsActive are written as true or false. On read, a quoted
            // "true" or a number 1 fails with JsonException, because number handling does not
            // apply to bool.
            var info5Values = new JsonPropertyInfoValues<bool>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Dock.Model.Mvvm.Core.DockBase),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Mvvm.Core.DockBase)obj).IsActive,
                Setter = static (obj, value) => ((global::Dock.Model.Mvvm.Core.DockBase)obj).IsActive = value,
                IgnoreCondition =  default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling =  default,
                PropertyName = "IsActive",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockBase).GetProperty("IsActive", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(bool), global::System.Array.Empty<global::System.Type>(), null),
            };
            // The stored flag reaches the object only through the setter. If the key is missing
            // from the JSON, the setter is not called and the value set at construction remains.
            properties[5] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info5Values);

            // OpenedDockablesCount is a plain int, and its setter receives the stored number as
            // is: JSON 3 sets it to 3. A value beyond the Int32 range, such as 2147483648, or a
            // fractional 3.5, makes the read fail with JsonException. A quoted "3" is accepted
            // only if options.NumberHandling allows reading numbers from strings.
            var info6Values = new JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Dock.Model.Mvvm.Core.DockBase),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Mvvm.Core.DockBase)obj).OpenedDockablesCount,
                Setter = static (obj, value) => ((global::Dock.Model.Mvvm.Core.DockBase)obj).OpenedDockablesCount = value,
                IgnoreCondition =  default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling =  default,
                PropertyName = "OpenedDockablesCount",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockBase).GetProperty("OpenedDockablesCount", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(int), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[6] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info6Values);

            // CanCloseLastDockable is restored through its setter like the other writable flags.
            // Because bool has no null form, a JSON null under this key fails the read instead of
            // leaving the current value in place.
            var info7Values = new JsonPropertyInfoValues<bool>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Dock.Model.Mvvm.Core.DockBase),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Mvvm.Core.DockBase)obj).CanCloseLastDockable,
                Setter = static (obj, value) => ((global::Dock.Model.Mvvm.Core.DockBase)obj).CanCloseLastDockable = value,
                IgnoreCondition =  default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling =  default,
                PropertyName = "CanCloseLastDockable",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockBase).GetProperty("CanCloseLastDockable", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(bool), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[7] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info7Values);

            // Converter is null, so the JSON shape of DockCapabilityPolicy comes entirely from the
            // metadata the options resolve for that type. Whether it appears as an object, a
            // number or null is decided there, not in this entry.
            var info8Values = new JsonPropertyInfoValues<global::Dock.Model.Core.DockCapabilityPolicy>
            {
                // The setter replaces the whole DockCapabilityPolicy value with the one read from
                // JSON. It does not merge the stored value into an existing one.
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Dock.Model.Mvvm.Core.DockBase),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Mvvm.Core.DockBase)obj).DockCapabilityPolicy,
                Setter = static (obj, value) => ((global::Dock.Model.Mvvm.Core.DockBase)obj).DockCapabilityPolicy = value,
                IgnoreCondition =  default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling =  default,
                PropertyName = "DockCapabilityPolicy",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockBase).GetProperty("DockCapabilityPolicy", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Dock.Model.Core.DockCapabilityPolicy), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[8] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info8Values);

            // CanGoBack has a getter only. It is written on output, but on input there is no
            // setter to call, so any value found under this key is skipped and the object keeps
            // its own value.
            var info9Values = new JsonPropertyInfoValues<bool>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Dock.Model.Mvvm.Core.DockBase),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Mvvm.Core.DockBase)obj).CanGoBack,
                Setter = null,
                IgnoreCondition =  default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling =  default,
                PropertyName = "CanGoBack",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockBase).GetProperty("CanGoBack", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(bool), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[9] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info9Values);

            // CanGoForward mirrors CanGoBack: it is written out and ignored on read. Setting
            // options.IgnoreReadOnlyProperties to true drops both from the output, along with the
            // four command entries that follow, which have no setter either.
            var info10Values = new JsonPropertyInfoValues<bool>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Dock.Model.Mvvm.Core.DockBase),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Mvvm.Core.DockBase)obj).CanGoForward,
                Setter = null,
                IgnoreCondition =  default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling =  default,
                PropertyName = "CanGoForward",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockBase).GetProperty("CanGoForward", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(bool), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[10] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info10Values);

            // GoBack is typed ICommand and also has no setter. It is written using whatever
            // metadata the options give ICommand, and a value under this key in incoming JSON is
            // skipped, so a command is never rebuilt from stored data.
            var info11Values = new JsonPropertyInfoValues<global::System.Windows.Input.ICommand>
            {
                // The getter is the only access path for this entry. Deserialization therefore
                // never constructs or assigns an ICommand here, whatever the JSON holds.
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Dock.Model.Mvvm.Core.DockBase),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Mvvm.Core.DockBase)obj).GoBack,
                Setter = null,
                IgnoreCondition =  default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling =  default,
                PropertyName = "GoBack",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockBase).GetProperty("GoBack", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Windows.Input.ICommand), global::System.Array.Empty<global::System.Type>(), null),
            };
            // Clearing IsGetNullable declares that this getter never returns null. The rule is
            // enforced only when options.RespectNullableAnnotations is true: a GoBack that returns
            // null then makes serialization throw JsonException. With the option off, which is the
            // default, a null value is written as JSON null.
            properties[11] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info11Values); properties[11].IsGetNullable = false;

            // GoForward repeats the GoBack pattern: a read-only ICommand that is written on output
            // and skipped on input.
            var info12Values = new JsonPropertyInfoValues<global::System.Windows.Input.ICommand>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Dock.Model.Mvvm.Core.DockBase),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Mvvm.Core.DockBase)obj).GoForward,
                Setter = null,
                IgnoreCondition =  default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling =  default,
                PropertyName = "GoForward",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockBase).GetProperty("GoForward", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Windows.Input.ICommand), global::System.Array.Empty<global::System.Type>(), null),
            };
            // This entry carries the same get-side null rule as GoBack. Without a setter there is
            // nothing for a set-side rule to guard, so only IsGetNullable is cleared.
            properties[12] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info12Values); properties[12].IsGetNullable = false;

            // Navigate is the third of the four read-only ICommand entries at indices 11 to 14,
            // and each of them clears the get-side null flag.
            var info13Values = new JsonPropertyInfoValues<global::System.Windows.Input.ICommand>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Dock.Model.Mvvm.Core.DockBase),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Mvvm.Core.DockBase)obj).Navigate,
                Setter = null,
                IgnoreCondition =  default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling =  default,
                PropertyName = "Navigate",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockBase).GetProperty("Navigate", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Windows.Input.ICommand), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[13] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info13Values); properties[13].IsGetNullable = false;

            // Close ends both the command group and the six entries without setters. Any further
            // output-only property needs a null setter here, and needs IsGetNullable cleared on
            // the created entry if its getter must never return null.
            var info14Values = new JsonPropertyInfoValues<global::System.Windows.Input.ICommand>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Dock.Model.Mvvm.Core.DockBase),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Mvvm.Core.DockBase)obj).Close,
                Setter = null,
                IgnoreCondition =  default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling =  default,
                PropertyName = "Close",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockBase).GetProperty("Close", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Windows.Input.ICommand), global::System.Array.Empty<global::System.Type>(), null),
            };
            // The flag is set on the object returned by CreatePropertyInfo, so it can only follow
            // that call on the same slot.
            properties[14] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info14Values); properties[14].IsGetNullable = false;

            // EnableGlobalDocking is the last DockBase entry. Unlike the commands before it, it is
            // writable, so a stored value is restored on read.
            var info15Values = new JsonPropertyInfoValues<bool>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Dock.Model.Mvvm.Core.DockBase),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Mvvm.Core.DockBase)obj).EnableGlobalDocking,
                Setter = static (obj, value) => ((global::Dock.Model.Mvvm.Core.DockBase)obj).EnableGlobalDocking = value,
                IgnoreCondition =  default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling =  default,
                PropertyName = "EnableGlobalDocking",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockBase).GetProperty("EnableGlobalDocking", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(bool), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[15] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info15Values);

            // Every entry from index 16 to 52 is declared on DockableBase, so the casts switch to
            // that type. Because these 37 entries come after all the DockBase ones, a written
            // object lists Id only after the DockBase members.
            var info16Values = new JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Dock.Model.Mvvm.Core.DockableBase),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).Id,
                Setter = static (obj, value) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).Id = value,
                IgnoreCondition =  default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling =  default,
                PropertyName = "Id",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockableBase).GetProperty("Id", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
            };
            // Id clears both null flags. With options.RespectNullableAnnotations on, writing an
            // object whose Id is null throws JsonException, and reading {"Id": null} also throws
            // instead of calling the setter. With the option off, null passes in both directions.
            // A missing Id key is a separate case: the setter is simply skipped, because no entry
            // here is marked required.
            properties[16] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info16Values); properties[16].IsGetNullable = false;
            // IsSetNullable guards only the read side, checking JSON null before the setter runs.
            // It must be set on the created JsonPropertyInfo, after CreatePropertyInfo has
            // returned it.
            properties[16].IsSetNullable = false;

            // Title carries the same two null rules as Id. Together they are the only two entries
            // whose set-side flag is cleared.
            var info17Values = new JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Dock.Model.Mvvm.Core.DockableBase),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).Title,
                Setter = static (obj, value) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).Title = value,
                IgnoreCondition =  default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling =  default,
                PropertyName = "Title",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockableBase).GetProperty("Title", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[17] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info17Values); properties[17].IsGetNullable = false;
            properties[17].IsSetNullable = false;

            // Context is typed object, so on write the serializer uses the runtime type of the
            // value and needs metadata for that type from the options, otherwise writing fails. On
            // read, with default options, the result is a JsonElement holding the raw JSON, not an
            // instance of the type that was written.
            var info18Values = new JsonPropertyInfoValues<object>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Dock.Model.Mvvm.Core.DockableBase),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).Context,
                Setter = static (obj, value) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).Context = value,
                IgnoreCondition =  default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling =  default,
                PropertyName = "Context",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockableBase).GetProperty("Context", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(object), global::System.Array.Empty<global::System.Type>(), null),
            };
            // The setter accepts any object, so whatever the read produces for this key, including
            // JSON null, is assigned unchanged.
            properties[18] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info18Values);

            // Owner is an IDockable reference kept on the dockable itself. If its written form
            // leads back to this object, for example through a list that contains it, writing
            // repeats the cycle until options.MaxDepth, 64 by default, is passed and JsonException
            // is thrown. This happens unless options.ReferenceHandler preserves or ignores cycles.
            var info19Values = new JsonPropertyInfoValues<global::Dock.Model.Core.IDockable>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Dock.Model.Mvvm.Core.DockableBase),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).Owner,
                Setter = static (obj, value) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).Owner = value,
                IgnoreCondition =  default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling =  default,
                PropertyName = "Owner",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockableBase).GetProperty("Owner", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Dock.Model.Core.IDockable), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[19] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info19Values);

            // OriginalOwner is a second IDockable reference with the same cycle risk as Owner.
            // Both are restored through setters, so without preserved references each gets a
            // separate instance built from its own JSON.
            var info20Values = new JsonPropertyInfoValues<global::Dock.Model.Core.IDockable>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Dock.Model.Mvvm.Core.DockableBase),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).OriginalOwner,
                Setter = static (obj, value) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).OriginalOwner = value,
                IgnoreCondition =  default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling =  default,
                PropertyName = "OriginalOwner",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockableBase).GetProperty("OriginalOwner", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Dock.Model.Core.IDockable), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[20] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info20Values);

            // Factory is typed as the IFactory interface and has a setter, so it takes part in
            // both directions. Its written form is limited to what the options know about
            // IFactory, and reading it requires the options to supply a way to create an IFactory.
            var info21Values = new JsonPropertyInfoValues<global::Dock.Model.Core.IFactory>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Dock.Model.Mvvm.Core.DockableBase),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).Factory,
                Setter = static (obj, value) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).Factory = value,
                IgnoreCondition =  default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling =  default,
                PropertyName = "Factory",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockableBase).GetProperty("Factory", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Dock.Model.Core.IFactory), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[21] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info21Values);

            // IsEmpty is writable here, so a stored value is handed straight to the setter on
            // read.
            var info22Values = new JsonPropertyInfoValues<bool>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Dock.Model.Mvvm.Core.DockableBase),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).IsEmpty,
                Setter = static (obj, value) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).IsEmpty = value,
                IgnoreCondition =  default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling =  default,
                PropertyName = "IsEmpty",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockableBase).GetProperty("IsEmpty", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(bool), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[22] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info22Values);

            // As with every bool in this array, a missing key leaves the value the object had
            // after construction, because the setter runs only for keys present in the JSON.
            var info23Values = new JsonPropertyInfoValues<bool>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Dock.Model.Mvvm.Core.DockableBase),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).IsCollapsable,
                Setter = static (obj, value) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).IsCollapsable = value,
                IgnoreCondition =  default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling =  default,
                PropertyName = "IsCollapsable",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockableBase).GetProperty("IsCollapsable", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(bool), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[23] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info23Values);

            // Proportion is a double, and finite values round-trip as JSON numbers. NaN and the
            // infinities cannot be written as numbers: serialization throws unless
            // options.NumberHandling includes AllowNamedFloatingPointLiterals. With that flag they
            // are written as the strings "NaN", "Infinity" or "-Infinity" and read back from those
            // strings.
            var info24Values = new JsonPropertyInfoValues<double>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Dock.Model.Mvvm.Core.DockableBase),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).Proportion,
                Setter = static (obj, value) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).Proportion = value,
                IgnoreCondition =  default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling =  default,
                PropertyName = "Proportion",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockableBase).GetProperty("Proportion", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(double), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[24] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info24Values);

            // DockMode follows the same enum rule as Orientation and is numeric by default, so
            // reading back relies on those numbers staying stable. The default enum handling
            // accepts a number that matches no defined member and stores it as that value.
            var info25Values = new JsonPropertyInfoValues<global::Dock.Model.Core.DockMode>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Dock.Model.Mvvm.Core.DockableBase),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).Dock,
                Setter = static (obj, value) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).Dock = value,
                IgnoreCondition =  default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling =  default,
                PropertyName = "Dock",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockableBase).GetProperty("Dock", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Dock.Model.Core.DockMode), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[25] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info25Values);

            // DockingWindowState is another enum, handled like DockMode. Switching the options
            // between numeric and string enum output changes the stored form of Orientation,
            // DockMode, DockingWindowState and PinnedDockDisplayModeOverride together.
            var info26Values = new JsonPropertyInfoValues<global::Dock.Model.Core.DockingWindowState>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Dock.Model.Mvvm.Core.DockableBase),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).DockingState,
                Setter = static (obj, value) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).DockingState = value,
                IgnoreCondition =  default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling =  default,
                PropertyName = "DockingState",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockableBase).GetProperty("DockingState", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Dock.Model.Core.DockingWindowState), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[26] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info26Values);

            // Column, Row, ColumnSpan and RowSpan are four int entries with setters. They are
            // written as JSON numbers and assigned as read, and no range check happens here, so a
            // stored -1 reaches the setter unchanged.
            var info27Values = new JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Dock.Model.Mvvm.Core.DockableBase),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).Column,
                Setter = static (obj, value) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).Column = value,
                IgnoreCondition =  default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling =  default,
                PropertyName = "Column",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockableBase).GetProperty("Column", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(int), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[27] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info27Values);

            // Row is read like Column: JSON 2 sets Row to 2, while 2.5 or a value above the Int32
            // range fails the read with JsonException.
            var info28Values = new JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Dock.Model.Mvvm.Core.DockableBase),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).Row,
                Setter = static (obj, value) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).Row = value,
                IgnoreCondition =  default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling =  default,
                PropertyName = "Row",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockableBase).GetProperty("Row", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(int), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[28] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info28Values);

            // ColumnSpan is kept as a separate key from Column. Each of the two is read and set on
            // its own, with no check between them at this level.
            var info29Values = new JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Dock.Model.Mvvm.Core.DockableBase),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).ColumnSpan,
                Setter = static (obj, value) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).ColumnSpan = value,
                IgnoreCondition =  default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling =  default,
                PropertyName = "ColumnSpan",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockableBase).GetProperty("ColumnSpan", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(int), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[29] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info29Values);

            var info30Values = new JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Dock.Model.Mvvm.Core.DockableBase),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).RowSpan,
                Setter = static (obj, value) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).RowSpan = value,
                IgnoreCondition =  default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling =  default,
                PropertyName = "RowSpan",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockableBase).GetProperty("RowSpan", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(int), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[30] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info30Values);

            // IsSharedSizeScope is a writable flag that is written and restored like the other
            // bool entries.
            var info31Values = new JsonPropertyInfoValues<bool>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Dock.Model.Mvvm.Core.DockableBase),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).IsSharedSizeScope,
                Setter = static (obj, value) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).IsSharedSizeScope = value,
                IgnoreCondition =  default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling =  default,
                PropertyName = "IsSharedSizeScope",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockableBase).GetProperty("IsSharedSizeScope", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(bool), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[31] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info31Values);

            // CollapsedProportion is a second double beside Proportion and falls under the same
            // named-literal rule for NaN and infinity. The two are separate keys with separate
            // setters.
            var info32Values = new JsonPropertyInfoValues<double>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Dock.Model.Mvvm.Core.DockableBase),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).CollapsedProportion,
                Setter = static (obj, value) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).CollapsedProportion = value,
                IgnoreCondition =  default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling =  default,
                PropertyName = "CollapsedProportion",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockableBase).GetProperty("CollapsedProportion", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(double), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[32] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info32Values);

            // MinWidth through MaxHeight are four double entries. A bound held as
            // double.PositiveInfinity shows the named-literal rule in practice: with default
            // options writing it throws, and with AllowNamedFloatingPointLiterals it is written as
            // "Infinity" and read back as positive infinity.
            var info33Values = new JsonPropertyInfoValues<double>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Dock.Model.Mvvm.Core.DockableBase),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).MinWidth,
                Setter = static (obj, value) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).MinWidth = value,
                IgnoreCondition =  default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling =  default,
                PropertyName = "MinWidth",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockableBase).GetProperty("MinWidth", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(double), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[33] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info33Values);

            // MaxWidth is stored independently of MinWidth. The read assigns each value as it
            // arrives, without comparing the two.
            var info34Values = new JsonPropertyInfoValues<double>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Dock.Model.Mvvm.Core.DockableBase),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).MaxWidth,
                Setter = static (obj, value) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).MaxWidth = value,
                IgnoreCondition =  default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling =  default,
                PropertyName = "MaxWidth",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockableBase).GetProperty("MaxWidth", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(double), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[34] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info34Values);

            var info35Values = new JsonPropertyInfoValues<double>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Dock.Model.Mvvm.Core.DockableBase),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).MinHeight,
                Setter = static (obj, value) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).MinHeight = value,
                IgnoreCondition =  default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling =  default,
                PropertyName = "MinHeight",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockableBase).GetProperty("MinHeight", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(double), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[35] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info35Values);

            // MaxHeight is the last of the four size bounds, and a missing key leaves the value
            // set at construction.
            var info36Values = new JsonPropertyInfoValues<double>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Dock.Model.Mvvm.Core.DockableBase),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).MaxHeight,
                Setter = static (obj, value) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).MaxHeight = value,
                IgnoreCondition =  default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling =  default,
                PropertyName = "MaxHeight",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockableBase).GetProperty("MaxHeight", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(double), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[36] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info36Values);

            // CanClose starts a run of writable flags at indices 37 to 45, broken only by the two
            // nullable entries at 40 and 41. Each setter receives the stored value directly.
            var info37Values = new JsonPropertyInfoValues<bool>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Dock.Model.Mvvm.Core.DockableBase),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).CanClose,
                Setter = static (obj, value) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).CanClose = value,
                IgnoreCondition =  default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling =  default,
                PropertyName = "CanClose",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockableBase).GetProperty("CanClose", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(bool), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[37] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info37Values);

            // CanPin, like CanClose, goes through the bool rules: only the literals true and false
            // are accepted on read.
            var info38Values = new JsonPropertyInfoValues<bool>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Dock.Model.Mvvm.Core.DockableBase),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).CanPin,
                Setter = static (obj, value) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).CanPin = value,
                IgnoreCondition =  default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling =  default,
                PropertyName = "CanPin",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockableBase).GetProperty("CanPin", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(bool), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[38] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info38Values);

            var info39Values = new JsonPropertyInfoValues<bool>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Dock.Model.Mvvm.Core.DockableBase),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).KeepPinnedDockableVisible,
                Setter = static (obj, value) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).KeepPinnedDockableVisible = value,
                IgnoreCondition =  default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling =  default,
                PropertyName = "KeepPinnedDockableVisible",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockableBase).GetProperty("KeepPinnedDockableVisible", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(bool), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[39] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info39Values);

            // PinnedDockDisplayModeOverride is a nullable enum. A missing value is written as JSON
            // null and JSON null reads back as a missing value, staying distinct from every enum
            // member, including the default one. A present value follows the enum rules above.
            var info40Values = new JsonPropertyInfoValues<global::System.Nullable<global::Dock.Model.Core.PinnedDockDisplayMode>>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Dock.Model.Mvvm.Core.DockableBase),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).PinnedDockDisplayModeOverride,
                Setter = static (obj, value) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).PinnedDockDisplayModeOverride = value,
                IgnoreCondition =  default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling =  default,
                PropertyName = "PinnedDockDisplayModeOverride",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockableBase).GetProperty("PinnedDockDisplayModeOverride", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::Dock.Model.Core.PinnedDockDisplayMode>), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[40] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info40Values);

            // PinnedBounds is a nullable DockRect. When there is no rectangle it is written as
            // null. A present one is written with whatever metadata the options resolve for
            // DockRect, and reading it back requires that metadata to be able to construct the
            // value.
            var info41Values = new JsonPropertyInfoValues<global::System.Nullable<global::Dock.Model.Core.DockRect>>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Dock.Model.Mvvm.Core.DockableBase),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).PinnedBounds,
                Setter = static (obj, value) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).PinnedBounds = value,
                IgnoreCondition =  default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling =  default,
                PropertyName = "PinnedBounds",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockableBase).GetProperty("PinnedBounds", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::Dock.Model.Core.DockRect>), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[41] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info41Values);

            // CanFloat continues the run of writable permission flags, each of which is restored
            // only if its key appears in the JSON.
            var info42Values = new JsonPropertyInfoValues<bool>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Dock.Model.Mvvm.Core.DockableBase),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).CanFloat,
                Setter = static (obj, value) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).CanFloat = value,
                IgnoreCondition =  default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling =  default,
                PropertyName = "CanFloat",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockableBase).GetProperty("CanFloat", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(bool), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[42] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info42Values);

            var info43Values = new JsonPropertyInfoValues<bool>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Dock.Model.Mvvm.Core.DockableBase),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).CanDrag,
                Setter = static (obj, value) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).CanDrag = value,
                IgnoreCondition =  default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling =  default,
                PropertyName = "CanDrag",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockableBase).GetProperty("CanDrag", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(bool), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[43] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info43Values);

            // CanDrop is a separate key from CanDrag, so a stored layout can hold one without the
            // other.
            var info44Values = new JsonPropertyInfoValues<bool>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Dock.Model.Mvvm.Core.DockableBase),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).CanDrop,
                Setter = static (obj, value) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).CanDrop = value,
                IgnoreCondition =  default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling =  default,
                PropertyName = "CanDrop",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockableBase).GetProperty("CanDrop", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(bool), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[44] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info44Values);

            // CanDockAsDocument closes the run of flags that began at CanClose.
            var info45Values = new JsonPropertyInfoValues<bool>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Dock.Model.Mvvm.Core.DockableBase),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).CanDockAsDocument,
                Setter = static (obj, value) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).CanDockAsDocument = value,
                IgnoreCondition =  default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling =  default,
                PropertyName = "CanDockAsDocument",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockableBase).GetProperty("CanDockAsDocument", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(bool), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[45] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info45Values);

            // DockCapabilityOverrides pairs with DockCapabilityPolicy at index 8. Both are written
            // through the metadata resolved for their types, and each has a setter, so both are
            // replaced as a whole on read.
            var info46Values = new JsonPropertyInfoValues<global::Dock.Model.Core.DockCapabilityOverrides>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Dock.Model.Mvvm.Core.DockableBase),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).DockCapabilityOverrides,
                Setter = static (obj, value) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).DockCapabilityOverrides = value,
                IgnoreCondition =  default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling =  default,
                PropertyName = "DockCapabilityOverrides",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockableBase).GetProperty("DockCapabilityOverrides", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Dock.Model.Core.DockCapabilityOverrides), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[46] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info46Values);

            // IsModified is writable, so a stored true is restored through the setter exactly as
            // written.
            var info47Values = new JsonPropertyInfoValues<bool>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Dock.Model.Mvvm.Core.DockableBase),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).IsModified,
                Setter = static (obj, value) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).IsModified = value,
                IgnoreCondition =  default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling =  default,
                PropertyName = "IsModified",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockableBase).GetProperty("IsModified", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(bool), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[47] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info47Values);

            // DockGroup is a string without the extra null rules given to Id and Title. Even with
            // RespectNullableAnnotations on, a null DockGroup is written as null, and JSON null is
            // passed to the setter.
            var info48Values = new JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Dock.Model.Mvvm.Core.DockableBase),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).DockGroup,
                Setter = static (obj, value) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).DockGroup = value,
                IgnoreCondition =  default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling =  default,
                PropertyName = "DockGroup",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockableBase).GetProperty("DockGroup", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[48] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info48Values);

            // AllowedDockOperations and AllowedDropOperations, at indices 49 and 50, share the
            // type DockOperationMask. Any change to how the options serialize that type applies to
            // both keys.
            var info49Values = new JsonPropertyInfoValues<global::Dock.Model.Core.DockOperationMask>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Dock.Model.Mvvm.Core.DockableBase),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).AllowedDockOperations,
                Setter = static (obj, value) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).AllowedDockOperations = value,
                IgnoreCondition =  default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling =  default,
                PropertyName = "AllowedDockOperations",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockableBase).GetProperty("AllowedDockOperations", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Dock.Model.Core.DockOperationMask), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[49] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info49Values);

            var info50Values = new JsonPropertyInfoValues<global::Dock.Model.Core.DockOperationMask>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Dock.Model.Mvvm.Core.DockableBase),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).AllowedDropOperations,
                Setter = static (obj, value) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).AllowedDropOperations = value,
                IgnoreCondition =  default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling =  default,
                PropertyName = "AllowedDropOperations",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockableBase).GetProperty("AllowedDropOperations", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Dock.Model.Core.DockOperationMask), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[50] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info50Values);

            // ShowInSelector is another writable flag, handled like the rest.
            var info51Values = new JsonPropertyInfoValues<bool>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Dock.Model.Mvvm.Core.DockableBase),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).ShowInSelector,
                Setter = static (obj, value) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).ShowInSelector = value,
                IgnoreCondition =  default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling =  default,
                PropertyName = "ShowInSelector",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockableBase).GetProperty("ShowInSelector", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(bool), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[51] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info51Values);

            // SelectorTitle, the last entry, is a string with both null flags left as they are,
            // unlike Title.
            var info52Values = new JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Dock.Model.Mvvm.Core.DockableBase),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).SelectorTitle,
                Setter = static (obj, value) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).SelectorTitle = value,
                IgnoreCondition =  default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling =  default,
                PropertyName = "SelectorTitle",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockableBase).GetProperty("SelectorTitle", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
            };
            // Index 52 is the last slot of the 53-element array, so after this line every element
            // is filled.
            properties[52] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info52Values);

            // Every element of the returned array was created against the options passed in, so
            // the method must run again to get descriptions for a different options instance.
            return properties;
        }
    }
}
