using System.Text.Json;
using System.Text.Json.Serialization;
using Dock.Model.Core;
using Dock.Model.Controls;
using Dock.Model.Mvvm.Controls;
using Dock.Model.Mvvm.Core;
using LogBook.App.ViewModels;
using Dock.Avalonia.Controls;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Dock.Serializer.SystemTextJson;
/// <summary>
/// Generated AOT-friendly metadata for Dock types.
/// </summary>
/// <inheritdoc />
[JsonSourceGenerationOptions(GenerationMode = JsonSourceGenerationMode.Metadata)]
[JsonSerializable(typeof(ManagedDockWindowDocument), TypeInfoPropertyName = "DockType0")]
[JsonSerializable(typeof(ManagedWindowDock), TypeInfoPropertyName = "DockType1")]
[JsonSerializable(typeof(IDocumentTemplate), TypeInfoPropertyName = "DockType2")]
[JsonSerializable(typeof(IRootDock), TypeInfoPropertyName = "DockType3")]
[JsonSerializable(typeof(IToolDock), TypeInfoPropertyName = "DockType55")]
[JsonSerializable(typeof(IToolTemplate), TypeInfoPropertyName = "DockType4")]
[JsonSerializable(typeof(DockCapabilityOverrides), TypeInfoPropertyName = "DockType5")]
[JsonSerializable(typeof(DockCapabilityPolicy), TypeInfoPropertyName = "DockType6")]
[JsonSerializable(typeof(DockRect), TypeInfoPropertyName = "DockType7")]
[JsonSerializable(typeof(IDock), TypeInfoPropertyName = "DockType8")]
[JsonSerializable(typeof(IDockWindow), TypeInfoPropertyName = "DockType9")]
[JsonSerializable(typeof(List<IDockWindow>), TypeInfoPropertyName = "DockType37")]
[JsonSerializable(typeof(IList<IDockWindow>), TypeInfoPropertyName = "DockType31")]
[JsonSerializable(typeof(global::System.Collections.ObjectModel.ObservableCollection<global::Dock.Model.Core.IDockWindow>), TypeInfoPropertyName = "DockType39")]
[JsonSerializable(typeof(IDockable), TypeInfoPropertyName = "DockType10")]
[JsonSerializable(typeof(CallsignInfoToolViewModel), TypeInfoPropertyName = "DockType26")]
[JsonSerializable(typeof(ClusterToolViewModel), TypeInfoPropertyName = "DockType27")]
[JsonSerializable(typeof(DockDock), TypeInfoPropertyName = "DockType11")]
[JsonSerializable(typeof(Document), TypeInfoPropertyName = "DockType12")]
[JsonSerializable(typeof(DocumentDock), TypeInfoPropertyName = "DockType13")]
[JsonSerializable(typeof(GridDock), TypeInfoPropertyName = "DockType14")]
[JsonSerializable(typeof(GridDockSplitter), TypeInfoPropertyName = "DockType15")]
[JsonSerializable(typeof(LogToolViewModel), TypeInfoPropertyName = "DockType28")]
[JsonSerializable(typeof(MapToolViewModel), TypeInfoPropertyName = "DockType29")]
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
[JsonSerializable(typeof(Type), TypeInfoPropertyName = "DockType41")]
[JsonSerializable(typeof(MdiWindowState), TypeInfoPropertyName = "DockType42")]
[JsonSerializable(typeof(object))]
[JsonSerializable(typeof(int))]
[JsonSerializable(typeof(string))]
[JsonSerializable(typeof(QsoEntryToolViewModel), TypeInfoPropertyName = "DockType30")]
[JsonSerializable(typeof(IList<IDockable>), TypeInfoPropertyName = "DockType32")]
[JsonSerializable(typeof(List<IDockable>), TypeInfoPropertyName = "DockType38")]
[JsonSerializable(typeof(ObservableCollection<IDockable>), TypeInfoPropertyName = "DockType40")]
[JsonSerializable(typeof(IFactory), TypeInfoPropertyName = "DockType43")]
[JsonSerializable(typeof(bool))]
[JsonSerializable(typeof(DockMode), TypeInfoPropertyName = "DockType44")]
[JsonSerializable(typeof(DockingWindowState), TypeInfoPropertyName = "DockType45")]
[JsonSerializable(typeof(double))]
[JsonSerializable(typeof(PinnedDockDisplayMode?), TypeInfoPropertyName = "DockType46")]
[JsonSerializable(typeof(DockRect?), TypeInfoPropertyName = "DockType47")]
[JsonSerializable(typeof(DockOperationMask), TypeInfoPropertyName = "DockType48")]
[JsonSerializable(typeof(bool?), TypeInfoPropertyName = "DockType49")]
[JsonSerializable(typeof(DocumentLayoutMode), TypeInfoPropertyName = "DockType50")]
[JsonSerializable(typeof(DocumentTabLayout), TypeInfoPropertyName = "DockType51")]
[JsonSerializable(typeof(DocumentCloseButtonShowMode), TypeInfoPropertyName = "DockType52")]
[JsonSerializable(typeof(GridResizeDirection), TypeInfoPropertyName = "DockType53")]
[JsonSerializable(typeof(Orientation), TypeInfoPropertyName = "DockType54")]
[JsonSerializable(typeof(PinnedDockDisplayMode), TypeInfoPropertyName = "DockType56")]
[JsonSerializable(typeof(DockFloatingWindowHostMode), TypeInfoPropertyName = "DockType57")]
[JsonSerializable(typeof(SplitViewDisplayMode), TypeInfoPropertyName = "DockType58")]
[JsonSerializable(typeof(SplitViewPanePlacement), TypeInfoPropertyName = "DockType59")]
[JsonSerializable(typeof(Alignment), TypeInfoPropertyName = "DockType60")]
[JsonSerializable(typeof(GripMode), TypeInfoPropertyName = "DockType61")]
[JsonSerializable(typeof(DockWindowState), TypeInfoPropertyName = "DockType62")]
[JsonSerializable(typeof(DockWindowOwnerMode), TypeInfoPropertyName = "DockType63")]
[JsonSerializable(typeof(Dictionary<string, Func<IDockable>>), TypeInfoPropertyName = "DockType33")]
[JsonSerializable(typeof(Dictionary<string, Func<IHostWindow>>), TypeInfoPropertyName = "DockType34")]
[JsonSerializable(typeof(Dictionary<string, Func<object>>), TypeInfoPropertyName = "DockType35")]
[JsonSerializable(typeof(IDictionary<string, Func<IDockable>>), TypeInfoPropertyName = "DockType36")]
internal sealed partial class DockSerializerGeneratedJsonContext : JsonSerializerContext
{

}
