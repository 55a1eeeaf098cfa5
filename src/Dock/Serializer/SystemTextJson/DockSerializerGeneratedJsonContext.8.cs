using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Reflection;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;
using Dock.Model.Controls;
using Dock.Model.Core;
using Dock.Model.Mvvm.Controls;
using Dock.Model.Mvvm.Core;

namespace Dock.Serializer.SystemTextJson;

[JsonSourceGenerationOptions(GenerationMode = JsonSourceGenerationMode.Metadata)]
[JsonSerializable(typeof(object))]
[JsonSerializable(typeof(global::Dock.Avalonia.Controls.ManagedDockWindowDocument), TypeInfoPropertyName = "DockType0")]
[JsonSerializable(typeof(global::Dock.Avalonia.Controls.ManagedWindowDock), TypeInfoPropertyName = "DockType1")]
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
[JsonSerializable(typeof(LogBook.App.ViewModels.CallsignInfoToolViewModel), TypeInfoPropertyName = "DockType26")]
[JsonSerializable(typeof(LogBook.App.ViewModels.ClusterToolViewModel), TypeInfoPropertyName = "DockType27")]
[JsonSerializable(typeof(LogBook.App.ViewModels.LogToolViewModel), TypeInfoPropertyName = "DockType28")]
[JsonSerializable(typeof(LogBook.App.ViewModels.MapToolViewModel), TypeInfoPropertyName = "DockType29")]
[JsonSerializable(typeof(LogBook.App.ViewModels.QsoEntryToolViewModel), TypeInfoPropertyName = "DockType30")]
[JsonSerializable(typeof(IList<IDockWindow>), TypeInfoPropertyName = "DockType31")]
[JsonSerializable(typeof(IList<IDockable>), TypeInfoPropertyName = "DockType32")]
[JsonSerializable(typeof(Dictionary<string, Func<IDockable>?>), TypeInfoPropertyName = "DockType33")]
[JsonSerializable(typeof(Dictionary<string, Func<global::Dock.Model.Core.IHostWindow>?>), TypeInfoPropertyName = "DockType34")]
[JsonSerializable(typeof(Dictionary<string, Func<object>?>), TypeInfoPropertyName = "DockType35")]
[JsonSerializable(typeof(IDictionary<string, Func<IDockable>?>), TypeInfoPropertyName = "DockType36")]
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
[System.CodeDom.Compiler.GeneratedCode("System.Text.Json.SourceGeneration", "10.0.15.7010")]
internal sealed partial class DockSerializerGeneratedJsonContext : JsonSerializerContext, IJsonTypeInfoResolver
{
    public JsonTypeInfo<global::Dock.Model.Core.IHostWindow> IHostWindow
    {
        get => _IHostWindow ??= (JsonTypeInfo<global::Dock.Model.Core.IHostWindow>)Options.GetTypeInfo(typeof(global::Dock.Model.Core.IHostWindow));
    }

    private JsonTypeInfo<global::Dock.Model.Core.IHostWindow> Create_IHostWindow(JsonSerializerOptions options)
    {
        if (!TryGetTypeInfoForRuntimeCustomConverter<global::Dock.Model.Core.IHostWindow>(
            options, out JsonTypeInfo<global::Dock.Model.Core.IHostWindow> jsonTypeInfo))
        {
            var objectInfo = new JsonObjectInfoValues<global::Dock.Model.Core.IHostWindow>
            {
                ObjectCreator = null,
                ObjectWithParameterizedConstructorCreator = null,
                PropertyMetadataInitializer = _ => IHostWindowPropInit(options),
                ConstructorParameterMetadataInitializer = null,
                ConstructorAttributeProviderFactory = null,
                SerializeHandler = null
            };

            jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<global::Dock.Model.Core.IHostWindow>(options, objectInfo);
            jsonTypeInfo.NumberHandling = null;
        }

        jsonTypeInfo.OriginatingResolver = this;
        return jsonTypeInfo;
    }

