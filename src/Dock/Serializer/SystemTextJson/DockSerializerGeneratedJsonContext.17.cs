/*
 * Builds the System.Text.Json metadata for 56 properties reached through ToolDock, so the
 * serializer reads and writes them through explicit typed accessors instead of finding members by
 * reflection. The one method fills a fixed array with one slot per property. For each slot it
 * describes the property in a JsonPropertyInfoValues record: the declaring type, a getter, and a
 * setter where the property can be written. It then turns that record into a JsonPropertyInfo
 * bound to the options passed in. Slots 0 to 3 are declared on ToolDock, 4 to 18 on DockBase and
 * 19 to 55 on DockableBase. Converter, ignore condition, number handling and JSON name are left
 * null throughout, so each falls back to the options, and reflection runs only in the lazy
 * attribute lookups.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;

namespace Dock.Serializer.SystemTextJson
{
    internal sealed partial class DockSerializerGeneratedJsonContext : JsonSerializerContext, IJsonTypeInfoResolver
    {
        /// <summary>
        /// Returns a new array on each call, and every slot holds a new JsonPropertyInfo bound to
        /// the options argument. The metadata therefore picks up that instance's naming policy,
        /// converters, ignore rule and number handling. Nothing is cached here, so two calls with
        /// the same options give equivalent but distinct arrays. No entry sets an order value, so
        /// the order of slots is the order in which members are written: ToolDock's own first, then
        /// DockBase's, then DockableBase's.
        /// </summary>
        private static JsonPropertyInfo[] DockType22PropInit(JsonSerializerOptions options)
        {
            // Sized for exactly 56 entries, indices 0 to 55, and each index is written once below.
            // Adding a property means raising this length and appending a slot. If the array is
            // too small, the new index throws IndexOutOfRangeException. If it is too large, the
            // returned array ends in null elements.
            var props = new JsonPropertyInfo[56];
            // Describes Alignment, read and written directly on a ToolDock. The settings seen here
            // repeat in every record. IsProperty and IsPublic mark a public property rather than a
            // field, and IsVirtual false records a non-virtual member. The null Converter,
            // IgnoreCondition and NumberHandling defer to whatever the options resolve for the
            // value type. HasJsonInclude and IsExtensionData false make this an ordinary member,
            // not a catch-all for unknown JSON keys.
            var info57 = new JsonPropertyInfoValues<Dock.Model.Core.Alignment>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(Dock.Model.Mvvm.Controls.ToolDock),
                Converter = null,
                Getter = static obj => ((Dock.Model.Mvvm.Controls.ToolDock)obj).Alignment,
                Setter = static (obj, value) => ((Dock.Model.Mvvm.Controls.ToolDock)obj).Alignment = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Alignment",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(Dock.Model.Mvvm.Controls.ToolDock).GetProperty("Alignment", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(Dock.Model.Core.Alignment), global::System.Array.Empty<global::System.Type>(), null),
            };
            // CreatePropertyInfo turns the description into live metadata bound to options. Its
            // type argument must match the record's, here Alignment, because the getter and setter
            // are typed on it. Slot 0 puts Alignment first, so it is the first member written for
            // a ToolDock.
            props[0] = JsonMetadataServices.CreatePropertyInfo<Dock.Model.Core.Alignment>(options, info57);
            // IsExpanded is a plain bool, so the options' built-in bool handling writes true or
            // false. A JSON string such as "true" is rejected on read, because NumberHandling
            // applies only to numbers. The getter's cast means this entry works only on a ToolDock
            // or a type derived from it; any other object throws InvalidCastException.
            var info58 = new JsonPropertyInfoValues<bool>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(Dock.Model.Mvvm.Controls.ToolDock),
                Converter = null,
                Getter = static obj => ((Dock.Model.Mvvm.Controls.ToolDock)obj).IsExpanded,
                Setter = static (obj, value) => ((Dock.Model.Mvvm.Controls.ToolDock)obj).IsExpanded = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "IsExpanded",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(Dock.Model.Mvvm.Controls.ToolDock).GetProperty("IsExpanded", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(bool), global::System.Array.Empty<global::System.Type>(), null),
            };
            // JsonPropertyName is null, so the JSON key comes from PropertyName through the
            // options' naming policy. With no policy the key stays "IsExpanded"; with
            // JsonNamingPolicy.CamelCase it becomes "isExpanded". Matching on read is
            // case-sensitive unless the options set PropertyNameCaseInsensitive.
            props[1] = JsonMetadataServices.CreatePropertyInfo<bool>(options, info58);
            // AutoHide follows the same ToolDock-typed accessor pattern. AttributeProviderFactory
            // holds a delegate, so its reflection lookup runs only when something asks this
            // property for its attribute provider, not while the array is built.
            var info59 = new JsonPropertyInfoValues<bool>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(Dock.Model.Mvvm.Controls.ToolDock),
                Converter = null,
                Getter = static obj => ((Dock.Model.Mvvm.Controls.ToolDock)obj).AutoHide,
                Setter = static (obj, value) => ((Dock.Model.Mvvm.Controls.ToolDock)obj).AutoHide = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "AutoHide",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(Dock.Model.Mvvm.Controls.ToolDock).GetProperty("AutoHide", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(bool), global::System.Array.Empty<global::System.Type>(), null),
            };
            // The setter is present, so a matching JSON member assigns AutoHide on the ToolDock
            // being read. If the member is missing, the object keeps whatever value it had after
            // construction.
            props[2] = JsonMetadataServices.CreatePropertyInfo<bool>(options, info59);
            // GripMode's lookup passes Public, NonPublic and Instance together with the exact
            // return type and an empty parameter-type list. That matches only a non-indexer
            // instance property with this name and type. If the property's type changed without
            // this line changing, GetProperty would return null and no attributes would be found.
            var info60 = new JsonPropertyInfoValues<Dock.Model.Core.GripMode>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(Dock.Model.Mvvm.Controls.ToolDock),
                Converter = null,
                Getter = static obj => ((Dock.Model.Mvvm.Controls.ToolDock)obj).GripMode,
                Setter = static (obj, value) => ((Dock.Model.Mvvm.Controls.ToolDock)obj).GripMode = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "GripMode",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(Dock.Model.Mvvm.Controls.ToolDock).GetProperty("GripMode", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(Dock.Model.Core.GripMode), global::System.Array.Empty<global::System.Type>(), null),
            };
            // Last of the four members declared on ToolDock. GripMode's JSON form comes from
            // whatever converter the options resolve for its type. Changing that form means
            // registering a converter on the options, not editing this entry.
            props[3] = JsonMetadataServices.CreatePropertyInfo<Dock.Model.Core.GripMode>(options, info60);
            // VisibleDockables is the first member declared on DockBase. From here to slot 18 the
            // accessors cast to DockBase, so they accept any object whose runtime type derives
            // from it. The value is an interface-typed list of interface-typed elements. Reading
            // it needs the options or type metadata to say which concrete types to create, because
            // an interface cannot be instantiated directly.
            var info61 = new JsonPropertyInfoValues<System.Collections.Generic.IList<Dock.Model.Core.IDockable>>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(Dock.Model.Mvvm.Core.DockBase),
                Converter = null,
                Getter = static obj => ((Dock.Model.Mvvm.Core.DockBase)obj).VisibleDockables,
                Setter = static (obj, value) => ((Dock.Model.Mvvm.Core.DockBase)obj).VisibleDockables = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "VisibleDockables",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(Dock.Model.Mvvm.Core.DockBase).GetProperty("VisibleDockables", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(System.Collections.Generic.IList<Dock.Model.Core.IDockable>), global::System.Array.Empty<global::System.Type>(), null),
            };
            // Slot 4 holds the child collection, and each element is written through the metadata
            // the options resolve for IDockable. Whether a child that points back at its dock
            // causes a cycle error depends on the ReferenceHandler of the options passed in.
            props[4] = JsonMetadataServices.CreatePropertyInfo<System.Collections.Generic.IList<Dock.Model.Core.IDockable>>(options, info61);
            // ActiveDockable, DefaultDockable and FocusedDockable share the IDockable type and the
            // DockBase declaring type, and each can point at an object that is also in
            // VisibleDockables. If the options do not preserve references, such an object is
            // written again in full wherever it is reached. Reading then yields separate instances
            // rather than one shared object.
            var info62 = new JsonPropertyInfoValues<Dock.Model.Core.IDockable>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(Dock.Model.Mvvm.Core.DockBase),
                Converter = null,
                Getter = static obj => ((Dock.Model.Mvvm.Core.DockBase)obj).ActiveDockable,
                Setter = static (obj, value) => ((Dock.Model.Mvvm.Core.DockBase)obj).ActiveDockable = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "ActiveDockable",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(Dock.Model.Mvvm.Core.DockBase).GetProperty("ActiveDockable", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(Dock.Model.Core.IDockable), global::System.Array.Empty<global::System.Type>(), null),
            };
            // No nullability flags are set for slots 5 to 7. A null ActiveDockable is written as
            // JSON null, and a JSON null is accepted on read, even when the options respect
            // nullable annotations.
            props[5] = JsonMetadataServices.CreatePropertyInfo<Dock.Model.Core.IDockable>(options, info62);
            // DefaultDockable has the same shape as ActiveDockable. Because it has a setter, a
            // JSON value read for it replaces whatever the DockBase already held.
            var info63 = new JsonPropertyInfoValues<Dock.Model.Core.IDockable>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(Dock.Model.Mvvm.Core.DockBase),
                Converter = null,
                Getter = static obj => ((Dock.Model.Mvvm.Core.DockBase)obj).DefaultDockable,
                Setter = static (obj, value) => ((Dock.Model.Mvvm.Core.DockBase)obj).DefaultDockable = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "DefaultDockable",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(Dock.Model.Mvvm.Core.DockBase).GetProperty("DefaultDockable", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(Dock.Model.Core.IDockable), global::System.Array.Empty<global::System.Type>(), null),
            };
            // Slot 6 gives DefaultDockable the same IDockable metadata type as slot 5. The two
            // entries differ only in which property their accessors touch.
            props[6] = JsonMetadataServices.CreatePropertyInfo<Dock.Model.Core.IDockable>(options, info63);
            // FocusedDockable is read and written independently of ActiveDockable. Nothing at this
            // layer checks that the two refer to the same object, or that either one is among the
            // visible children.
            var info64 = new JsonPropertyInfoValues<Dock.Model.Core.IDockable>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(Dock.Model.Mvvm.Core.DockBase),
                Converter = null,
                Getter = static obj => ((Dock.Model.Mvvm.Core.DockBase)obj).FocusedDockable,
                Setter = static (obj, value) => ((Dock.Model.Mvvm.Core.DockBase)obj).FocusedDockable = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "FocusedDockable",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(Dock.Model.Mvvm.Core.DockBase).GetProperty("FocusedDockable", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(Dock.Model.Core.IDockable), global::System.Array.Empty<global::System.Type>(), null),
            };
            // Slot 7 closes the three single-dockable references on DockBase.
            props[7] = JsonMetadataServices.CreatePropertyInfo<Dock.Model.Core.IDockable>(options, info64);
            // IsActive is a read-write bool on DockBase. Like every bool here it accepts only JSON
            // true or false; a number or a string fails to read.
            var info65 = new JsonPropertyInfoValues<bool>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(Dock.Model.Mvvm.Core.DockBase),
                Converter = null,
                Getter = static obj => ((Dock.Model.Mvvm.Core.DockBase)obj).IsActive,
                Setter = static (obj, value) => ((Dock.Model.Mvvm.Core.DockBase)obj).IsActive = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "IsActive",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(Dock.Model.Mvvm.Core.DockBase).GetProperty("IsActive", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(bool), global::System.Array.Empty<global::System.Type>(), null),
            };
            // Slot 8. The stored flag is taken as written and is not derived from any other member
            // in this array.
            props[8] = JsonMetadataServices.CreatePropertyInfo<bool>(options, info65);
            // OpenedDockablesCount is an int with its own setter, so a value read from JSON is
            // assigned as written and is not recomputed from VisibleDockables here. Under the
            // options' default number handling, a JSON 3 reads as 3. The string "3" throws unless
            // the options allow reading numbers from strings, and 3.5 or a value past
            // Int32.MaxValue also throws.
            var info66 = new JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(Dock.Model.Mvvm.Core.DockBase),
                Converter = null,
                Getter = static obj => ((Dock.Model.Mvvm.Core.DockBase)obj).OpenedDockablesCount,
                Setter = static (obj, value) => ((Dock.Model.Mvvm.Core.DockBase)obj).OpenedDockablesCount = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "OpenedDockablesCount",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(Dock.Model.Mvvm.Core.DockBase).GetProperty("OpenedDockablesCount", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(int), global::System.Array.Empty<global::System.Type>(), null),
            };
            // Slot 9. No range is checked at this layer, so a negative count in JSON is stored
            // unchanged.
            props[9] = JsonMetadataServices.CreatePropertyInfo<int>(options, info66);
            // CanCloseLastDockable is a plain read-write bool. A missing JSON member leaves the
            // value the DockBase had after construction.
            var info67 = new JsonPropertyInfoValues<bool>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(Dock.Model.Mvvm.Core.DockBase),
                Converter = null,
                Getter = static obj => ((Dock.Model.Mvvm.Core.DockBase)obj).CanCloseLastDockable,
                Setter = static (obj, value) => ((Dock.Model.Mvvm.Core.DockBase)obj).CanCloseLastDockable = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "CanCloseLastDockable",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(Dock.Model.Mvvm.Core.DockBase).GetProperty("CanCloseLastDockable", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(bool), global::System.Array.Empty<global::System.Type>(), null),
            };
            // Slot 10, the last plain bool before the policy member.
            props[10] = JsonMetadataServices.CreatePropertyInfo<bool>(options, info67);
            // DockCapabilityPolicy is a read-write member of DockBase. Converter is null here, so
            // its JSON form is set entirely by the metadata or converter the options provide for
            // that type.
            var info68 = new JsonPropertyInfoValues<Dock.Model.Core.DockCapabilityPolicy>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(Dock.Model.Mvvm.Core.DockBase),
                Converter = null,
                Getter = static obj => ((Dock.Model.Mvvm.Core.DockBase)obj).DockCapabilityPolicy,
                Setter = static (obj, value) => ((Dock.Model.Mvvm.Core.DockBase)obj).DockCapabilityPolicy = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "DockCapabilityPolicy",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(Dock.Model.Mvvm.Core.DockBase).GetProperty("DockCapabilityPolicy", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(Dock.Model.Core.DockCapabilityPolicy), global::System.Array.Empty<global::System.Type>(), null),
            };
            // Slot 11. A null policy value is permitted both ways, because no nullability flag is
            // set on this entry.
            props[11] = JsonMetadataServices.CreatePropertyInfo<Dock.Model.Core.DockCapabilityPolicy>(options, info68);
            // CanGoBack has a getter but a null Setter, so it is output-only. The current value is
            // written, but a CanGoBack member in incoming JSON has no setter to store it. Slots 13
            // to 17 have this same output-only shape.
            var info69 = new JsonPropertyInfoValues<bool>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(Dock.Model.Mvvm.Core.DockBase),
                Converter = null,
                Getter = static obj => ((Dock.Model.Mvvm.Core.DockBase)obj).CanGoBack,
                Setter = null,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "CanGoBack",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(Dock.Model.Mvvm.Core.DockBase).GetProperty("CanGoBack", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(bool), global::System.Array.Empty<global::System.Type>(), null),
            };
            // Slot 12. How an incoming CanGoBack member is treated is left to the serializer's
            // rules for read-only properties under these options; nothing here assigns it.
            props[12] = JsonMetadataServices.CreatePropertyInfo<bool>(options, info69);
            // CanGoForward mirrors CanGoBack: it is computed by DockBase's getter and written out,
            // but it cannot be set from JSON.
            var info70 = new JsonPropertyInfoValues<bool>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(Dock.Model.Mvvm.Core.DockBase),
                Converter = null,
                Getter = static obj => ((Dock.Model.Mvvm.Core.DockBase)obj).CanGoForward,
                Setter = null,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "CanGoForward",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(Dock.Model.Mvvm.Core.DockBase).GetProperty("CanGoForward", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(bool), global::System.Array.Empty<global::System.Type>(), null),
            };
            // Slot 13, the second output-only bool.
            props[13] = JsonMetadataServices.CreatePropertyInfo<bool>(options, info70);
            // GoBack is typed as System.Windows.Input.ICommand and has no setter. Its metadata is
            // resolved for the declared interface type, so what gets written for a command depends
            // on the options, not on the concrete command class.
            var info71 = new JsonPropertyInfoValues<System.Windows.Input.ICommand>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(Dock.Model.Mvvm.Core.DockBase),
                Converter = null,
                Getter = static obj => ((Dock.Model.Mvvm.Core.DockBase)obj).GoBack,
                Setter = null,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "GoBack",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(Dock.Model.Mvvm.Core.DockBase).GetProperty("GoBack", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(System.Windows.Input.ICommand), global::System.Array.Empty<global::System.Type>(), null)
            };
            // Slot 14. The flag set on the next line must target this same index, because it
            // changes the metadata object just stored here.
            props[14] = JsonMetadataServices.CreatePropertyInfo<System.Windows.Input.ICommand>(options, info71);
            // IsGetNullable false declares that the getter never returns null. When the options
            // set RespectNullableAnnotations, writing a DockBase whose GoBack returns null throws
            // a JsonException. Without that option the flag has no effect, and null is written as
            // JSON null.
            props[14].IsGetNullable = false;
            // GoForward is the second command entry, with the same output-only, interface-typed
            // shape as GoBack.
            var info72 = new JsonPropertyInfoValues<System.Windows.Input.ICommand>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(Dock.Model.Mvvm.Core.DockBase),
                Converter = null,
                Getter = static obj => ((Dock.Model.Mvvm.Core.DockBase)obj).GoForward,
                Setter = null,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "GoForward",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(Dock.Model.Mvvm.Core.DockBase).GetProperty("GoForward", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(System.Windows.Input.ICommand), global::System.Array.Empty<global::System.Type>(), null)
            };
            // Slot 15. Creating the info and setting its flag are adjacent steps, so the index in
            // both lines must move together if entries are inserted above.
            props[15] = JsonMetadataServices.CreatePropertyInfo<System.Windows.Input.ICommand>(options, info72);
            // Same getter-nullability rule as slot 14. There is no IsSetNullable line, because
            // without a setter there is no read path to guard.
            props[15].IsGetNullable = false;
            // Navigate is another ICommand exposed by DockBase, written from its getter and never
            // read back.
            var info73 = new JsonPropertyInfoValues<System.Windows.Input.ICommand>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(Dock.Model.Mvvm.Core.DockBase),
                Converter = null,
                Getter = static obj => ((Dock.Model.Mvvm.Core.DockBase)obj).Navigate,
                Setter = null,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Navigate",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(Dock.Model.Mvvm.Core.DockBase).GetProperty("Navigate", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(System.Windows.Input.ICommand), global::System.Array.Empty<global::System.Type>(), null)
            };
            // Slot 16.
            props[16] = JsonMetadataServices.CreatePropertyInfo<System.Windows.Input.ICommand>(options, info73);
            // Under RespectNullableAnnotations, a null Navigate command makes writing the whole
            // object fail rather than emit null.
            props[16].IsGetNullable = false;
            // Close is the fourth and last command entry on DockBase, again read-only from the
            // serializer's side.
            var info74 = new JsonPropertyInfoValues<System.Windows.Input.ICommand>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(Dock.Model.Mvvm.Core.DockBase),
                Converter = null,
                Getter = static obj => ((Dock.Model.Mvvm.Core.DockBase)obj).Close,
                Setter = null,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Close",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(Dock.Model.Mvvm.Core.DockBase).GetProperty("Close", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(System.Windows.Input.ICommand), global::System.Array.Empty<global::System.Type>(), null)
            };
            // Slot 17.
            props[17] = JsonMetadataServices.CreatePropertyInfo<System.Windows.Input.ICommand>(options, info74);
            // This completes the four command slots, 14 to 17, and each one is flagged non-null on
            // get.
            props[17].IsGetNullable = false;
            // EnableGlobalDocking is the last member declared on DockBase: a read-write bool with
            // no extra flags.
            var info75 = new JsonPropertyInfoValues<bool>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(Dock.Model.Mvvm.Core.DockBase),
                Converter = null,
                Getter = static obj => ((Dock.Model.Mvvm.Core.DockBase)obj).EnableGlobalDocking,
                Setter = static (obj, value) => ((Dock.Model.Mvvm.Core.DockBase)obj).EnableGlobalDocking = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "EnableGlobalDocking",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(Dock.Model.Mvvm.Core.DockBase).GetProperty("EnableGlobalDocking", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(bool), global::System.Array.Empty<global::System.Type>(), null),
            };
            // Slot 18 closes the DockBase range, and the members that follow come from
            // DockableBase.
            props[18] = JsonMetadataServices.CreatePropertyInfo<bool>(options, info75);
            // Id is the first member declared on DockableBase. From here to slot 55 the accessors
            // cast to DockableBase. Id is a string with both a getter and a setter, and it is one
            // of only two strings in this array that are flagged non-null.
            var info76 = new JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(Dock.Model.Mvvm.Core.DockableBase),
                Converter = null,
                Getter = static obj => ((Dock.Model.Mvvm.Core.DockableBase)obj).Id,
                Setter = static (obj, value) => ((Dock.Model.Mvvm.Core.DockableBase)obj).Id = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Id",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(Dock.Model.Mvvm.Core.DockableBase).GetProperty("Id", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null)
            };
            // Slot 19. The two flags set next apply to this entry alone.
            props[19] = JsonMetadataServices.CreatePropertyInfo<string>(options, info76);
            // With RespectNullableAnnotations on, a null Id throws while writing. An incoming
            // "Id": null also throws instead of assigning null. A missing Id member is not covered
            // by these flags and simply leaves the current value.
            props[19].IsGetNullable = false;
            props[19].IsSetNullable = false;
            // Title has the same string shape as Id and the same pair of non-null flags after it.
            var info77 = new JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(Dock.Model.Mvvm.Core.DockableBase),
                Converter = null,
                Getter = static obj => ((Dock.Model.Mvvm.Core.DockableBase)obj).Title,
                Setter = static (obj, value) => ((Dock.Model.Mvvm.Core.DockableBase)obj).Title = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Title",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(Dock.Model.Mvvm.Core.DockableBase).GetProperty("Title", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null)
            };
            props[20] = JsonMetadataServices.CreatePropertyInfo<string>(options, info77);
            // As with Id, these flags matter only when the options respect nullable annotations.
            // Otherwise a null Title is written and read as JSON null.
            props[20].IsGetNullable = false;
            props[20].IsSetNullable = false;
            // Context is typed object, so writing uses the runtime type of the value, and that
            // type needs metadata reachable through the options. Reading cannot recover the
            // original type: with default options, a JSON value assigned here arrives as a
            // JsonElement.
            var info78 = new JsonPropertyInfoValues<object?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(Dock.Model.Mvvm.Core.DockableBase),
                Converter = null,
                Getter = static obj => ((Dock.Model.Mvvm.Core.DockableBase)obj).Context,
                Setter = static (obj, value) => ((Dock.Model.Mvvm.Core.DockableBase)obj).Context = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Context",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(Dock.Model.Mvvm.Core.DockableBase).GetProperty("Context", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(object), global::System.Array.Empty<global::System.Type>(), null),
            };
            // The object? type argument is only a nullable annotation and is the same runtime type
            // as object. With no nullability flags set, null is allowed in both directions.
            props[21] = JsonMetadataServices.CreatePropertyInfo<object?>(options, info78);
            // Owner links a dockable to another IDockable. A dock can list a child in
            // VisibleDockables while that child names the dock as its Owner, which makes the
            // object graph loop. With no ReferenceHandler in the options, writing that loop keeps
            // nesting until the maximum depth is exceeded and a JsonException is thrown.
            var info79 = new JsonPropertyInfoValues<Dock.Model.Core.IDockable>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(Dock.Model.Mvvm.Core.DockableBase),
                Converter = null,
                Getter = static obj => ((Dock.Model.Mvvm.Core.DockableBase)obj).Owner,
                Setter = static (obj, value) => ((Dock.Model.Mvvm.Core.DockableBase)obj).Owner = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Owner",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(Dock.Model.Mvvm.Core.DockableBase).GetProperty("Owner", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(Dock.Model.Core.IDockable), global::System.Array.Empty<global::System.Type>(), null),
            };
            // The call uses IDockable? while the record uses IDockable. The question mark is a
            // nullable reference annotation only, so both name the same runtime type and null
            // stays permitted.
            props[22] = JsonMetadataServices.CreatePropertyInfo<Dock.Model.Core.IDockable?>(options, info79);
            // OriginalOwner is a second IDockable back-reference on DockableBase. It is read and
            // written independently of Owner, with the same exposure to cycles.
            var info80 = new JsonPropertyInfoValues<Dock.Model.Core.IDockable>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(Dock.Model.Mvvm.Core.DockableBase),
                Converter = null,
                Getter = static obj => ((Dock.Model.Mvvm.Core.DockableBase)obj).OriginalOwner,
                Setter = static (obj, value) => ((Dock.Model.Mvvm.Core.DockableBase)obj).OriginalOwner = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "OriginalOwner",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(Dock.Model.Mvvm.Core.DockableBase).GetProperty("OriginalOwner", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(Dock.Model.Core.IDockable), global::System.Array.Empty<global::System.Type>(), null),
            };
            // Slot 23, built with the same annotated type argument as slot 22.
            props[23] = JsonMetadataServices.CreatePropertyInfo<Dock.Model.Core.IDockable?>(options, info80);
            // Factory holds an IFactory and is written through the metadata resolved for that
            // interface. IgnoreCondition is null, so the member is included unless the options'
            // DefaultIgnoreCondition drops it; WhenWritingNull, for example, omits a null Factory.
            var info81 = new JsonPropertyInfoValues<Dock.Model.Core.IFactory>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(Dock.Model.Mvvm.Core.DockableBase),
                Converter = null,
                Getter = static obj => ((Dock.Model.Mvvm.Core.DockableBase)obj).Factory,
                Setter = static (obj, value) => ((Dock.Model.Mvvm.Core.DockableBase)obj).Factory = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Factory",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(Dock.Model.Mvvm.Core.DockableBase).GetProperty("Factory", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(Dock.Model.Core.IFactory), global::System.Array.Empty<global::System.Type>(), null),
            };
            // Slot 24, again created with a nullable-annotated type argument. The annotation makes
            // no runtime difference.
            props[24] = JsonMetadataServices.CreatePropertyInfo<Dock.Model.Core.IFactory?>(options, info81);
            // IsEmpty is a read-write bool. Its value comes straight from JSON on read and is not
            // derived from any collection here.
            var info82 = new JsonPropertyInfoValues<bool>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(Dock.Model.Mvvm.Core.DockableBase),
                Converter = null,
                Getter = static obj => ((Dock.Model.Mvvm.Core.DockableBase)obj).IsEmpty,
                Setter = static (obj, value) => ((Dock.Model.Mvvm.Core.DockableBase)obj).IsEmpty = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "IsEmpty",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(Dock.Model.Mvvm.Core.DockableBase).GetProperty("IsEmpty", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(bool), global::System.Array.Empty<global::System.Type>(), null),
            };
            // Slot 25.
            props[25] = JsonMetadataServices.CreatePropertyInfo<bool>(options, info82);
            // IsCollapsable is a read-write bool flag on DockableBase.
            var info83 = new JsonPropertyInfoValues<bool>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(Dock.Model.Mvvm.Core.DockableBase),
                Converter = null,
                Getter = static obj => ((Dock.Model.Mvvm.Core.DockableBase)obj).IsCollapsable,
                Setter = static (obj, value) => ((Dock.Model.Mvvm.Core.DockableBase)obj).IsCollapsable = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "IsCollapsable",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(Dock.Model.Mvvm.Core.DockableBase).GetProperty("IsCollapsable", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(bool), global::System.Array.Empty<global::System.Type>(), null),
            };
            // Slot 26.
            props[26] = JsonMetadataServices.CreatePropertyInfo<bool>(options, info83);
            // Proportion is a double. Under the options' default strict number handling, NaN or an
            // infinite value cannot be written and throws. AllowNamedFloatingPointLiterals in the
            // options would let it be written as "NaN" or "Infinity" and read back.
            var info84 = new JsonPropertyInfoValues<double>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(Dock.Model.Mvvm.Core.DockableBase),
                Converter = null,
                Getter = static obj => ((Dock.Model.Mvvm.Core.DockableBase)obj).Proportion,
                Setter = static (obj, value) => ((Dock.Model.Mvvm.Core.DockableBase)obj).Proportion = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Proportion",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(Dock.Model.Mvvm.Core.DockableBase).GetProperty("Proportion", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(double), global::System.Array.Empty<global::System.Type>(), null),
            };
            // Slot 27. No clamping happens here, so a JSON value of 1.5 is stored as 1.5.
            props[27] = JsonMetadataServices.CreatePropertyInfo<double>(options, info84);
            // Dock is a DockMode value on DockableBase. It shares its CLR name with the Dock
            // namespace used in these casts, but the property is reached only through the
            // DockableBase cast.
            var info85 = new JsonPropertyInfoValues<Dock.Model.Core.DockMode>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(Dock.Model.Mvvm.Core.DockableBase),
                Converter = null,
                Getter = static obj => ((Dock.Model.Mvvm.Core.DockableBase)obj).Dock,
                Setter = static (obj, value) => ((Dock.Model.Mvvm.Core.DockableBase)obj).Dock = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Dock",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(Dock.Model.Mvvm.Core.DockableBase).GetProperty("Dock", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(Dock.Model.Core.DockMode), global::System.Array.Empty<global::System.Type>(), null),
            };
            // Slot 28. The JSON key comes from the options' naming policy applied to "Dock".
            props[28] = JsonMetadataServices.CreatePropertyInfo<Dock.Model.Core.DockMode>(options, info85);
            // DockingState is a read-write DockingWindowState. Its JSON form depends on the
            // converter the options resolve for that type.
            var info86 = new JsonPropertyInfoValues<Dock.Model.Core.DockingWindowState>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(Dock.Model.Mvvm.Core.DockableBase),
                Converter = null,
                Getter = static obj => ((Dock.Model.Mvvm.Core.DockableBase)obj).DockingState,
                Setter = static (obj, value) => ((Dock.Model.Mvvm.Core.DockableBase)obj).DockingState = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "DockingState",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(Dock.Model.Mvvm.Core.DockableBase).GetProperty("DockingState", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(Dock.Model.Core.DockingWindowState), global::System.Array.Empty<global::System.Type>(), null),
            };
            // Slot 29.
            props[29] = JsonMetadataServices.CreatePropertyInfo<Dock.Model.Core.DockingWindowState>(options, info86);
            // Column is an int copied as read: 2 in JSON becomes 2. Any Int32, negative ones
            // included, passes through without a range check at this layer.
            var info87 = new JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(Dock.Model.Mvvm.Core.DockableBase),
                Converter = null,
                Getter = static obj => ((Dock.Model.Mvvm.Core.DockableBase)obj).Column,
                Setter = static (obj, value) => ((Dock.Model.Mvvm.Core.DockableBase)obj).Column = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Column",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(Dock.Model.Mvvm.Core.DockableBase).GetProperty("Column", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(int), global::System.Array.Empty<global::System.Type>(), null),
            };
            // Slot 30.
            props[30] = JsonMetadataServices.CreatePropertyInfo<int>(options, info87);
            // Row has the same int handling as Column. Nothing here relates the two values.
            var info88 = new JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(Dock.Model.Mvvm.Core.DockableBase),
                Converter = null,
                Getter = static obj => ((Dock.Model.Mvvm.Core.DockableBase)obj).Row,
                Setter = static (obj, value) => ((Dock.Model.Mvvm.Core.DockableBase)obj).Row = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Row",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(Dock.Model.Mvvm.Core.DockableBase).GetProperty("Row", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(int), global::System.Array.Empty<global::System.Type>(), null),
            };
            // Slot 31.
            props[31] = JsonMetadataServices.CreatePropertyInfo<int>(options, info88);
            // ColumnSpan is stored as given. Reading a span of 0 or one that runs past the
            // available columns is not rejected here.
            var info89 = new JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(Dock.Model.Mvvm.Core.DockableBase),
                Converter = null,
                Getter = static obj => ((Dock.Model.Mvvm.Core.DockableBase)obj).ColumnSpan,
                Setter = static (obj, value) => ((Dock.Model.Mvvm.Core.DockableBase)obj).ColumnSpan = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "ColumnSpan",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(Dock.Model.Mvvm.Core.DockableBase).GetProperty("ColumnSpan", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(int), global::System.Array.Empty<global::System.Type>(), null),
            };
            // Slot 32.
            props[32] = JsonMetadataServices.CreatePropertyInfo<int>(options, info89);
            // RowSpan completes the four grid-position ints, slots 30 to 33.
            var info90 = new JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(Dock.Model.Mvvm.Core.DockableBase),
                Converter = null,
                Getter = static obj => ((Dock.Model.Mvvm.Core.DockableBase)obj).RowSpan,
                Setter = static (obj, value) => ((Dock.Model.Mvvm.Core.DockableBase)obj).RowSpan = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "RowSpan",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(Dock.Model.Mvvm.Core.DockableBase).GetProperty("RowSpan", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(int), global::System.Array.Empty<global::System.Type>(), null),
            };
            // Slot 33.
            props[33] = JsonMetadataServices.CreatePropertyInfo<int>(options, info90);
            // IsSharedSizeScope is a read-write bool on DockableBase.
            var info91 = new JsonPropertyInfoValues<bool>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(Dock.Model.Mvvm.Core.DockableBase),
                Converter = null,
                Getter = static obj => ((Dock.Model.Mvvm.Core.DockableBase)obj).IsSharedSizeScope,
                Setter = static (obj, value) => ((Dock.Model.Mvvm.Core.DockableBase)obj).IsSharedSizeScope = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "IsSharedSizeScope",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(Dock.Model.Mvvm.Core.DockableBase).GetProperty("IsSharedSizeScope", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(bool), global::System.Array.Empty<global::System.Type>(), null),
            };
            // Slot 34.
            props[34] = JsonMetadataServices.CreatePropertyInfo<bool>(options, info91);
            // CollapsedProportion is a second double and follows the same strict rules as
            // Proportion for NaN and infinity.
            var info92 = new JsonPropertyInfoValues<double>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(Dock.Model.Mvvm.Core.DockableBase),
                Converter = null,
                Getter = static obj => ((Dock.Model.Mvvm.Core.DockableBase)obj).CollapsedProportion,
                Setter = static (obj, value) => ((Dock.Model.Mvvm.Core.DockableBase)obj).CollapsedProportion = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "CollapsedProportion",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(Dock.Model.Mvvm.Core.DockableBase).GetProperty("CollapsedProportion", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(double), global::System.Array.Empty<global::System.Type>(), null),
            };
            // Slot 35.
            props[35] = JsonMetadataServices.CreatePropertyInfo<double>(options, info92);
            // MinWidth starts four size limits, all doubles with setters. None of the four is
            // checked against the others here, so a MinWidth larger than MaxWidth round-trips
            // unchanged.
            var info93 = new JsonPropertyInfoValues<double>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(Dock.Model.Mvvm.Core.DockableBase),
                Converter = null,
                Getter = static obj => ((Dock.Model.Mvvm.Core.DockableBase)obj).MinWidth,
                Setter = static (obj, value) => ((Dock.Model.Mvvm.Core.DockableBase)obj).MinWidth = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "MinWidth",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(Dock.Model.Mvvm.Core.DockableBase).GetProperty("MinWidth", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(double), global::System.Array.Empty<global::System.Type>(), null),
            };
            // Slot 36.
            props[36] = JsonMetadataServices.CreatePropertyInfo<double>(options, info93);
            // Under default number handling, an infinite MaxWidth makes writing throw. Allowing
            // named floating-point literals in the options lets it be written as "Infinity"
            // instead.
            var info94 = new JsonPropertyInfoValues<double>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(Dock.Model.Mvvm.Core.DockableBase),
                Converter = null,
                Getter = static obj => ((Dock.Model.Mvvm.Core.DockableBase)obj).MaxWidth,
                Setter = static (obj, value) => ((Dock.Model.Mvvm.Core.DockableBase)obj).MaxWidth = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "MaxWidth",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(Dock.Model.Mvvm.Core.DockableBase).GetProperty("MaxWidth", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(double), global::System.Array.Empty<global::System.Type>(), null),
            };
            // Slot 37.
            props[37] = JsonMetadataServices.CreatePropertyInfo<double>(options, info94);
            // MinHeight is the height counterpart of MinWidth.
            var info95 = new JsonPropertyInfoValues<double>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(Dock.Model.Mvvm.Core.DockableBase),
                Converter = null,
                Getter = static obj => ((Dock.Model.Mvvm.Core.DockableBase)obj).MinHeight,
                Setter = static (obj, value) => ((Dock.Model.Mvvm.Core.DockableBase)obj).MinHeight = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "MinHeight",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(Dock.Model.Mvvm.Core.DockableBase).GetProperty("MinHeight", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(double), global::System.Array.Empty<global::System.Type>(), null),
            };
            // Slot 38.
            props[38] = JsonMetadataServices.CreatePropertyInfo<double>(options, info95);
            // MaxHeight has the same floating-point rules as MaxWidth.
            var info96 = new JsonPropertyInfoValues<double>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(Dock.Model.Mvvm.Core.DockableBase),
                Converter = null,
                Getter = static obj => ((Dock.Model.Mvvm.Core.DockableBase)obj).MaxHeight,
                Setter = static (obj, value) => ((Dock.Model.Mvvm.Core.DockableBase)obj).MaxHeight = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "MaxHeight",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(Dock.Model.Mvvm.Core.DockableBase).GetProperty("MaxHeight", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(double), global::System.Array.Empty<global::System.Type>(), null),
            };
            // Slot 39, the last of the size limits.
            props[39] = JsonMetadataServices.CreatePropertyInfo<double>(options, info96);
            // CanClose is a read-write bool on DockableBase. It is separate from the Close
            // command, which is output-only in slot 17.
            var info97 = new JsonPropertyInfoValues<bool>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(Dock.Model.Mvvm.Core.DockableBase),
                Converter = null,
                Getter = static obj => ((Dock.Model.Mvvm.Core.DockableBase)obj).CanClose,
                Setter = static (obj, value) => ((Dock.Model.Mvvm.Core.DockableBase)obj).CanClose = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "CanClose",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(Dock.Model.Mvvm.Core.DockableBase).GetProperty("CanClose", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(bool), global::System.Array.Empty<global::System.Type>(), null),
            };
            // Slot 40.
            props[40] = JsonMetadataServices.CreatePropertyInfo<bool>(options, info97);
            // CanPin is a read-write bool.
            var info98 = new JsonPropertyInfoValues<bool>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(Dock.Model.Mvvm.Core.DockableBase),
                Converter = null,
                Getter = static obj => ((Dock.Model.Mvvm.Core.DockableBase)obj).CanPin,
                Setter = static (obj, value) => ((Dock.Model.Mvvm.Core.DockableBase)obj).CanPin = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "CanPin",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(Dock.Model.Mvvm.Core.DockableBase).GetProperty("CanPin", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(bool), global::System.Array.Empty<global::System.Type>(), null),
            };
            // Slot 41.
            props[41] = JsonMetadataServices.CreatePropertyInfo<bool>(options, info98);
            // KeepPinnedDockableVisible is a read-write bool, restored from JSON when present.
            var info99 = new JsonPropertyInfoValues<bool>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(Dock.Model.Mvvm.Core.DockableBase),
                Converter = null,
                Getter = static obj => ((Dock.Model.Mvvm.Core.DockableBase)obj).KeepPinnedDockableVisible,
                Setter = static (obj, value) => ((Dock.Model.Mvvm.Core.DockableBase)obj).KeepPinnedDockableVisible = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "KeepPinnedDockableVisible",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(Dock.Model.Mvvm.Core.DockableBase).GetProperty("KeepPinnedDockableVisible", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(bool), global::System.Array.Empty<global::System.Type>(), null),
            };
            // Slot 42.
            props[42] = JsonMetadataServices.CreatePropertyInfo<bool>(options, info99);
            // typeof with a trailing question mark is only legal for a value type, so this is a
            // Nullable<PinnedDockDisplayMode>. JSON null reads back as no value. A missing
            // override is written as null unless DefaultIgnoreCondition drops nulls.
            var info100 = new JsonPropertyInfoValues<Dock.Model.Core.PinnedDockDisplayMode?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(Dock.Model.Mvvm.Core.DockableBase),
                Converter = null,
                Getter = static obj => ((Dock.Model.Mvvm.Core.DockableBase)obj).PinnedDockDisplayModeOverride,
                Setter = static (obj, value) => ((Dock.Model.Mvvm.Core.DockableBase)obj).PinnedDockDisplayModeOverride = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "PinnedDockDisplayModeOverride",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(Dock.Model.Mvvm.Core.DockableBase).GetProperty("PinnedDockDisplayModeOverride", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(Dock.Model.Core.PinnedDockDisplayMode?), global::System.Array.Empty<global::System.Type>(), null),
            };
            // Slot 43. The Nullable type argument lets the serializer tell "no override" apart
            // from any concrete mode.
            props[43] = JsonMetadataServices.CreatePropertyInfo<Dock.Model.Core.PinnedDockDisplayMode?>(options, info100);
            // PinnedBounds is likewise a nullable value type, here DockRect. An absent rectangle
            // is written and read as JSON null, distinct from any rectangle value.
            var info101 = new JsonPropertyInfoValues<Dock.Model.Core.DockRect?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(Dock.Model.Mvvm.Core.DockableBase),
                Converter = null,
                Getter = static obj => ((Dock.Model.Mvvm.Core.DockableBase)obj).PinnedBounds,
                Setter = static (obj, value) => ((Dock.Model.Mvvm.Core.DockableBase)obj).PinnedBounds = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "PinnedBounds",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(Dock.Model.Mvvm.Core.DockableBase).GetProperty("PinnedBounds", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(Dock.Model.Core.DockRect?), global::System.Array.Empty<global::System.Type>(), null),
            };
            // Slot 44. The fields inside a DockRect are written through the metadata the options
            // resolve for that struct.
            props[44] = JsonMetadataServices.CreatePropertyInfo<Dock.Model.Core.DockRect?>(options, info101);
            // CanFloat starts a run of permission bools, slots 45 to 48, each read and written
            // independently.
            var info102 = new JsonPropertyInfoValues<bool>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(Dock.Model.Mvvm.Core.DockableBase),
                Converter = null,
                Getter = static obj => ((Dock.Model.Mvvm.Core.DockableBase)obj).CanFloat,
                Setter = static (obj, value) => ((Dock.Model.Mvvm.Core.DockableBase)obj).CanFloat = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "CanFloat",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(Dock.Model.Mvvm.Core.DockableBase).GetProperty("CanFloat", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(bool), global::System.Array.Empty<global::System.Type>(), null),
            };
            // Slot 45.
            props[45] = JsonMetadataServices.CreatePropertyInfo<bool>(options, info102);
            // CanDrag is a read-write bool.
            var info103 = new JsonPropertyInfoValues<bool>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(Dock.Model.Mvvm.Core.DockableBase),
                Converter = null,
                Getter = static obj => ((Dock.Model.Mvvm.Core.DockableBase)obj).CanDrag,
                Setter = static (obj, value) => ((Dock.Model.Mvvm.Core.DockableBase)obj).CanDrag = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "CanDrag",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(Dock.Model.Mvvm.Core.DockableBase).GetProperty("CanDrag", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(bool), global::System.Array.Empty<global::System.Type>(), null),
            };
            // Slot 46.
            props[46] = JsonMetadataServices.CreatePropertyInfo<bool>(options, info103);
            // CanDrop is a read-write bool.
            var info104 = new JsonPropertyInfoValues<bool>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(Dock.Model.Mvvm.Core.DockableBase),
                Converter = null,
                Getter = static obj => ((Dock.Model.Mvvm.Core.DockableBase)obj).CanDrop,
                Setter = static (obj, value) => ((Dock.Model.Mvvm.Core.DockableBase)obj).CanDrop = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "CanDrop",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(Dock.Model.Mvvm.Core.DockableBase).GetProperty("CanDrop", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(bool), global::System.Array.Empty<global::System.Type>(), null),
            };
            // Slot 47.
            props[47] = JsonMetadataServices.CreatePropertyInfo<bool>(options, info104);
            // CanDockAsDocument is a read-write bool that ends the permission run.
            var info105 = new JsonPropertyInfoValues<bool>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(Dock.Model.Mvvm.Core.DockableBase),
                Converter = null,
                Getter = static obj => ((Dock.Model.Mvvm.Core.DockableBase)obj).CanDockAsDocument,
                Setter = static (obj, value) => ((Dock.Model.Mvvm.Core.DockableBase)obj).CanDockAsDocument = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "CanDockAsDocument",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(Dock.Model.Mvvm.Core.DockableBase).GetProperty("CanDockAsDocument", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(bool), global::System.Array.Empty<global::System.Type>(), null),
            };
            // Slot 48.
            props[48] = JsonMetadataServices.CreatePropertyInfo<bool>(options, info105);
            // DockCapabilityOverrides is a read-write member on DockableBase. As with
            // DockCapabilityPolicy on DockBase, its JSON form comes entirely from the options.
            var info106 = new JsonPropertyInfoValues<Dock.Model.Core.DockCapabilityOverrides>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(Dock.Model.Mvvm.Core.DockableBase),
                Converter = null,
                Getter = static obj => ((Dock.Model.Mvvm.Core.DockableBase)obj).DockCapabilityOverrides,
                Setter = static (obj, value) => ((Dock.Model.Mvvm.Core.DockableBase)obj).DockCapabilityOverrides = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "DockCapabilityOverrides",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(Dock.Model.Mvvm.Core.DockableBase).GetProperty("DockCapabilityOverrides", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(Dock.Model.Core.DockCapabilityOverrides), global::System.Array.Empty<global::System.Type>(), null),
            };
            // Slot 49. No nullability flag is set, so null is allowed wherever the type admits it.
            props[49] = JsonMetadataServices.CreatePropertyInfo<Dock.Model.Core.DockCapabilityOverrides>(options, info106);
            // IsModified is a read-write bool. Its value is written and restored as is.
            var info107 = new JsonPropertyInfoValues<bool>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(Dock.Model.Mvvm.Core.DockableBase),
                Converter = null,
                Getter = static obj => ((Dock.Model.Mvvm.Core.DockableBase)obj).IsModified,
                Setter = static (obj, value) => ((Dock.Model.Mvvm.Core.DockableBase)obj).IsModified = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "IsModified",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(Dock.Model.Mvvm.Core.DockableBase).GetProperty("IsModified", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(bool), global::System.Array.Empty<global::System.Type>(), null),
            };
            // Slot 50.
            props[50] = JsonMetadataServices.CreatePropertyInfo<bool>(options, info107);
            // DockGroup is a string without the non-null flags that Id and Title carry. A null
            // DockGroup is written as JSON null and accepted on read, even when the options
            // respect nullable annotations.
            var info108 = new JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(Dock.Model.Mvvm.Core.DockableBase),
                Converter = null,
                Getter = static obj => ((Dock.Model.Mvvm.Core.DockableBase)obj).DockGroup,
                Setter = static (obj, value) => ((Dock.Model.Mvvm.Core.DockableBase)obj).DockGroup = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "DockGroup",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(Dock.Model.Mvvm.Core.DockableBase).GetProperty("DockGroup", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
            };
            // Slot 51.
            props[51] = JsonMetadataServices.CreatePropertyInfo<string>(options, info108);
            // AllowedDockOperations and the next entry share the DockOperationMask type but have
            // separate accessors. Each one round-trips on its own.
            var info109 = new JsonPropertyInfoValues<Dock.Model.Core.DockOperationMask>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(Dock.Model.Mvvm.Core.DockableBase),
                Converter = null,
                Getter = static obj => ((Dock.Model.Mvvm.Core.DockableBase)obj).AllowedDockOperations,
                Setter = static (obj, value) => ((Dock.Model.Mvvm.Core.DockableBase)obj).AllowedDockOperations = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "AllowedDockOperations",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(Dock.Model.Mvvm.Core.DockableBase).GetProperty("AllowedDockOperations", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(Dock.Model.Core.DockOperationMask), global::System.Array.Empty<global::System.Type>(), null),
            };
            // Slot 52.
            props[52] = JsonMetadataServices.CreatePropertyInfo<Dock.Model.Core.DockOperationMask>(options, info109);
            // AllowedDropOperations is the second DockOperationMask member, written right after
            // AllowedDockOperations.
            var info110 = new JsonPropertyInfoValues<Dock.Model.Core.DockOperationMask>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(Dock.Model.Mvvm.Core.DockableBase),
                Converter = null,
                Getter = static obj => ((Dock.Model.Mvvm.Core.DockableBase)obj).AllowedDropOperations,
                Setter = static (obj, value) => ((Dock.Model.Mvvm.Core.DockableBase)obj).AllowedDropOperations = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "AllowedDropOperations",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(Dock.Model.Mvvm.Core.DockableBase).GetProperty("AllowedDropOperations", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(Dock.Model.Core.DockOperationMask), global::System.Array.Empty<global::System.Type>(), null),
            };
            // Slot 53.
            props[53] = JsonMetadataServices.CreatePropertyInfo<Dock.Model.Core.DockOperationMask>(options, info110);
            // ShowInSelector is a read-write bool.
            var info111 = new JsonPropertyInfoValues<bool>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(Dock.Model.Mvvm.Core.DockableBase),
                Converter = null,
                Getter = static obj => ((Dock.Model.Mvvm.Core.DockableBase)obj).ShowInSelector,
                Setter = static (obj, value) => ((Dock.Model.Mvvm.Core.DockableBase)obj).ShowInSelector = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "ShowInSelector",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(Dock.Model.Mvvm.Core.DockableBase).GetProperty("ShowInSelector", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(bool), global::System.Array.Empty<global::System.Type>(), null),
            };
            // Slot 54.
            props[54] = JsonMetadataServices.CreatePropertyInfo<bool>(options, info111);
            // SelectorTitle is a string that, like DockGroup, has no nullability flags, so null
            // passes through in both directions.
            var info112 = new JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(Dock.Model.Mvvm.Core.DockableBase),
                Converter = null,
                Getter = static obj => ((Dock.Model.Mvvm.Core.DockableBase)obj).SelectorTitle,
                Setter = static (obj, value) => ((Dock.Model.Mvvm.Core.DockableBase)obj).SelectorTitle = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "SelectorTitle",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(Dock.Model.Mvvm.Core.DockableBase).GetProperty("SelectorTitle", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
            };
            // Slot 55 is the last index the array of 56 can hold. Any further property needs the
            // array length raised first.
            props[55] = JsonMetadataServices.CreatePropertyInfo<string>(options, info112);
            // By this point each of the 56 slots has been assigned exactly once, in the same order
            // the members are written.
            return props;
        }
    }
}
