/*
 * Gives System.Text.Json the member contract for IToolDock as precompiled accessors, so reading
 * and writing it needs no member discovery by reflection. The context's JsonSerializable
 * attributes name every root type it resolves, from layout interfaces and concrete docks to
 * collections, enums and primitives, and they tag IToolDock as DockType55. DockType55PropInit
 * turns the JsonSerializerOptions it is given into a 52-entry JsonPropertyInfo array: four members
 * declared on IToolDock, fifteen on IDock and thirty-three on IDockable. Each entry has a static
 * getter and, unless the member is read-only, a static setter. Converters, naming, ignore rules
 * and number handling are left to the options.
 */
using Avalonia.Media.Immutable;
using Dock.Avalonia.Controls;
using Dock.Model.Core;
using Dock.Model.Controls;
using Dock.Model.Mvvm.Controls;
using Dock.Serializer.SystemTextJson;
using System;
using System.Buffers;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;

namespace Dock.Serializer.SystemTextJson
{
    // JsonSourceGenerationMode.Metadata makes the context supply JsonTypeInfo contracts only, such
    // as the property array built below. All reading and writing then goes through the
    // serializer's converters, driven by those contracts. Each JsonSerializable attribute adds one
    // root type. TypeInfoPropertyName fixes the name of that type's JsonTypeInfo member, from
    // DockType0 through DockType63, which is why the IToolDock initializer is called
    // DockType55PropInit. Entries without a name, such as object, int, string, bool and double,
    // take a name from the type itself. The names must stay unique across the list, since each one
    // becomes a member of this single class.
    [global::System.Text.Json.Serialization.JsonSourceGenerationOptions(GenerationMode = global::System.Text.Json.Serialization.JsonSourceGenerationMode.Metadata)]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Dock.Avalonia.Controls.ManagedDockWindowDocument), TypeInfoPropertyName = "DockType0")]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Dock.Avalonia.Controls.ManagedWindowDock), TypeInfoPropertyName = "DockType1")]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Dock.Model.Controls.IDocumentTemplate), TypeInfoPropertyName = "DockType2")]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Dock.Model.Controls.IRootDock), TypeInfoPropertyName = "DockType3")]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Dock.Model.Controls.IToolTemplate), TypeInfoPropertyName = "DockType4")]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Dock.Model.Core.DockCapabilityOverrides), TypeInfoPropertyName = "DockType5")]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Dock.Model.Core.DockCapabilityPolicy), TypeInfoPropertyName = "DockType6")]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Dock.Model.Core.DockRect), TypeInfoPropertyName = "DockType7")]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Dock.Model.Core.IDock), TypeInfoPropertyName = "DockType8")]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Dock.Model.Core.IDockWindow), TypeInfoPropertyName = "DockType9")]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Dock.Model.Core.IDockable), TypeInfoPropertyName = "DockType10")]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Dock.Model.Mvvm.Controls.DockDock), TypeInfoPropertyName = "DockType11")]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Dock.Model.Mvvm.Controls.Document), TypeInfoPropertyName = "DockType12")]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Dock.Model.Mvvm.Controls.DocumentDock), TypeInfoPropertyName = "DockType13")]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Dock.Model.Mvvm.Controls.GridDock), TypeInfoPropertyName = "DockType14")]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Dock.Model.Mvvm.Controls.GridDockSplitter), TypeInfoPropertyName = "DockType15")]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Dock.Model.Mvvm.Controls.ProportionalDock), TypeInfoPropertyName = "DockType16")]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Dock.Model.Mvvm.Controls.ProportionalDockSplitter), TypeInfoPropertyName = "DockType17")]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Dock.Model.Mvvm.Controls.RootDock), TypeInfoPropertyName = "DockType18")]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Dock.Model.Mvvm.Controls.SplitViewDock), TypeInfoPropertyName = "DockType19")]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Dock.Model.Mvvm.Controls.StackDock), TypeInfoPropertyName = "DockType20")]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Dock.Model.Mvvm.Controls.Tool), TypeInfoPropertyName = "DockType21")]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Dock.Model.Mvvm.Controls.ToolDock), TypeInfoPropertyName = "DockType22")]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Dock.Model.Mvvm.Controls.UniformGridDock), TypeInfoPropertyName = "DockType23")]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Dock.Model.Mvvm.Controls.WrapDock), TypeInfoPropertyName = "DockType24")]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Dock.Model.Mvvm.Core.DockWindow), TypeInfoPropertyName = "DockType25")]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::LogBook.App.ViewModels.CallsignInfoToolViewModel), TypeInfoPropertyName = "DockType26")]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::LogBook.App.ViewModels.ClusterToolViewModel), TypeInfoPropertyName = "DockType27")]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::LogBook.App.ViewModels.LogToolViewModel), TypeInfoPropertyName = "DockType28")]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::LogBook.App.ViewModels.MapToolViewModel), TypeInfoPropertyName = "DockType29")]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::LogBook.App.ViewModels.QsoEntryToolViewModel), TypeInfoPropertyName = "DockType30")]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Generic.IList<global::Dock.Model.Core.IDockWindow>), TypeInfoPropertyName = "DockType31")]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Generic.IList<global::Dock.Model.Core.IDockable>), TypeInfoPropertyName = "DockType32")]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(object))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Generic.Dictionary<string, global::System.Func<global::Dock.Model.Core.IDockable>>), TypeInfoPropertyName = "DockType33")]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Generic.Dictionary<string, global::System.Func<global::Dock.Model.Core.IHostWindow>>), TypeInfoPropertyName = "DockType34")]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Generic.Dictionary<string, global::System.Func<object>>), TypeInfoPropertyName = "DockType35")]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Generic.IDictionary<string, global::System.Func<global::Dock.Model.Core.IDockable>>), TypeInfoPropertyName = "DockType36")]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Generic.List<global::Dock.Model.Core.IDockWindow>), TypeInfoPropertyName = "DockType37")]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Generic.List<global::Dock.Model.Core.IDockable>), TypeInfoPropertyName = "DockType38")]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.ObjectModel.ObservableCollection<global::Dock.Model.Core.IDockWindow>), TypeInfoPropertyName = "DockType39")]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.ObjectModel.ObservableCollection<global::Dock.Model.Core.IDockable>), TypeInfoPropertyName = "DockType40")]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Type), TypeInfoPropertyName = "DockType41")]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Dock.Model.Core.MdiWindowState), TypeInfoPropertyName = "DockType42")]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(int))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(string))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Dock.Model.Core.IFactory), TypeInfoPropertyName = "DockType43")]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(bool))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(double))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Dock.Model.Core.DockMode), TypeInfoPropertyName = "DockType44")]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Dock.Model.Core.DockingWindowState), TypeInfoPropertyName = "DockType45")]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Nullable<global::Dock.Model.Core.PinnedDockDisplayMode>), TypeInfoPropertyName = "DockType46")]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Nullable<global::Dock.Model.Core.DockRect>), TypeInfoPropertyName = "DockType47")]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Dock.Model.Core.DockOperationMask), TypeInfoPropertyName = "DockType48")]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Nullable<bool>), TypeInfoPropertyName = "DockType49")]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Dock.Model.Core.DocumentLayoutMode), TypeInfoPropertyName = "DockType50")]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Dock.Model.Core.DocumentTabLayout), TypeInfoPropertyName = "DockType51")]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Dock.Model.Core.DocumentCloseButtonShowMode), TypeInfoPropertyName = "DockType52")]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Dock.Model.Core.GridResizeDirection), TypeInfoPropertyName = "DockType53")]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Dock.Model.Core.Orientation), TypeInfoPropertyName = "DockType54")]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Dock.Model.Controls.IToolDock), TypeInfoPropertyName = "DockType55")]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Dock.Model.Core.PinnedDockDisplayMode), TypeInfoPropertyName = "DockType56")]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Dock.Model.Core.DockFloatingWindowHostMode), TypeInfoPropertyName = "DockType57")]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Dock.Model.Core.SplitViewDisplayMode), TypeInfoPropertyName = "DockType58")]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Dock.Model.Core.SplitViewPanePlacement), TypeInfoPropertyName = "DockType59")]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Dock.Model.Core.Alignment), TypeInfoPropertyName = "DockType60")]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Dock.Model.Core.GripMode), TypeInfoPropertyName = "DockType61")]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Dock.Model.Core.DockWindowState), TypeInfoPropertyName = "DockType62")]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Dock.Model.Core.DockWindowOwnerMode), TypeInfoPropertyName = "DockType63")]
    [global::System.CodeDom.Compiler.GeneratedCode("System.Text.Json.SourceGeneration", "10.0.15.7010")]
    internal sealed partial class DockSerializerGeneratedJsonContext : global::System.Text.Json.Serialization.JsonSerializerContext, global::System.Text.Json.Serialization.Metadata.IJsonTypeInfoResolver
    {
        // Builds a new array on every call, and binds each entry to the options passed in, so two
        // options instances never share property objects from here. Each accessor casts the
        // untyped target to the interface in its DeclaringType: IToolDock for slots 0–3, IDock for
        // slots 4–18 and IDockable for slots 19–51. Those casts succeed only for objects that
        // implement all three interfaces. Anything else fails with InvalidCastException at the
        // first get or set, not when the array is built.
        private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] DockType55PropInit(global::System.Text.Json.JsonSerializerOptions options)
        {
            // The length 52 must match the entries filled below, slots 0 through 51. Adding a
            // member means raising this number and appending a slot. Assigning past the end throws
            // IndexOutOfRangeException, and a slot that is added but never filled stays null in
            // the returned array. No entry sets an explicit order, so the writer emits properties
            // in slot order: when nothing is skipped, an IToolDock object starts with "Alignment"
            // and ends with "DockGroup".
            var properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[52];

            // Alignment is an enum registered as DockType60. Converter null hands the choice of
            // form to the options. Without a string-enum converter, the value is written as its
            // underlying integer. Reading then accepts any integer, including one that matches no
            // named member.
            var info0 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::Dock.Model.Core.Alignment>
            {
                // IsProperty, IsPublic and IsVirtual take the same values in every entry of this
                // method, because each member is a public interface property and interface
                // properties are always virtual. These flags only describe the member; they do not
                // change how its value is converted.
                IsProperty = true,
                IsPublic = true,
                IsVirtual = true,
                DeclaringType = typeof(global::Dock.Model.Controls.IToolDock),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Controls.IToolDock)obj).Alignment,
                Setter = static (obj, value) => ((global::Dock.Model.Controls.IToolDock)obj).Alignment = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Alignment",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Dock.Model.Controls.IToolDock).GetProperty("Alignment", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(global::Dock.Model.Core.Alignment), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };

            // JsonPropertyName null means the key is PropertyName run through the options' naming
            // policy: "Alignment" with no policy, "alignment" under camel case. Reading matches
            // keys exactly unless the options turn on case-insensitive matching; in that case
            // "ALIGNMENT" also binds to this slot.
            properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::Dock.Model.Core.Alignment>(options, info0);

            // IsExpanded is a bool with both accessors. On read, each setter runs when its key is
            // met in the JSON text, so a setter with side effects sees members in document order,
            // not slot order. For example, a text that lists "AutoHide" before "IsExpanded" sets
            // AutoHide first.
            var info1 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<bool>
            {
                // IgnoreCondition null defers to the options' DefaultIgnoreCondition. For a
                // value-type member like this one, only WhenWritingDefault has an effect: it
                // leaves the key out whenever the value is false. WhenWritingNull never skips a
                // bool.
                IsProperty = true,
                IsPublic = true,
                IsVirtual = true,
                DeclaringType = typeof(global::Dock.Model.Controls.IToolDock),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Controls.IToolDock)obj).IsExpanded,
                Setter = static (obj, value) => ((global::Dock.Model.Controls.IToolDock)obj).IsExpanded = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "IsExpanded",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Dock.Model.Controls.IToolDock).GetProperty("IsExpanded", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(bool), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };

            // A JSON object with no "IsExpanded" key never calls this setter, so the instance
            // keeps the value it already held before the read.
            properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<bool>(options, info1);

            // AutoHide is a bool. If the same key appears twice in one object, under default
            // options the setter runs twice and the later value is the one kept.
            var info2 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<bool>
            {
                // AttributeProviderFactory is invoked only when something asks this property for
                // its custom attributes, such as a contract modifier. It looks the member up on
                // IToolDock by exact name, among public or non-public instance members, with
                // return type bool and no index parameters. If the interface member is renamed or
                // retyped and this string and typeof are not edited to match, the lookup returns
                // null, and the compiler cannot catch that.
                IsProperty = true,
                IsPublic = true,
                IsVirtual = true,
                DeclaringType = typeof(global::Dock.Model.Controls.IToolDock),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Controls.IToolDock)obj).AutoHide,
                Setter = static (obj, value) => ((global::Dock.Model.Controls.IToolDock)obj).AutoHide = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "AutoHide",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Dock.Model.Controls.IToolDock).GetProperty("AutoHide", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(bool), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };

            // CreatePropertyInfo must use the same type argument as the JsonPropertyInfoValues
            // above it. That generic type ties the getter, the setter and the converter lookup to
            // bool, so changing one without the others does not compile.
            properties[2] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<bool>(options, info2);

            // GripMode is an enum registered as DockType61. Its written form and its range on read
            // follow the same options-driven enum handling as Alignment in slot 0.
            var info3 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::Dock.Model.Core.GripMode>
            {
                // HasJsonInclude and IsExtensionData are false here and in every other entry of
                // this array. No member collects unmatched JSON keys, so an unknown key in an
                // IToolDock object is skipped or rejected according to the options'
                // unmapped-member handling, not stored anywhere.
                IsProperty = true,
                IsPublic = true,
                IsVirtual = true,
                DeclaringType = typeof(global::Dock.Model.Controls.IToolDock),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Controls.IToolDock)obj).GripMode,
                Setter = static (obj, value) => ((global::Dock.Model.Controls.IToolDock)obj).GripMode = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "GripMode",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Dock.Model.Controls.IToolDock).GetProperty("GripMode", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(global::Dock.Model.Core.GripMode), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };

            // Slot 3 ends the members that IToolDock declares itself; every later slot is
            // inherited from IDock or IDockable.
            properties[3] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::Dock.Model.Core.GripMode>(options, info3);

            // VisibleDockables is declared as IList<IDockable>, registered as DockType32. On read,
            // the serializer builds a List<IDockable> to hand to the setter. Each element is an
            // IDockable, and an interface cannot be instantiated, so reading elements needs the
            // options to supply a converter or polymorphic type information for it. An empty JSON
            // array sets an empty list, and JSON null sets null.
            var info4 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.Collections.Generic.IList<global::Dock.Model.Core.IDockable>>
            {
                // From here on, the getter and setter cast to IDock instead of IToolDock. The
                // lambdas are static and capture nothing, so one delegate instance serves every
                // object, and the cast is the only check that the target has this member.
                IsProperty = true,
                IsPublic = true,
                IsVirtual = true,
                DeclaringType = typeof(global::Dock.Model.Core.IDock),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Core.IDock)obj).VisibleDockables,
                Setter = static (obj, value) => ((global::Dock.Model.Core.IDock)obj).VisibleDockables = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "VisibleDockables",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Dock.Model.Core.IDock).GetProperty("VisibleDockables", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(global::System.Collections.Generic.IList<global::Dock.Model.Core.IDockable>), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };

            // Slot 4 begins the fifteen IDock members, which run through slot 18.
            properties[4] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.Collections.Generic.IList<global::Dock.Model.Core.IDockable>>(options, info4);

            // ActiveDockable holds a whole IDockable, written as a nested object rather than an
            // id. It can be read back only if the options can build a concrete dockable for it.
            var info5 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::Dock.Model.Core.IDockable>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = true,
                DeclaringType = typeof(global::Dock.Model.Core.IDock),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Core.IDock)obj).ActiveDockable,
                Setter = static (obj, value) => ((global::Dock.Model.Core.IDock)obj).ActiveDockable = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "ActiveDockable",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Dock.Model.Core.IDock).GetProperty("ActiveDockable", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(global::Dock.Model.Core.IDockable), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };

            properties[5] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::Dock.Model.Core.IDockable>(options, info5);

            // DefaultDockable uses the same contract as ActiveDockable. If it, ActiveDockable or
            // an entry of VisibleDockables point at the same instance, default options write that
            // object once for each place it appears. Reading then produces separate copies, so the
            // identity shared between these slots is lost.
            var info6 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::Dock.Model.Core.IDockable>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = true,
                DeclaringType = typeof(global::Dock.Model.Core.IDock),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Core.IDock)obj).DefaultDockable,
                Setter = static (obj, value) => ((global::Dock.Model.Core.IDock)obj).DefaultDockable = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "DefaultDockable",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Dock.Model.Core.IDock).GetProperty("DefaultDockable", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(global::Dock.Model.Core.IDockable), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };

            properties[6] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::Dock.Model.Core.IDockable>(options, info6);

            // FocusedDockable has the same shape again. With ReferenceHandler.Preserve in the
            // options, a second appearance of a dockable already written becomes a "$ref" marker.
            // Reading then restores one shared instance, so slots 5–7 can keep pointing at list
            // members after a round trip.
            var info7 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::Dock.Model.Core.IDockable>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = true,
                DeclaringType = typeof(global::Dock.Model.Core.IDock),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Core.IDock)obj).FocusedDockable,
                Setter = static (obj, value) => ((global::Dock.Model.Core.IDock)obj).FocusedDockable = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "FocusedDockable",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Dock.Model.Core.IDock).GetProperty("FocusedDockable", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(global::Dock.Model.Core.IDockable), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };

            properties[7] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::Dock.Model.Core.IDockable>(options, info7);

            // IsActive is a bool with a setter, so a saved value is pushed back into the object on
            // load.
            var info8 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<bool>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = true,
                DeclaringType = typeof(global::Dock.Model.Core.IDock),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Core.IDock)obj).IsActive,
                Setter = static (obj, value) => ((global::Dock.Model.Core.IDock)obj).IsActive = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "IsActive",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Dock.Model.Core.IDock).GetProperty("IsActive", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(bool), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };

            properties[8] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<bool>(options, info8);

            // OpenedDockablesCount is an int stored as given. Nothing here checks it against the
            // length of VisibleDockables, so after loading JSON in which they differ, the two
            // values disagree.
            var info9 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int>
            {
                // NumberHandling null uses the options' setting. By default only a JSON number
                // fits: 3 reads as 3, while "3" fails unless AllowReadingFromString is set. Both
                // 2.5 and 3000000000 fail, because neither is a whole number within int range.
                IsProperty = true,
                IsPublic = true,
                IsVirtual = true,
                DeclaringType = typeof(global::Dock.Model.Core.IDock),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Core.IDock)obj).OpenedDockablesCount,
                Setter = static (obj, value) => ((global::Dock.Model.Core.IDock)obj).OpenedDockablesCount = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "OpenedDockablesCount",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Dock.Model.Core.IDock).GetProperty("OpenedDockablesCount", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(int), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };

            properties[9] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<int>(options, info9);

            // CanCloseLastDockable is a bool. Under a camel-case naming policy it is written as
            // "canCloseLastDockable", and reading under the same policy expects that key.
            var info10 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<bool>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = true,
                DeclaringType = typeof(global::Dock.Model.Core.IDock),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Core.IDock)obj).CanCloseLastDockable,
                Setter = static (obj, value) => ((global::Dock.Model.Core.IDock)obj).CanCloseLastDockable = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "CanCloseLastDockable",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Dock.Model.Core.IDock).GetProperty("CanCloseLastDockable", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(bool), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };

            properties[10] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<bool>(options, info10);

            // DockCapabilityPolicy is registered as DockType6 and is written as a nested JSON
            // value using that contract. Whatever it contains is resolved by that contract, not by
            // this array.
            var info11 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::Dock.Model.Core.DockCapabilityPolicy>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = true,
                DeclaringType = typeof(global::Dock.Model.Core.IDock),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Core.IDock)obj).DockCapabilityPolicy,
                Setter = static (obj, value) => ((global::Dock.Model.Core.IDock)obj).DockCapabilityPolicy = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "DockCapabilityPolicy",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Dock.Model.Core.IDock).GetProperty("DockCapabilityPolicy", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(global::Dock.Model.Core.DockCapabilityPolicy), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };

            properties[11] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::Dock.Model.Core.DockCapabilityPolicy>(options, info11);

            // CanGoBack has a getter only, so Setter is null. Its value is written on save, but a
            // "CanGoBack" key met while reading is skipped. With IgnoreReadOnlyProperties in the
            // options, it is not written at all. Slots 12 to 17 are the getter-only members in
            // this array.
            var info12 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<bool>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = true,
                DeclaringType = typeof(global::Dock.Model.Core.IDock),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Core.IDock)obj).CanGoBack,
                Setter = null,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "CanGoBack",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Dock.Model.Core.IDock).GetProperty("CanGoBack", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(bool), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };

            // A getter-only entry still goes through the same creation call; the null Setter alone
            // is what marks the property as read-only to the serializer.
            properties[12] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<bool>(options, info12);

            // CanGoForward mirrors CanGoBack: it is written on save and never set from JSON.
            var info13 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<bool>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = true,
                DeclaringType = typeof(global::Dock.Model.Core.IDock),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Core.IDock)obj).CanGoForward,
                Setter = null,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "CanGoForward",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Dock.Model.Core.IDock).GetProperty("CanGoForward", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(bool), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };

            properties[13] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<bool>(options, info13);

            // GoBack returns an ICommand and has no setter. Writing serializes whatever object the
            // getter returns, using the contract the options resolve for ICommand, and reading
            // never touches it. IgnoreReadOnlyProperties removes it from the output along with the
            // other getter-only members.
            var info14 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.Windows.Input.ICommand>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = true,
                DeclaringType = typeof(global::Dock.Model.Core.IDock),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Core.IDock)obj).GoBack,
                Setter = null,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "GoBack",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Dock.Model.Core.IDock).GetProperty("GoBack", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(global::System.Windows.Input.ICommand), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };

            properties[14] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.Windows.Input.ICommand>(options, info14);
            // IsGetNullable false records that the getter is declared to return a non-null
            // ICommand. It matters only when the options enable RespectNullableAnnotations: then a
            // null from this getter makes writing throw JsonException instead of emitting null.
            // Without that option, null is written as JSON null. IsSetNullable is not set because
            // there is no setter to guard.
            properties[14].IsGetNullable = false;

            // GoForward is a getter-only ICommand, handled like GoBack in slot 14.
            var info15 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.Windows.Input.ICommand>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = true,
                DeclaringType = typeof(global::Dock.Model.Core.IDock),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Core.IDock)obj).GoForward,
                Setter = null,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "GoForward",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Dock.Model.Core.IDock).GetProperty("GoForward", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(global::System.Windows.Input.ICommand), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };

            properties[15] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.Windows.Input.ICommand>(options, info15);
            // The same non-null return declaration as GoBack, with the same effect under
            // RespectNullableAnnotations.
            properties[15].IsGetNullable = false;

            // Navigate has the same getter-only ICommand form as slots 14 and 15.
            var info16 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.Windows.Input.ICommand>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = true,
                DeclaringType = typeof(global::Dock.Model.Core.IDock),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Core.IDock)obj).Navigate,
                Setter = null,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Navigate",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Dock.Model.Core.IDock).GetProperty("Navigate", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(global::System.Windows.Input.ICommand), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };

            properties[16] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.Windows.Input.ICommand>(options, info16);
            properties[16].IsGetNullable = false;

            // Close is the last getter-only ICommand; after it, every member has a setter again.
            var info17 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.Windows.Input.ICommand>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = true,
                DeclaringType = typeof(global::Dock.Model.Core.IDock),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Core.IDock)obj).Close,
                Setter = null,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Close",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Dock.Model.Core.IDock).GetProperty("Close", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(global::System.Windows.Input.ICommand), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };

            properties[17] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.Windows.Input.ICommand>(options, info17);
            properties[17].IsGetNullable = false;

            // EnableGlobalDocking is a bool with both accessors and is the last member declared on
            // IDock.
            var info18 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<bool>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = true,
                DeclaringType = typeof(global::Dock.Model.Core.IDock),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Core.IDock)obj).EnableGlobalDocking,
                Setter = static (obj, value) => ((global::Dock.Model.Core.IDock)obj).EnableGlobalDocking = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "EnableGlobalDocking",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Dock.Model.Core.IDock).GetProperty("EnableGlobalDocking", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(bool), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };

            // Slot 18 ends the IDock group; slots 19 to 51 belong to IDockable.
            properties[18] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<bool>(options, info18);

            // Id is a string that IDockable declares non-nullable; the two flags set after
            // CreatePropertyInfo record that.
            var info19 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                // The accessors now cast to IDockable, so every object this array serves must
                // implement it as well as IDock and IToolDock.
                IsProperty = true,
                IsPublic = true,
                IsVirtual = true,
                DeclaringType = typeof(global::Dock.Model.Core.IDockable),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Core.IDockable)obj).Id,
                Setter = static (obj, value) => ((global::Dock.Model.Core.IDockable)obj).Id = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Id",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Dock.Model.Core.IDockable).GetProperty("Id", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(string), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };

            properties[19] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info19);
            // With RespectNullableAnnotations enabled, an Id of null makes writing throw
            // JsonException.
            properties[19].IsGetNullable = false;
            // IsSetNullable false means that, under the same option, "Id": null in the input fails
            // the read instead of storing null. A missing "Id" key is not caught by this flag; the
            // setter is simply not called.
            properties[19].IsSetNullable = false;

            // Title is a string with the same non-null declaration as Id, so the same null checks
            // apply under RespectNullableAnnotations.
            var info20 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = true,
                DeclaringType = typeof(global::Dock.Model.Core.IDockable),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Core.IDockable)obj).Title,
                Setter = static (obj, value) => ((global::Dock.Model.Core.IDockable)obj).Title = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Title",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Dock.Model.Core.IDockable).GetProperty("Title", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(string), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };

            properties[20] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info20);
            properties[20].IsGetNullable = false;
            // Both directions are guarded, as for Id in slot 19.
            properties[20].IsSetNullable = false;

            // Context is declared as object. On write, a member typed object is serialized by the
            // runtime type of its value, so the resolver must supply that type's contract or
            // writing fails with NotSupportedException. On read there is no target type, so the
            // setter receives a JsonElement holding the raw JSON. A value written from, for
            // example, a LogToolViewModel comes back as a JsonElement, not as that view model.
            var info21 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<object>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = true,
                DeclaringType = typeof(global::Dock.Model.Core.IDockable),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Core.IDockable)obj).Context,
                Setter = static (obj, value) => ((global::Dock.Model.Core.IDockable)obj).Context = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Context",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Dock.Model.Core.IDockable).GetProperty("Context", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(object), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };

            // Slot 21 is the only object-typed member in this array.
            properties[21] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<object>(options, info21);

            // Owner is another IDockable, written as a full nested object. If that owner lists
            // this dockable in its VisibleDockables, writing loops back to where it started.
            // Default options stop with JsonException once the depth limit is reached.
            // ReferenceHandler.Preserve writes a "$ref" at the repeat instead, and IgnoreCycles
            // writes null there.
            var info22 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::Dock.Model.Core.IDockable>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = true,
                DeclaringType = typeof(global::Dock.Model.Core.IDockable),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Core.IDockable)obj).Owner,
                Setter = static (obj, value) => ((global::Dock.Model.Core.IDockable)obj).Owner = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Owner",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Dock.Model.Core.IDockable).GetProperty("Owner", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(global::Dock.Model.Core.IDockable), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };

            properties[22] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::Dock.Model.Core.IDockable>(options, info22);

            // OriginalOwner has the same IDockable shape as Owner and can form the same kind of
            // cycle.
            var info23 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::Dock.Model.Core.IDockable>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = true,
                DeclaringType = typeof(global::Dock.Model.Core.IDockable),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Core.IDockable)obj).OriginalOwner,
                Setter = static (obj, value) => ((global::Dock.Model.Core.IDockable)obj).OriginalOwner = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "OriginalOwner",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Dock.Model.Core.IDockable).GetProperty("OriginalOwner", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(global::Dock.Model.Core.IDockable), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };

            properties[23] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::Dock.Model.Core.IDockable>(options, info23);

            // Factory is an IFactory, registered as DockType43, and is written as a nested object
            // through that interface's contract. As with the IDockable members, reading it needs a
            // way to create a concrete factory.
            var info24 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::Dock.Model.Core.IFactory>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = true,
                DeclaringType = typeof(global::Dock.Model.Core.IDockable),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Core.IDockable)obj).Factory,
                Setter = static (obj, value) => ((global::Dock.Model.Core.IDockable)obj).Factory = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Factory",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Dock.Model.Core.IDockable).GetProperty("Factory", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(global::Dock.Model.Core.IFactory), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };

            properties[24] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::Dock.Model.Core.IFactory>(options, info24);

            // IsEmpty is a plain bool. A JSON string such as "false" in its place fails the read,
            // because the options' number handling never converts booleans.
            var info25 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<bool>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = true,
                DeclaringType = typeof(global::Dock.Model.Core.IDockable),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Core.IDockable)obj).IsEmpty,
                Setter = static (obj, value) => ((global::Dock.Model.Core.IDockable)obj).IsEmpty = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "IsEmpty",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Dock.Model.Core.IDockable).GetProperty("IsEmpty", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(bool), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };

            properties[25] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<bool>(options, info25);

            // IsCollapsable is a bool. Its interface spelling is also its JSON key, so renaming it
            // on the interface changes the key, and JSON saved under the old name no longer binds
            // to it.
            var info26 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<bool>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = true,
                DeclaringType = typeof(global::Dock.Model.Core.IDockable),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Core.IDockable)obj).IsCollapsable,
                Setter = static (obj, value) => ((global::Dock.Model.Core.IDockable)obj).IsCollapsable = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "IsCollapsable",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Dock.Model.Core.IDockable).GetProperty("IsCollapsable", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(bool), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };

            properties[26] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<bool>(options, info26);

            // Proportion is a double. Writing double.NaN or an infinity fails under default
            // options. With AllowNamedFloatingPointLiterals in the options' number handling, NaN
            // is written as the string "NaN" and read back as NaN.
            var info27 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<double>
            {
                // NumberHandling null lets the options decide this for every double here: slot 27
                // and slots 35 to 39.
                IsProperty = true,
                IsPublic = true,
                IsVirtual = true,
                DeclaringType = typeof(global::Dock.Model.Core.IDockable),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Core.IDockable)obj).Proportion,
                Setter = static (obj, value) => ((global::Dock.Model.Core.IDockable)obj).Proportion = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Proportion",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Dock.Model.Core.IDockable).GetProperty("Proportion", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(double), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };

            // Slot 27 holds the first double in the array.
            properties[27] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<double>(options, info27);

            // Dock holds a DockMode enum (DockType44). Its key is "Dock", or "dock" under camel
            // case, and its form follows the options' enum handling.
            var info28 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::Dock.Model.Core.DockMode>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = true,
                DeclaringType = typeof(global::Dock.Model.Core.IDockable),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Core.IDockable)obj).Dock,
                Setter = static (obj, value) => ((global::Dock.Model.Core.IDockable)obj).Dock = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Dock",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Dock.Model.Core.IDockable).GetProperty("Dock", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(global::Dock.Model.Core.DockMode), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };

            properties[28] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::Dock.Model.Core.DockMode>(options, info28);

            // DockingState is a DockingWindowState enum (DockType45). If the options carry a
            // string-enum converter, renaming a member of that enum changes the text written and
            // breaks reading JSON saved with the old name.
            var info29 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::Dock.Model.Core.DockingWindowState>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = true,
                DeclaringType = typeof(global::Dock.Model.Core.IDockable),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Core.IDockable)obj).DockingState,
                Setter = static (obj, value) => ((global::Dock.Model.Core.IDockable)obj).DockingState = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "DockingState",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Dock.Model.Core.IDockable).GetProperty("DockingState", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(global::Dock.Model.Core.DockingWindowState), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };

            properties[29] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::Dock.Model.Core.DockingWindowState>(options, info29);

            // Column, Row, ColumnSpan and RowSpan (slots 30–33) are ints read and written as
            // given. Nothing here enforces a range, so a negative column or a zero span
            // round-trips unchanged.
            var info30 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = true,
                DeclaringType = typeof(global::Dock.Model.Core.IDockable),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Core.IDockable)obj).Column,
                Setter = static (obj, value) => ((global::Dock.Model.Core.IDockable)obj).Column = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Column",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Dock.Model.Core.IDockable).GetProperty("Column", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(int), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };

            properties[30] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<int>(options, info30);

            // Row is an int with the same handling as Column.
            var info31 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = true,
                DeclaringType = typeof(global::Dock.Model.Core.IDockable),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Core.IDockable)obj).Row,
                Setter = static (obj, value) => ((global::Dock.Model.Core.IDockable)obj).Row = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Row",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Dock.Model.Core.IDockable).GetProperty("Row", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(int), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };

            properties[31] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<int>(options, info31);

            var info32 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = true,
                DeclaringType = typeof(global::Dock.Model.Core.IDockable),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Core.IDockable)obj).ColumnSpan,
                Setter = static (obj, value) => ((global::Dock.Model.Core.IDockable)obj).ColumnSpan = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "ColumnSpan",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Dock.Model.Core.IDockable).GetProperty("ColumnSpan", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(int), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };

            properties[32] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<int>(options, info32);

            var info33 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = true,
                DeclaringType = typeof(global::Dock.Model.Core.IDockable),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Core.IDockable)obj).RowSpan,
                Setter = static (obj, value) => ((global::Dock.Model.Core.IDockable)obj).RowSpan = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "RowSpan",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Dock.Model.Core.IDockable).GetProperty("RowSpan", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(int), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };

            properties[33] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<int>(options, info33);

            // IsSharedSizeScope is a bool with both accessors, written and restored like the other
            // bools in this group.
            var info34 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<bool>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = true,
                DeclaringType = typeof(global::Dock.Model.Core.IDockable),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Core.IDockable)obj).IsSharedSizeScope,
                Setter = static (obj, value) => ((global::Dock.Model.Core.IDockable)obj).IsSharedSizeScope = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "IsSharedSizeScope",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Dock.Model.Core.IDockable).GetProperty("IsSharedSizeScope", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(bool), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };

            properties[34] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<bool>(options, info34);

            // CollapsedProportion is a second double beside Proportion. Each is saved and restored
            // on its own, and no relation between them is applied here.
            var info35 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<double>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = true,
                DeclaringType = typeof(global::Dock.Model.Core.IDockable),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Core.IDockable)obj).CollapsedProportion,
                Setter = static (obj, value) => ((global::Dock.Model.Core.IDockable)obj).CollapsedProportion = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "CollapsedProportion",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Dock.Model.Core.IDockable).GetProperty("CollapsedProportion", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(double), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };

            properties[35] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<double>(options, info35);

            // MinWidth, MaxWidth, MinHeight and MaxHeight (slots 36–39) are doubles restored
            // without any check that a minimum stays below its maximum.
            var info36 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<double>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = true,
                DeclaringType = typeof(global::Dock.Model.Core.IDockable),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Core.IDockable)obj).MinWidth,
                Setter = static (obj, value) => ((global::Dock.Model.Core.IDockable)obj).MinWidth = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "MinWidth",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Dock.Model.Core.IDockable).GetProperty("MinWidth", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(double), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };

            properties[36] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<double>(options, info36);

            // If MaxWidth holds positive infinity, writing needs AllowNamedFloatingPointLiterals,
            // which turns the value into the string "Infinity"; without it the write fails.
            var info37 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<double>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = true,
                DeclaringType = typeof(global::Dock.Model.Core.IDockable),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Core.IDockable)obj).MaxWidth,
                Setter = static (obj, value) => ((global::Dock.Model.Core.IDockable)obj).MaxWidth = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "MaxWidth",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Dock.Model.Core.IDockable).GetProperty("MaxWidth", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(double), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };

            properties[37] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<double>(options, info37);

            var info38 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<double>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = true,
                DeclaringType = typeof(global::Dock.Model.Core.IDockable),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Core.IDockable)obj).MinHeight,
                Setter = static (obj, value) => ((global::Dock.Model.Core.IDockable)obj).MinHeight = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "MinHeight",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Dock.Model.Core.IDockable).GetProperty("MinHeight", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(double), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };

            properties[38] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<double>(options, info38);

            var info39 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<double>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = true,
                DeclaringType = typeof(global::Dock.Model.Core.IDockable),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Core.IDockable)obj).MaxHeight,
                Setter = static (obj, value) => ((global::Dock.Model.Core.IDockable)obj).MaxHeight = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "MaxHeight",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Dock.Model.Core.IDockable).GetProperty("MaxHeight", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(double), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };

            properties[39] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<double>(options, info39);

            // CanClose is a bool. Slots 40 to 42 and 45 to 48 are independent bools: the
            // serializer reads each one separately, and nothing here derives one from another.
            var info40 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<bool>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = true,
                DeclaringType = typeof(global::Dock.Model.Core.IDockable),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Core.IDockable)obj).CanClose,
                Setter = static (obj, value) => ((global::Dock.Model.Core.IDockable)obj).CanClose = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "CanClose",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Dock.Model.Core.IDockable).GetProperty("CanClose", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(bool), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };

            properties[40] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<bool>(options, info40);

            var info41 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<bool>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = true,
                DeclaringType = typeof(global::Dock.Model.Core.IDockable),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Core.IDockable)obj).CanPin,
                Setter = static (obj, value) => ((global::Dock.Model.Core.IDockable)obj).CanPin = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "CanPin",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Dock.Model.Core.IDockable).GetProperty("CanPin", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(bool), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };

            properties[41] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<bool>(options, info41);

            // KeepPinnedDockableVisible is a bool. Under a kebab-case policy its key becomes
            // "keep-pinned-dockable-visible", so JSON written with one naming policy does not bind
            // when it is read with another.
            var info42 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<bool>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = true,
                DeclaringType = typeof(global::Dock.Model.Core.IDockable),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Core.IDockable)obj).KeepPinnedDockableVisible,
                Setter = static (obj, value) => ((global::Dock.Model.Core.IDockable)obj).KeepPinnedDockableVisible = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "KeepPinnedDockableVisible",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Dock.Model.Core.IDockable).GetProperty("KeepPinnedDockableVisible", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(bool), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };

            properties[42] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<bool>(options, info42);

            // PinnedDockDisplayModeOverride is a nullable enum (DockType46). JSON null or an
            // absent key leaves it without a value. A number sets it, and so does a name when a
            // string-enum converter is present. Under WhenWritingNull, an unset override is left
            // out of the output.
            var info43 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.Nullable<global::Dock.Model.Core.PinnedDockDisplayMode>>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = true,
                DeclaringType = typeof(global::Dock.Model.Core.IDockable),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Core.IDockable)obj).PinnedDockDisplayModeOverride,
                Setter = static (obj, value) => ((global::Dock.Model.Core.IDockable)obj).PinnedDockDisplayModeOverride = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "PinnedDockDisplayModeOverride",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Dock.Model.Core.IDockable).GetProperty("PinnedDockDisplayModeOverride", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(global::System.Nullable<global::Dock.Model.Core.PinnedDockDisplayMode>), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };

            // Slot 43 holds a nullable value type, so JSON null is valid input here without any
            // nullable-annotation flag.
            properties[43] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.Nullable<global::Dock.Model.Core.PinnedDockDisplayMode>>(options, info43);

            // PinnedBounds is a nullable DockRect (DockType47, which wraps DockType7). When it has
            // no value, it is written as JSON null and read back as no value. Otherwise DockRect's
            // own contract writes the nested object.
            var info44 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.Nullable<global::Dock.Model.Core.DockRect>>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = true,
                DeclaringType = typeof(global::Dock.Model.Core.IDockable),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Core.IDockable)obj).PinnedBounds,
                Setter = static (obj, value) => ((global::Dock.Model.Core.IDockable)obj).PinnedBounds = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "PinnedBounds",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Dock.Model.Core.IDockable).GetProperty("PinnedBounds", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(global::System.Nullable<global::Dock.Model.Core.DockRect>), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };

            properties[44] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.Nullable<global::Dock.Model.Core.DockRect>>(options, info44);

            // CanFloat, CanDrag, CanDrop and CanDockAsDocument (slots 45–48) form a run of plain
            // bools, each written and read independently.
            var info45 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<bool>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = true,
                DeclaringType = typeof(global::Dock.Model.Core.IDockable),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Core.IDockable)obj).CanFloat,
                Setter = static (obj, value) => ((global::Dock.Model.Core.IDockable)obj).CanFloat = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "CanFloat",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Dock.Model.Core.IDockable).GetProperty("CanFloat", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(bool), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };

            properties[45] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<bool>(options, info45);

            var info46 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<bool>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = true,
                DeclaringType = typeof(global::Dock.Model.Core.IDockable),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Core.IDockable)obj).CanDrag,
                Setter = static (obj, value) => ((global::Dock.Model.Core.IDockable)obj).CanDrag = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "CanDrag",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Dock.Model.Core.IDockable).GetProperty("CanDrag", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(bool), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };

            properties[46] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<bool>(options, info46);

            var info47 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<bool>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = true,
                DeclaringType = typeof(global::Dock.Model.Core.IDockable),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Core.IDockable)obj).CanDrop,
                Setter = static (obj, value) => ((global::Dock.Model.Core.IDockable)obj).CanDrop = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "CanDrop",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Dock.Model.Core.IDockable).GetProperty("CanDrop", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(bool), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };

            properties[47] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<bool>(options, info47);

            var info48 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<bool>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = true,
                DeclaringType = typeof(global::Dock.Model.Core.IDockable),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Core.IDockable)obj).CanDockAsDocument,
                Setter = static (obj, value) => ((global::Dock.Model.Core.IDockable)obj).CanDockAsDocument = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "CanDockAsDocument",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Dock.Model.Core.IDockable).GetProperty("CanDockAsDocument", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(bool), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };

            properties[48] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<bool>(options, info48);

            // DockCapabilityOverrides (DockType5) is a nested value with its own contract,
            // separate from the DockCapabilityPolicy in slot 11. Both are stored as given, and
            // nothing in this array combines them.
            var info49 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::Dock.Model.Core.DockCapabilityOverrides>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = true,
                DeclaringType = typeof(global::Dock.Model.Core.IDockable),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Core.IDockable)obj).DockCapabilityOverrides,
                Setter = static (obj, value) => ((global::Dock.Model.Core.IDockable)obj).DockCapabilityOverrides = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "DockCapabilityOverrides",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Dock.Model.Core.IDockable).GetProperty("DockCapabilityOverrides", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(global::Dock.Model.Core.DockCapabilityOverrides), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };

            properties[49] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::Dock.Model.Core.DockCapabilityOverrides>(options, info49);

            // IsModified is a bool with a setter, so a saved true is restored on load rather than
            // reset.
            var info50 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<bool>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = true,
                DeclaringType = typeof(global::Dock.Model.Core.IDockable),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Core.IDockable)obj).IsModified,
                Setter = static (obj, value) => ((global::Dock.Model.Core.IDockable)obj).IsModified = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "IsModified",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Dock.Model.Core.IDockable).GetProperty("IsModified", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(bool), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };

            properties[50] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<bool>(options, info50);

            // DockGroup is a string without the non-null flags that Id and Title carry. JSON null
            // is therefore accepted and written for it even when RespectNullableAnnotations is on.
            var info51 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = true,
                DeclaringType = typeof(global::Dock.Model.Core.IDockable),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Core.IDockable)obj).DockGroup,
                Setter = static (obj, value) => ((global::Dock.Model.Core.IDockable)obj).DockGroup = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "DockGroup",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Dock.Model.Core.IDockable).GetProperty("DockGroup", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(string), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };

            // Slot 51 is the last slot; the array is now full, matching its length of 52.
            properties[51] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info51);

            // Returns the filled array. A member absent from this array has no accessor here, so
            // it cannot be written or read through this contract.
            return properties;
        }
    }
}
