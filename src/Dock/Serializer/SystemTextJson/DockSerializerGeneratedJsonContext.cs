/*
 * Provides System.Text.Json metadata for the dock layout model, its windows, collections and
 * enums, and the app's tool view models, so a layout tree can be read and written from that
 * metadata. Each registered type has a public property that asks the context's Options for the
 * type's JsonTypeInfo on first read and caches it in a private field. A matching private Create_
 * method builds that metadata. It first lets a converter registered in the options take over, and
 * otherwise builds value metadata for primitives or object metadata for classes. It then tags the
 * result with this context as its originating resolver.
 */
#pragma warning disable CS0162
#pragma warning disable CS8604
#pragma warning disable CS9264

using System.Text.Json;

namespace Dock.Serializer.SystemTextJson
{
    // Metadata mode means only type and property descriptions are provided, with no fast-path
    // writers; that is why SerializeHandler is null in the object metadata below and all writing
    // goes through property metadata.
    [System.Text.Json.Serialization.JsonSourceGenerationOptionsAttribute(GenerationMode = System.Text.Json.Serialization.JsonSourceGenerationMode.Metadata)]
    [System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Dock.Avalonia.Controls.ManagedDockWindowDocument), TypeInfoPropertyName="DockType0")]
    [System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Dock.Avalonia.Controls.ManagedWindowDock), TypeInfoPropertyName="DockType1")]
    [System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Dock.Model.Controls.IDocumentTemplate), TypeInfoPropertyName="DockType2")]
    [System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Dock.Model.Controls.IRootDock), TypeInfoPropertyName="DockType3")]
    [System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Dock.Model.Controls.IToolTemplate), TypeInfoPropertyName="DockType4")]
    [System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Dock.Model.Core.DockCapabilityOverrides), TypeInfoPropertyName="DockType5")]
    [System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Dock.Model.Core.DockCapabilityPolicy), TypeInfoPropertyName="DockType6")]
    [System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Dock.Model.Core.DockRect), TypeInfoPropertyName="DockType7")]
    [System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Dock.Model.Core.IDock), TypeInfoPropertyName="DockType8")]
    [System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Dock.Model.Core.IDockWindow), TypeInfoPropertyName="DockType9")]
    [System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Dock.Model.Core.IDockable), TypeInfoPropertyName="DockType10")]
    [System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Dock.Model.Mvvm.Controls.DockDock), TypeInfoPropertyName="DockType11")]
    [System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Dock.Model.Mvvm.Controls.Document), TypeInfoPropertyName="DockType12")]
    [System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Dock.Model.Mvvm.Controls.DocumentDock), TypeInfoPropertyName="DockType13")]
    [System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Dock.Model.Mvvm.Controls.GridDock), TypeInfoPropertyName="DockType14")]
    [System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Dock.Model.Mvvm.Controls.GridDockSplitter), TypeInfoPropertyName="DockType15")]
    [System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Dock.Model.Mvvm.Controls.ProportionalDock), TypeInfoPropertyName="DockType16")]
    [System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Dock.Model.Mvvm.Controls.ProportionalDockSplitter), TypeInfoPropertyName="DockType17")]
    [System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Dock.Model.Mvvm.Controls.RootDock), TypeInfoPropertyName="DockType18")]
    [System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Dock.Model.Mvvm.Controls.SplitViewDock), TypeInfoPropertyName="DockType19")]
    [System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Dock.Model.Mvvm.Controls.StackDock), TypeInfoPropertyName="DockType20")]
    [System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Dock.Model.Mvvm.Controls.Tool), TypeInfoPropertyName="DockType21")]
    [System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Dock.Model.Mvvm.Controls.ToolDock), TypeInfoPropertyName="DockType22")]
    [System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Dock.Model.Mvvm.Controls.UniformGridDock), TypeInfoPropertyName="DockType23")]
    [System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Dock.Model.Mvvm.Controls.WrapDock), TypeInfoPropertyName="DockType24")]
    [System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Dock.Model.Mvvm.Core.DockWindow), TypeInfoPropertyName="DockType25")]
    [System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::LogBook.App.ViewModels.CallsignInfoToolViewModel), TypeInfoPropertyName="DockType26")]
    [System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::LogBook.App.ViewModels.ClusterToolViewModel), TypeInfoPropertyName="DockType27")]
    [System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::LogBook.App.ViewModels.LogToolViewModel), TypeInfoPropertyName="DockType28")]
    [System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::LogBook.App.ViewModels.MapToolViewModel), TypeInfoPropertyName="DockType29")]
    [System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::LogBook.App.ViewModels.QsoEntryToolViewModel), TypeInfoPropertyName="DockType30")]
    [System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::System.Collections.Generic.IList<global::Dock.Model.Core.IDockWindow>), TypeInfoPropertyName="DockType31")]
    [System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::System.Collections.Generic.IList<global::Dock.Model.Core.IDockable>), TypeInfoPropertyName="DockType32")]
    [System.Text.Json.Serialization.JsonSerializableAttribute(typeof(object))]
    [System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::System.Collections.Generic.Dictionary<string, global::System.Func<global::Dock.Model.Core.IDockable>>), TypeInfoPropertyName="DockType33")]
    [System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::System.Collections.Generic.Dictionary<string, global::System.Func<global::Dock.Model.Core.IHostWindow>>), TypeInfoPropertyName="DockType34")]
    [System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::System.Collections.Generic.Dictionary<string, global::System.Func<object>>), TypeInfoPropertyName="DockType35")]
    [System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::System.Collections.Generic.IDictionary<string, global::System.Func<global::Dock.Model.Core.IDockable>>), TypeInfoPropertyName="DockType36")]
    [System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::System.Collections.Generic.List<global::Dock.Model.Core.IDockWindow>), TypeInfoPropertyName="DockType37")]
    [System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::System.Collections.Generic.List<global::Dock.Model.Core.IDockable>), TypeInfoPropertyName="DockType38")]
    [System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::System.Collections.ObjectModel.ObservableCollection<global::Dock.Model.Core.IDockWindow>), TypeInfoPropertyName="DockType39")]
    [System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::System.Collections.ObjectModel.ObservableCollection<global::Dock.Model.Core.IDockable>), TypeInfoPropertyName="DockType40")]
    [System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::System.Type), TypeInfoPropertyName="DockType41")]
    [System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Dock.Model.Core.MdiWindowState), TypeInfoPropertyName="DockType42")]
    [System.Text.Json.Serialization.JsonSerializableAttribute(typeof(int))]
    [System.Text.Json.Serialization.JsonSerializableAttribute(typeof(string))]
    [System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Dock.Model.Core.IFactory), TypeInfoPropertyName="DockType43")]
    [System.Text.Json.Serialization.JsonSerializableAttribute(typeof(bool))]
    [System.Text.Json.Serialization.JsonSerializableAttribute(typeof(double))]
    [System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Dock.Model.Core.DockMode), TypeInfoPropertyName="DockType44")]
    [System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Dock.Model.Core.DockingWindowState), TypeInfoPropertyName="DockType45")]
    [System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Dock.Model.Core.PinnedDockDisplayMode?), TypeInfoPropertyName="DockType46")]
    [System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Dock.Model.Core.DockRect?), TypeInfoPropertyName="DockType47")]
    [System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Dock.Model.Core.DockOperationMask), TypeInfoPropertyName="DockType48")]
    [System.Text.Json.Serialization.JsonSerializableAttribute(typeof(bool?), TypeInfoPropertyName="DockType49")]
    [System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Dock.Model.Core.DocumentLayoutMode), TypeInfoPropertyName="DockType50")]
    [System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Dock.Model.Core.DocumentTabLayout), TypeInfoPropertyName="DockType51")]
    [System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Dock.Model.Core.DocumentCloseButtonShowMode), TypeInfoPropertyName="DockType52")]
    [System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Dock.Model.Core.GridResizeDirection), TypeInfoPropertyName="DockType53")]
    [System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Dock.Model.Core.Orientation), TypeInfoPropertyName="DockType54")]
    [System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Dock.Model.Controls.IToolDock), TypeInfoPropertyName="DockType55")]
    [System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Dock.Model.Core.PinnedDockDisplayMode), TypeInfoPropertyName="DockType56")]
    [System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Dock.Model.Core.DockFloatingWindowHostMode), TypeInfoPropertyName="DockType57")]
    [System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Dock.Model.Core.SplitViewDisplayMode), TypeInfoPropertyName="DockType58")]
    [System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Dock.Model.Core.SplitViewPanePlacement), TypeInfoPropertyName="DockType59")]
    [System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Dock.Model.Core.Alignment), TypeInfoPropertyName="DockType60")]
    [System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Dock.Model.Core.GripMode), TypeInfoPropertyName="DockType61")]
    [System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Dock.Model.Core.DockWindowState), TypeInfoPropertyName="DockType62")]
    [System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Dock.Model.Core.DockWindowOwnerMode), TypeInfoPropertyName="DockType63")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Text.Json.SourceGeneration", "10.0.15.7010")]
    internal sealed partial class DockSerializerGeneratedJsonContext : System.Text.Json.Serialization.JsonSerializerContext, System.Text.Json.Serialization.Metadata.IJsonTypeInfoResolver
    {
        /// <summary>
        /// Cache fields start as null and are filled by the first read of their property; after
        /// that, each read returns the stored instance without consulting Options again.
        /// </summary>
        private System.Text.Json.Serialization.Metadata.JsonTypeInfo<bool> _Boolean;
        private System.Text.Json.Serialization.Metadata.JsonTypeInfo<bool?> _DockType49;
        private System.Text.Json.Serialization.Metadata.JsonTypeInfo<double> _Double;
        /// <summary>
        /// double? is not in the attribute list above, yet it has its own cache field and property
        /// here alongside the registered types.
        /// </summary>
        private System.Text.Json.Serialization.Metadata.JsonTypeInfo<double?> _NullableDouble;
        private System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Dock.Avalonia.Controls.ManagedDockWindowDocument> _DockType0;

        /// <summary>
        /// Cached accessor for bool metadata; callers use this to pass a typed
        /// JsonTypeInfo&lt;bool&gt; to serializer calls instead of resolving by Type each time.
        /// </summary>
        public System.Text.Json.Serialization.Metadata.JsonTypeInfo<bool> Boolean
        {
            // The lookup goes through Options, so any resolver chain configured there decides the
            // result. The cast throws InvalidCastException if the returned info is not for bool.
            get => _Boolean ?? (_Boolean = (System.Text.Json.Serialization.Metadata.JsonTypeInfo<bool>)Options.GetTypeInfo(typeof(bool)));
        }

        /// <summary>
        /// Builds bool metadata for the given options; every Create_ method in this class follows
        /// the same two-branch shape and ends by setting OriginatingResolver.
        /// </summary>
        private System.Text.Json.Serialization.Metadata.JsonTypeInfo<bool> Create_Boolean(JsonSerializerOptions options)
        {
            // TryGetTypeInfoForRuntimeCustomConverter succeeds when options.Converters holds a
            // converter that handles bool. In that case the metadata wraps that converter and the
            // built-in one is skipped, so user converters take priority.
            if (!TryGetTypeInfoForRuntimeCustomConverter<bool>(options, out System.Text.Json.Serialization.Metadata.JsonTypeInfo<bool> jsonTypeInfo))
            {
                // With no custom converter, the library's BooleanConverter reads and writes JSON
                // true and false.
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateValueInfo<bool>(options, global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.BooleanConverter);
            }

            // Set in both branches, so even metadata built around a user converter records this
            // context as its source.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Accessor for bool? metadata under its assigned name DockType49, cached like the others.
        /// </summary>
        public System.Text.Json.Serialization.Metadata.JsonTypeInfo<bool?> DockType49
        {
            get => _DockType49 ?? (_DockType49 = (System.Text.Json.Serialization.Metadata.JsonTypeInfo<bool?>)Options.GetTypeInfo(typeof(bool?)));
        }

        /// <summary>
        /// Builds bool? metadata; unlike bool, there is no ready-made converter, so one is
        /// composed.
        /// </summary>
        private System.Text.Json.Serialization.Metadata.JsonTypeInfo<bool?> Create_DockType49(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<bool?>(options, out System.Text.Json.Serialization.Metadata.JsonTypeInfo<bool?> jsonTypeInfo))
            {
                // GetNullableConverter<bool> wraps whatever bool converter the options resolve.
                // JSON null becomes a null bool?, while true or false go through the bool
                // converter, so a custom bool converter also applies inside bool?.
                global::System.Text.Json.Serialization.JsonConverter converter1 =
                    global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.GetNullableConverter<bool>(options);
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateValueInfo<bool?>(options, converter1);
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Cached accessor for double metadata, resolved through Options on first read.
        /// </summary>
        public System.Text.Json.Serialization.Metadata.JsonTypeInfo<double> Double
        {
            get => _Double ?? (_Double = (System.Text.Json.Serialization.Metadata.JsonTypeInfo<double>)Options.GetTypeInfo(typeof(double)));
        }

        /// <summary>
        /// Builds double metadata with the same custom-converter check as Create_Boolean.
        /// </summary>
        private System.Text.Json.Serialization.Metadata.JsonTypeInfo<double> Create_Double(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<double>(options, out System.Text.Json.Serialization.Metadata.JsonTypeInfo<double> jsonTypeInfo))
            {
                // The built-in DoubleConverter reads and writes JSON numbers. Whether quoted
                // numbers or named values like NaN are accepted is left to the number handling of
                // the options.
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateValueInfo<double>(options, global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.DoubleConverter);
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Cached accessor for double? metadata, the nullable counterpart of Double.
        /// </summary>
        public System.Text.Json.Serialization.Metadata.JsonTypeInfo<double?> NullableDouble
        {
            get => _NullableDouble ?? (_NullableDouble = (System.Text.Json.Serialization.Metadata.JsonTypeInfo<double?>)Options.GetTypeInfo(typeof(double?)));
        }

        /// <summary>
        /// Builds double? metadata by the same route as bool?.
        /// </summary>
        private System.Text.Json.Serialization.Metadata.JsonTypeInfo<double?> Create_NullableDouble(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<double?>(options, out System.Text.Json.Serialization.Metadata.JsonTypeInfo<double?> jsonTypeInfo))
            {
                // The nullable wrapper maps JSON null to a null double? and passes any other token
                // to the double converter resolved from options; for example, 2.5 reads as 2.5 and
                // null reads as null.
                global::System.Text.Json.Serialization.JsonConverter converter1 =
                    global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.GetNullableConverter<double>(options);
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateValueInfo<double?>(options, converter1);
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Accessor for ManagedDockWindowDocument metadata under the name DockType0.
        /// </summary>
        public System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Dock.Avalonia.Controls.ManagedDockWindowDocument> DockType0
        {
            get => _DockType0 ?? (_DockType0 = (System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Dock.Avalonia.Controls.ManagedDockWindowDocument>)Options.GetTypeInfo(typeof(global::Dock.Avalonia.Controls.ManagedDockWindowDocument)));
        }

        /// <summary>
        /// Builds object metadata for ManagedDockWindowDocument, a class that has to be constructed
        /// from a value found in the JSON.
        /// </summary>
        private System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Dock.Avalonia.Controls.ManagedDockWindowDocument> Create_DockType0(JsonSerializerOptions options)
        {
            // A converter registered in options for this type replaces all of the constructor and
            // property wiring below.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Dock.Avalonia.Controls.ManagedDockWindowDocument>(options, out System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Dock.Avalonia.Controls.ManagedDockWindowDocument> jsonTypeInfo))
            {
                // ObjectCreator is null, so no parameterless construction is offered.
                // Deserialization instead collects constructor arguments and calls the constructor
                // that takes an IDockWindow, casting args[0]; DockType0CtorParamInit must
                // therefore describe exactly that one parameter at position 0, or the cast or
                // index fails. Property metadata is produced lazily by DockType0PropInit with the
                // captured options. The attribute provider looks up, by reflection, the instance
                // constructor with a single IDockWindow parameter, public or not; it yields null
                // if no such constructor exists.
                global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Dock.Avalonia.Controls.ManagedDockWindowDocument> objectInfo = new()
                {
                    ObjectCreator = null,
                    ObjectWithParameterizedConstructorCreator = static args => new global::Dock.Avalonia.Controls.ManagedDockWindowDocument((global::Dock.Model.Core.IDockWindow)args[0]),
                    PropertyMetadataInitializer = (_) => DockType0PropInit(options),
                    ConstructorParameterMetadataInitializer = DockType0CtorParamInit,
                    ConstructorAttributeProviderFactory = () => typeof(global::Dock.Avalonia.Controls.ManagedDockWindowDocument).GetConstructor(global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, new global::System.Type[]{typeof(global::Dock.Model.Core.IDockWindow)}, null),
                    SerializeHandler = null
                };

                // CreateObjectInfo combines the creator, the constructor parameters and the
                // property initializers into one JsonTypeInfo bound to these options.
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo(options, objectInfo);
                // A null NumberHandling means the type sets no number handling of its own, so it
                // inherits the number handling of the options.
                jsonTypeInfo.NumberHandling = null;
            }

            // Marks this context as the source of the object metadata, matching the value-type
            // builders above.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
    }
}
