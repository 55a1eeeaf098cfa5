/*
 * Supplies System.Text.Json with the property metadata for UniformGridDock, so the context can
 * read and write that type without reflecting over its members while it runs. DockType23PropInit
 * fills one JsonPropertyInfoValues record per property and turns each into a JsonPropertyInfo tied
 * to the given options through JsonMetadataServices.CreatePropertyInfo. It returns a 54-slot
 * array. The method name matches the DockType23 entry in the attribute list, which registers
 * UniformGridDock. Slot order sets the write order: the type's own Rows and Columns come first,
 * then members declared on DockBase, then those on DockableBase.
 */
#nullable disable annotations
#nullable enable warnings // Generated code models null reference analysis at the time of generation, which may differ from current analysis.
#pragma warning disable CS0162 // Unreachable code detected.
#pragma warning disable CS0219 // Variable assigned but never used.
#pragma warning disable IL2026 // Members annotated with 'RequiresUnreferencedCodeAttribute' require dynamic access otherwise can break functionality when trimming application code
#pragma warning disable IL2067 // 'target' argument does not satisfy 'DynamicallyAccessedMembersAttribute' in call to target method. The parameter of method does not have matching annotations.
#pragma warning disable IL2072 // 'target' argument does not satisfy 'DynamicallyAccessedMembersAttribute' in call to target method. The return value of the source method does not have matching annotations.
#pragma warning disable CA1861 // Avoid constant arrays as arguments

