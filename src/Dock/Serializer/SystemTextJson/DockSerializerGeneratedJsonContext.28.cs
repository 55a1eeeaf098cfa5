using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;
using Dock.Avalonia.Controls;
using Dock.Model.Controls;
using Dock.Model.Core;
using Dock.Model.Mvvm.Controls;
using Dock.Model.Mvvm.Core;
using LogBook.App.ViewModels;
using LogBook.Core.Domain;

namespace Dock.Serializer.SystemTextJson
{
    [JsonSourceGenerationOptions(GenerationMode = JsonSourceGenerationMode.Metadata)]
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
    [JsonSerializable(typeof(Nullable<PinnedDockDisplayMode>), TypeInfoPropertyName = "DockType46")]
    [JsonSerializable(typeof(Nullable<DockRect>), TypeInfoPropertyName = "DockType47")]
    [JsonSerializable(typeof(DockOperationMask), TypeInfoPropertyName = "DockType48")]
    [JsonSerializable(typeof(Nullable<bool>), TypeInfoPropertyName = "DockType49")]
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
    sealed partial class DockSerializerGeneratedJsonContext : global::System.Text.Json.Serialization.JsonSerializerContext, global::System.Text.Json.Serialization.Metadata.IJsonTypeInfoResolver
    {
        private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] QsoPropInit(global::System.Text.Json.JsonSerializerOptions options)
        {
            var properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[43];
            var info0 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.Guid>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(LogBook.Core.Domain.Qso),
                Converter = null,
                Getter = static obj => ((global::LogBook.Core.Domain.Qso)obj).Id,
                Setter = static (obj, value) => ((global::LogBook.Core.Domain.Qso)obj).Id = value,
                IgnoreCondition = default(global::System.Text.Json.Serialization.JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "Id",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(LogBook.Core.Domain.Qso).GetProperty("Id", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Guid), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.Guid>(options, info0);
            var info1 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.Guid?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(LogBook.Core.Domain.Qso),
                Converter = null,
                Getter = static obj => ((global::LogBook.Core.Domain.Qso)obj).StationProfileId,
                Setter = static (obj, value) => ((global::LogBook.Core.Domain.Qso)obj).StationProfileId = value,
                IgnoreCondition = default(global::System.Text.Json.Serialization.JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "StationProfileId",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(LogBook.Core.Domain.Qso).GetProperty("StationProfileId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.Nullable<global::System.Guid>>(options, info1);
            var info2 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::LogBook.Core.Domain.StationProfile>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(LogBook.Core.Domain.Qso),
                Converter = null,
                Getter = static obj => ((global::LogBook.Core.Domain.Qso)obj).StationProfile,
                Setter = static (obj, value) => ((global::LogBook.Core.Domain.Qso)obj).StationProfile = value,
                IgnoreCondition = default(global::System.Text.Json.Serialization.JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "StationProfile",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(LogBook.Core.Domain.Qso).GetProperty("StationProfile", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::LogBook.Core.Domain.StationProfile), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[2] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::LogBook.Core.Domain.StationProfile>(options, info2);
            var info3 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(LogBook.Core.Domain.Qso),
                Converter = null,
                Getter = static obj => ((global::LogBook.Core.Domain.Qso)obj).Callsign,
                Setter = static (obj, value) => ((global::LogBook.Core.Domain.Qso)obj).Callsign = value,
                IgnoreCondition = default(global::System.Text.Json.Serialization.JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "Callsign",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(LogBook.Core.Domain.Qso).GetProperty("Callsign", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[3] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info3);
            properties[3].IsGetNullable = false;
            properties[3].IsSetNullable = false;
            var info4 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.DateTime>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(LogBook.Core.Domain.Qso),
                Converter = null,
                Getter = static obj => ((global::LogBook.Core.Domain.Qso)obj).QsoStartUtc,
                Setter = static (obj, value) => ((global::LogBook.Core.Domain.Qso)obj).QsoStartUtc = value,
                IgnoreCondition = default(global::System.Text.Json.Serialization.JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "QsoStartUtc",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(LogBook.Core.Domain.Qso).GetProperty("QsoStartUtc", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.DateTime), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[4] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.DateTime>(options, info4);
            var info5 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.Nullable<global::System.DateTime>>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(LogBook.Core.Domain.Qso),
                Converter = null,
                Getter = static obj => ((global::LogBook.Core.Domain.Qso)obj).QsoEndUtc,
                Setter = static (obj, value) => ((global::LogBook.Core.Domain.Qso)obj).QsoEndUtc = value,
                IgnoreCondition = default(global::System.Text.Json.Serialization.JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "QsoEndUtc",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(LogBook.Core.Domain.Qso).GetProperty("QsoEndUtc", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.DateTime>), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[5] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.Nullable<global::System.DateTime>>(options, info5);
            var info6 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<long>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(LogBook.Core.Domain.Qso),
                Converter = null,
                Getter = static obj => ((global::LogBook.Core.Domain.Qso)obj).FrequencyHz,
                Setter = static (obj, value) => ((global::LogBook.Core.Domain.Qso)obj).FrequencyHz = value,
                IgnoreCondition = default(global::System.Text.Json.Serialization.JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "FrequencyHz",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(LogBook.Core.Domain.Qso).GetProperty("FrequencyHz", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(long), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[6] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<long>(options, info6);
            var info7 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<long?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(LogBook.Core.Domain.Qso),
                Converter = null,
                Getter = static obj => ((global::LogBook.Core.Domain.Qso)obj).FrequencyRxHz,
                Setter = static (obj, value) => ((global::LogBook.Core.Domain.Qso)obj).FrequencyRxHz = value,
                IgnoreCondition = default(global::System.Text.Json.Serialization.JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "FrequencyRxHz",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(LogBook.Core.Domain.Qso).GetProperty("FrequencyRxHz", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<long>), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[7] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.Nullable<long>>(options, info7);
            var info8 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(LogBook.Core.Domain.Qso),
                Converter = null,
                Getter = static obj => ((global::LogBook.Core.Domain.Qso)obj).Band,
                Setter = static (obj, value) => ((global::LogBook.Core.Domain.Qso)obj).Band = value,
                IgnoreCondition = default(global::System.Text.Json.Serialization.JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "Band",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(LogBook.Core.Domain.Qso).GetProperty("Band", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[8] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info8);
            properties[8].IsGetNullable = false;
            properties[8].IsSetNullable = false;
            var info9 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(LogBook.Core.Domain.Qso),
                Converter = null,
                Getter = static obj => ((global::LogBook.Core.Domain.Qso)obj).BandRx,
                Setter = static (obj, value) => ((global::LogBook.Core.Domain.Qso)obj).BandRx = value,
                IgnoreCondition = default(global::System.Text.Json.Serialization.JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "BandRx",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(LogBook.Core.Domain.Qso).GetProperty("BandRx", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[9] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info9);
            var info10 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(LogBook.Core.Domain.Qso),
                Converter = null,
                Getter = static obj => ((global::LogBook.Core.Domain.Qso)obj).Mode,
                Setter = static (obj, value) => ((global::LogBook.Core.Domain.Qso)obj).Mode = value,
                IgnoreCondition = default(global::System.Text.Json.Serialization.JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "Mode",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(LogBook.Core.Domain.Qso).GetProperty("Mode", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[10] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info10);
            properties[10].IsGetNullable = false;
            properties[10].IsSetNullable = false;
            var info11 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(LogBook.Core.Domain.Qso),
                Converter = null,
                Getter = static obj => ((global::LogBook.Core.Domain.Qso)obj).Submode,
                Setter = static (obj, value) => ((global::LogBook.Core.Domain.Qso)obj).Submode = value,
                IgnoreCondition = default(global::System.Text.Json.Serialization.JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "Submode",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(LogBook.Core.Domain.Qso).GetProperty("Submode", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[11] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info11);
            var info12 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(LogBook.Core.Domain.Qso),
                Converter = null,
                Getter = static obj => ((global::LogBook.Core.Domain.Qso)obj).RstSent,
                Setter = static (obj, value) => ((global::LogBook.Core.Domain.Qso)obj).RstSent = value,
                IgnoreCondition = default(global::System.Text.Json.Serialization.JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "RstSent",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(LogBook.Core.Domain.Qso).GetProperty("RstSent", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[12] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info12);
            var info13 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(LogBook.Core.Domain.Qso),
                Converter = null,
                Getter = static obj => ((global::LogBook.Core.Domain.Qso)obj).RstRcvd,
                Setter = static (obj, value) => ((global::LogBook.Core.Domain.Qso)obj).RstRcvd = value,
                IgnoreCondition = default(global::System.Text.Json.Serialization.JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "RstRcvd",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(LogBook.Core.Domain.Qso).GetProperty("RstRcvd", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[13] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info13);
            var info14 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.Nullable<double>>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(LogBook.Core.Domain.Qso),
                Converter = null,
                Getter = static obj => ((global::LogBook.Core.Domain.Qso)obj).TxPowerW,
                Setter = static (obj, value) => ((global::LogBook.Core.Domain.Qso)obj).TxPowerW = value,
                IgnoreCondition = default(global::System.Text.Json.Serialization.JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "TxPowerW",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(LogBook.Core.Domain.Qso).GetProperty("TxPowerW", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<double>), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[14] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.Nullable<double>>(options, info14);
            var info15 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(LogBook.Core.Domain.Qso),
                Converter = null,
                Getter = static obj => ((global::LogBook.Core.Domain.Qso)obj).Name,
                Setter = static (obj, value) => ((global::LogBook.Core.Domain.Qso)obj).Name = value,
                IgnoreCondition = default(global::System.Text.Json.Serialization.JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "Name",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(LogBook.Core.Domain.Qso).GetProperty("Name", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[15] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info15);
            var info16 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(LogBook.Core.Domain.Qso),
                Converter = null,
                Getter = static obj => ((global::LogBook.Core.Domain.Qso)obj).Qth,
                Setter = static (obj, value) => ((global::LogBook.Core.Domain.Qso)obj).Qth = value,
                IgnoreCondition = default(global::System.Text.Json.Serialization.JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "Qth",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(LogBook.Core.Domain.Qso).GetProperty("Qth", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[16] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info16);
            var info17 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(LogBook.Core.Domain.Qso),
                Converter = null,
                Getter = static obj => ((global::LogBook.Core.Domain.Qso)obj).Gridsquare,
                Setter = static (obj, value) => ((global::LogBook.Core.Domain.Qso)obj).Gridsquare = value,
                IgnoreCondition = default(global::System.Text.Json.Serialization.JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "Gridsquare",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(LogBook.Core.Domain.Qso).GetProperty("Gridsquare", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[17] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info17);
            var info18 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(LogBook.Core.Domain.Qso),
                Converter = null,
                Getter = static obj => ((global::LogBook.Core.Domain.Qso)obj).Country,
                Setter = static (obj, value) => ((global::LogBook.Core.Domain.Qso)obj).Country = value,
                IgnoreCondition = default(global::System.Text.Json.Serialization.JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "Country",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(LogBook.Core.Domain.Qso).GetProperty("Country", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[18] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info18);
            var info19 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.Nullable<int>>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(LogBook.Core.Domain.Qso),
                Converter = null,
                Getter = static obj => ((global::LogBook.Core.Domain.Qso)obj).Dxcc,
                Setter = static (obj, value) => ((global::LogBook.Core.Domain.Qso)obj).Dxcc = value,
                IgnoreCondition = default(global::System.Text.Json.Serialization.JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "Dxcc",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(LogBook.Core.Domain.Qso).GetProperty("Dxcc", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<int>), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[19] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.Nullable<int>>(options, info19);
            var info20 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.Nullable<int>>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(LogBook.Core.Domain.Qso),
                Converter = null,
                Getter = static obj => ((global::LogBook.Core.Domain.Qso)obj).CqZone,
                Setter = static (obj, value) => ((global::LogBook.Core.Domain.Qso)obj).CqZone = value,
                IgnoreCondition = default(global::System.Text.Json.Serialization.JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "CqZone",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(LogBook.Core.Domain.Qso).GetProperty("CqZone", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<int>), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[20] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.Nullable<int>>(options, info20);
            var info21 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.Nullable<int>>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(LogBook.Core.Domain.Qso),
                Converter = null,
                Getter = static obj => ((global::LogBook.Core.Domain.Qso)obj).ItuZone,
                Setter = static (obj, value) => ((global::LogBook.Core.Domain.Qso)obj).ItuZone = value,
                IgnoreCondition = default(global::System.Text.Json.Serialization.JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "ItuZone",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(LogBook.Core.Domain.Qso).GetProperty("ItuZone", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<int>), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[21] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.Nullable<int>>(options, info21);
            var info22 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(LogBook.Core.Domain.Qso),
                Converter = null,
                Getter = static obj => ((global::LogBook.Core.Domain.Qso)obj).Continent,
                Setter = static (obj, value) => ((global::LogBook.Core.Domain.Qso)obj).Continent = value,
                IgnoreCondition = default(global::System.Text.Json.Serialization.JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "Continent",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(LogBook.Core.Domain.Qso).GetProperty("Continent", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[22] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info22);
            var info23 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(LogBook.Core.Domain.Qso),
                Converter = null,
                Getter = static obj => ((global::LogBook.Core.Domain.Qso)obj).State,
                Setter = static (obj, value) => ((global::LogBook.Core.Domain.Qso)obj).State = value,
                IgnoreCondition = default(global::System.Text.Json.Serialization.JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "State",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(LogBook.Core.Domain.Qso).GetProperty("State", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[23] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info23);
            var info24 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(LogBook.Core.Domain.Qso),
                Converter = null,
                Getter = static obj => ((global::LogBook.Core.Domain.Qso)obj).Email,
                Setter = static (obj, value) => ((global::LogBook.Core.Domain.Qso)obj).Email = value,
                IgnoreCondition = default(global::System.Text.Json.Serialization.JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "Email",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(LogBook.Core.Domain.Qso).GetProperty("Email", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[24] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info24);
            var info25 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(LogBook.Core.Domain.Qso),
                Converter = null,
                Getter = static obj => ((global::LogBook.Core.Domain.Qso)obj).QslVia,
                Setter = static (obj, value) => ((global::LogBook.Core.Domain.Qso)obj).QslVia = value,
                IgnoreCondition = default(global::System.Text.Json.Serialization.JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "QslVia",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(LogBook.Core.Domain.Qso).GetProperty("QslVia", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[25] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info25);
            var info26 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(LogBook.Core.Domain.Qso),
                Converter = null,
                Getter = static obj => ((global::LogBook.Core.Domain.Qso)obj).Operator,
                Setter = static (obj, value) => ((global::LogBook.Core.Domain.Qso)obj).Operator = value,
                IgnoreCondition = default(global::System.Text.Json.Serialization.JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "Operator",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(LogBook.Core.Domain.Qso).GetProperty("Operator", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[26] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info26);
            var info27 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(LogBook.Core.Domain.Qso),
                Converter = null,
                Getter = static obj => ((global::LogBook.Core.Domain.Qso)obj).StationCallsign,
                Setter = static (obj, value) => ((global::LogBook.Core.Domain.Qso)obj).StationCallsign = value,
                IgnoreCondition = default(global::System.Text.Json.Serialization.JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "StationCallsign",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(LogBook.Core.Domain.Qso).GetProperty("StationCallsign", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[27] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info27);
            properties[27].IsGetNullable = false;
            properties[27].IsSetNullable = false;
            var info28 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(LogBook.Core.Domain.Qso),
                Converter = null,
                Getter = static obj => ((global::LogBook.Core.Domain.Qso)obj).MyGridsquare,
                Setter = static (obj, value) => ((global::LogBook.Core.Domain.Qso)obj).MyGridsquare = value,
                IgnoreCondition = default(global::System.Text.Json.Serialization.JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "MyGridsquare",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(LogBook.Core.Domain.Qso).GetProperty("MyGridsquare", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[28] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info28);
            var info29 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(LogBook.Core.Domain.Qso),
                Converter = null,
                Getter = static obj => ((global::LogBook.Core.Domain.Qso)obj).ContestId,
                Setter = static (obj, value) => ((global::LogBook.Core.Domain.Qso)obj).ContestId = value,
                IgnoreCondition = default(global::System.Text.Json.Serialization.JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "ContestId",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(LogBook.Core.Domain.Qso).GetProperty("ContestId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[29] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info29);
            var info30 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(LogBook.Core.Domain.Qso),
                Converter = null,
                Getter = static obj => ((global::LogBook.Core.Domain.Qso)obj).SrxString,
                Setter = static (obj, value) => ((global::LogBook.Core.Domain.Qso)obj).SrxString = value,
                IgnoreCondition = default(global::System.Text.Json.Serialization.JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "SrxString",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(LogBook.Core.Domain.Qso).GetProperty("SrxString", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[30] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info30);
            var info31 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(LogBook.Core.Domain.Qso),
                Converter = null,
                Getter = static obj => ((global::LogBook.Core.Domain.Qso)obj).StxString,
                Setter = static (obj, value) => ((global::LogBook.Core.Domain.Qso)obj).StxString = value,
                IgnoreCondition = default(global::System.Text.Json.Serialization.JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "StxString",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(LogBook.Core.Domain.Qso).GetProperty("StxString", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[31] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info31);
            var info32 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(LogBook.Core.Domain.Qso),
                Converter = null,
                Getter = static obj => ((global::LogBook.Core.Domain.Qso)obj).PropMode,
                Setter = static (obj, value) => ((global::LogBook.Core.Domain.Qso)obj).PropMode = value,
                IgnoreCondition = default(global::System.Text.Json.Serialization.JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "PropMode",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(LogBook.Core.Domain.Qso).GetProperty("PropMode", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[32] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info32);
            var info33 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(LogBook.Core.Domain.Qso),
                Converter = null,
                Getter = static obj => ((global::LogBook.Core.Domain.Qso)obj).SatName,
                Setter = static (obj, value) => ((global::LogBook.Core.Domain.Qso)obj).SatName = value,
                IgnoreCondition = default(global::System.Text.Json.Serialization.JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "SatName",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(LogBook.Core.Domain.Qso).GetProperty("SatName", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[33] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info33);
            var info34 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(LogBook.Core.Domain.Qso),
                Converter = null,
                Getter = static obj => ((global::LogBook.Core.Domain.Qso)obj).SatMode,
                Setter = static (obj, value) => ((global::LogBook.Core.Domain.Qso)obj).SatMode = value,
                IgnoreCondition = default(global::System.Text.Json.Serialization.JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "SatMode",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(LogBook.Core.Domain.Qso).GetProperty("SatMode", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[34] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info34);
            var info35 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(LogBook.Core.Domain.Qso),
                Converter = null,
                Getter = static obj => ((global::LogBook.Core.Domain.Qso)obj).Comment,
                Setter = static (obj, value) => ((global::LogBook.Core.Domain.Qso)obj).Comment = value,
                IgnoreCondition = default(global::System.Text.Json.Serialization.JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "Comment",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(LogBook.Core.Domain.Qso).GetProperty("Comment", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[35] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info35);
            var info36 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(LogBook.Core.Domain.Qso),
                Converter = null,
                Getter = static obj => ((global::LogBook.Core.Domain.Qso)obj).Notes,
                Setter = static (obj, value) => ((global::LogBook.Core.Domain.Qso)obj).Notes = value,
                IgnoreCondition = default(global::System.Text.Json.Serialization.JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "Notes",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(LogBook.Core.Domain.Qso).GetProperty("Notes", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[36] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info36);
            var info37 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(LogBook.Core.Domain.Qso),
                Converter = null,
                Getter = static obj => ((global::LogBook.Core.Domain.Qso)obj).ExtraFieldsJson,
                Setter = static (obj, value) => ((global::LogBook.Core.Domain.Qso)obj).ExtraFieldsJson = value,
                IgnoreCondition = default(global::System.Text.Json.Serialization.JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "ExtraFieldsJson",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(LogBook.Core.Domain.Qso).GetProperty("ExtraFieldsJson", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[37] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info37);
            var info38 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.DateTime>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(LogBook.Core.Domain.Qso),
                Converter = null,
                Getter = static obj => ((global::LogBook.Core.Domain.Qso)obj).CreatedUtc,
                Setter = static (obj, value) => ((global::LogBook.Core.Domain.Qso)obj).CreatedUtc = value,
                IgnoreCondition = default(global::System.Text.Json.Serialization.JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "CreatedUtc",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(LogBook.Core.Domain.Qso).GetProperty("CreatedUtc", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.DateTime), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[38] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.DateTime>(options, info38);
            var info39 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.DateTime>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(LogBook.Core.Domain.Qso),
                Converter = null,
                Getter = static obj => ((global::LogBook.Core.Domain.Qso)obj).ModifiedUtc,
                Setter = static (obj, value) => ((global::LogBook.Core.Domain.Qso)obj).ModifiedUtc = value,
                IgnoreCondition = default(global::System.Text.Json.Serialization.JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "ModifiedUtc",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(LogBook.Core.Domain.Qso).GetProperty("ModifiedUtc", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.DateTime), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[39] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.DateTime>(options, info39);
            var info40 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.Guid>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(LogBook.Core.Domain.Qso),
                Converter = null,
                Getter = static obj => ((global::LogBook.Core.Domain.Qso)obj).RowVersion,
                Setter = static (obj, value) => ((global::LogBook.Core.Domain.Qso)obj).RowVersion = value,
                IgnoreCondition = default(global::System.Text.Json.Serialization.JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "RowVersion",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(LogBook.Core.Domain.Qso).GetProperty("RowVersion", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Guid), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[40] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.Guid>(options, info40);
            var info41 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.Collections.Generic.List<global::LogBook.Core.Domain.QsoConfirmation>>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(LogBook.Core.Domain.Qso),
                Converter = null,
                Getter = static obj => ((global::LogBook.Core.Domain.Qso)obj).Confirmations,
                Setter = static (obj, value) => ((global::LogBook.Core.Domain.Qso)obj).Confirmations = value,
                IgnoreCondition = default(global::System.Text.Json.Serialization.JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "Confirmations",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(LogBook.Core.Domain.Qso).GetProperty("Confirmations", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Collections.Generic.List<global::LogBook.Core.Domain.QsoConfirmation>), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[41] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.Collections.Generic.List<global::LogBook.Core.Domain.QsoConfirmation>>(options, info41);
            properties[41].IsGetNullable = false;
            properties[41].IsSetNullable = false;
            var info42 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.Collections.Generic.List<global::LogBook.Core.Domain.QsoReference>>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(LogBook.Core.Domain.Qso),
                Converter = null,
                Getter = static obj => ((global::LogBook.Core.Domain.Qso)obj).References,
                Setter = static (obj, value) => ((global::LogBook.Core.Domain.Qso)obj).References = value,
                IgnoreCondition = default(global::System.Text.Json.Serialization.JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "References",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(LogBook.Core.Domain.Qso).GetProperty("References", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Collections.Generic.List<global::LogBook.Core.Domain.QsoReference>), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[42] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.Collections.Generic.List<global::LogBook.Core.Domain.QsoReference>>(options, info42);
            properties[42].IsGetNullable = false;
            properties[42].IsSetNullable = false;
            return properties;
        }
    }
}
