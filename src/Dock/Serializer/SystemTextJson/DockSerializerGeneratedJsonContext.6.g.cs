using System;
using System.Runtime.CompilerServices;
using System.Reflection;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;
using Dock.Avalonia.Controls;

namespace Dock.Serializer.SystemTextJson
{
    [global::System.CodeDom.Compiler.GeneratedCode("System.Text.Json.SourceGeneration", "10.0.15.7010")]
    [JsonSourceGenerationOptions(GenerationMode = JsonSourceGenerationMode.Metadata)]
    [JsonSerializable(typeof(global::Dock.Avalonia.Controls.ManagedDockWindowDocument), TypeInfoPropertyName = "DockType0")]
    [JsonSerializable(typeof(global::Dock.Avalonia.Controls.ManagedWindowDock), TypeInfoPropertyName = "DockType1")]
    [JsonSerializable(typeof(global::Dock.Model.Controls.IDocumentTemplate), TypeInfoPropertyName = "DockType2")]
    [JsonSerializable(typeof(global::Dock.Model.Controls.IRootDock), TypeInfoPropertyName = "DockType3")]
    [JsonSerializable(typeof(global::Dock.Model.Controls.IToolTemplate), TypeInfoPropertyName = "DockType4")]
    [JsonSerializable(typeof(global::Dock.Model.Core.DockCapabilityOverrides), TypeInfoPropertyName = "DockType5")]
    [JsonSerializable(typeof(global::Dock.Model.Core.DockCapabilityPolicy), TypeInfoPropertyName = "DockType6")]
    [JsonSerializable(typeof(global::Dock.Model.Core.DockRect), TypeInfoPropertyName = "DockType7")]
    [JsonSerializable(typeof(global::Dock.Model.Core.IDock), TypeInfoPropertyName = "DockType8")]
    [JsonSerializable(typeof(global::Dock.Model.Core.IDockWindow), TypeInfoPropertyName = "DockType9")]
    [JsonSerializable(typeof(global::Dock.Model.Core.IDockable), TypeInfoPropertyName = "DockType10")]
    [JsonSerializable(typeof(global::Dock.Model.Mvvm.Controls.DockDock), TypeInfoPropertyName = "DockType11")]
    [JsonSerializable(typeof(global::Dock.Model.Mvvm.Controls.Document), TypeInfoPropertyName = "DockType12")]
    [JsonSerializable(typeof(global::Dock.Model.Mvvm.Controls.DocumentDock), TypeInfoPropertyName = "DockType13")]
    [JsonSerializable(typeof(global::Dock.Model.Mvvm.Controls.GridDock), TypeInfoPropertyName = "DockType14")]
    [JsonSerializable(typeof(global::Dock.Model.Mvvm.Controls.GridDockSplitter), TypeInfoPropertyName = "DockType15")]
    [JsonSerializable(typeof(global::Dock.Model.Mvvm.Controls.ProportionalDock), TypeInfoPropertyName = "DockType16")]
    [JsonSerializable(typeof(global::Dock.Model.Mvvm.Controls.ProportionalDockSplitter), TypeInfoPropertyName = "DockType17")]
    [JsonSerializable(typeof(global::Dock.Model.Mvvm.Controls.RootDock), TypeInfoPropertyName = "DockType18")]
    [JsonSerializable(typeof(global::Dock.Model.Mvvm.Controls.SplitViewDock), TypeInfoPropertyName = "DockType19")]
    [JsonSerializable(typeof(global::Dock.Model.Mvvm.Controls.StackDock), TypeInfoPropertyName = "DockType20")]
    [JsonSerializable(typeof(global::Dock.Model.Mvvm.Controls.Tool), TypeInfoPropertyName = "DockType21")]
    [JsonSerializable(typeof(global::Dock.Model.Mvvm.Controls.ToolDock), TypeInfoPropertyName = "DockType22")]
    [JsonSerializable(typeof(global::Dock.Model.Mvvm.Controls.UniformGridDock), TypeInfoPropertyName = "DockType23")]
    [JsonSerializable(typeof(global::Dock.Model.Mvvm.Controls.WrapDock), TypeInfoPropertyName = "DockType24")]
    [JsonSerializable(typeof(global::Dock.Model.Mvvm.Core.DockWindow), TypeInfoPropertyName = "DockType25")]
    [JsonSerializable(typeof(global::LogBook.App.ViewModels.CallsignInfoToolViewModel), TypeInfoPropertyName = "DockType26")]
    [JsonSerializable(typeof(global::LogBook.App.ViewModels.ClusterToolViewModel), TypeInfoPropertyName = "DockType27")]
    [JsonSerializable(typeof(global::LogBook.App.ViewModels.LogToolViewModel), TypeInfoPropertyName = "DockType28")]
    [JsonSerializable(typeof(global::LogBook.App.ViewModels.MapToolViewModel), TypeInfoPropertyName = "DockType29")]
    [JsonSerializable(typeof(global::LogBook.App.ViewModels.QsoEntryToolViewModel), TypeInfoPropertyName = "DockType30")]
    [JsonSerializable(typeof(global::System.Collections.Generic.IList<global::Dock.Model.Core.IDockWindow>), TypeInfoPropertyName = "DockType31")]
    [JsonSerializable(typeof(global::System.Collections.Generic.IList<global::Dock.Model.Core.IDockable>), TypeInfoPropertyName = "DockType32")]
    [JsonSerializable(typeof(object))]
    [JsonSerializable(typeof(global::System.Collections.Generic.Dictionary<string, global::System.Func<global::Dock.Model.Core.IDockable>>), TypeInfoPropertyName = "DockType33")]
    [JsonSerializable(typeof(global::System.Collections.Generic.Dictionary<string, global::System.Func<global::Dock.Model.Core.IHostWindow>>), TypeInfoPropertyName = "DockType34")]
    [JsonSerializable(typeof(global::System.Collections.Generic.Dictionary<string, global::System.Func<object>>), TypeInfoPropertyName = "DockType35")]
    [JsonSerializable(typeof(global::System.Collections.Generic.IDictionary<string, global::System.Func<global::Dock.Model.Core.IDockable>>), TypeInfoPropertyName = "DockType36")]
    [JsonSerializable(typeof(global::System.Collections.Generic.List<global::Dock.Model.Core.IDockWindow>), TypeInfoPropertyName = "DockType37")]
    [JsonSerializable(typeof(global::System.Collections.Generic.List<global::Dock.Model.Core.IDockable>), TypeInfoPropertyName = "DockType38")]
    [JsonSerializable(typeof(global::System.Collections.ObjectModel.ObservableCollection<global::Dock.Model.Core.IDockWindow>), TypeInfoPropertyName = "DockType39")]
    [JsonSerializable(typeof(global::System.Collections.ObjectModel.ObservableCollection<global::Dock.Model.Core.IDockable>), TypeInfoPropertyName = "DockType40")]
    [JsonSerializable(typeof(global::System.Type), TypeInfoPropertyName = "DockType41")]
    [JsonSerializable(typeof(global::Dock.Model.Core.MdiWindowState), TypeInfoPropertyName = "DockType42")]
    [JsonSerializable(typeof(int))]
    [JsonSerializable(typeof(string))]
    [JsonSerializable(typeof(global::Dock.Model.Core.IFactory), TypeInfoPropertyName = "DockType43")]
    [JsonSerializable(typeof(bool))]
    [JsonSerializable(typeof(double))]
    [JsonSerializable(typeof(global::Dock.Model.Core.DockMode), TypeInfoPropertyName = "DockType44")]
    [JsonSerializable(typeof(global::Dock.Model.Core.DockingWindowState), TypeInfoPropertyName = "DockType45")]
    [JsonSerializable(typeof(global::Dock.Model.Core.PinnedDockDisplayMode?), TypeInfoPropertyName = "DockType46")]
    [JsonSerializable(typeof(global::Dock.Model.Core.DockRect?), TypeInfoPropertyName = "DockType47")]
    [JsonSerializable(typeof(global::Dock.Model.Core.DockOperationMask), TypeInfoPropertyName = "DockType48")]
    [JsonSerializable(typeof(bool?), TypeInfoPropertyName = "DockType49")]
    [JsonSerializable(typeof(global::Dock.Model.Core.DocumentLayoutMode), TypeInfoPropertyName = "DockType50")]
    [JsonSerializable(typeof(global::Dock.Model.Core.DocumentTabLayout), TypeInfoPropertyName = "DockType51")]
    [JsonSerializable(typeof(global::Dock.Model.Core.DocumentCloseButtonShowMode), TypeInfoPropertyName = "DockType52")]
    [JsonSerializable(typeof(global::Dock.Model.Core.GridResizeDirection), TypeInfoPropertyName = "DockType53")]
    [JsonSerializable(typeof(global::Dock.Model.Core.Orientation), TypeInfoPropertyName = "DockType54")]
    [JsonSerializable(typeof(global::Dock.Model.Controls.IToolDock), TypeInfoPropertyName = "DockType55")]
    [JsonSerializable(typeof(global::Dock.Model.Core.PinnedDockDisplayMode), TypeInfoPropertyName = "DockType56")]
    [JsonSerializable(typeof(global::Dock.Model.Core.DockFloatingWindowHostMode), TypeInfoPropertyName = "DockType57")]
    [JsonSerializable(typeof(global::Dock.Model.Core.SplitViewDisplayMode), TypeInfoPropertyName = "DockType58")]
    [JsonSerializable(typeof(global::Dock.Model.Core.SplitViewPanePlacement), TypeInfoPropertyName = "DockType59")]
    [JsonSerializable(typeof(global::Dock.Model.Core.Alignment), TypeInfoPropertyName = "DockType60")]
    [JsonSerializable(typeof(global::Dock.Model.Core.GripMode), TypeInfoPropertyName = "DockType61")]
    [JsonSerializable(typeof(global::Dock.Model.Core.DockWindowState), TypeInfoPropertyName = "DockType62")]
    [JsonSerializable(typeof(global::Dock.Model.Core.DockWindowOwnerMode), TypeInfoPropertyName = "DockType63")]
    internal sealed partial class DockSerializerGeneratedJsonContext : JsonSerializerContext, IJsonTypeInfoResolver
    {
        private JsonTypeInfo<global::LogBook.App.ViewModels.MapToolViewModel>? _DockType29;
        public JsonTypeInfo<global::LogBook.App.ViewModels.MapToolViewModel> DockType29 => _DockType29 ??= (JsonTypeInfo<global::LogBook.App.ViewModels.MapToolViewModel>)Options.GetTypeInfo(typeof(global::LogBook.App.ViewModels.MapToolViewModel));
        private JsonTypeInfo<global::LogBook.App.ViewModels.MapToolViewModel> Create_DockType29(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::LogBook.App.ViewModels.MapToolViewModel>(options, out JsonTypeInfo<global::LogBook.App.ViewModels.MapToolViewModel> jsonTypeInfo))
            {
                JsonObjectInfoValues<global::LogBook.App.ViewModels.MapToolViewModel> objectInfo = new JsonObjectInfoValues<global::LogBook.App.ViewModels.MapToolViewModel>
                {
                    ObjectCreator = static () => new global::LogBook.App.ViewModels.MapToolViewModel(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => DockType29PropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = static () => typeof(global::LogBook.App.ViewModels.MapToolViewModel).GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, binder: null, System.Array.Empty<global::System.Type>(), modifiers: null),
                    SerializeHandler = null
                };
                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<global::LogBook.App.ViewModels.MapToolViewModel>(options, objectInfo);
                jsonTypeInfo.NumberHandling = null;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
    }
}
