/*
 * Describes to System.Text.Json how to read and write the dock layout model and the app's tool
 * view models, so the serializer does not need to reflect over members to find them. The
 * attributes on the context class register every type a layout can contain, each under a fixed
 * DockTypeN name. Metadata mode means serialization runs through JsonPropertyInfo objects and not
 * through a dedicated fast-path writer. DockType26PropInit builds those objects for
 * CallsignInfoToolViewModel: one entry per public property, each with a typed getter, an optional
 * setter and a lazy reflection hook for attributes, stored by position in the array it returns.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;
using Dock.Avalonia.Controls;
using Dock.Model;
using Dock.Model.Controls;
using Dock.Model.Core;
using Dock.Model.Mvvm.Controls;
using Dock.Model.Mvvm.Core;
using LogBook.App.ViewModels;

namespace Dock.Serializer.SystemTextJson
{
    // Each JsonSerializable attribute adds a type whose metadata this context can supply, and a
    // type missing from the list has no metadata here. TypeInfoPropertyName replaces the member
    // name that would be built from the type, so DockRect and DockRect? become DockType7 and
    // DockType47 and do not collide. The entries for object, int, string, bool and double keep
    // their default names. Renaming or renumbering an entry changes the member that code using the
    // context must refer to. Metadata mode supplies property contracts only.
    [JsonSourceGenerationOptions(
        GenerationMode = JsonSourceGenerationMode.Metadata)]
    [JsonSerializable(typeof(ManagedDockWindowDocument), TypeInfoPropertyName = "DockType0")]
    [JsonSerializable(typeof(ManagedWindowDock), TypeInfoPropertyName = "DockType1")]
    [JsonSerializable(typeof(IDocumentTemplate), TypeInfoPropertyName = "DockType2")]
    [JsonSerializable(typeof(IRootDock), TypeInfoPropertyName = "DockType3")]
    [JsonSerializable(typeof(IToolTemplate), TypeInfoPropertyName = "DockType4")]
    [JsonSerializable(typeof(DockCapabilityOverrides), TypeInfoPropertyName = "DockType5")]
    [JsonSerializable(typeof(DockCapabilityPolicy), TypeInfoPropertyName = "DockType6")]
    [JsonSerializable(typeof(DockRect), TypeInfoPropertyName = "DockType7")]
    [JsonSerializable(typeof(IDock), TypeInfoPropertyName = "DockType8")]
    [JsonSerializable(typeof(IDockWindow), TypeInfoPropertyName = "DockType9")]
    [JsonSerializable(typeof(IDockable), TypeInfoPropertyName = "DockType10")]
    [JsonSerializable(typeof(DockDock), TypeInfoPropertyName = "DockType11")]
    [JsonSerializable(typeof(Document), TypeInfoPropertyName = "DockType12")]
    [JsonSerializable(typeof(DocumentDock), TypeInfoPropertyName = "DockType13")]
    [JsonSerializable(typeof(GridDock), TypeInfoPropertyName = "DockType14")]
    [JsonSerializable(typeof(GridDockSplitter), TypeInfoPropertyName = "DockType15")]
    [JsonSerializable(typeof(ProportionalDock), TypeInfoPropertyName = "DockType16")]
    [JsonSerializable(typeof(ProportionalDockSplitter), TypeInfoPropertyName = "DockType17")]
    [JsonSerializable(typeof(RootDock), TypeInfoPropertyName = "DockType18")]
    [JsonSerializable(typeof(SplitViewDock), TypeInfoPropertyName = "DockType19")]
    [JsonSerializable(typeof(StackDock), TypeInfoPropertyName = "DockType20")]
    [JsonSerializable(typeof(Tool), TypeInfoPropertyName = "DockType21")]
    [JsonSerializable(typeof(ToolDock), TypeInfoPropertyName = "DockType22")]
    [JsonSerializable(typeof(UniformGridDock), TypeInfoPropertyName = "DockType23")]
    [JsonSerializable(typeof(WrapDock), TypeInfoPropertyName = "DockType24")]
    [JsonSerializable(typeof(DockWindow), TypeInfoPropertyName = "DockType25")]
    [JsonSerializable(typeof(CallsignInfoToolViewModel), TypeInfoPropertyName = "DockType26")]
    [JsonSerializable(typeof(ClusterToolViewModel), TypeInfoPropertyName = "DockType27")]
    [JsonSerializable(typeof(LogToolViewModel), TypeInfoPropertyName = "DockType28")]
    [JsonSerializable(typeof(MapToolViewModel), TypeInfoPropertyName = "DockType29")]
    [JsonSerializable(typeof(QsoEntryToolViewModel), TypeInfoPropertyName = "DockType30")]
    [JsonSerializable(typeof(IList<IDockWindow>), TypeInfoPropertyName = "DockType31")]
    [JsonSerializable(typeof(IList<IDockable>), TypeInfoPropertyName = "DockType32")]
    [JsonSerializable(typeof(object))]
    [JsonSerializable(typeof(Dictionary<string, Func<IDockable>>), TypeInfoPropertyName = "DockType33")]
    [JsonSerializable(typeof(Dictionary<string, Func<IHostWindow>>), TypeInfoPropertyName = "DockType34")]
    [JsonSerializable(typeof(Dictionary<string, Func<object?>>), TypeInfoPropertyName = "DockType35")]
    [JsonSerializable(typeof(IDictionary<string, Func<IDockable>>), TypeInfoPropertyName = "DockType36")]
    [JsonSerializable(typeof(List<IDockWindow>), TypeInfoPropertyName = "DockType37")]
    [JsonSerializable(typeof(List<IDockable>), TypeInfoPropertyName = "DockType38")]
    [JsonSerializable(typeof(ObservableCollection<IDockWindow>), TypeInfoPropertyName = "DockType39")]
    [JsonSerializable(typeof(ObservableCollection<IDockable>), TypeInfoPropertyName = "DockType40")]
    [JsonSerializable(typeof(Type), TypeInfoPropertyName = "DockType41")]
    [JsonSerializable(typeof(MdiWindowState), TypeInfoPropertyName = "DockType42")]
    [JsonSerializable(typeof(int))]
    [JsonSerializable(typeof(string))]
    [JsonSerializable(typeof(IFactory), TypeInfoPropertyName = "DockType43")]
    [JsonSerializable(typeof(bool))]
    [JsonSerializable(typeof(double))]
    [JsonSerializable(typeof(DockMode), TypeInfoPropertyName = "DockType44")]
    [JsonSerializable(typeof(DockingWindowState), TypeInfoPropertyName = "DockType45")]
    [JsonSerializable(typeof(PinnedDockDisplayMode?), TypeInfoPropertyName = "DockType46")]
    [JsonSerializable(typeof(DockRect?), TypeInfoPropertyName = "DockType47")]
    [JsonSerializable(typeof(DockOperationMask), TypeInfoPropertyName = "DockType48")]
    [JsonSerializable(typeof(bool?), TypeInfoPropertyName = "DockType49")]
    [JsonSerializable(typeof(DocumentLayoutMode), TypeInfoPropertyName = "DockType50")]
    [JsonSerializable(typeof(DocumentTabLayout), TypeInfoPropertyName = "DockType51")]
    [JsonSerializable(typeof(DocumentCloseButtonShowMode), TypeInfoPropertyName = "DockType52")]
    [JsonSerializable(typeof(GridResizeDirection), TypeInfoPropertyName = "DockType53")]
    [JsonSerializable(typeof(Orientation), TypeInfoPropertyName = "DockType54")]
    [JsonSerializable(typeof(IToolDock), TypeInfoPropertyName = "DockType55")]
    [JsonSerializable(typeof(PinnedDockDisplayMode), TypeInfoPropertyName = "DockType56")]
    [JsonSerializable(typeof(DockFloatingWindowHostMode), TypeInfoPropertyName = "DockType57")]
    [JsonSerializable(typeof(SplitViewDisplayMode), TypeInfoPropertyName = "DockType58")]
    [JsonSerializable(typeof(SplitViewPanePlacement), TypeInfoPropertyName = "DockType59")]
    [JsonSerializable(typeof(Alignment), TypeInfoPropertyName = "DockType60")]
    [JsonSerializable(typeof(GripMode), TypeInfoPropertyName = "DockType61")]
    [JsonSerializable(typeof(DockWindowState), TypeInfoPropertyName = "DockType62")]
    [JsonSerializable(typeof(DockWindowOwnerMode), TypeInfoPropertyName = "DockType63")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Text.Json.SourceGeneration", "10.0.15.7010")]
    internal sealed partial class DockSerializerGeneratedJsonContext : JsonSerializerContext, IJsonTypeInfoResolver
    {
        // Builds the 45 property contracts for CallsignInfoToolViewModel, the type named
        // DockType26 in the attributes above, and uses the given options to resolve each
        // property's converter. Entries run from the most derived declaring type outward: Contact
        // first, then TitleKey from LocalizedTool, then six Tool members, then thirty-seven
        // DockableBase members. When no JsonPropertyOrder is set, this array order is the order in
        // which properties appear in written JSON. If two entries resolve to the same JSON name,
        // the serializer throws when the contract is configured.
        private static JsonPropertyInfo[] DockType26PropInit(JsonSerializerOptions options)
        {
            // The length must equal the number of slots filled below. A size of 45 covers indices
            // 0 through 44, and any slot left unassigned would stay null in the returned array.
            var properties = new JsonPropertyInfo[45];
            // Contact has a getter but no setter, so it is written out, but nothing from the JSON
            // is assigned back to it on read. It is the only entry declared on
            // CallsignInfoToolViewModel itself, and the getter's cast matches that.
            var info0 = new JsonPropertyInfoValues<global::LogBook.App.Services.ContactContext>
            {
                // Every entry in this method records a public, non-virtual property. Because
                // Converter, IgnoreCondition and NumberHandling stay null, the converter for the
                // property type, options.DefaultIgnoreCondition and options.NumberHandling apply
                // instead of per-property choices.
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::LogBook.App.ViewModels.CallsignInfoToolViewModel),
                Converter = null,
                Getter = static obj => ((global::LogBook.App.ViewModels.CallsignInfoToolViewModel)obj).Contact,
                Setter = null,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Contact",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::LogBook.App.ViewModels.CallsignInfoToolViewModel).GetProperty("Contact", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::LogBook.App.Services.ContactContext), global::System.Array.Empty<global::System.Type>(), null)
            };
            // CreatePropertyInfo binds these values to the options and resolves the ContactContext
            // converter from them. Because JsonPropertyName is null, the JSON name is built from
            // PropertyName through options.PropertyNamingPolicy, so a camel-case policy turns
            // "Contact" into "contact" and no policy keeps "Contact".
            properties[0] = JsonMetadataServices.CreatePropertyInfo(options, info0);
            // Marks the getter as never returning null. When options.RespectNullableAnnotations is
            // enabled, a null Contact makes writing throw instead of emitting null. Since there is
            // no setter, no read-side flag is needed.
            properties[0].IsGetNullable = false;
            // TitleKey is declared on LocalizedTool and, like Contact, has no setter, so it is
            // written but not restored on read. Its getter casts the instance to LocalizedTool and
            // relies on the object being one.
            var info1 = new JsonPropertyInfoValues<string?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::LogBook.App.ViewModels.LocalizedTool),
                Converter = null,
                Getter = static obj => ((global::LogBook.App.ViewModels.LocalizedTool)obj).TitleKey,
                Setter = null,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "TitleKey",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::LogBook.App.ViewModels.LocalizedTool).GetProperty("TitleKey", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null)
            };
            // The returned JsonPropertyInfo can still be adjusted, as the next line does, because
            // a contract stays mutable until the serializer first uses it and locks it.
            properties[1] = JsonMetadataServices.CreatePropertyInfo(options, info1);
            // The getter check is decided by this flag, not by the string? type argument above.
            // With RespectNullableAnnotations enabled, a null TitleKey stops serialization with an
            // exception.
            properties[1].IsGetNullable = false;
            // MdiBounds is the first of six Tool members and the first entry with a setter, so it
            // is both written and read back. DockRect is a value type, as the typeof(DockRect?)
            // lookup further down shows, so the setter assigns a copy, and value! only silences a
            // nullable warning and does nothing at run time.
            var info2 = new JsonPropertyInfoValues<DockRect>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(Tool),
                Converter = null,
                Getter = static obj => ((Tool)obj).MdiBounds,
                Setter = static (obj, value) => ((Tool)obj).MdiBounds = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "MdiBounds",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(Tool).GetProperty("MdiBounds", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(DockRect), global::System.Array.Empty<global::System.Type>(), null)
            };
            // No nullability flag is set here because a DockRect value can never be null, so there
            // is nothing to check in either direction.
            properties[2] = JsonMetadataServices.CreatePropertyInfo(options, info2);
            // MdiState is restored through the Tool setter on read. Its converter is whatever the
            // options resolve for MdiWindowState, so registering a converter for that type in the
            // options changes how this property is written.
            var info3 = new JsonPropertyInfoValues<MdiWindowState>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(Tool),
                Converter = null,
                Getter = static obj => ((Tool)obj).MdiState,
                Setter = static (obj, value) => ((Tool)obj).MdiState = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "MdiState",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(Tool).GetProperty("MdiState", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(MdiWindowState), global::System.Array.Empty<global::System.Type>(), null)
            };
            // From here on, the MdiState entry shares the type-level contract for MdiWindowState,
            // which the attributes register as DockType42.
            properties[3] = JsonMetadataServices.CreatePropertyInfo(options, info3);
            // MdiZIndex is an int. Because NumberHandling is null, options.NumberHandling decides
            // whether a quoted number such as "3" is accepted on read; under the default strict
            // handling only a bare 3 is.
            var info4 = new JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(Tool),
                Converter = null,
                Getter = static obj => ((Tool)obj).MdiZIndex,
                Setter = static (obj, value) => ((Tool)obj).MdiZIndex = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "MdiZIndex",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(Tool).GetProperty("MdiZIndex", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(int), global::System.Array.Empty<global::System.Type>(), null)
            };
            // A number outside the int range, such as 3000000000, makes the int converter throw on
            // read rather than wrap around.
            properties[4] = JsonMetadataServices.CreatePropertyInfo(options, info4);
            // IsOpen, IsActive and IsSelected are three Tool bools stored next to each other. Each
            // is written as true or false and restored through its own setter after a cast to
            // Tool.
            var info5 = new JsonPropertyInfoValues<bool>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(Tool),
                Converter = null,
                Getter = static obj => ((Tool)obj).IsOpen,
                Setter = static (obj, value) => ((Tool)obj).IsOpen = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "IsOpen",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(Tool).GetProperty("IsOpen", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(bool), global::System.Array.Empty<global::System.Type>(), null)
            };
            // The bool converter reads only the true and false tokens, so a JSON string such as
            // "true" for IsOpen makes reading fail.
            properties[5] = JsonMetadataServices.CreatePropertyInfo(options, info5);
            // IsActive is read back through the Tool setter, so whatever that setter does also
            // runs during deserialization.
            var info6 = new JsonPropertyInfoValues<bool>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(Tool),
                Converter = null,
                Getter = static obj => ((Tool)obj).IsActive,
                Setter = static (obj, value) => ((Tool)obj).IsActive = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "IsActive",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(Tool).GetProperty("IsActive", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(bool), global::System.Array.Empty<global::System.Type>(), null)
            };
            // Properties are set in the order they appear in the JSON being read, not in this
            // array's order, so one setter cannot rely on another property having been set first.
            properties[6] = JsonMetadataServices.CreatePropertyInfo(options, info6);
            // IsSelected closes the Tool group. Entries from index 8 onward are declared on
            // DockableBase, and their getters and setters cast to that type.
            var info7 = new JsonPropertyInfoValues<bool>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(Tool),
                Converter = null,
                Getter = static obj => ((Tool)obj).IsSelected,
                Setter = static (obj, value) => ((Tool)obj).IsSelected = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "IsSelected",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(Tool).GetProperty("IsSelected", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(bool), global::System.Array.Empty<global::System.Type>(), null)
            };
            // If the incoming JSON omits IsSelected, its setter is not called and the property
            // keeps whatever value the object already had after construction.
            properties[7] = JsonMetadataServices.CreatePropertyInfo(options, info7);
            // Id is the first DockableBase member and, together with Title, is the only entry in
            // this method marked non-nullable for both getting and setting.
            var info8 = new JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(DockableBase),
                Converter = null,
                Getter = static obj => ((DockableBase)obj).Id,
                Setter = static (obj, value) => ((DockableBase)obj).Id = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Id",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(DockableBase).GetProperty("Id", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null)
            };
            // Id's declared type is string, so the string converter taken from the options reads
            // and writes it.
            properties[8] = JsonMetadataServices.CreatePropertyInfo(options, info8);
            // With RespectNullableAnnotations enabled, writing a dockable whose Id is null throws
            // instead of producing "Id": null.
            properties[8].IsGetNullable = false;
            // With RespectNullableAnnotations enabled, reading "Id": null throws instead of
            // assigning null. With it disabled, null is assigned despite this flag.
            properties[8].IsSetNullable = false;
            // Title follows the same pattern as Id: a DockableBase string with both a getter and a
            // setter.
            var info9 = new JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(DockableBase),
                Converter = null,
                Getter = static obj => ((DockableBase)obj).Title,
                Setter = static (obj, value) => ((DockableBase)obj).Title = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Title",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(DockableBase).GetProperty("Title", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null)
            };
            // Title's JSON name comes from the naming policy like every other entry. Any policy
            // must keep it distinct from SelectorTitle, or the duplicate-name check fails.
            properties[9] = JsonMetadataServices.CreatePropertyInfo(options, info9);
            // Writing a null Title throws when nullable annotations are respected, for the same
            // reason as Id.
            properties[9].IsGetNullable = false;
            // Reading a null Title throws under the same setting. An empty string is still
            // accepted, because the check looks only for null.
            properties[9].IsSetNullable = false;
            // Context is typed object, so the serializer writes it by looking up metadata for the
            // runtime type of the value; that type needs metadata in this context or in another
            // resolver in the options. On read, an object-typed property receives a JsonElement,
            // not an instance of the original type.
            var info10 = new JsonPropertyInfoValues<object?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(DockableBase),
                Converter = null,
                Getter = static obj => ((DockableBase)obj).Context,
                Setter = static (obj, value) => ((DockableBase)obj).Context = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Context",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(DockableBase).GetProperty("Context", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(object), global::System.Array.Empty<global::System.Type>(), null)
            };
            // No nullability flag is set for Context, so a null value is written as JSON null
            // unless the ignore condition drops it, and a JSON null is accepted back.
            properties[10] = JsonMetadataServices.CreatePropertyInfo(options, info10);
            // Owner is typed IDockable?, so it is written through the interface contract
            // registered as DockType10. Only members visible on that contract are written unless
            // it is configured for polymorphism.
            var info11 = new JsonPropertyInfoValues<IDockable?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(DockableBase),
                Converter = null,
                Getter = static obj => ((DockableBase)obj).Owner,
                Setter = static (obj, value) => ((DockableBase)obj).Owner = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Owner",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(DockableBase).GetProperty("Owner", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(IDockable), global::System.Array.Empty<global::System.Type>(), null)
            };
            // If the owner chain loops back to an object already being written, options without a
            // ReferenceHandler fail with a depth error rather than writing a reference.
            properties[11] = JsonMetadataServices.CreatePropertyInfo(options, info11);
            // OriginalOwner has the same IDockable? type and the same handling as Owner, with its
            // own getter and setter pair on DockableBase.
            var info12 = new JsonPropertyInfoValues<IDockable?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(DockableBase),
                Converter = null,
                Getter = static obj => ((DockableBase)obj).OriginalOwner,
                Setter = static (obj, value) => ((DockableBase)obj).OriginalOwner = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "OriginalOwner",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(DockableBase).GetProperty("OriginalOwner", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(IDockable), global::System.Array.Empty<global::System.Type>(), null)
            };
            // Like Owner, this entry resolves its converter from the IDockable contract, so
            // changes to that contract affect both properties.
            properties[12] = JsonMetadataServices.CreatePropertyInfo(options, info12);
            // Factory is typed IFactory?, registered as DockType43. Because it is an interface, a
            // non-null JSON object here cannot be instantiated on read unless the contract maps it
            // to a concrete type.
            var info13 = new JsonPropertyInfoValues<IFactory?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(DockableBase),
                Converter = null,
                Getter = static obj => ((DockableBase)obj).Factory,
                Setter = static (obj, value) => ((DockableBase)obj).Factory = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Factory",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(DockableBase).GetProperty("Factory", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(IFactory), global::System.Array.Empty<global::System.Type>(), null)
            };
            // A null Factory is written and read back as null, which is the one case an
            // interface-typed property can round-trip without a concrete type.
            properties[13] = JsonMetadataServices.CreatePropertyInfo(options, info13);
            // IsEmpty starts a run of DockableBase bools. Like the Tool bools, each has a setter,
            // so all of them are restored from a saved layout.
            var info14 = new JsonPropertyInfoValues<bool>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(DockableBase),
                Converter = null,
                Getter = static obj => ((DockableBase)obj).IsEmpty,
                Setter = static (obj, value) => ((DockableBase)obj).IsEmpty = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "IsEmpty",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(DockableBase).GetProperty("IsEmpty", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(bool), global::System.Array.Empty<global::System.Type>(), null)
            };
            // IsEmpty is read back through its setter like any other property, so a value saved in
            // the JSON overrides whatever the object held before reading.
            properties[14] = JsonMetadataServices.CreatePropertyInfo(options, info14);
            // IsCollapsable is a plain bool with a setter. Reading it from a layout replaces the
            // value the dockable was created with.
            var info15 = new JsonPropertyInfoValues<bool>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(DockableBase),
                Converter = null,
                Getter = static obj => ((DockableBase)obj).IsCollapsable,
                Setter = static (obj, value) => ((DockableBase)obj).IsCollapsable = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "IsCollapsable",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(DockableBase).GetProperty("IsCollapsable", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(bool), global::System.Array.Empty<global::System.Type>(), null)
            };
            // A missing IsCollapsable key leaves the property unchanged, because absent keys never
            // reach a setter.
            properties[15] = JsonMetadataServices.CreatePropertyInfo(options, info15);
            // Proportion is a double. It is written in the shortest form that reads back to the
            // same value, so 0.25 becomes 0.25 and 0.1 round-trips exactly.
            var info16 = new JsonPropertyInfoValues<double>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(DockableBase),
                Converter = null,
                Getter = static obj => ((DockableBase)obj).Proportion,
                Setter = static (obj, value) => ((DockableBase)obj).Proportion = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Proportion",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(DockableBase).GetProperty("Proportion", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(double), global::System.Array.Empty<global::System.Type>(), null)
            };
            // Nothing in this entry limits Proportion to a range. A value such as -1 or 5 in the
            // JSON is assigned as it stands, and any check is left to the setter.
            properties[16] = JsonMetadataServices.CreatePropertyInfo(options, info16);
            // Dock is typed DockMode and registered as DockType44. Its converter comes from the
            // options, so the written form depends on whether the options hold a converter for
            // that type.
            var info17 = new JsonPropertyInfoValues<DockMode>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(DockableBase),
                Converter = null,
                Getter = static obj => ((DockableBase)obj).Dock,
                Setter = static (obj, value) => ((DockableBase)obj).Dock = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Dock",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(DockableBase).GetProperty("Dock", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(DockMode), global::System.Array.Empty<global::System.Type>(), null)
            };
            // The JSON key for this entry is "Dock" under no naming policy, and it is a property
            // of the serialized object, separate from any type named Dock.
            properties[17] = JsonMetadataServices.CreatePropertyInfo(options, info17);
            // DockingState uses the DockingWindowState contract, registered as DockType45, and is
            // restored through its DockableBase setter.
            var info18 = new JsonPropertyInfoValues<DockingWindowState>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(DockableBase),
                Converter = null,
                Getter = static obj => ((DockableBase)obj).DockingState,
                Setter = static (obj, value) => ((DockableBase)obj).DockingState = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "DockingState",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(DockableBase).GetProperty("DockingState", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(DockingWindowState), global::System.Array.Empty<global::System.Type>(), null)
            };
            // Because DockingState is set during reading, its value reflects the saved layout
            // before any later property in the JSON is applied.
            properties[18] = JsonMetadataServices.CreatePropertyInfo(options, info18);
            // Column is an int with a setter. No range check happens here, so a negative column in
            // the JSON is assigned unchanged.
            var info19 = new JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(DockableBase),
                Converter = null,
                Getter = static obj => ((DockableBase)obj).Column,
                Setter = static (obj, value) => ((DockableBase)obj).Column = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Column",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(DockableBase).GetProperty("Column", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(int), global::System.Array.Empty<global::System.Type>(), null)
            };
            // As with MdiZIndex, a quoted number for Column is accepted only if
            // options.NumberHandling allows reading numbers from strings.
            properties[19] = JsonMetadataServices.CreatePropertyInfo(options, info19);
            // Row mirrors Column: an int written as a bare number and assigned on read without
            // validation in this entry.
            var info20 = new JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(DockableBase),
                Converter = null,
                Getter = static obj => ((DockableBase)obj).Row,
                Setter = static (obj, value) => ((DockableBase)obj).Row = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Row",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(DockableBase).GetProperty("Row", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(int), global::System.Array.Empty<global::System.Type>(), null)
            };
            // Reading a fractional value such as 1.5 for Row makes the int converter throw instead
            // of truncating it.
            properties[20] = JsonMetadataServices.CreatePropertyInfo(options, info20);
            // ColumnSpan is an int. A value of 0 or less in the JSON is assigned unchanged,
            // because nothing in this entry enforces a minimum span.
            var info21 = new JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(DockableBase),
                Converter = null,
                Getter = static obj => ((DockableBase)obj).ColumnSpan,
                Setter = static (obj, value) => ((DockableBase)obj).ColumnSpan = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "ColumnSpan",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(DockableBase).GetProperty("ColumnSpan", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(int), global::System.Array.Empty<global::System.Type>(), null)
            };
            // ColumnSpan and RowSpan are separate entries, so a layout may set one and omit the
            // other, and the omitted one keeps its constructed value.
            properties[21] = JsonMetadataServices.CreatePropertyInfo(options, info21);
            // RowSpan completes the four grid placement ints, and like the others it has a setter
            // cast to DockableBase.
            var info22 = new JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(DockableBase),
                Converter = null,
                Getter = static obj => ((DockableBase)obj).RowSpan,
                Setter = static (obj, value) => ((DockableBase)obj).RowSpan = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "RowSpan",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(DockableBase).GetProperty("RowSpan", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(int), global::System.Array.Empty<global::System.Type>(), null)
            };
            // Index 22 holds RowSpan. Keeping grid values at fixed indices matters only for the
            // array itself, because JSON is matched by name on read.
            properties[22] = JsonMetadataServices.CreatePropertyInfo(options, info22);
            // IsSharedSizeScope is a bool stored and restored like the other DockableBase flags.
            var info23 = new JsonPropertyInfoValues<bool>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(DockableBase),
                Converter = null,
                Getter = static obj => ((DockableBase)obj).IsSharedSizeScope,
                Setter = static (obj, value) => ((DockableBase)obj).IsSharedSizeScope = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "IsSharedSizeScope",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(DockableBase).GetProperty("IsSharedSizeScope", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(bool), global::System.Array.Empty<global::System.Type>(), null)
            };
            // With a naming policy in the options, this key becomes, for example,
            // "isSharedSizeScope" under camel case; the same policy must be used on read for the
            // name to match.
            properties[23] = JsonMetadataServices.CreatePropertyInfo(options, info23);
            // CollapsedProportion is a double kept separate from Proportion, so both values
            // survive a save and load independently.
            var info24 = new JsonPropertyInfoValues<double>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(DockableBase),
                Converter = null,
                Getter = static obj => ((DockableBase)obj).CollapsedProportion,
                Setter = static (obj, value) => ((DockableBase)obj).CollapsedProportion = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "CollapsedProportion",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(DockableBase).GetProperty("CollapsedProportion", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(double), global::System.Array.Empty<global::System.Type>(), null)
            };
            // Writing double.NaN or an infinity for CollapsedProportion throws unless
            // options.NumberHandling includes AllowNamedFloatingPointLiterals.
            properties[24] = JsonMetadataServices.CreatePropertyInfo(options, info24);
            // MinWidth, MaxWidth, MinHeight and MaxHeight are four doubles with setters, and each
            // is written as a plain JSON number.
            var info25 = new JsonPropertyInfoValues<double>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(DockableBase),
                Converter = null,
                Getter = static obj => ((DockableBase)obj).MinWidth,
                Setter = static (obj, value) => ((DockableBase)obj).MinWidth = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "MinWidth",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(DockableBase).GetProperty("MinWidth", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(double), global::System.Array.Empty<global::System.Type>(), null)
            };
            // Nothing here checks that MinWidth does not exceed MaxWidth; each value is assigned
            // on its own as it is read.
            properties[25] = JsonMetadataServices.CreatePropertyInfo(options, info25);
            // If MaxWidth holds double.PositiveInfinity, writing it throws under default number
            // handling. AllowNamedFloatingPointLiterals writes it as the string "Infinity" and
            // reads that string back.
            var info26 = new JsonPropertyInfoValues<double>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(DockableBase),
                Converter = null,
                Getter = static obj => ((DockableBase)obj).MaxWidth,
                Setter = static (obj, value) => ((DockableBase)obj).MaxWidth = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "MaxWidth",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(DockableBase).GetProperty("MaxWidth", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(double), global::System.Array.Empty<global::System.Type>(), null)
            };
            // Because the four size limits are independent entries, reading a layout that lists
            // only MaxWidth leaves the other three unchanged.
            properties[26] = JsonMetadataServices.CreatePropertyInfo(options, info26);
            // MinHeight follows MinWidth: a double with no range check here, so a negative value
            // in the JSON is assigned as it stands.
            var info27 = new JsonPropertyInfoValues<double>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(DockableBase),
                Converter = null,
                Getter = static obj => ((DockableBase)obj).MinHeight,
                Setter = static (obj, value) => ((DockableBase)obj).MinHeight = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "MinHeight",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(DockableBase).GetProperty("MinHeight", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(double), global::System.Array.Empty<global::System.Type>(), null)
            };
            // Like the other doubles, MinHeight accepts a quoted number only when the options
            // allow reading numbers from strings.
            properties[27] = JsonMetadataServices.CreatePropertyInfo(options, info27);
            // MaxHeight has the same infinity rule as MaxWidth: a non-finite value cannot be
            // written without named floating-point literals enabled in the options.
            var info28 = new JsonPropertyInfoValues<double>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(DockableBase),
                Converter = null,
                Getter = static obj => ((DockableBase)obj).MaxHeight,
                Setter = static (obj, value) => ((DockableBase)obj).MaxHeight = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "MaxHeight",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(DockableBase).GetProperty("MaxHeight", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(double), global::System.Array.Empty<global::System.Type>(), null)
            };
            // MaxHeight closes the size group; the entries that follow are permission-style bools
            // and the pinning settings.
            properties[28] = JsonMetadataServices.CreatePropertyInfo(options, info28);
            // CanClose is a bool with a setter, so a saved layout can restore whether a dockable
            // may be closed.
            var info29 = new JsonPropertyInfoValues<bool>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(DockableBase),
                Converter = null,
                Getter = static obj => ((DockableBase)obj).CanClose,
                Setter = static (obj, value) => ((DockableBase)obj).CanClose = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "CanClose",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(DockableBase).GetProperty("CanClose", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(bool), global::System.Array.Empty<global::System.Type>(), null)
            };
            // As with every bool here, only the JSON tokens true and false are accepted for
            // CanClose.
            properties[29] = JsonMetadataServices.CreatePropertyInfo(options, info29);
            // CanPin is stored and restored like CanClose, through its own setter cast to
            // DockableBase.
            var info30 = new JsonPropertyInfoValues<bool>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(DockableBase),
                Converter = null,
                Getter = static obj => ((DockableBase)obj).CanPin,
                Setter = static (obj, value) => ((DockableBase)obj).CanPin = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "CanPin",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(DockableBase).GetProperty("CanPin", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(bool), global::System.Array.Empty<global::System.Type>(), null)
            };
            // If CanPin is missing from the JSON, its setter is not called and the property keeps
            // its current value.
            properties[30] = JsonMetadataServices.CreatePropertyInfo(options, info30);
            // KeepPinnedDockableVisible is one more DockableBase bool, written under its full name
            // or the policy-converted form.
            var info31 = new JsonPropertyInfoValues<bool>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(DockableBase),
                Converter = null,
                Getter = static obj => ((DockableBase)obj).KeepPinnedDockableVisible,
                Setter = static (obj, value) => ((DockableBase)obj).KeepPinnedDockableVisible = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "KeepPinnedDockableVisible",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(DockableBase).GetProperty("KeepPinnedDockableVisible", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(bool), global::System.Array.Empty<global::System.Type>(), null)
            };
            // The long name becomes the JSON key directly, because no JsonPropertyName override is
            // given.
            properties[31] = JsonMetadataServices.CreatePropertyInfo(options, info31);
            // PinnedDockDisplayModeOverride is a nullable PinnedDockDisplayMode, registered as
            // DockType46. Null means no override is set, and it round-trips as JSON null.
            var info32 = new JsonPropertyInfoValues<PinnedDockDisplayMode?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(DockableBase),
                Converter = null,
                Getter = static obj => ((DockableBase)obj).PinnedDockDisplayModeOverride,
                Setter = static (obj, value) => ((DockableBase)obj).PinnedDockDisplayModeOverride = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "PinnedDockDisplayModeOverride",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(DockableBase).GetProperty("PinnedDockDisplayModeOverride", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(PinnedDockDisplayMode?), global::System.Array.Empty<global::System.Type>(), null)
            };
            // For a non-null override, the value is written through the PinnedDockDisplayMode
            // contract, DockType56, which wraps the nullable handling around it.
            properties[32] = JsonMetadataServices.CreatePropertyInfo(options, info32);
            // PinnedBounds is a nullable DockRect, registered as DockType47, so a dockable with no
            // pinned bounds writes null and reads null back.
            var info33 = new JsonPropertyInfoValues<DockRect?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(DockableBase),
                Converter = null,
                Getter = static obj => ((DockableBase)obj).PinnedBounds,
                Setter = static (obj, value) => ((DockableBase)obj).PinnedBounds = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "PinnedBounds",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(DockableBase).GetProperty("PinnedBounds", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(DockRect?), global::System.Array.Empty<global::System.Type>(), null)
            };
            // When PinnedBounds has a value, it is written through the DockRect contract,
            // DockType7, the same one used for MdiBounds.
            properties[33] = JsonMetadataServices.CreatePropertyInfo(options, info33);
            // CanFloat, CanDrag, CanDrop and CanDockAsDocument are four bools with setters, each
            // restored independently from the layout.
            var info34 = new JsonPropertyInfoValues<bool>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(DockableBase),
                Converter = null,
                Getter = static obj => ((DockableBase)obj).CanFloat,
                Setter = static (obj, value) => ((DockableBase)obj).CanFloat = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "CanFloat",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(DockableBase).GetProperty("CanFloat", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(bool), global::System.Array.Empty<global::System.Type>(), null)
            };
            // Each of these flags is matched by name on read, so reordering them here does not
            // affect reading older JSON, though it does change the write order.
            properties[34] = JsonMetadataServices.CreatePropertyInfo(options, info34);
            // CanDrag is a plain bool, written as true or false and set back through its
            // DockableBase setter.
            var info35 = new JsonPropertyInfoValues<bool>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(DockableBase),
                Converter = null,
                Getter = static obj => ((DockableBase)obj).CanDrag,
                Setter = static (obj, value) => ((DockableBase)obj).CanDrag = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "CanDrag",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(DockableBase).GetProperty("CanDrag", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(bool), global::System.Array.Empty<global::System.Type>(), null)
            };
            // A JSON null for CanDrag cannot be assigned to a bool and makes reading throw.
            properties[35] = JsonMetadataServices.CreatePropertyInfo(options, info35);
            // CanDrop follows CanDrag: a bool with a getter and a setter on DockableBase.
            var info36 = new JsonPropertyInfoValues<bool>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(DockableBase),
                Converter = null,
                Getter = static obj => ((DockableBase)obj).CanDrop,
                Setter = static (obj, value) => ((DockableBase)obj).CanDrop = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "CanDrop",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(DockableBase).GetProperty("CanDrop", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(bool), global::System.Array.Empty<global::System.Type>(), null)
            };
            // Index 36 holds CanDrop, continuing the contiguous block of DockableBase bools.
            properties[36] = JsonMetadataServices.CreatePropertyInfo(options, info36);
            // CanDockAsDocument is the last of the four capability bools restored from the layout.
            var info37 = new JsonPropertyInfoValues<bool>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(DockableBase),
                Converter = null,
                Getter = static obj => ((DockableBase)obj).CanDockAsDocument,
                Setter = static (obj, value) => ((DockableBase)obj).CanDockAsDocument = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "CanDockAsDocument",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(DockableBase).GetProperty("CanDockAsDocument", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(bool), global::System.Array.Empty<global::System.Type>(), null)
            };
            // Like the other flags, its key follows options.PropertyNamingPolicy, so reading must
            // use the same policy the layout was written with.
            properties[37] = JsonMetadataServices.CreatePropertyInfo(options, info37);
            // DockCapabilityOverrides is written through its own contract, registered as
            // DockType5, and the setter replaces the whole value on read.
            var info38 = new JsonPropertyInfoValues<DockCapabilityOverrides>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(DockableBase),
                Converter = null,
                Getter = static obj => ((DockableBase)obj).DockCapabilityOverrides,
                Setter = static (obj, value) => ((DockableBase)obj).DockCapabilityOverrides = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "DockCapabilityOverrides",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(DockableBase).GetProperty("DockCapabilityOverrides", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(DockCapabilityOverrides), global::System.Array.Empty<global::System.Type>(), null)
            };
            // Because DockCapabilityOverrides has no nullability flag here, a JSON null is
            // accepted and assigned through the setter.
            properties[38] = JsonMetadataServices.CreatePropertyInfo(options, info38);
            // IsModified is a DockableBase bool and, like the others, is restored through its
            // setter from the saved JSON.
            var info39 = new JsonPropertyInfoValues<bool>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(DockableBase),
                Converter = null,
                Getter = static obj => ((DockableBase)obj).IsModified,
                Setter = static (obj, value) => ((DockableBase)obj).IsModified = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "IsModified",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(DockableBase).GetProperty("IsModified", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(bool), global::System.Array.Empty<global::System.Type>(), null)
            };
            // If IsModified is present in the saved layout, reading replaces the object's current
            // value with the saved one.
            properties[39] = JsonMetadataServices.CreatePropertyInfo(options, info39);
            // DockGroup is a nullable string. No nullability flags are set, so null is allowed
            // both when writing and when reading.
            var info40 = new JsonPropertyInfoValues<string?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(DockableBase),
                Converter = null,
                Getter = static obj => ((DockableBase)obj).DockGroup,
                Setter = static (obj, value) => ((DockableBase)obj).DockGroup = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "DockGroup",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(DockableBase).GetProperty("DockGroup", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null)
            };
            // An empty string and null stay distinct for DockGroup: "" is written as "" and null
            // as null, unless the ignore condition drops nulls.
            properties[40] = JsonMetadataServices.CreatePropertyInfo(options, info40);
            // AllowedDockOperations uses the DockOperationMask contract, registered as DockType48.
            // Its written form depends on the converter the options give that type.
            var info41 = new JsonPropertyInfoValues<DockOperationMask>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(DockableBase),
                Converter = null,
                Getter = static obj => ((DockableBase)obj).AllowedDockOperations,
                Setter = static (obj, value) => ((DockableBase)obj).AllowedDockOperations = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "AllowedDockOperations",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(DockableBase).GetProperty("AllowedDockOperations", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(DockOperationMask), global::System.Array.Empty<global::System.Type>(), null)
            };
            // AllowedDockOperations and AllowedDropOperations share a type but are separate
            // entries, so each is written and read on its own.
            properties[41] = JsonMetadataServices.CreatePropertyInfo(options, info41);
            // AllowedDropOperations mirrors AllowedDockOperations, with its own DockableBase
            // getter and setter.
            var info42 = new JsonPropertyInfoValues<DockOperationMask>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(DockableBase),
                Converter = null,
                Getter = static obj => ((DockableBase)obj).AllowedDropOperations,
                Setter = static (obj, value) => ((DockableBase)obj).AllowedDropOperations = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "AllowedDropOperations",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(DockableBase).GetProperty("AllowedDropOperations", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(DockOperationMask), global::System.Array.Empty<global::System.Type>(), null)
            };
            // Index 42 holds AllowedDropOperations; the two remaining slots hold the selector
            // settings.
            properties[42] = JsonMetadataServices.CreatePropertyInfo(options, info42);
            // ShowInSelector is a bool with a setter, stored and restored like the other
            // DockableBase flags.
            var info43 = new JsonPropertyInfoValues<bool>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(DockableBase),
                Converter = null,
                Getter = static obj => ((DockableBase)obj).ShowInSelector,
                Setter = static (obj, value) => ((DockableBase)obj).ShowInSelector = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "ShowInSelector",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(DockableBase).GetProperty("ShowInSelector", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(bool), global::System.Array.Empty<global::System.Type>(), null)
            };
            // Index 43 holds ShowInSelector, leaving one slot for the last entry.
            properties[43] = JsonMetadataServices.CreatePropertyInfo(options, info43);
            // SelectorTitle is a nullable string. It has no nullability flags, unlike Title, so a
            // null value is written and read without a check.
            var info44 = new JsonPropertyInfoValues<string?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(DockableBase),
                Converter = null,
                Getter = static obj => ((DockableBase)obj).SelectorTitle,
                Setter = static (obj, value) => ((DockableBase)obj).SelectorTitle = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "SelectorTitle",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(DockableBase).GetProperty("SelectorTitle", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null)
            };
            // This fills index 44, the last slot of the 45-element array. Adding a property means
            // growing the array length at the top and appending at the next index.
            properties[44] = JsonMetadataServices.CreatePropertyInfo(options, info44);
            return properties;
        }
    }
}
