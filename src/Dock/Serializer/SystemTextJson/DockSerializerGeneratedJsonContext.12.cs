#pragma warning disable 0162, 0219, 1591
namespace Dock.Serializer.SystemTextJson {
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Text.Json;
    using global::System.Text.Json.Serialization;
    using global::System.Text.Json.Serialization.Metadata;
    
    
    /// <summary>
    /// Provides a source-generated <see cref="JsonSerializerContext"/> for AOT-safe serialization.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Text.Json.SourceGeneration", "10.0.15.7010")]
    [JsonSourceGenerationOptionsAttribute(GenerationMode = JsonSourceGenerationMode.Metadata)]
    [JsonSerializable(typeof(global::Dock.Avalonia.Controls.ManagedDockWindowDocument), TypeInfoPropertyName="DockType0")]
    [JsonSerializable(typeof(global::Dock.Avalonia.Controls.ManagedWindowDock), TypeInfoPropertyName="DockType1")]
    [JsonSerializable(typeof(global::Dock.Model.Controls.IDocumentTemplate), TypeInfoPropertyName="DockType2")]
    [JsonSerializable(typeof(global::Dock.Model.Controls.IRootDock), TypeInfoPropertyName="DockType3")]
    [JsonSerializable(typeof(global::Dock.Model.Controls.IToolTemplate), TypeInfoPropertyName="DockType4")]
    [JsonSerializable(typeof(global::Dock.Model.Core.DockCapabilityOverrides), TypeInfoPropertyName="DockType5")]
    [JsonSerializable(typeof(global::Dock.Model.Core.DockCapabilityPolicy), TypeInfoPropertyName="DockType6")]
    [JsonSerializable(typeof(global::Dock.Model.Core.DockRect), TypeInfoPropertyName="DockType7")]
    [JsonSerializable(typeof(global::Dock.Model.Core.IDock), TypeInfoPropertyName="DockType8")]
    [JsonSerializable(typeof(global::Dock.Model.Core.IDockWindow), TypeInfoPropertyName="DockType9")]
    [JsonSerializable(typeof(global::Dock.Model.Core.IDockable), TypeInfoPropertyName="DockType10")]
    [JsonSerializable(typeof(global::Dock.Model.Mvvm.Controls.DockDock), TypeInfoPropertyName="DockType11")]
    [JsonSerializable(typeof(global::Dock.Model.Mvvm.Controls.Document), TypeInfoPropertyName="DockType12")]
    [JsonSerializable(typeof(global::Dock.Model.Mvvm.Controls.DocumentDock), TypeInfoPropertyName="DockType13")]
    [JsonSerializable(typeof(global::Dock.Model.Mvvm.Controls.GridDock), TypeInfoPropertyName="DockType14")]
    [JsonSerializable(typeof(global::Dock.Model.Mvvm.Controls.GridDockSplitter), TypeInfoPropertyName="DockType15")]
    [JsonSerializable(typeof(global::Dock.Model.Mvvm.Controls.ProportionalDock), TypeInfoPropertyName="DockType16")]
    [JsonSerializable(typeof(global::Dock.Model.Mvvm.Controls.ProportionalDockSplitter), TypeInfoPropertyName="DockType17")]
    [JsonSerializable(typeof(global::Dock.Model.Mvvm.Controls.RootDock), TypeInfoPropertyName="DockType18")]
    [JsonSerializable(typeof(global::Dock.Model.Mvvm.Controls.SplitViewDock), TypeInfoPropertyName="DockType19")]
    [JsonSerializable(typeof(global::Dock.Model.Mvvm.Controls.StackDock), TypeInfoPropertyName="DockType20")]
    [JsonSerializable(typeof(global::Dock.Model.Mvvm.Controls.Tool), TypeInfoPropertyName="DockType21")]
    [JsonSerializable(typeof(global::Dock.Model.Mvvm.Controls.ToolDock), TypeInfoPropertyName="DockType22")]
    [JsonSerializable(typeof(global::Dock.Model.Mvvm.Controls.UniformGridDock), TypeInfoPropertyName="DockType23")]
    [JsonSerializable(typeof(global::Dock.Model.Mvvm.Controls.WrapDock), TypeInfoPropertyName="DockType24")]
    [JsonSerializable(typeof(global::Dock.Model.Mvvm.Core.DockWindow), TypeInfoPropertyName="DockType25")]
#region App Workspace ViewModels
    [JsonSerializable(typeof(global::LogBook.App.ViewModels.CallsignInfoToolViewModel), TypeInfoPropertyName="DockType26")]
    [JsonSerializable(typeof(global::LogBook.App.ViewModels.ClusterToolViewModel), TypeInfoPropertyName="DockType27")]
    [JsonSerializable(typeof(global::LogBook.App.ViewModels.LogToolViewModel), TypeInfoPropertyName="DockType28")]
    [JsonSerializable(typeof(global::LogBook.App.ViewModels.MapToolViewModel), TypeInfoPropertyName="DockType29")]
    [JsonSerializable(typeof(global::LogBook.App.ViewModels.QsoEntryToolViewModel), TypeInfoPropertyName="DockType30")]
#endregion
    [JsonSerializable(typeof(global::System.Collections.Generic.IList<global::Dock.Model.Core.IDockWindow>), TypeInfoPropertyName="DockType31")]
    [JsonSerializable(typeof(global::System.Collections.Generic.IList<global::Dock.Model.Core.IDockable>), TypeInfoPropertyName="DockType32")]
    [JsonSerializable(typeof(object))]
    [JsonSerializable(typeof(global::System.Collections.Generic.Dictionary<string, global::System.Func<global::Dock.Model.Core.IDockable>>), TypeInfoPropertyName="DockType33")]
    [JsonSerializable(typeof(global::System.Collections.Generic.Dictionary<string, global::System.Func<global::Dock.Model.Core.IHostWindow>>), TypeInfoPropertyName="DockType34")]
    [JsonSerializable(typeof(global::System.Collections.Generic.Dictionary<string, global::System.Func<object>>), TypeInfoPropertyName="DockType35")]
    [JsonSerializable(typeof(global::System.Collections.Generic.IDictionary<string, global::System.Func<global::Dock.Model.Core.IDockable>>), TypeInfoPropertyName="DockType36")]
    [JsonSerializable(typeof(global::System.Collections.Generic.List<global::Dock.Model.Core.IDockWindow>), TypeInfoPropertyName="DockType37")]
    [JsonSerializable(typeof(global::System.Collections.Generic.List<global::Dock.Model.Core.IDockable>), TypeInfoPropertyName="DockType38")]
    [JsonSerializable(typeof(global::System.Collections.ObjectModel.ObservableCollection<global::Dock.Model.Core.IDockWindow>), TypeInfoPropertyName="DockType39")]
    [JsonSerializable(typeof(global::System.Collections.ObjectModel.ObservableCollection<global::Dock.Model.Core.IDockable>), TypeInfoPropertyName="DockType40")]
    [JsonSerializable(typeof(global::System.Type), TypeInfoPropertyName="DockType41")]
    [JsonSerializable(typeof(global::Dock.Model.Core.MdiWindowState), TypeInfoPropertyName="DockType42")]
    [JsonSerializable(typeof(int))]
    [JsonSerializable(typeof(string))]
    [JsonSerializable(typeof(global::Dock.Model.Core.IFactory), TypeInfoPropertyName="DockType43")]
    [JsonSerializable(typeof(bool))]
    [JsonSerializable(typeof(double))]
    [JsonSerializable(typeof(global::Dock.Model.Core.DockMode), TypeInfoPropertyName="DockType44")]
    [JsonSerializable(typeof(global::Dock.Model.Core.DockingWindowState), TypeInfoPropertyName="DockType45")]
    [JsonSerializable(typeof(global::Dock.Model.Core.PinnedDockDisplayMode?), TypeInfoPropertyName="DockType46")]
    [JsonSerializable(typeof(global::Dock.Model.Core.DockRect?), TypeInfoPropertyName="DockType47")]
    [JsonSerializable(typeof(global::Dock.Model.Core.DockOperationMask), TypeInfoPropertyName="DockType48")]
    [JsonSerializable(typeof(bool?), TypeInfoPropertyName="DockType49")]
    [JsonSerializable(typeof(global::Dock.Model.Core.DocumentLayoutMode), TypeInfoPropertyName="DockType50")]
    [JsonSerializable(typeof(global::Dock.Model.Core.DocumentTabLayout), TypeInfoPropertyName="DockType51")]
    [JsonSerializable(typeof(global::Dock.Model.Core.DocumentCloseButtonShowMode), TypeInfoPropertyName="DockType52")]
    [JsonSerializable(typeof(global::Dock.Model.Core.GridResizeDirection), TypeInfoPropertyName="DockType53")]
    [JsonSerializable(typeof(global::Dock.Model.Core.Orientation), TypeInfoPropertyName="DockType54")]
    [JsonSerializable(typeof(global::Dock.Model.Controls.IToolDock), TypeInfoPropertyName="DockType55")]
    [JsonSerializable(typeof(global::Dock.Model.Core.PinnedDockDisplayMode), TypeInfoPropertyName="DockType56")]
    [JsonSerializable(typeof(global::Dock.Model.Core.DockFloatingWindowHostMode), TypeInfoPropertyName="DockType57")]
    [JsonSerializable(typeof(global::Dock.Model.Core.SplitViewDisplayMode), TypeInfoPropertyName="DockType58")]
    [JsonSerializable(typeof(global::Dock.Model.Core.SplitViewPanePlacement), TypeInfoPropertyName="DockType59")]
    [JsonSerializable(typeof(global::Dock.Model.Core.Alignment), TypeInfoPropertyName="DockType60")]
    [JsonSerializable(typeof(global::Dock.Model.Core.GripMode), TypeInfoPropertyName="DockType61")]
    [JsonSerializable(typeof(global::Dock.Model.Core.DockWindowState), TypeInfoPropertyName="DockType62")]
    [JsonSerializable(typeof(global::Dock.Model.Core.DockWindowOwnerMode), TypeInfoPropertyName="DockType63")]
    internal sealed partial class DockSerializerGeneratedJsonContext : JsonSerializerContext, IJsonTypeInfoResolver {
        // Builds a new array on every call and keeps nothing between calls, so the
        // JsonPropertyInfo objects it returns belong to the options argument alone. Those options
        // reach every CreatePropertyInfo call below. That is where their converters, naming
        // policy, ignore condition and number handling come to bear on each entry.
        private static JsonPropertyInfo[] DockType16PropInit(JsonSerializerOptions options) {
            // Length 53 matches the slots filled below, 0 through 52. The array is returned whole,
            // so adding or dropping an entry means changing this size and renumbering the later
            // slots.
            JsonPropertyInfo[] properties = new JsonPropertyInfo[53];
            // Orientation is the only entry whose declaring type is ProportionalDock itself. With
            // Converter null, the converter comes from the options for the Orientation enum. The
            // built-in one writes the underlying number, so a member whose value is 1 appears as
            // 1, unless the options register a string enum converter that writes the member name
            // instead.
            var info0 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::Dock.Model.Core.Orientation>() {
                // The flags that follow repeat across all 53 entries. Each marks a public property
                // rather than a field, so no JsonInclude is needed, and none is virtual. None is
                // an extension-data bucket, so unknown JSON members are skipped by default rather
                // than captured. IgnoreCondition and NumberHandling stay at default, deferring to
                // the options. JsonPropertyName is null, so the JSON name comes from PropertyName
                // through the options' naming policy: "orientation" under camelCase, "Orientation"
                // with no policy.
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Dock.Model.Mvvm.Controls.ProportionalDock),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Mvvm.Controls.ProportionalDock)obj).Orientation,
                Setter = static (obj, value) => ((global::Dock.Model.Mvvm.Controls.ProportionalDock)obj).Orientation = value,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Orientation",
                JsonPropertyName = null
            };
            // Runs lazily: the reflection lookup happens only when something reads the property's
            // AttributeProvider, such as a contract modifier looking for custom attributes. It
            // searches public and non-public instance properties by name, by exact return type and
            // with no index parameters. A renamed or retyped property therefore makes GetProperty
            // return null and leaves no attribute provider.
            info0.AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Controls.ProportionalDock).GetProperty("Orientation", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Dock.Model.Core.Orientation), global::System.Array.Empty<global::System.Type>(), null);
            // CreatePropertyInfo resolves the Orientation converter from the options and returns
            // the bound entry. No entry here sets an explicit order, so slot 0 is also the first
            // member written in each ProportionalDock JSON object.
            properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::Dock.Model.Core.Orientation>(options, info0);
            // From here to slot 15 the declaring type is DockBase. Both accessors cast to it and
            // the reflection lookup searches it, because ProportionalDock reaches these members
            // through that base rather than declaring them.
            var info1 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.Collections.Generic.IList<global::Dock.Model.Core.IDockable>>() {
                // On read, a JSON array for this IList property is built into a new List of
                // IDockable, the concrete type System.Text.Json uses for that interface, and
                // passed to the setter. Under the default replace handling, an array of three
                // objects leaves the dock holding a fresh three-entry list, not the old one with
                // items added.
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Dock.Model.Mvvm.Core.DockBase),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Mvvm.Core.DockBase)obj).VisibleDockables,
                Setter = static (obj, value) => ((global::Dock.Model.Mvvm.Core.DockBase)obj).VisibleDockables = value,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "VisibleDockables",
                JsonPropertyName = null
            };
            // The lookup type here is the full IList of IDockable, so a same-named property of
            // another collection type on DockBase would not match.
            info1.AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockBase).GetProperty("VisibleDockables", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Collections.Generic.IList<global::Dock.Model.Core.IDockable>), global::System.Array.Empty<global::System.Type>(), null);
            // Elements are written through the IDockable contract, the declared element type, not
            // the runtime class of each item. A concrete tool or document is written with its own
            // extra members only if the options give IDockable polymorphic handling.
            properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.Collections.Generic.IList<global::Dock.Model.Core.IDockable>>(options, info1);
            // ActiveDockable, DefaultDockable and FocusedDockable are single references typed as
            // the IDockable interface. Reading a JSON object into an interface needs a contract
            // that can create an instance, so a non-null object here fails on read unless the
            // resolver or a converter supplies one. JSON null is accepted and sets the reference
            // to null.
            var info2 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::Dock.Model.Core.IDockable>() {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Dock.Model.Mvvm.Core.DockBase),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Mvvm.Core.DockBase)obj).ActiveDockable,
                Setter = static (obj, value) => ((global::Dock.Model.Mvvm.Core.DockBase)obj).ActiveDockable = value,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "ActiveDockable",
                JsonPropertyName = null
            };
            // Same lookup pattern on DockBase, this time for a plain IDockable return type.
            info2.AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockBase).GetProperty("ActiveDockable", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Dock.Model.Core.IDockable), global::System.Array.Empty<global::System.Type>(), null);
            // If the active dockable is also an element of VisibleDockables and the options set no
            // ReferenceHandler, it is written out in full in both places. Reading then yields two
            // separate objects that are no longer the same instance.
            properties[2] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::Dock.Model.Core.IDockable>(options, info2);
            // DefaultDockable is written and read the same way as ActiveDockable; only the
            // property name and accessors change.
            var info3 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::Dock.Model.Core.IDockable>() {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Dock.Model.Mvvm.Core.DockBase),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Mvvm.Core.DockBase)obj).DefaultDockable,
                Setter = static (obj, value) => ((global::Dock.Model.Mvvm.Core.DockBase)obj).DefaultDockable = value,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "DefaultDockable",
                JsonPropertyName = null
            };
            info3.AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockBase).GetProperty("DefaultDockable", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Dock.Model.Core.IDockable), global::System.Array.Empty<global::System.Type>(), null);
            // A null DefaultDockable is written as JSON null unless the options'
            // DefaultIgnoreCondition drops null values. In that case the member is left out, and
            // reading leaves the property at whatever the constructor set.
            properties[3] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::Dock.Model.Core.IDockable>(options, info3);
            // FocusedDockable completes the three single-reference members. It is the last
            // IDockable entry before the bool, int and policy members at slots 5 to 8.
            var info4 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::Dock.Model.Core.IDockable>() {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Dock.Model.Mvvm.Core.DockBase),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Mvvm.Core.DockBase)obj).FocusedDockable,
                Setter = static (obj, value) => ((global::Dock.Model.Mvvm.Core.DockBase)obj).FocusedDockable = value,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "FocusedDockable",
                JsonPropertyName = null
            };
            info4.AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockBase).GetProperty("FocusedDockable", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Dock.Model.Core.IDockable), global::System.Array.Empty<global::System.Type>(), null);
            properties[4] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::Dock.Model.Core.IDockable>(options, info4);
            // Booleans are written as the literals true and false. On read only those literals are
            // accepted: a quoted "true" is rejected, since options-level number handling does not
            // extend to booleans.
            var info5 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<bool>() {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Dock.Model.Mvvm.Core.DockBase),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Mvvm.Core.DockBase)obj).IsActive,
                Setter = static (obj, value) => ((global::Dock.Model.Mvvm.Core.DockBase)obj).IsActive = value,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "IsActive",
                JsonPropertyName = null
            };
            info5.AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockBase).GetProperty("IsActive", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(bool), global::System.Array.Empty<global::System.Type>(), null);
            // This entry names no converter, so a custom converter for bool registered in the
            // options' Converters list would take over here and for every other bool entry in the
            // array.
            properties[5] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<bool>(options, info5);
            // Int32 with default number handling: by default only a bare JSON number such as 3 is
            // accepted, while "3" in quotes or 3.5 fails on read. An options NumberHandling of
            // AllowReadingFromString would let the quoted form through.
            var info6 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int>() {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Dock.Model.Mvvm.Core.DockBase),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Mvvm.Core.DockBase)obj).OpenedDockablesCount,
                Setter = static (obj, value) => ((global::Dock.Model.Mvvm.Core.DockBase)obj).OpenedDockablesCount = value,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "OpenedDockablesCount",
                JsonPropertyName = null
            };
            info6.AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockBase).GetProperty("OpenedDockablesCount", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(int), global::System.Array.Empty<global::System.Type>(), null);
            properties[6] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<int>(options, info6);
            // CanCloseLastDockable is written even when false under the default ignore condition.
            // Only WhenWritingDefault in the options would drop false values, and a dropped member
            // then keeps its constructor value on read.
            var info7 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<bool>() {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Dock.Model.Mvvm.Core.DockBase),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Mvvm.Core.DockBase)obj).CanCloseLastDockable,
                Setter = static (obj, value) => ((global::Dock.Model.Mvvm.Core.DockBase)obj).CanCloseLastDockable = value,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "CanCloseLastDockable",
                JsonPropertyName = null
            };
            info7.AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockBase).GetProperty("CanCloseLastDockable", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(bool), global::System.Array.Empty<global::System.Type>(), null);
            properties[7] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<bool>(options, info7);
            // The policy object is written through its own contract, listed as DockType6 in the
            // attributes. Its nullability flags are not cleared, so JSON null sets the property to
            // null even when the options respect nullable annotations.
            var info8 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::Dock.Model.Core.DockCapabilityPolicy>() {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Dock.Model.Mvvm.Core.DockBase),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Mvvm.Core.DockBase)obj).DockCapabilityPolicy,
                Setter = static (obj, value) => ((global::Dock.Model.Mvvm.Core.DockBase)obj).DockCapabilityPolicy = value,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "DockCapabilityPolicy",
                JsonPropertyName = null
            };
            info8.AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockBase).GetProperty("DockCapabilityPolicy", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Dock.Model.Core.DockCapabilityPolicy), global::System.Array.Empty<global::System.Type>(), null);
            properties[8] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::Dock.Model.Core.DockCapabilityPolicy>(options, info8);
            // Setter is null, making this a read-only entry. The getter's value is written, but a
            // CanGoBack member found in JSON is skipped on read, so the saved value never flows
            // back into the dock.
            var info9 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<bool>() {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Dock.Model.Mvvm.Core.DockBase),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Mvvm.Core.DockBase)obj).CanGoBack,
                Setter = null,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "CanGoBack",
                JsonPropertyName = null
            };
            info9.AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockBase).GetProperty("CanGoBack", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(bool), global::System.Array.Empty<global::System.Type>(), null);
            // Read-only entries still go through CreatePropertyInfo; the missing setter is what
            // makes them output-only.
            properties[9] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<bool>(options, info9);
            // CanGoForward follows CanGoBack: output only, ignored when reading.
            var info10 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<bool>() {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Dock.Model.Mvvm.Core.DockBase),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Mvvm.Core.DockBase)obj).CanGoForward,
                Setter = null,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "CanGoForward",
                JsonPropertyName = null
            };
            info10.AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockBase).GetProperty("CanGoForward", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(bool), global::System.Array.Empty<global::System.Type>(), null);
            properties[10] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<bool>(options, info10);
            // GoBack, GoForward, Navigate and Close are command objects with getters only, so
            // reading never assigns them. On write each value goes through whatever ICommand
            // contract the options resolve, and that contract alone decides which of its members
            // appear.
            var info11 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.Windows.Input.ICommand>() {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Dock.Model.Mvvm.Core.DockBase),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Mvvm.Core.DockBase)obj).GoBack,
                Setter = null,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "GoBack",
                JsonPropertyName = null
            };
            info11.AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockBase).GetProperty("GoBack", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Windows.Input.ICommand), global::System.Array.Empty<global::System.Type>(), null);
            // Slot 11 has to be filled before the next line, which sets a flag on the stored
            // JsonPropertyInfo rather than on info11.
            properties[11] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.Windows.Input.ICommand>(options, info11);
            // Marks the getter's type as declared non-nullable. It takes effect only when the
            // options set RespectNullableAnnotations; then a null GoBack makes serialization throw
            // instead of writing null. With that option off, which is the default, null is written
            // as usual.
            properties[11].IsGetNullable = false;
            // GoForward repeats the GoBack pattern, including the non-nullable getter flag set
            // after its creation.
            var info12 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.Windows.Input.ICommand>() {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Dock.Model.Mvvm.Core.DockBase),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Mvvm.Core.DockBase)obj).GoForward,
                Setter = null,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "GoForward",
                JsonPropertyName = null
            };
            info12.AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockBase).GetProperty("GoForward", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Windows.Input.ICommand), global::System.Array.Empty<global::System.Type>(), null);
            properties[12] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.Windows.Input.ICommand>(options, info12);
            // Only the getter flag is set because there is no setter whose nullability could
            // matter on read.
            properties[12].IsGetNullable = false;
            // Navigate is the third command; as with the others, nothing in JSON can replace it on
            // read.
            var info13 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.Windows.Input.ICommand>() {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Dock.Model.Mvvm.Core.DockBase),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Mvvm.Core.DockBase)obj).Navigate,
                Setter = null,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Navigate",
                JsonPropertyName = null
            };
            info13.AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockBase).GetProperty("Navigate", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Windows.Input.ICommand), global::System.Array.Empty<global::System.Type>(), null);
            properties[13] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.Windows.Input.ICommand>(options, info13);
            // Same getter-only nullability rule as the two commands before it.
            properties[13].IsGetNullable = false;
            // Close is the last of the four read-only command entries.
            var info14 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.Windows.Input.ICommand>() {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Dock.Model.Mvvm.Core.DockBase),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Mvvm.Core.DockBase)obj).Close,
                Setter = null,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Close",
                JsonPropertyName = null
            };
            info14.AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockBase).GetProperty("Close", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Windows.Input.ICommand), global::System.Array.Empty<global::System.Type>(), null);
            properties[14] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.Windows.Input.ICommand>(options, info14);
            // Close, like the other commands, is flagged non-nullable on the getter side only.
            properties[14].IsGetNullable = false;
            // EnableGlobalDocking returns to a read-write bool, so a saved value is restored
            // through its setter. It fills slot 15, the last of the fifteen DockBase members.
            var info15 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<bool>() {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Dock.Model.Mvvm.Core.DockBase),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Mvvm.Core.DockBase)obj).EnableGlobalDocking,
                Setter = static (obj, value) => ((global::Dock.Model.Mvvm.Core.DockBase)obj).EnableGlobalDocking = value,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "EnableGlobalDocking",
                JsonPropertyName = null
            };
            info15.AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockBase).GetProperty("EnableGlobalDocking", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(bool), global::System.Array.Empty<global::System.Type>(), null);
            // From the next slot on, every accessor casts to DockableBase instead of DockBase.
            properties[15] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<bool>(options, info15);
            // Id opens the DockableBase group, which runs to slot 52. If the same member name
            // appears twice in one JSON object, the setter runs twice under default options and
            // the later value is the one kept.
            var info16 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>() {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Dock.Model.Mvvm.Core.DockableBase),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).Id,
                Setter = static (obj, value) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).Id = value,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Id",
                JsonPropertyName = null
            };
            info16.AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockableBase).GetProperty("Id", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null);
            // The created entry is stored first so the two flags that follow can be set on
            // properties[16].
            properties[16] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info16);
            // Id is declared non-nullable for both reading and writing. With
            // RespectNullableAnnotations on, writing a dockable whose Id is null throws, and
            // reading "Id": null throws too. A JSON object with no Id member at all is not
            // affected, because no setter call happens.
            properties[16].IsGetNullable = false;
            // IsSetNullable covers the read side independently of IsGetNullable. With only the
            // getter flag cleared, a JSON null could still be assigned even with annotations
            // respected.
            properties[16].IsSetNullable = false;
            // Title has the same pair of non-nullable flags as Id, applied once its
            // JsonPropertyInfo is in slot 17.
            var info17 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>() {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Dock.Model.Mvvm.Core.DockableBase),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).Title,
                Setter = static (obj, value) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).Title = value,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Title",
                JsonPropertyName = null
            };
            info17.AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockableBase).GetProperty("Title", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null);
            properties[17] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info17);
            // As with Id, both Title flags act only when the options respect nullable annotations.
            properties[17].IsGetNullable = false;
            properties[17].IsSetNullable = false;
            // Context is declared as object, so on write the serializer uses the runtime type of
            // the value and must find metadata for it through the options' resolver, failing if
            // none exists. On read with default options, whatever JSON sits here comes back as a
            // JsonElement rather than the original type, so {"x":1} becomes a JsonElement of kind
            // Object.
            var info18 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<object>() {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Dock.Model.Mvvm.Core.DockableBase),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).Context,
                Setter = static (obj, value) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).Context = value,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Context",
                JsonPropertyName = null
            };
            info18.AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockableBase).GetProperty("Context", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(object), global::System.Array.Empty<global::System.Type>(), null);
            // No nullability flags are cleared for Context, so a null context is written and read
            // as JSON null.
            properties[18] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<object>(options, info18);
            // Owner and OriginalOwner are IDockable references like those on DockBase. If writing
            // one leads back to an object already on the current path, the options'
            // ReferenceHandler decides the outcome. Preserve writes a reference and IgnoreCycles
            // writes null. With none set, the writer keeps descending until MaxDepth is exceeded
            // and a JsonException is thrown.
            var info19 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::Dock.Model.Core.IDockable>() {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Dock.Model.Mvvm.Core.DockableBase),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).Owner,
                Setter = static (obj, value) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).Owner = value,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Owner",
                JsonPropertyName = null
            };
            info19.AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockableBase).GetProperty("Owner", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Dock.Model.Core.IDockable), global::System.Array.Empty<global::System.Type>(), null);
            properties[19] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::Dock.Model.Core.IDockable>(options, info19);
            // Neither owner reference has its nullability flags cleared, so unlike Id and Title a
            // null owner is accepted in both directions even with RespectNullableAnnotations on.
            var info20 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::Dock.Model.Core.IDockable>() {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Dock.Model.Mvvm.Core.DockableBase),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).OriginalOwner,
                Setter = static (obj, value) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).OriginalOwner = value,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "OriginalOwner",
                JsonPropertyName = null
            };
            info20.AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockableBase).GetProperty("OriginalOwner", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Dock.Model.Core.IDockable), global::System.Array.Empty<global::System.Type>(), null);
            properties[20] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::Dock.Model.Core.IDockable>(options, info20);
            // Factory is typed as the IFactory interface and written through that contract, listed
            // as DockType43, which alone decides which of its members appear. Reading an object
            // into it needs the same instance-creating support as the IDockable references.
            var info21 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::Dock.Model.Core.IFactory>() {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Dock.Model.Mvvm.Core.DockableBase),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).Factory,
                Setter = static (obj, value) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).Factory = value,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Factory",
                JsonPropertyName = null
            };
            info21.AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockableBase).GetProperty("Factory", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Dock.Model.Core.IFactory), global::System.Array.Empty<global::System.Type>(), null);
            properties[21] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::Dock.Model.Core.IFactory>(options, info21);
            // IsEmpty opens a run of plain settable booleans and numbers that round-trip directly:
            // the value written is the value the setter receives on read.
            var info22 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<bool>() {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Dock.Model.Mvvm.Core.DockableBase),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).IsEmpty,
                Setter = static (obj, value) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).IsEmpty = value,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "IsEmpty",
                JsonPropertyName = null
            };
            info22.AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockableBase).GetProperty("IsEmpty", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(bool), global::System.Array.Empty<global::System.Type>(), null);
            properties[22] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<bool>(options, info22);
            // IsCollapsable follows the same read-write bool pattern.
            var info23 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<bool>() {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Dock.Model.Mvvm.Core.DockableBase),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).IsCollapsable,
                Setter = static (obj, value) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).IsCollapsable = value,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "IsCollapsable",
                JsonPropertyName = null
            };
            info23.AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockableBase).GetProperty("IsCollapsable", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(bool), global::System.Array.Empty<global::System.Type>(), null);
            properties[23] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<bool>(options, info23);
            // Proportion is a double under the options' number handling. With the default strict
            // handling, writing NaN or an infinity throws. Only AllowNamedFloatingPointLiterals
            // writes them as the strings "NaN", "Infinity" or "-Infinity" and accepts those
            // strings back. An ordinary value such as 0.5 is written as 0.5.
            var info24 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<double>() {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Dock.Model.Mvvm.Core.DockableBase),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).Proportion,
                Setter = static (obj, value) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).Proportion = value,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Proportion",
                JsonPropertyName = null
            };
            info24.AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockableBase).GetProperty("Proportion", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(double), global::System.Array.Empty<global::System.Type>(), null);
            properties[24] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<double>(options, info24);
            // DockMode is an enum handled like Orientation. The built-in converter does not check
            // membership, so a number such as 42 is stored on read as that raw value even if no
            // member has it. A string enum converter in the options would instead reject a name it
            // does not know.
            var info25 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::Dock.Model.Core.DockMode>() {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Dock.Model.Mvvm.Core.DockableBase),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).Dock,
                Setter = static (obj, value) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).Dock = value,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Dock",
                JsonPropertyName = null
            };
            info25.AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockableBase).GetProperty("Dock", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Dock.Model.Core.DockMode), global::System.Array.Empty<global::System.Type>(), null);
            properties[25] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::Dock.Model.Core.DockMode>(options, info25);
            // DockingWindowState is one more enum through the options' converter. Slot 26 sits
            // between the dock mode and the four grid placement integers.
            var info26 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::Dock.Model.Core.DockingWindowState>() {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Dock.Model.Mvvm.Core.DockableBase),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).DockingState,
                Setter = static (obj, value) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).DockingState = value,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "DockingState",
                JsonPropertyName = null
            };
            info26.AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockableBase).GetProperty("DockingState", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Dock.Model.Core.DockingWindowState), global::System.Array.Empty<global::System.Type>(), null);
            properties[26] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::Dock.Model.Core.DockingWindowState>(options, info26);
            // Column, Row, ColumnSpan and RowSpan are Int32 values with no range rule in this
            // entry. The parsed number goes straight to the property setter, so a negative index
            // or a zero span in JSON reaches the dockable unchanged unless that setter checks it.
            var info27 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int>() {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Dock.Model.Mvvm.Core.DockableBase),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).Column,
                Setter = static (obj, value) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).Column = value,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Column",
                JsonPropertyName = null
            };
            info27.AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockableBase).GetProperty("Column", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(int), global::System.Array.Empty<global::System.Type>(), null);
            properties[27] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<int>(options, info27);
            // Row mirrors Column: a settable int that by default is read only from a bare JSON
            // integer.
            var info28 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int>() {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Dock.Model.Mvvm.Core.DockableBase),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).Row,
                Setter = static (obj, value) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).Row = value,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Row",
                JsonPropertyName = null
            };
            info28.AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockableBase).GetProperty("Row", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(int), global::System.Array.Empty<global::System.Type>(), null);
            properties[28] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<int>(options, info28);
            // ColumnSpan follows the same int handling as Column and Row.
            var info29 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int>() {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Dock.Model.Mvvm.Core.DockableBase),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).ColumnSpan,
                Setter = static (obj, value) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).ColumnSpan = value,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "ColumnSpan",
                JsonPropertyName = null
            };
            info29.AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockableBase).GetProperty("ColumnSpan", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(int), global::System.Array.Empty<global::System.Type>(), null);
            properties[29] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<int>(options, info29);
            // RowSpan closes the grid placement group. A JSON number too large for Int32, such as
            // 3000000000, makes reading throw a JsonException rather than wrapping around.
            var info30 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int>() {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Dock.Model.Mvvm.Core.DockableBase),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).RowSpan,
                Setter = static (obj, value) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).RowSpan = value,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "RowSpan",
                JsonPropertyName = null
            };
            info30.AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockableBase).GetProperty("RowSpan", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(int), global::System.Array.Empty<global::System.Type>(), null);
            properties[30] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<int>(options, info30);
            // IsSharedSizeScope is a read-write bool stored in slot 31.
            var info31 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<bool>() {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Dock.Model.Mvvm.Core.DockableBase),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).IsSharedSizeScope,
                Setter = static (obj, value) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).IsSharedSizeScope = value,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "IsSharedSizeScope",
                JsonPropertyName = null
            };
            info31.AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockableBase).GetProperty("IsSharedSizeScope", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(bool), global::System.Array.Empty<global::System.Type>(), null);
            properties[31] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<bool>(options, info31);
            // CollapsedProportion is a second double kept apart from Proportion. Reading accepts
            // any JSON number that fits a double, including exponent forms, so 2.5e-1 is read as
            // 0.25.
            var info32 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<double>() {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Dock.Model.Mvvm.Core.DockableBase),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).CollapsedProportion,
                Setter = static (obj, value) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).CollapsedProportion = value,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "CollapsedProportion",
                JsonPropertyName = null
            };
            info32.AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockableBase).GetProperty("CollapsedProportion", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(double), global::System.Array.Empty<global::System.Type>(), null);
            properties[32] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<double>(options, info32);
            // MinWidth, MaxWidth, MinHeight and MaxHeight are four doubles with no pairing rule
            // here. On read each setter runs as its member is met in the JSON, in document order,
            // so a MinWidth above MaxWidth is applied as given.
            var info33 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<double>() {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Dock.Model.Mvvm.Core.DockableBase),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).MinWidth,
                Setter = static (obj, value) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).MinWidth = value,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "MinWidth",
                JsonPropertyName = null
            };
            info33.AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockableBase).GetProperty("MinWidth", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(double), global::System.Array.Empty<global::System.Type>(), null);
            properties[33] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<double>(options, info33);
            // MaxWidth shares the double rules above, including the need for named literals if it
            // holds an infinity.
            var info34 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<double>() {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Dock.Model.Mvvm.Core.DockableBase),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).MaxWidth,
                Setter = static (obj, value) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).MaxWidth = value,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "MaxWidth",
                JsonPropertyName = null
            };
            info34.AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockableBase).GetProperty("MaxWidth", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(double), global::System.Array.Empty<global::System.Type>(), null);
            properties[34] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<double>(options, info34);
            // MinHeight is the height counterpart of MinWidth.
            var info35 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<double>() {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Dock.Model.Mvvm.Core.DockableBase),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).MinHeight,
                Setter = static (obj, value) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).MinHeight = value,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "MinHeight",
                JsonPropertyName = null
            };
            info35.AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockableBase).GetProperty("MinHeight", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(double), global::System.Array.Empty<global::System.Type>(), null);
            properties[35] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<double>(options, info35);
            // MaxHeight completes the four size limits at slot 36.
            var info36 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<double>() {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Dock.Model.Mvvm.Core.DockableBase),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).MaxHeight,
                Setter = static (obj, value) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).MaxHeight = value,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "MaxHeight",
                JsonPropertyName = null
            };
            info36.AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockableBase).GetProperty("MaxHeight", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(double), global::System.Array.Empty<global::System.Type>(), null);
            properties[36] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<double>(options, info36);
            // CanClose, CanPin, CanFloat, CanDrag, CanDrop and CanDockAsDocument are settable
            // booleans read and written like IsActive. Their slots, 37, 38 and 42 to 45, also fix
            // where each appears in the written object. KeepPinnedDockableVisible and the two
            // pinned values sit between CanPin and CanFloat.
            var info37 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<bool>() {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Dock.Model.Mvvm.Core.DockableBase),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).CanClose,
                Setter = static (obj, value) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).CanClose = value,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "CanClose",
                JsonPropertyName = null
            };
            info37.AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockableBase).GetProperty("CanClose", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(bool), global::System.Array.Empty<global::System.Type>(), null);
            properties[37] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<bool>(options, info37);
            var info38 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<bool>() {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Dock.Model.Mvvm.Core.DockableBase),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).CanPin,
                Setter = static (obj, value) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).CanPin = value,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "CanPin",
                JsonPropertyName = null
            };
            info38.AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockableBase).GetProperty("CanPin", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(bool), global::System.Array.Empty<global::System.Type>(), null);
            properties[38] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<bool>(options, info38);
            var info39 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<bool>() {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Dock.Model.Mvvm.Core.DockableBase),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).KeepPinnedDockableVisible,
                Setter = static (obj, value) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).KeepPinnedDockableVisible = value,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "KeepPinnedDockableVisible",
                JsonPropertyName = null
            };
            info39.AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockableBase).GetProperty("KeepPinnedDockableVisible", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(bool), global::System.Array.Empty<global::System.Type>(), null);
            properties[39] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<bool>(options, info39);
            // A nullable enum: JSON null clears the override and a number sets it, so null reads
            // back as no value while 0 reads back as the member whose value is 0. A null override
            // is written as JSON null unless the options' ignore condition drops nulls. The
            // nullable type has its own entry, DockType46, beside the plain enum's DockType56.
            var info40 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::Dock.Model.Core.PinnedDockDisplayMode?>() {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Dock.Model.Mvvm.Core.DockableBase),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).PinnedDockDisplayModeOverride,
                Setter = static (obj, value) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).PinnedDockDisplayModeOverride = value,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "PinnedDockDisplayModeOverride",
                JsonPropertyName = null
            };
            info40.AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockableBase).GetProperty("PinnedDockDisplayModeOverride", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Dock.Model.Core.PinnedDockDisplayMode?), global::System.Array.Empty<global::System.Type>(), null);
            properties[40] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::Dock.Model.Core.PinnedDockDisplayMode?>(options, info40);
            // PinnedBounds is a nullable DockRect. When it holds a value, the rectangle is written
            // through the DockRect contract, DockType7. When it holds none, it is written as JSON
            // null or left out, depending on the options' ignore condition.
            var info41 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::Dock.Model.Core.DockRect?>() {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Dock.Model.Mvvm.Core.DockableBase),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).PinnedBounds,
                Setter = static (obj, value) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).PinnedBounds = value,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "PinnedBounds",
                JsonPropertyName = null
            };
            info41.AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockableBase).GetProperty("PinnedBounds", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Dock.Model.Core.DockRect?), global::System.Array.Empty<global::System.Type>(), null);
            // The nullable wrapper resolves through DockType47, which the attribute list registers
            // separately from the plain DockRect.
            properties[41] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::Dock.Model.Core.DockRect?>(options, info41);
            // CanFloat resumes the capability booleans after the pinned values.
            var info42 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<bool>() {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Dock.Model.Mvvm.Core.DockableBase),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).CanFloat,
                Setter = static (obj, value) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).CanFloat = value,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "CanFloat",
                JsonPropertyName = null
            };
            info42.AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockableBase).GetProperty("CanFloat", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(bool), global::System.Array.Empty<global::System.Type>(), null);
            properties[42] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<bool>(options, info42);
            var info43 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<bool>() {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Dock.Model.Mvvm.Core.DockableBase),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).CanDrag,
                Setter = static (obj, value) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).CanDrag = value,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "CanDrag",
                JsonPropertyName = null
            };
            info43.AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockableBase).GetProperty("CanDrag", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(bool), global::System.Array.Empty<global::System.Type>(), null);
            properties[43] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<bool>(options, info43);
            var info44 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<bool>() {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Dock.Model.Mvvm.Core.DockableBase),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).CanDrop,
                Setter = static (obj, value) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).CanDrop = value,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "CanDrop",
                JsonPropertyName = null
            };
            info44.AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockableBase).GetProperty("CanDrop", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(bool), global::System.Array.Empty<global::System.Type>(), null);
            properties[44] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<bool>(options, info44);
            var info45 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<bool>() {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Dock.Model.Mvvm.Core.DockableBase),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).CanDockAsDocument,
                Setter = static (obj, value) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).CanDockAsDocument = value,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "CanDockAsDocument",
                JsonPropertyName = null
            };
            info45.AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockableBase).GetProperty("CanDockAsDocument", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(bool), global::System.Array.Empty<global::System.Type>(), null);
            properties[45] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<bool>(options, info45);
            // Per-dockable overrides use their own contract, DockType5, separate from the
            // DockCapabilityPolicy held at slot 8 on DockBase. Both are written when present, and
            // neither has its nullability flags cleared, so either may be null on read.
            var info46 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::Dock.Model.Core.DockCapabilityOverrides>() {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Dock.Model.Mvvm.Core.DockableBase),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).DockCapabilityOverrides,
                Setter = static (obj, value) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).DockCapabilityOverrides = value,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "DockCapabilityOverrides",
                JsonPropertyName = null
            };
            info46.AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockableBase).GetProperty("DockCapabilityOverrides", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Dock.Model.Core.DockCapabilityOverrides), global::System.Array.Empty<global::System.Type>(), null);
            properties[46] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::Dock.Model.Core.DockCapabilityOverrides>(options, info46);
            // IsModified is one more settable bool, so a saved true comes back true after reading.
            var info47 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<bool>() {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Dock.Model.Mvvm.Core.DockableBase),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).IsModified,
                Setter = static (obj, value) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).IsModified = value,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "IsModified",
                JsonPropertyName = null
            };
            info47.AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockableBase).GetProperty("IsModified", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(bool), global::System.Array.Empty<global::System.Type>(), null);
            properties[47] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<bool>(options, info47);
            // DockGroup is a string left at default nullability, so unlike Id and Title a null
            // group is accepted both ways. Under a null-skipping ignore condition it is omitted
            // from output, and the property then keeps its constructor value on read.
            var info48 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>() {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Dock.Model.Mvvm.Core.DockableBase),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).DockGroup,
                Setter = static (obj, value) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).DockGroup = value,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "DockGroup",
                JsonPropertyName = null
            };
            info48.AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockableBase).GetProperty("DockGroup", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null);
            properties[48] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info48);
            // AllowedDockOperations is an enum written as its integer by the built-in converter.
            // If its members are combined as bit values, the combination is still one number, such
            // as 1 and 4 together written as 5.
            var info49 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::Dock.Model.Core.DockOperationMask>() {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Dock.Model.Mvvm.Core.DockableBase),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).AllowedDockOperations,
                Setter = static (obj, value) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).AllowedDockOperations = value,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "AllowedDockOperations",
                JsonPropertyName = null
            };
            info49.AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockableBase).GetProperty("AllowedDockOperations", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Dock.Model.Core.DockOperationMask), global::System.Array.Empty<global::System.Type>(), null);
            properties[49] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::Dock.Model.Core.DockOperationMask>(options, info49);
            // AllowedDropOperations uses the same enum type and handling, held separately so the
            // two sets of operations round-trip independently.
            var info50 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::Dock.Model.Core.DockOperationMask>() {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Dock.Model.Mvvm.Core.DockableBase),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).AllowedDropOperations,
                Setter = static (obj, value) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).AllowedDropOperations = value,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "AllowedDropOperations",
                JsonPropertyName = null
            };
            info50.AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockableBase).GetProperty("AllowedDropOperations", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Dock.Model.Core.DockOperationMask), global::System.Array.Empty<global::System.Type>(), null);
            properties[50] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::Dock.Model.Core.DockOperationMask>(options, info50);
            // ShowInSelector is a settable bool in slot 51.
            var info51 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<bool>() {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Dock.Model.Mvvm.Core.DockableBase),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).ShowInSelector,
                Setter = static (obj, value) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).ShowInSelector = value,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "ShowInSelector",
                JsonPropertyName = null
            };
            info51.AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockableBase).GetProperty("ShowInSelector", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(bool), global::System.Array.Empty<global::System.Type>(), null);
            properties[51] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<bool>(options, info51);
            // SelectorTitle fills the last slot, 52. Like DockGroup it keeps default nullability:
            // a JSON null sets it to null, and a missing member leaves it untouched.
            var info52 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>() {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Dock.Model.Mvvm.Core.DockableBase),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).SelectorTitle,
                Setter = static (obj, value) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).SelectorTitle = value,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "SelectorTitle",
                JsonPropertyName = null
            };
            info52.AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockableBase).GetProperty("SelectorTitle", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null);
            properties[52] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info52);
            // All 53 slots are filled by now. The caller receives the order used when writing and
            // the names matched when reading. Matching is case-sensitive unless the options say
            // otherwise, so a JSON member named "orientation" binds to Orientation only under a
            // camelCase policy or a case-insensitive setting.
            return properties;
        }
    }
}
