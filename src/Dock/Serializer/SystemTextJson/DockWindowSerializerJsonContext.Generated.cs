/*
 * Supplies System.Text.Json source-generated metadata for a fixed set of types used in saved dock
 * layouts: the Dock model interfaces and MVVM control classes, the Avalonia managed-window types,
 * the application's tool view models, the list, observable-collection and factory-dictionary types
 * that hold them, and the enums, nullable values and primitives their properties use. The class
 * body is empty because the source generator completes this partial class, adding one JsonTypeInfo
 * property per listed type. Serialization that passes this context, or one of its type-info
 * properties, reads converters and property accessors from that generated metadata instead of
 * discovering them through runtime reflection. Annotations are disabled here, so reference types
 * in this file carry no nullability annotations.
 */
using Dock.Model.Controls;
using Dock.Model.Core;
using Dock.Model.Mvvm.Controls;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;

#nullable disable annotations

namespace Dock.Serializer.SystemTextJson
{
    // Metadata mode has the generator emit only type metadata (constructors, property getters and
    // setters, and converters) and no fast-path writer code. Serializing and deserializing both
    // work from that metadata. Each TypeInfoPropertyName sets the name of the generated property.
    // For example, IList<IDockWindow> becomes DockType31 rather than a name built from its generic
    // arguments. Entries without one, such as object, int, string, bool and double, take names
    // derived from the type. A concrete dockable, window or view-model type that has no entry here
    // has no metadata in this context, so it cannot be handled through this context alone. Code
    // that reads a property such as DockType18 depends on that number staying attached to the same
    // type.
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
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Dock.Model.Core.PinnedDockDisplayMode?), TypeInfoPropertyName = "DockType46")]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Dock.Model.Core.DockRect?), TypeInfoPropertyName = "DockType47")]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Dock.Model.Core.DockOperationMask), TypeInfoPropertyName = "DockType48")]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(bool?), TypeInfoPropertyName = "DockType49")]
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
    internal sealed partial class DockSerializerGeneratedJsonContext : global::System.Text.Json.Serialization.JsonSerializerContext
    {
    }
}