    private static JsonPropertyInfo[] IHostWindowPropInit(JsonSerializerOptions options)
    {
        var properties = new JsonPropertyInfo[3];

        properties[0] = JsonMetadataServices.CreatePropertyInfo<global::Dock.Model.Core.IHostWindowState>(options, new JsonPropertyInfoValues<global::Dock.Model.Core.IHostWindowState>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = true,
            DeclaringType = typeof(global::Dock.Model.Core.IHostWindow),
            Converter = null,
            Getter = static obj => ((global::Dock.Model.Core.IHostWindow)obj).HostWindowState,
            Setter = null,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "HostWindowState",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::Dock.Model.Core.IHostWindow).GetProperty("HostWindowState", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(global::Dock.Model.Core.IHostWindowState), Array.Empty<Type>(), null)
        });
        properties[1] = JsonMetadataServices.CreatePropertyInfo<bool>(options, new JsonPropertyInfoValues<bool>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = true,
            DeclaringType = typeof(global::Dock.Model.Core.IHostWindow),
            Converter = null,
            Getter = static obj => ((global::Dock.Model.Core.IHostWindow)obj).IsTracked,
            Setter = static (obj, value) => ((global::Dock.Model.Core.IHostWindow)obj).IsTracked = value,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "IsTracked",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::Dock.Model.Core.IHostWindow).GetProperty("IsTracked", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(bool), Array.Empty<Type>(), null)
        });
        properties[2] = JsonMetadataServices.CreatePropertyInfo<global::Dock.Model.Core.IDockWindow>(options, new JsonPropertyInfoValues<global::Dock.Model.Core.IDockWindow>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = true,
            DeclaringType = typeof(global::Dock.Model.Core.IHostWindow),
            Converter = null,
            Getter = static obj => ((global::Dock.Model.Core.IHostWindow)obj).Window,
            Setter = static (obj, value) => ((global::Dock.Model.Core.IHostWindow)obj).Window = value,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "Window",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::Dock.Model.Core.IHostWindow).GetProperty("Window", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(global::Dock.Model.Core.IDockWindow), Array.Empty<Type>(), null)
        });

        return properties;
    }

    public JsonTypeInfo<global::Dock.Model.Core.IHostWindowState> IHostWindowState
    {
        get => _IHostWindowState ??= (JsonTypeInfo<global::Dock.Model.Core.IHostWindowState>)Options.GetTypeInfo(typeof(global::Dock.Model.Core.IHostWindowState));
    }

    private JsonTypeInfo<global::Dock.Model.Core.IHostWindowState> Create_IHostWindowState(JsonSerializerOptions options)
    {
        if (!TryGetTypeInfoForRuntimeCustomConverter<global::Dock.Model.Core.IHostWindowState>(
            options, out JsonTypeInfo<global::Dock.Model.Core.IHostWindowState> jsonTypeInfo))
        {
            var objectInfo = new JsonObjectInfoValues<global::Dock.Model.Core.IHostWindowState>
            {
                ObjectCreator = null,
                ObjectWithParameterizedConstructorCreator = null,
                PropertyMetadataInitializer = _ => IHostWindowStatePropInit(options),
                ConstructorParameterMetadataInitializer = null,
                ConstructorAttributeProviderFactory = null,
                SerializeHandler = null
            };

            jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<global::Dock.Model.Core.IHostWindowState>(options, objectInfo);
            jsonTypeInfo.NumberHandling = null;
        }

        jsonTypeInfo.OriginatingResolver = this;
        return jsonTypeInfo;
    }

    private static JsonPropertyInfo[] IHostWindowStatePropInit(JsonSerializerOptions options)
    {
        return [
        ];
    }

    public JsonTypeInfo<global::Dock.Model.Core.MdiWindowState> DockType42
    {
        get => _DockType42 ??= (JsonTypeInfo<global::Dock.Model.Core.MdiWindowState>)Options.GetTypeInfo(typeof(global::Dock.Model.Core.MdiWindowState));
    }

    private JsonTypeInfo<global::Dock.Model.Core.MdiWindowState> Create_DockType42(JsonSerializerOptions options)
    {
        if (!TryGetTypeInfoForRuntimeCustomConverter<global::Dock.Model.Core.MdiWindowState>(
            options, out JsonTypeInfo<global::Dock.Model.Core.MdiWindowState> jsonTypeInfo))
        {
            jsonTypeInfo = JsonMetadataServices.CreateValueInfo<global::Dock.Model.Core.MdiWindowState>(options, JsonMetadataServices.GetEnumConverter<global::Dock.Model.Core.MdiWindowState>(options)!);

        }

        jsonTypeInfo.OriginatingResolver = this;
        return jsonTypeInfo;
    }

    public JsonTypeInfo<global::Dock.Model.Core.Orientation> DockType54
    {
        get => _DockType54 ??= (JsonTypeInfo<global::Dock.Model.Core.Orientation>)Options.GetTypeInfo(typeof(global::Dock.Model.Core.Orientation));
    }

    private JsonTypeInfo<global::Dock.Model.Core.Orientation> Create_DockType54(JsonSerializerOptions options)
    {
        if (!TryGetTypeInfoForRuntimeCustomConverter<global::Dock.Model.Core.Orientation>(
            options, out JsonTypeInfo<global::Dock.Model.Core.Orientation> jsonTypeInfo))
        {
            jsonTypeInfo = JsonMetadataServices.CreateValueInfo<global::Dock.Model.Core.Orientation>(options, JsonMetadataServices.GetEnumConverter<global::Dock.Model.Core.Orientation>(options)!);

        }

        jsonTypeInfo.OriginatingResolver = this;
        return jsonTypeInfo;
    }

    public JsonTypeInfo<global::Dock.Model.Core.PinnedDockDisplayMode> DockType56
    {
        get => _DockType56 ??= (JsonTypeInfo<global::Dock.Model.Core.PinnedDockDisplayMode>)Options.GetTypeInfo(typeof(global::Dock.Model.Core.PinnedDockDisplayMode));
    }

    private JsonTypeInfo<global::Dock.Model.Core.PinnedDockDisplayMode> Create_DockType56(JsonSerializerOptions options)
    {
        if (!TryGetTypeInfoForRuntimeCustomConverter<global::Dock.Model.Core.PinnedDockDisplayMode>(
            options, out JsonTypeInfo<global::Dock.Model.Core.PinnedDockDisplayMode> jsonTypeInfo))
        {
            jsonTypeInfo = JsonMetadataServices.CreateValueInfo<global::Dock.Model.Core.PinnedDockDisplayMode>(options, JsonMetadataServices.GetEnumConverter<global::Dock.Model.Core.PinnedDockDisplayMode>(options)!);

        }

        jsonTypeInfo.OriginatingResolver = this;
        return jsonTypeInfo;
    }

    public JsonTypeInfo<global::Dock.Model.Core.PinnedDockDisplayMode?> DockType46
    {
        get => _DockType46 ??= (JsonTypeInfo<global::Dock.Model.Core.PinnedDockDisplayMode?>)Options.GetTypeInfo(typeof(global::Dock.Model.Core.PinnedDockDisplayMode?));
    }

    private JsonTypeInfo<global::Dock.Model.Core.PinnedDockDisplayMode?> Create_DockType46(JsonSerializerOptions options)
    {
        if (!TryGetTypeInfoForRuntimeCustomConverter<global::Dock.Model.Core.PinnedDockDisplayMode?>(
            options, out JsonTypeInfo<global::Dock.Model.Core.PinnedDockDisplayMode?> jsonTypeInfo))
        {
            JsonConverter converter = JsonMetadataServices.GetNullableConverter<global::Dock.Model.Core.PinnedDockDisplayMode>(options);
            jsonTypeInfo = JsonMetadataServices.CreateValueInfo<global::Dock.Model.Core.PinnedDockDisplayMode?>(options, converter);
        }

        jsonTypeInfo.OriginatingResolver = this;
        return jsonTypeInfo;
    }

    public JsonTypeInfo<global::Dock.Model.Core.SplitViewDisplayMode> DockType58
    {
        get => _DockType58 ??= (JsonTypeInfo<global::Dock.Model.Core.SplitViewDisplayMode>)Options.GetTypeInfo(typeof(global::Dock.Model.Core.SplitViewDisplayMode));
    }

    private JsonTypeInfo<global::Dock.Model.Core.SplitViewDisplayMode> Create_DockType58(JsonSerializerOptions options)
    {
        if (!TryGetTypeInfoForRuntimeCustomConverter<global::Dock.Model.Core.SplitViewDisplayMode>(
            options, out JsonTypeInfo<global::Dock.Model.Core.SplitViewDisplayMode> jsonTypeInfo))
        {
            jsonTypeInfo = JsonMetadataServices.CreateValueInfo<global::Dock.Model.Core.SplitViewDisplayMode>(options, JsonMetadataServices.GetEnumConverter<global::Dock.Model.Core.SplitViewDisplayMode>(options)!);

        }

        jsonTypeInfo.OriginatingResolver = this;
        return jsonTypeInfo;
    }

    public JsonTypeInfo<global::Dock.Model.Core.SplitViewPanePlacement> DockType59
    {
        get => _DockType59 ??= (JsonTypeInfo<global::Dock.Model.Core.SplitViewPanePlacement>)Options.GetTypeInfo(typeof(global::Dock.Model.Core.SplitViewPanePlacement));
    }

    private JsonTypeInfo<global::Dock.Model.Core.SplitViewPanePlacement> Create_DockType59(JsonSerializerOptions options)
    {
        if (!TryGetTypeInfoForRuntimeCustomConverter<global::Dock.Model.Core.SplitViewPanePlacement>(
            options, out JsonTypeInfo<global::Dock.Model.Core.SplitViewPanePlacement> jsonTypeInfo))
        {
            jsonTypeInfo = JsonMetadataServices.CreateValueInfo<global::Dock.Model.Core.SplitViewPanePlacement>(options, JsonMetadataServices.GetEnumConverter<global::Dock.Model.Core.SplitViewPanePlacement>(options)!);

        }

        jsonTypeInfo.OriginatingResolver = this;
        return jsonTypeInfo;
    }

    public JsonTypeInfo<global::Dock.Model.Mvvm.Controls.DockDock> DockType11
    {
        get => _DockType11 ??= (JsonTypeInfo<global::Dock.Model.Mvvm.Controls.DockDock>)Options.GetTypeInfo(typeof(global::Dock.Model.Mvvm.Controls.DockDock));
    }
}
