namespace Dock.Serializer.SystemTextJson
{
    using Dock.Model.Core;
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Reflection;
    using System.Text.Json;
    using System.Text.Json.Serialization;
    using System.Text.Json.Serialization.Metadata;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Text.Json.SourceGeneration", "10.0.15.7010")]
    [JsonSourceGenerationOptionsAttribute(GenerationMode=JsonSourceGenerationMode.Metadata)]
    [JsonSerializableAttribute(typeof(Dock.Avalonia.Controls.ManagedDockWindowDocument), TypeInfoPropertyName = nameof(DockType0))]
    [JsonSerializableAttribute(typeof(Dock.Avalonia.Controls.ManagedWindowDock), TypeInfoPropertyName = nameof(DockType1))]
    [JsonSerializableAttribute(typeof(Dock.Model.Controls.IDocumentTemplate), TypeInfoPropertyName = nameof(DockType2))]
    [JsonSerializableAttribute(typeof(Dock.Model.Controls.IRootDock), TypeInfoPropertyName = nameof(DockType3))]
    [JsonSerializableAttribute(typeof(Dock.Model.Controls.IToolTemplate), TypeInfoPropertyName = nameof(DockType4))]
    [JsonSerializableAttribute(typeof(Dock.Model.Core.DockCapabilityOverrides), TypeInfoPropertyName = nameof(DockType5))]
    [JsonSerializableAttribute(typeof(Dock.Model.Core.DockCapabilityPolicy), TypeInfoPropertyName = nameof(DockType6))]
    [JsonSerializableAttribute(typeof(Dock.Model.Core.DockRect), TypeInfoPropertyName = nameof(DockType7))]
    [JsonSerializableAttribute(typeof(Dock.Model.Core.IDock), TypeInfoPropertyName = nameof(DockType8))]
    [JsonSerializableAttribute(typeof(Dock.Model.Core.IDockWindow), TypeInfoPropertyName = nameof(DockType9))]
    [JsonSerializableAttribute(typeof(Dock.Model.Core.IDockable), TypeInfoPropertyName = nameof(DockType10))]
    [JsonSerializableAttribute(typeof(Dock.Model.Mvvm.Controls.DockDock), TypeInfoPropertyName = nameof(DockType11))]
    [JsonSerializableAttribute(typeof(Dock.Model.Mvvm.Controls.Document), TypeInfoPropertyName = nameof(DockType12))]
    [JsonSerializableAttribute(typeof(Dock.Model.Mvvm.Controls.DocumentDock), TypeInfoPropertyName = nameof(DockType13))]
    [JsonSerializableAttribute(typeof(Dock.Model.Mvvm.Controls.GridDock), TypeInfoPropertyName = nameof(DockType14))]
    [JsonSerializableAttribute(typeof(Dock.Model.Mvvm.Controls.GridDockSplitter), TypeInfoPropertyName = nameof(DockType15))]
    [JsonSerializableAttribute(typeof(Dock.Model.Mvvm.Controls.ProportionalDock), TypeInfoPropertyName = nameof(DockType16))]
    [JsonSerializableAttribute(typeof(Dock.Model.Mvvm.Controls.ProportionalDockSplitter), TypeInfoPropertyName = nameof(DockType17))]
    [JsonSerializableAttribute(typeof(Dock.Model.Mvvm.Controls.RootDock), TypeInfoPropertyName = nameof(DockType18))]
    [JsonSerializableAttribute(typeof(Dock.Model.Mvvm.Controls.SplitViewDock), TypeInfoPropertyName = nameof(DockType19))]
    [JsonSerializableAttribute(typeof(Dock.Model.Mvvm.Controls.StackDock), TypeInfoPropertyName = nameof(DockType20))]
    [JsonSerializableAttribute(typeof(Dock.Model.Mvvm.Controls.Tool), TypeInfoPropertyName = nameof(DockType21))]
    [JsonSerializableAttribute(typeof(Dock.Model.Mvvm.Controls.ToolDock), TypeInfoPropertyName = nameof(DockType22))]
    [JsonSerializableAttribute(typeof(Dock.Model.Mvvm.Controls.UniformGridDock), TypeInfoPropertyName = nameof(DockType23))]
    [JsonSerializableAttribute(typeof(Dock.Model.Mvvm.Controls.WrapDock), TypeInfoPropertyName = nameof(DockType24))]
    [JsonSerializableAttribute(typeof(Dock.Model.Mvvm.Core.DockWindow), TypeInfoPropertyName = nameof(DockType25))]
    [JsonSerializableAttribute(typeof(LogBook.App.ViewModels.CallsignInfoToolViewModel), TypeInfoPropertyName = nameof(DockType26))]
    [JsonSerializableAttribute(typeof(LogBook.App.ViewModels.ClusterToolViewModel), TypeInfoPropertyName = nameof(DockType27))]
    [JsonSerializableAttribute(typeof(LogBook.App.ViewModels.LogToolViewModel), TypeInfoPropertyName = nameof(DockType28))]
    [JsonSerializableAttribute(typeof(LogBook.App.ViewModels.MapToolViewModel), TypeInfoPropertyName = nameof(DockType29))]
    [JsonSerializableAttribute(typeof(LogBook.App.ViewModels.QsoEntryToolViewModel), TypeInfoPropertyName = nameof(DockType30))]
    [JsonSerializableAttribute(typeof(IList<Dock.Model.Core.IDockWindow>), TypeInfoPropertyName = nameof(DockType31))]
    [JsonSerializableAttribute(typeof(IList<Dock.Model.Core.IDockable>), TypeInfoPropertyName = nameof(DockType32))]
    [JsonSerializableAttribute(typeof(object))]
    [JsonSerializableAttribute(typeof(Dictionary<string, System.Func<Dock.Model.Core.IDockable>>), TypeInfoPropertyName = nameof(DockType33))]
    [JsonSerializableAttribute(typeof(Dictionary<string, System.Func<Dock.Model.Core.IHostWindow>>), TypeInfoPropertyName = nameof(DockType34))]
    [JsonSerializableAttribute(typeof(Dictionary<string, System.Func<object>>), TypeInfoPropertyName = nameof(DockType35))]
    [JsonSerializableAttribute(typeof(IDictionary<string, Func<IDockable>>), TypeInfoPropertyName = nameof(DockType36))]
    [JsonSerializableAttribute(typeof(List<Dock.Model.Core.IDockWindow>), TypeInfoPropertyName = nameof(DockType37))]
    [JsonSerializableAttribute(typeof(List<Dock.Model.Core.IDockable>), TypeInfoPropertyName = nameof(DockType38))]
    [JsonSerializableAttribute(typeof(ObservableCollection<Dock.Model.Core.IDockWindow>), TypeInfoPropertyName = nameof(DockType39))]
    [JsonSerializableAttribute(typeof(ObservableCollection<Dock.Model.Core.IDockable>), TypeInfoPropertyName = nameof(DockType40))]
    [JsonSerializableAttribute(typeof(Type), TypeInfoPropertyName = nameof(DockType41))]
    [JsonSerializableAttribute(typeof(Dock.Model.Core.MdiWindowState), TypeInfoPropertyName = nameof(DockType42))]
    [JsonSerializableAttribute(typeof(int))]
    [JsonSerializableAttribute(typeof(string))]
    [JsonSerializableAttribute(typeof(Dock.Model.Core.IFactory), TypeInfoPropertyName = nameof(DockType43))]
    [JsonSerializableAttribute(typeof(bool))]
    [JsonSerializableAttribute(typeof(double))]
    [JsonSerializableAttribute(typeof(Dock.Model.Core.DockMode), TypeInfoPropertyName = nameof(DockType44))]
    [JsonSerializableAttribute(typeof(Dock.Model.Core.DockingWindowState), TypeInfoPropertyName = nameof(DockType45))]
    [JsonSerializableAttribute(typeof(System.Nullable<Dock.Model.Core.PinnedDockDisplayMode>), TypeInfoPropertyName = nameof(DockType46))]
    [JsonSerializableAttribute(typeof(System.Nullable<Dock.Model.Core.DockRect>), TypeInfoPropertyName = nameof(DockType47))]
    [JsonSerializableAttribute(typeof(Dock.Model.Core.DockOperationMask), TypeInfoPropertyName = nameof(DockType48))]
    [JsonSerializableAttribute(typeof(System.Nullable<bool>), TypeInfoPropertyName = nameof(DockType49))]
    [JsonSerializableAttribute(typeof(Dock.Model.Core.DocumentLayoutMode), TypeInfoPropertyName = nameof(DockType50))]
    [JsonSerializableAttribute(typeof(Dock.Model.Core.DocumentTabLayout), TypeInfoPropertyName = nameof(DockType51))]
    [JsonSerializableAttribute(typeof(Dock.Model.Core.DocumentCloseButtonShowMode), TypeInfoPropertyName = nameof(DockType52))]
    [JsonSerializableAttribute(typeof(Dock.Model.Core.GridResizeDirection), TypeInfoPropertyName = nameof(DockType53))]
    [JsonSerializableAttribute(typeof(Dock.Model.Core.Orientation), TypeInfoPropertyName = nameof(DockType54))]
    [JsonSerializableAttribute(typeof(Dock.Model.Controls.IToolDock), TypeInfoPropertyName = nameof(DockType55))]
    [JsonSerializableAttribute(typeof(Dock.Model.Core.PinnedDockDisplayMode), TypeInfoPropertyName = nameof(DockType56))]
    [JsonSerializableAttribute(typeof(Dock.Model.Core.DockFloatingWindowHostMode), TypeInfoPropertyName = nameof(DockType57))]
    [JsonSerializableAttribute(typeof(Dock.Model.Core.SplitViewDisplayMode), TypeInfoPropertyName = nameof(DockType58))]
    [JsonSerializableAttribute(typeof(Dock.Model.Core.SplitViewPanePlacement), TypeInfoPropertyName = nameof(DockType59))]
    [JsonSerializableAttribute(typeof(Dock.Model.Core.Alignment), TypeInfoPropertyName = nameof(DockType60))]
    [JsonSerializableAttribute(typeof(Dock.Model.Core.GripMode), TypeInfoPropertyName = nameof(DockType61))]
    [JsonSerializableAttribute(typeof(Dock.Model.Core.DockWindowState), TypeInfoPropertyName = nameof(DockType62))]
    [JsonSerializableAttribute(typeof(Dock.Model.Core.DockWindowOwnerMode), TypeInfoPropertyName = nameof(DockType63))]
    internal sealed partial class DockSerializerGeneratedJsonContext : JsonSerializerContext
    {
        private JsonTypeInfo<global::Dock.Model.Controls.IToolDock> _DockType55;
        public JsonTypeInfo<global::Dock.Model.Controls.IToolDock> DockType55
        {
            get { return _DockType55 ?? (_DockType55 = (JsonTypeInfo<global::Dock.Model.Controls.IToolDock>)Options.GetTypeInfo(typeof(global::Dock.Model.Controls.IToolDock))); }
        }

        private JsonTypeInfo<global::Dock.Model.Controls.IToolDock> Create_DockType55(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Dock.Model.Controls.IToolDock>(options, out JsonTypeInfo<global::Dock.Model.Controls.IToolDock> jsonTypeInfo))
            {
                JsonObjectInfoValues<global::Dock.Model.Controls.IToolDock> objectInfo = new()
                {
                    ObjectCreator = null,
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => DockType55PropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = null,
                    SerializeHandler = null
                };

                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::Dock.Model.Controls.IToolDock>(options, objectInfo);
                jsonTypeInfo.NumberHandling = default;
            }
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
    }
}
