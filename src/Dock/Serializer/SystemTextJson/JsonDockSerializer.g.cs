#nullable enable
#pragma warning disable CS8618,CS0219,CS8625,CS0612,CS8632,CS9113
namespace Dock.Serializer.SystemTextJson
{
    [global::System.Text.Json.Serialization.JsonSourceGenerationOptionsAttribute(GenerationMode = global::System.Text.Json.Serialization.JsonSourceGenerationMode.Metadata)]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Dock.Avalonia.Controls.ManagedDockWindowDocument), TypeInfoPropertyName = "DockType0")]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Dock.Avalonia.Controls.ManagedWindowDock), TypeInfoPropertyName = "DockType1")]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Dock.Model.Controls.IDocumentTemplate), TypeInfoPropertyName = "DockType2")]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Dock.Model.Controls.IRootDock), TypeInfoPropertyName = "DockType3")]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Dock.Model.Controls.IToolTemplate), TypeInfoPropertyName = "DockType4")]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Dock.Model.Core.DockCapabilityOverrides), TypeInfoPropertyName = "DockType5")]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Dock.Model.Core.DockCapabilityPolicy), TypeInfoPropertyName = "DockType6")]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Dock.Model.Core.DockRect), TypeInfoPropertyName = "DockType7")]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Dock.Model.Core.IDock), TypeInfoPropertyName = "DockType8")]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Dock.Model.Core.IDockWindow), TypeInfoPropertyName = "DockType9")]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Dock.Model.Core.IDockable), TypeInfoPropertyName = "DockType10")]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Dock.Model.Mvvm.Controls.DockDock), TypeInfoPropertyName = "DockType11")]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Dock.Model.Mvvm.Controls.Document), TypeInfoPropertyName = "DockType12")]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Dock.Model.Mvvm.Controls.DocumentDock), TypeInfoPropertyName = "DockType13")]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Dock.Model.Mvvm.Controls.GridDock), TypeInfoPropertyName = "DockType14")]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Dock.Model.Mvvm.Controls.GridDockSplitter), TypeInfoPropertyName = "DockType15")]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Dock.Model.Mvvm.Controls.ProportionalDock), TypeInfoPropertyName = "DockType16")]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Dock.Model.Mvvm.Controls.ProportionalDockSplitter), TypeInfoPropertyName = "DockType17")]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Dock.Model.Mvvm.Controls.RootDock), TypeInfoPropertyName = "DockType18")]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Dock.Model.Mvvm.Controls.SplitViewDock), TypeInfoPropertyName = "DockType19")]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Dock.Model.Mvvm.Controls.StackDock), TypeInfoPropertyName = "DockType20")]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Dock.Model.Mvvm.Controls.Tool), TypeInfoPropertyName = "DockType21")]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Dock.Model.Mvvm.Controls.ToolDock), TypeInfoPropertyName = "DockType22")]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Dock.Model.Mvvm.Controls.UniformGridDock), TypeInfoPropertyName = "DockType23")]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Dock.Model.Mvvm.Controls.WrapDock), TypeInfoPropertyName = "DockType24")]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Dock.Model.Mvvm.Core.DockWindow), TypeInfoPropertyName = "DockType25")]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::LogBook.App.ViewModels.CallsignInfoToolViewModel), TypeInfoPropertyName = "DockType26")]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::LogBook.App.ViewModels.ClusterToolViewModel), TypeInfoPropertyName = "DockType27")]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::LogBook.App.ViewModels.LogToolViewModel), TypeInfoPropertyName = "DockType28")]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::LogBook.App.ViewModels.MapToolViewModel), TypeInfoPropertyName = "DockType29")]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::LogBook.App.ViewModels.QsoEntryToolViewModel), TypeInfoPropertyName = "DockType30")]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::System.Collections.Generic.IList<global::Dock.Model.Core.IDockWindow>), TypeInfoPropertyName = "DockType31")]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::System.Collections.Generic.IList<global::Dock.Model.Core.IDockable>), TypeInfoPropertyName = "DockType32")]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(object))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::System.Collections.Generic.Dictionary<string, global::System.Func<global::Dock.Model.Core.IDockable>>), TypeInfoPropertyName = "DockType33")]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::System.Collections.Generic.Dictionary<string, global::System.Func<global::Dock.Model.Core.IHostWindow>>), TypeInfoPropertyName = "DockType34")]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::System.Collections.Generic.Dictionary<string, global::System.Func<object>>), TypeInfoPropertyName = "DockType35")]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::System.Collections.Generic.IDictionary<string, global::System.Func<global::Dock.Model.Core.IDockable>>), TypeInfoPropertyName = "DockType36")]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::System.Collections.Generic.List<global::Dock.Model.Core.IDockWindow>), TypeInfoPropertyName = "DockType37")]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::System.Collections.Generic.List<global::Dock.Model.Core.IDockable>), TypeInfoPropertyName = "DockType38")]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::System.Collections.ObjectModel.ObservableCollection<global::Dock.Model.Core.IDockWindow>), TypeInfoPropertyName = "DockType39")]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::System.Collections.ObjectModel.ObservableCollection<global::Dock.Model.Core.IDockable>), TypeInfoPropertyName = "DockType40")]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::System.Type), TypeInfoPropertyName = "DockType41")]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Dock.Model.Core.MdiWindowState), TypeInfoPropertyName = "DockType42")]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(int))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(string))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Dock.Model.Core.IFactory), TypeInfoPropertyName = "DockType43")]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(bool))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(double))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Dock.Model.Core.DockMode), TypeInfoPropertyName = "DockType44")]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Dock.Model.Core.DockingWindowState), TypeInfoPropertyName = "DockType45")]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::System.Nullable<global::Dock.Model.Core.PinnedDockDisplayMode>), TypeInfoPropertyName = "DockType46")]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::System.Nullable<global::Dock.Model.Core.DockRect>), TypeInfoPropertyName = "DockType47")]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Dock.Model.Core.DockOperationMask), TypeInfoPropertyName = "DockType48")]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::System.Nullable<bool>), TypeInfoPropertyName = "DockType49")]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Dock.Model.Core.DocumentLayoutMode), TypeInfoPropertyName = "DockType50")]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Dock.Model.Core.DocumentTabLayout), TypeInfoPropertyName = "DockType51")]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Dock.Model.Core.DocumentCloseButtonShowMode), TypeInfoPropertyName = "DockType52")]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Dock.Model.Core.GridResizeDirection), TypeInfoPropertyName = "DockType53")]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Dock.Model.Core.Orientation), TypeInfoPropertyName = "DockType54")]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Dock.Model.Controls.IToolDock), TypeInfoPropertyName = "DockType55")]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Dock.Model.Core.PinnedDockDisplayMode), TypeInfoPropertyName = "DockType56")]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Dock.Model.Core.DockFloatingWindowHostMode), TypeInfoPropertyName = "DockType57")]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Dock.Model.Core.SplitViewDisplayMode), TypeInfoPropertyName = "DockType58")]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Dock.Model.Core.SplitViewPanePlacement), TypeInfoPropertyName = "DockType59")]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Dock.Model.Core.Alignment), TypeInfoPropertyName = "DockType60")]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Dock.Model.Core.GripMode), TypeInfoPropertyName = "DockType61")]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Dock.Model.Core.DockWindowState), TypeInfoPropertyName = "DockType62")]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Dock.Model.Core.DockWindowOwnerMode), TypeInfoPropertyName = "DockType63")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Text.Json.SourceGeneration", "10.0.15.7010")]
    internal sealed partial class DockSerializerGeneratedJsonContext : global::System.Text.Json.Serialization.JsonSerializerContext, global::System.Text.Json.Serialization.Metadata.IJsonTypeInfoResolver
    {
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::LogBook.App.ViewModels.ClusterToolViewModel>? _DockType27;
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::LogBook.App.ViewModels.ClusterToolViewModel> DockType27 => _DockType27 ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::LogBook.App.ViewModels.ClusterToolViewModel>)Options.GetTypeInfo(typeof(global::LogBook.App.ViewModels.ClusterToolViewModel));

        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::LogBook.App.ViewModels.ClusterToolViewModel> Create_DockType27(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::LogBook.App.ViewModels.ClusterToolViewModel>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::LogBook.App.ViewModels.ClusterToolViewModel> jsonTypeInfo))
            {
                global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::LogBook.App.ViewModels.ClusterToolViewModel> objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::LogBook.App.ViewModels.ClusterToolViewModel>
                {
                    ObjectCreator = () => new global::LogBook.App.ViewModels.ClusterToolViewModel(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = (_) => DockType27PropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = () => typeof(global::LogBook.App.ViewModels.ClusterToolViewModel).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, global::System.Array.Empty<global::System.Type>(), null),
                    SerializeHandler = null
                };
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::LogBook.App.ViewModels.ClusterToolViewModel>(options, objectInfo);
                jsonTypeInfo.NumberHandling = default;
            }
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
    }
}
#pragma warning restore CS8618,CS0219,CS8625,CS0612,CS8632,CS9113