namespace Dock.Serializer.SystemTextJson
{
    // The attribute list names each type this context can describe. TypeInfoPropertyName gives
    // each type's accessor its name, so DockType23 is the UniformGridDock entry whose properties
    // are built below. Metadata generation mode means the context supplies only type and property
    // descriptions, and System.Text.Json's own converters do the reading and writing. Entries
    // without a TypeInfoPropertyName, such as object, int, string, bool and double, keep their
    // default names. The interface, collection and nullable entries let nested members typed as
    // IDockable, IList of IDockable, DockRect? and similar be resolved when they appear inside a
    // dock.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Text.Json.SourceGeneration", "10.0.15.7010")]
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
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Dock.Model.Core.PinnedDockDisplayMode?), TypeInfoPropertyName = "DockType46")]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Dock.Model.Core.DockRect?), TypeInfoPropertyName = "DockType47")]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Dock.Model.Core.DockOperationMask), TypeInfoPropertyName = "DockType48")]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(bool?), TypeInfoPropertyName = "DockType49")]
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
    internal sealed partial class DockSerializerGeneratedJsonContext : global::System.Text.Json.Serialization.JsonSerializerContext, global::System.Text.Json.Serialization.Metadata.IJsonTypeInfoResolver
    {
        // Receives the options the context is bound to, and ties every JsonPropertyInfo it creates
        // to them. Each getter and setter is a static lambda that casts the boxed instance to the
        // declaring type and reads or assigns the property directly, so no reflection runs while
        // data is read or written. An instance of the wrong type fails at the cast with
        // InvalidCastException. Reflection happens only inside each AttributeProviderFactory, and
        // only when something asks for that property's custom attributes.
        private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] DockType23PropInit(global::System.Text.Json.JsonSerializerOptions options)
        {
            // The size is fixed at 54 because exactly 54 blocks follow, filling indices 0 through
            // 53. Adding a block without growing the array makes the last store throw
            // IndexOutOfRangeException. Removing one without shrinking it leaves a null slot at
            // the end.
            var properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[54];

            // Rows is declared on UniformGridDock itself, so both lambdas cast straight to that
            // type. As an int, the JSON value must be a whole number within Int32 range. A
            // fraction or an out-of-range number makes reading throw JsonException. A quoted
            // number such as "3" is accepted only if the options' NumberHandling allows reading
            // numbers from strings, because NumberHandling is null here.
            var info0 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int>
            {
                // These flags describe an ordinary public, non-virtual property. A null Converter
                // means the converter for the value type comes from the options. A null
                // IgnoreCondition leaves skipping to the options' DefaultIgnoreCondition.
                // HasJsonInclude and IsExtensionData are false. A null JsonPropertyName means the
                // JSON key is PropertyName, passed through the options' naming policy if one is
                // set. Every block below repeats these settings, so the later notes cover only
                // what differs.
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Dock.Model.Mvvm.Controls.UniformGridDock),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Mvvm.Controls.UniformGridDock)obj).Rows,
                Setter = static (obj, value) => ((global::Dock.Model.Mvvm.Controls.UniformGridDock)obj).Rows = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Rows",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Controls.UniformGridDock).GetProperty("Rows", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, binder: null, returnType: typeof(int), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };

            // CreatePropertyInfo turns the value record into a working JsonPropertyInfo bound to
            // options. Storing it in slot 0 makes Rows the first property written for a
            // UniformGridDock, ahead of every later slot.
            properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info0);

            // Columns follows the same Int32 rules as Rows. The two are independent, and nothing
            // in this metadata requires either to be positive or relates them to the number of
            // entries in VisibleDockables. A stored value of 0 or -1 therefore reads back
            // unchanged.
            var info1 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Dock.Model.Mvvm.Controls.UniformGridDock),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Mvvm.Controls.UniformGridDock)obj).Columns,
                Setter = static (obj, value) => ((global::Dock.Model.Mvvm.Controls.UniformGridDock)obj).Columns = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Columns",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Controls.UniformGridDock).GetProperty("Columns", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, binder: null, returnType: typeof(int), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };

            // Slot 1. A UniformGridDock with 2 rows and 3 columns is written as Rows 2, then
            // Columns 3, before any inherited property.
            properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info1);

            // From this slot through slot 16 the declaring type is DockBase, so the lambdas cast
            // to DockBase. That works only if the UniformGridDock instance also derives from
            // DockBase. The value is typed as IList of IDockable, so list handling comes from the
            // metadata the options resolve for that interface (registered as DockType32). Unless
            // polymorphism is set up for IDockable, each element is described by the IDockable
            // entry rather than by its runtime class.
            var info2 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.Collections.Generic.IList<global::Dock.Model.Core.IDockable>>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Dock.Model.Mvvm.Core.DockBase),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Mvvm.Core.DockBase)obj).VisibleDockables,
                Setter = static (obj, value) => ((global::Dock.Model.Mvvm.Core.DockBase)obj).VisibleDockables = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "VisibleDockables",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockBase).GetProperty("VisibleDockables", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, binder: null, returnType: typeof(global::System.Collections.Generic.IList<global::Dock.Model.Core.IDockable>), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };

            // On reading, a JSON null for VisibleDockables is passed to the setter as null. When
            // the key is absent the setter is not called, and whatever the instance held after
            // construction stays in place.
            properties[2] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info2);

            // ActiveDockable, like DefaultDockable and FocusedDockable after it, holds one
            // IDockable reference. On writing, the referenced object is serialized in place as a
            // nested value. A dockable that also sits in VisibleDockables therefore appears twice
            // in the output, unless the options set a ReferenceHandler that writes it once and
            // refers back to it.
            var info3 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::Dock.Model.Core.IDockable>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Dock.Model.Mvvm.Core.DockBase),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Mvvm.Core.DockBase)obj).ActiveDockable,
                Setter = static (obj, value) => ((global::Dock.Model.Mvvm.Core.DockBase)obj).ActiveDockable = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "ActiveDockable",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockBase).GetProperty("ActiveDockable", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, binder: null, returnType: typeof(global::Dock.Model.Core.IDockable), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };

            // Slot 3. Without reference handling, reading builds the nested value as its own
            // instance. After a round trip it is no longer the same object as the matching list
            // entry.
            properties[3] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info3);

            // DefaultDockable has the same shape as ActiveDockable: a public getter and setter
            // declared on DockBase, with the value typed as the IDockable interface and resolved
            // through the options' metadata for it.
            var info4 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::Dock.Model.Core.IDockable>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Dock.Model.Mvvm.Core.DockBase),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Mvvm.Core.DockBase)obj).DefaultDockable,
                Setter = static (obj, value) => ((global::Dock.Model.Mvvm.Core.DockBase)obj).DefaultDockable = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "DefaultDockable",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockBase).GetProperty("DefaultDockable", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, binder: null, returnType: typeof(global::Dock.Model.Core.IDockable), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };

            // Slot 4. A null DefaultDockable is written as JSON null unless the options'
            // DefaultIgnoreCondition skips nulls, since this property sets no IgnoreCondition of
            // its own.
            properties[4] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info4);

            // FocusedDockable is the third single IDockable reference on DockBase. Suppose a
            // dockable reached through any of these references has an Owner that points back to
            // this dock. The graph then loops, and without a ReferenceHandler the writer keeps
            // descending until it passes the options' MaxDepth and throws JsonException.
            var info5 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::Dock.Model.Core.IDockable>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Dock.Model.Mvvm.Core.DockBase),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Mvvm.Core.DockBase)obj).FocusedDockable,
                Setter = static (obj, value) => ((global::Dock.Model.Mvvm.Core.DockBase)obj).FocusedDockable = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "FocusedDockable",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockBase).GetProperty("FocusedDockable", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, binder: null, returnType: typeof(global::Dock.Model.Core.IDockable), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };

            // Slot 5, the last of the three single-reference properties, so the three are written
            // next to each other in the order Active, Default, Focused.
            properties[5] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info5);

            // IsActive is a plain bool with a getter and a setter. The JSON token must be true or
            // false. Any other token, including the string "true" or the number 1, makes reading
            // throw JsonException.
            var info6 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<bool>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Dock.Model.Mvvm.Core.DockBase),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Mvvm.Core.DockBase)obj).IsActive,
                Setter = static (obj, value) => ((global::Dock.Model.Mvvm.Core.DockBase)obj).IsActive = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "IsActive",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockBase).GetProperty("IsActive", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, binder: null, returnType: typeof(bool), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };

            // Slot 6. If the IsActive key is missing, the property keeps the value the instance
            // had after construction.
            properties[6] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info6);

            // OpenedDockablesCount has a public setter here, so a number read from JSON is stored
            // as is. Nothing in this metadata ties it to the real size of VisibleDockables. A
            // document that says 5 for a list of 2 restores both values unchanged.
            var info7 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Dock.Model.Mvvm.Core.DockBase),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Mvvm.Core.DockBase)obj).OpenedDockablesCount,
                Setter = static (obj, value) => ((global::Dock.Model.Mvvm.Core.DockBase)obj).OpenedDockablesCount = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "OpenedDockablesCount",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockBase).GetProperty("OpenedDockablesCount", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, binder: null, returnType: typeof(int), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };

            // Slot 7. Written as an int number under the key OpenedDockablesCount, or under that
            // name as changed by the options' naming policy.
            properties[7] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info7);

            // CanCloseLastDockable is a settable bool on DockBase, read and written like IsActive.
            // It therefore survives a save and a later load.
            var info8 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<bool>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Dock.Model.Mvvm.Core.DockBase),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Mvvm.Core.DockBase)obj).CanCloseLastDockable,
                Setter = static (obj, value) => ((global::Dock.Model.Mvvm.Core.DockBase)obj).CanCloseLastDockable = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "CanCloseLastDockable",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockBase).GetProperty("CanCloseLastDockable", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, binder: null, returnType: typeof(bool), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };

            // Slot 8. Reading assigns properties in the order their keys appear in the JSON, not
            // in slot order. The slot number only decides where this key lands when writing.
            properties[8] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info8);

            // The DockCapabilityPolicy value is handled by the metadata registered for
            // DockCapabilityPolicy (DockType6), using whatever converter the options resolve for
            // it. An absent key leaves the instance's current value in place.
            var info9 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::Dock.Model.Core.DockCapabilityPolicy>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Dock.Model.Mvvm.Core.DockBase),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Mvvm.Core.DockBase)obj).DockCapabilityPolicy,
                Setter = static (obj, value) => ((global::Dock.Model.Mvvm.Core.DockBase)obj).DockCapabilityPolicy = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "DockCapabilityPolicy",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockBase).GetProperty("DockCapabilityPolicy", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, binder: null, returnType: typeof(global::Dock.Model.Core.DockCapabilityPolicy), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };

            // Slot 9, the last settable DockBase property before the getter-only group in slots 10
            // to 15.
            properties[9] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info9);

            // Setter is null, so CanGoBack is written from its getter but never assigned on
            // reading. A CanGoBack key in incoming JSON is skipped. The written value shows the
            // instance's state at the time of writing, and loading does not restore it.
            var info10 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<bool>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Dock.Model.Mvvm.Core.DockBase),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Mvvm.Core.DockBase)obj).CanGoBack,
                Setter = null,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "CanGoBack",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockBase).GetProperty("CanGoBack", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, binder: null, returnType: typeof(bool), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };

            // Slot 10. If the options set IgnoreReadOnlyProperties, this slot and the other
            // getter-only slots through 15 are left out of the output altogether.
            properties[10] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info10);

            // CanGoForward is getter-only like CanGoBack. It is written on output and skipped on
            // input.
            var info11 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<bool>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Dock.Model.Mvvm.Core.DockBase),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Mvvm.Core.DockBase)obj).CanGoForward,
                Setter = null,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "CanGoForward",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockBase).GetProperty("CanGoForward", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, binder: null, returnType: typeof(bool), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };

            // Slot 11. It directly follows CanGoBack, so the two flags are written side by side.
            properties[11] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info11);

            // GoBack is an ICommand exposed only through a getter, so reading never replaces it.
            // Writing hands the command object to whatever metadata the options resolve for the
            // ICommand interface. Unless a converter or polymorphism is configured for it, that
            // metadata covers only the members the interface itself declares.
            var info12 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.Windows.Input.ICommand>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Dock.Model.Mvvm.Core.DockBase),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Mvvm.Core.DockBase)obj).GoBack,
                Setter = null,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "GoBack",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockBase).GetProperty("GoBack", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, binder: null, returnType: typeof(global::System.Windows.Input.ICommand), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };

            // Slot 12. It is created the same way as the settable slots; the missing setter alone
            // keeps it write-only.
            properties[12] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info12);
            // Marks the getter as non-nullable. This takes effect only when the options enable
            // RespectNullableAnnotations: then a null GoBack makes writing throw JsonException,
            // and otherwise null is written like any other value. No IsSetNullable is set because
            // there is no setter to guard.
            properties[12].IsGetNullable = false;

            // GoForward has the same getter-only ICommand shape as GoBack: written when present,
            // never read back.
            var info13 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.Windows.Input.ICommand>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Dock.Model.Mvvm.Core.DockBase),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Mvvm.Core.DockBase)obj).GoForward,
                Setter = null,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "GoForward",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockBase).GetProperty("GoForward", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, binder: null, returnType: typeof(global::System.Windows.Input.ICommand), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };

            // Slot 13. It follows GoBack, so the two navigation commands sit next to each other in
            // the output.
            properties[13] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info13);
            // Same non-null getter rule as GoBack. Under RespectNullableAnnotations, a null
            // GoForward stops writing with JsonException.
            properties[13].IsGetNullable = false;

            // Navigate is the third getter-only command. Like GoBack and GoForward, it can be
            // written but cannot be set from JSON.
            var info14 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.Windows.Input.ICommand>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Dock.Model.Mvvm.Core.DockBase),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Mvvm.Core.DockBase)obj).Navigate,
                Setter = null,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Navigate",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockBase).GetProperty("Navigate", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, binder: null, returnType: typeof(global::System.Windows.Input.ICommand), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };

            // Slot 14. It is left out entirely when the options set IgnoreReadOnlyProperties.
            properties[14] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info14);
            // Navigate's getter is treated as non-nullable, and this is checked only when the
            // options respect nullable annotations.
            properties[14].IsGetNullable = false;

            // Close is the last getter-only ICommand in the DockBase group. It is written through
            // the ICommand metadata and ignored when reading.
            var info15 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.Windows.Input.ICommand>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Dock.Model.Mvvm.Core.DockBase),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Mvvm.Core.DockBase)obj).Close,
                Setter = null,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Close",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockBase).GetProperty("Close", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, binder: null, returnType: typeof(global::System.Windows.Input.ICommand), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };

            // Slot 15, ending the run of getter-only members that began at slot 10.
            properties[15] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info15);
            // Close's getter is flagged non-nullable, enforced with JsonException only under
            // RespectNullableAnnotations.
            properties[15].IsGetNullable = false;

            // EnableGlobalDocking is the last DockBase property. Unlike the commands before it, it
            // has a setter, so its bool value is restored on reading.
            var info16 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<bool>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Dock.Model.Mvvm.Core.DockBase),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Mvvm.Core.DockBase)obj).EnableGlobalDocking,
                Setter = static (obj, value) => ((global::Dock.Model.Mvvm.Core.DockBase)obj).EnableGlobalDocking = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "EnableGlobalDocking",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockBase).GetProperty("EnableGlobalDocking", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, binder: null, returnType: typeof(bool), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };

            // Slot 16 closes the DockBase group. Every slot from 17 onward casts to DockableBase
            // instead.
            properties[16] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info16);

            // From here to the end the declaring type is DockableBase. The lambdas cast to it, and
            // AttributeProviderFactory looks the property up on DockableBase. Id is a string, so
            // any JSON string is stored as given, with no trimming or format check. An empty
            // string stays distinct from null.
            var info17 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Dock.Model.Mvvm.Core.DockableBase),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).Id,
                Setter = static (obj, value) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).Id = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Id",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockableBase).GetProperty("Id", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, binder: null, returnType: typeof(string), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };

            // Slot 17, the first property inherited from DockableBase.
            properties[17] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info17);
            // Id's getter is marked non-nullable. With RespectNullableAnnotations on, a null Id
            // makes writing throw JsonException.
            properties[17].IsGetNullable = false;
            // Id's setter is also marked non-nullable. Under RespectNullableAnnotations, a JSON
            // null for Id throws JsonException instead of reaching the setter. An absent key is a
            // separate case and leaves Id untouched.
            properties[17].IsSetNullable = false;

            // Title follows the same string rules as Id, and both nullability flags are set on it
            // after creation in the same way.
            var info18 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Dock.Model.Mvvm.Core.DockableBase),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).Title,
                Setter = static (obj, value) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).Title = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Title",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockableBase).GetProperty("Title", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, binder: null, returnType: typeof(string), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };

            // Slot 18, placed straight after Id, so the two strings are written together.
            properties[18] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info18);
            // Title's getter is non-nullable under RespectNullableAnnotations: a null Title stops
            // writing.
            properties[18].IsGetNullable = false;
            // Title's setter rejects a JSON null under RespectNullableAnnotations. Without that
            // option, null is passed to the setter.
            properties[18].IsSetNullable = false;

            // Context is typed as object, so writing looks up metadata for the runtime type of the
            // value. If the options' resolver has no metadata for that type, writing throws
            // NotSupportedException. On reading, the original type is unknown, and with default
            // options a JsonElement holding the raw JSON is stored instead.
            var info19 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<object>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Dock.Model.Mvvm.Core.DockableBase),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).Context,
                Setter = static (obj, value) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).Context = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Context",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockableBase).GetProperty("Context", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, binder: null, returnType: typeof(object), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };

            // Slot 19. A null Context is written as JSON null unless the options'
            // DefaultIgnoreCondition leaves nulls out.
            properties[19] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info19);

            // Owner holds an IDockable. Suppose it points to a dock whose VisibleDockables
            // contains this dockable. The output then nests the dock again inside its own child,
            // and without a ReferenceHandler this repeats until MaxDepth is passed and
            // JsonException is thrown.
            var info20 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::Dock.Model.Core.IDockable>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Dock.Model.Mvvm.Core.DockableBase),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).Owner,
                Setter = static (obj, value) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).Owner = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Owner",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockableBase).GetProperty("Owner", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, binder: null, returnType: typeof(global::Dock.Model.Core.IDockable), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };

            // Slot 20. Owner is written with the IDockable metadata, the same as the other
            // interface-typed references.
            properties[20] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info20);

            // OriginalOwner is a second IDockable reference on DockableBase, with the same read
            // and write rules as Owner. If both hold the same object, it is written twice unless
            // reference handling is on.
            var info21 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::Dock.Model.Core.IDockable>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Dock.Model.Mvvm.Core.DockableBase),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).OriginalOwner,
                Setter = static (obj, value) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).OriginalOwner = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "OriginalOwner",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockableBase).GetProperty("OriginalOwner", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, binder: null, returnType: typeof(global::Dock.Model.Core.IDockable), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };

            // Slot 21, directly after Owner, so the two owner references are written together.
            properties[21] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info21);

            // Factory is typed as the IFactory interface and goes through the metadata registered
            // as DockType43. By default only the members the interface declares are written.
            // Reading an IFactory needs the options to provide some way to create one, such as a
            // converter.
            var info22 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::Dock.Model.Core.IFactory>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Dock.Model.Mvvm.Core.DockableBase),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).Factory,
                Setter = static (obj, value) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).Factory = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Factory",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockableBase).GetProperty("Factory", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, binder: null, returnType: typeof(global::Dock.Model.Core.IFactory), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };

            // Slot 22. A null Factory is written as JSON null and read back as null.
            properties[22] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info22);

            // IsEmpty has a public setter in this metadata. A stored true or false is therefore
            // assigned back onto the instance on reading rather than computed afresh.
            var info23 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<bool>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Dock.Model.Mvvm.Core.DockableBase),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).IsEmpty,
                Setter = static (obj, value) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).IsEmpty = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "IsEmpty",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockableBase).GetProperty("IsEmpty", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, binder: null, returnType: typeof(bool), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };

            // Slot 23, a plain JSON boolean.
            properties[23] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info23);

            // IsCollapsable is a settable bool, read and written as a JSON true or false.
            var info24 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<bool>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Dock.Model.Mvvm.Core.DockableBase),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).IsCollapsable,
                Setter = static (obj, value) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).IsCollapsable = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "IsCollapsable",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockableBase).GetProperty("IsCollapsable", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, binder: null, returnType: typeof(bool), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };

            // Slot 24. A missing key leaves the instance's IsCollapsable as constructed.
            properties[24] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info24);

            // Proportion is a double, and with NumberHandling null the options decide how it is
            // handled. By default, a NaN or infinite value makes writing throw, and reading
            // accepts only plain JSON numbers. Allowing named floating-point literals in the
            // options lets such values round-trip as the strings NaN, Infinity and -Infinity.
            var info25 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<double>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Dock.Model.Mvvm.Core.DockableBase),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).Proportion,
                Setter = static (obj, value) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).Proportion = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Proportion",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockableBase).GetProperty("Proportion", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, binder: null, returnType: typeof(double), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };

            // Slot 25. A value such as 0.5 is written in the shortest decimal form that reads back
            // to the same double.
            properties[25] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info25);

            // Dock holds a DockMode enum. Unless the options add a string-enum converter, it is
            // written as its underlying integer. Reading then accepts any integer in range of that
            // type, even one that matches no named member, because no member check applies.
            var info26 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::Dock.Model.Core.DockMode>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Dock.Model.Mvvm.Core.DockableBase),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).Dock,
                Setter = static (obj, value) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).Dock = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Dock",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockableBase).GetProperty("Dock", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, binder: null, returnType: typeof(global::Dock.Model.Core.DockMode), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };

            // Slot 26. With a string-enum converter in the options, this slot carries the member
            // name instead of a number.
            properties[26] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info26);

            // DockingState is a DockingWindowState enum with the same rules as Dock. It is numeric
            // by default, and undefined values pass through unchecked.
            var info27 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::Dock.Model.Core.DockingWindowState>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Dock.Model.Mvvm.Core.DockableBase),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).DockingState,
                Setter = static (obj, value) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).DockingState = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "DockingState",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockableBase).GetProperty("DockingState", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, binder: null, returnType: typeof(global::Dock.Model.Core.DockingWindowState), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };

            // Slot 27, placed just after Dock, so the two enum values are written together.
            properties[27] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info27);

            // Column is the first of four int properties on DockableBase, along with Row,
            // ColumnSpan and RowSpan. Each follows the same Int32 rule as Rows. Nothing here
            // relates them to Rows or Columns, so a Column of 5 in a 3-column grid is stored as 5.
            var info28 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Dock.Model.Mvvm.Core.DockableBase),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).Column,
                Setter = static (obj, value) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).Column = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Column",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockableBase).GetProperty("Column", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, binder: null, returnType: typeof(int), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };

            // Slot 28. It is a whole number, and a fraction such as 1.5 fails to read.
            properties[28] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info28);

            // Row is set only when its key is present. A document that gives Column but not Row
            // leaves Row at its constructed value.
            var info29 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Dock.Model.Mvvm.Core.DockableBase),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).Row,
                Setter = static (obj, value) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).Row = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Row",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockableBase).GetProperty("Row", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, binder: null, returnType: typeof(int), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };

            // Slot 29, straight after Column.
            properties[29] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info29);

            // ColumnSpan is an independent int. A ColumnSpan of 4 inside a 3-column
            // UniformGridDock is read and written as 4 without adjustment.
            var info30 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Dock.Model.Mvvm.Core.DockableBase),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).ColumnSpan,
                Setter = static (obj, value) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).ColumnSpan = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "ColumnSpan",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockableBase).GetProperty("ColumnSpan", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, binder: null, returnType: typeof(int), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };

            // Slot 30. Zero and negative spans also round-trip unchanged, since no range is
            // checked here.
            properties[30] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info30);

            // RowSpan is the row-direction counterpart of ColumnSpan, with the same int rules and
            // no link to Rows.
            var info31 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Dock.Model.Mvvm.Core.DockableBase),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).RowSpan,
                Setter = static (obj, value) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).RowSpan = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "RowSpan",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockableBase).GetProperty("RowSpan", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, binder: null, returnType: typeof(int), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };

            // Slot 31, the last of the four grid-position ints.
            properties[31] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info31);

            // IsSharedSizeScope is a settable bool, written and read as a JSON boolean.
            var info32 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<bool>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Dock.Model.Mvvm.Core.DockableBase),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).IsSharedSizeScope,
                Setter = static (obj, value) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).IsSharedSizeScope = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "IsSharedSizeScope",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockableBase).GetProperty("IsSharedSizeScope", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, binder: null, returnType: typeof(bool), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };

            // Slot 32. Any token other than true or false fails to read with JsonException.
            properties[32] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info32);

            // CollapsedProportion is another double with the same non-finite value rule as
            // Proportion. The two are stored separately, and nothing links their values.
            var info33 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<double>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Dock.Model.Mvvm.Core.DockableBase),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).CollapsedProportion,
                Setter = static (obj, value) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).CollapsedProportion = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "CollapsedProportion",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockableBase).GetProperty("CollapsedProportion", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, binder: null, returnType: typeof(double), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };

            // Slot 33, written as a JSON number such as 0.25.
            properties[33] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info33);

            // MinWidth is a double. It is written and read independently of MaxWidth, so a
            // document with MinWidth above MaxWidth is applied exactly as given.
            var info34 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<double>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Dock.Model.Mvvm.Core.DockableBase),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).MinWidth,
                Setter = static (obj, value) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).MinWidth = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "MinWidth",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockableBase).GetProperty("MinWidth", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, binder: null, returnType: typeof(double), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };

            // Slot 34. A non-finite MinWidth stops writing unless named floating-point literals
            // are allowed.
            properties[34] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info34);

            // MaxWidth is a double. If the instance holds positive infinity, writing throws unless
            // the options allow named floating-point literals, in which case it is written as the
            // string Infinity.
            var info35 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<double>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Dock.Model.Mvvm.Core.DockableBase),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).MaxWidth,
                Setter = static (obj, value) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).MaxWidth = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "MaxWidth",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockableBase).GetProperty("MaxWidth", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, binder: null, returnType: typeof(double), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };

            // Slot 35, directly after MinWidth, so the two width limits are written together.
            properties[35] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info35);

            // MinHeight uses the same double handling as MinWidth, with no check against
            // MaxHeight.
            var info36 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<double>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Dock.Model.Mvvm.Core.DockableBase),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).MinHeight,
                Setter = static (obj, value) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).MinHeight = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "MinHeight",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockableBase).GetProperty("MinHeight", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, binder: null, returnType: typeof(double), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };

            // Slot 36. It reads any JSON number that fits a double.
            properties[36] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info36);

            // MaxHeight uses the same rules as MaxWidth. An infinite value needs named
            // floating-point literals to be written.
            var info37 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<double>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Dock.Model.Mvvm.Core.DockableBase),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).MaxHeight,
                Setter = static (obj, value) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).MaxHeight = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "MaxHeight",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockableBase).GetProperty("MaxHeight", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, binder: null, returnType: typeof(double), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };

            // Slot 37, closing the group of four size limits.
            properties[37] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info37);

            // CanClose is a settable bool, restored on reading and independent of the Close
            // command, which is never read.
            var info38 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<bool>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Dock.Model.Mvvm.Core.DockableBase),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).CanClose,
                Setter = static (obj, value) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).CanClose = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "CanClose",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockableBase).GetProperty("CanClose", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, binder: null, returnType: typeof(bool), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };

            // Slot 38. It is a plain boolean key.
            properties[38] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info38);

            // CanPin is a settable bool, read and written as true or false.
            var info39 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<bool>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Dock.Model.Mvvm.Core.DockableBase),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).CanPin,
                Setter = static (obj, value) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).CanPin = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "CanPin",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockableBase).GetProperty("CanPin", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, binder: null, returnType: typeof(bool), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };

            // Slot 39. If the key is missing, the constructed value remains.
            properties[39] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info39);

            // KeepPinnedDockableVisible is a settable bool with the usual JSON boolean rules.
            var info40 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<bool>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Dock.Model.Mvvm.Core.DockableBase),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).KeepPinnedDockableVisible,
                Setter = static (obj, value) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).KeepPinnedDockableVisible = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "KeepPinnedDockableVisible",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockableBase).GetProperty("KeepPinnedDockableVisible", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, binder: null, returnType: typeof(bool), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };

            // Slot 40. It is written right after CanPin.
            properties[40] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info40);

            // PinnedDockDisplayModeOverride is a nullable enum handled through the nullable entry
            // DockType46, which wraps the PinnedDockDisplayMode entry DockType56. A JSON null sets
            // the property to null. A number sets the wrapped enum value, under the same numeric
            // enum rules as Dock.
            var info41 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::Dock.Model.Core.PinnedDockDisplayMode?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Dock.Model.Mvvm.Core.DockableBase),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).PinnedDockDisplayModeOverride,
                Setter = static (obj, value) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).PinnedDockDisplayModeOverride = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "PinnedDockDisplayModeOverride",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockableBase).GetProperty("PinnedDockDisplayModeOverride", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, binder: null, returnType: typeof(global::Dock.Model.Core.PinnedDockDisplayMode?), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };

            // Slot 41. A null value is written as JSON null unless the options'
            // DefaultIgnoreCondition drops nulls.
            properties[41] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info41);

            // PinnedBounds is a nullable DockRect. A null is written as JSON null. A present value
            // is written through the DockRect metadata (DockType7), wrapped by the nullable entry
            // DockType47.
            var info42 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::Dock.Model.Core.DockRect?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Dock.Model.Mvvm.Core.DockableBase),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).PinnedBounds,
                Setter = static (obj, value) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).PinnedBounds = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "PinnedBounds",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockableBase).GetProperty("PinnedBounds", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, binder: null, returnType: typeof(global::Dock.Model.Core.DockRect?), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };

            // Slot 42. Reading JSON null assigns null to the property rather than a default
            // DockRect.
            properties[42] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info42);

            // CanFloat is a settable bool, read and written as true or false.
            var info43 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<bool>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Dock.Model.Mvvm.Core.DockableBase),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).CanFloat,
                Setter = static (obj, value) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).CanFloat = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "CanFloat",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockableBase).GetProperty("CanFloat", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, binder: null, returnType: typeof(bool), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };

            // Slot 43, the first of a run of settable bool flags.
            properties[43] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info43);

            // CanDrag is a settable bool with the same boolean rules.
            var info44 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<bool>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Dock.Model.Mvvm.Core.DockableBase),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).CanDrag,
                Setter = static (obj, value) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).CanDrag = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "CanDrag",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockableBase).GetProperty("CanDrag", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, binder: null, returnType: typeof(bool), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };

            // Slot 44. A quoted "false" is rejected rather than converted.
            properties[44] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info44);

            // CanDrop is a settable bool, restored on reading when its key is present.
            var info45 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<bool>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Dock.Model.Mvvm.Core.DockableBase),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).CanDrop,
                Setter = static (obj, value) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).CanDrop = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "CanDrop",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockableBase).GetProperty("CanDrop", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, binder: null, returnType: typeof(bool), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };

            // Slot 45, written after CanDrag.
            properties[45] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info45);

            // CanDockAsDocument is a settable bool with the same rules as the other flags in this
            // run.
            var info46 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<bool>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Dock.Model.Mvvm.Core.DockableBase),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).CanDockAsDocument,
                Setter = static (obj, value) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).CanDockAsDocument = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "CanDockAsDocument",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockableBase).GetProperty("CanDockAsDocument", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, binder: null, returnType: typeof(bool), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };

            // Slot 46, the last bool before the capability overrides.
            properties[46] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info46);

            // DockCapabilityOverrides uses the metadata registered for DockCapabilityOverrides
            // (DockType5) and the converter the options resolve for it. If the key is absent, the
            // current value stays on the instance.
            var info47 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::Dock.Model.Core.DockCapabilityOverrides>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Dock.Model.Mvvm.Core.DockableBase),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).DockCapabilityOverrides,
                Setter = static (obj, value) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).DockCapabilityOverrides = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "DockCapabilityOverrides",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockableBase).GetProperty("DockCapabilityOverrides", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, binder: null, returnType: typeof(global::Dock.Model.Core.DockCapabilityOverrides), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };

            // Slot 47. It is written after the individual capability flags that precede it.
            properties[47] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info47);

            // IsModified has a setter here, so a stored value is assigned back on reading exactly
            // as written.
            var info48 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<bool>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Dock.Model.Mvvm.Core.DockableBase),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).IsModified,
                Setter = static (obj, value) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).IsModified = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "IsModified",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockableBase).GetProperty("IsModified", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, binder: null, returnType: typeof(bool), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };

            // Slot 48, a plain JSON boolean.
            properties[48] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info48);

            // DockGroup is a string, but unlike Id and Title no nullability flags are set after
            // creation. A null DockGroup is therefore written and read back as null even under
            // RespectNullableAnnotations.
            var info49 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Dock.Model.Mvvm.Core.DockableBase),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).DockGroup,
                Setter = static (obj, value) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).DockGroup = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "DockGroup",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockableBase).GetProperty("DockGroup", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, binder: null, returnType: typeof(string), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };

            // Slot 49. An empty string and null stay distinct after a round trip.
            properties[49] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info49);

            // AllowedDockOperations holds a DockOperationMask enum. By default it is written as
            // its underlying integer, and reading accepts any integer without checking it against
            // named members.
            var info50 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::Dock.Model.Core.DockOperationMask>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Dock.Model.Mvvm.Core.DockableBase),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).AllowedDockOperations,
                Setter = static (obj, value) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).AllowedDockOperations = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "AllowedDockOperations",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockableBase).GetProperty("AllowedDockOperations", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, binder: null, returnType: typeof(global::Dock.Model.Core.DockOperationMask), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };

            // Slot 50. A string-enum converter in the options changes this to a name-based form.
            properties[50] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info50);

            // AllowedDropOperations has the same DockOperationMask type and rules as
            // AllowedDockOperations. The two are stored independently.
            var info51 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::Dock.Model.Core.DockOperationMask>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Dock.Model.Mvvm.Core.DockableBase),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).AllowedDropOperations,
                Setter = static (obj, value) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).AllowedDropOperations = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "AllowedDropOperations",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockableBase).GetProperty("AllowedDropOperations", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, binder: null, returnType: typeof(global::Dock.Model.Core.DockOperationMask), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };

            // Slot 51, directly after AllowedDockOperations.
            properties[51] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info51);

            // ShowInSelector is a settable bool with the usual JSON boolean rules.
            var info52 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<bool>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Dock.Model.Mvvm.Core.DockableBase),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).ShowInSelector,
                Setter = static (obj, value) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).ShowInSelector = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "ShowInSelector",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockableBase).GetProperty("ShowInSelector", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, binder: null, returnType: typeof(bool), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };

            // Slot 52. A missing key leaves the constructed value in place.
            properties[52] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info52);

            // SelectorTitle is a string with no nullability flags, like DockGroup. Null, an empty
            // string and any other text all round-trip as given.
            var info53 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Dock.Model.Mvvm.Core.DockableBase),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).SelectorTitle,
                Setter = static (obj, value) => ((global::Dock.Model.Mvvm.Core.DockableBase)obj).SelectorTitle = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "SelectorTitle",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockableBase).GetProperty("SelectorTitle", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, binder: null, returnType: typeof(string), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };

            // Slot 53 is the last index, so every slot from 0 to 53 is now filled.
            properties[53] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info53);

            // Returns the array with all 54 slots set. Each call builds new JsonPropertyInfo
            // objects, so no entries are shared between calls or between options instances.
            return properties;
        }
    }
}
