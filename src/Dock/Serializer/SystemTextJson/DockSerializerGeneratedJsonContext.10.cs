/*
 * Describes the Document view model of the docking layout to System.Text.Json, one property at a
 * time. DockType12PropInit returns one JsonPropertyInfo per serialized member, each built from a
 * JsonPropertyInfoValues record that holds a typed getter, a setter and the member's name. The
 * JsonSerializable attributes on the context class register every dock, dockable, window,
 * collection, enum and primitive type the layout graph can reach, so nested values such as Owner
 * or DockCapabilityOverrides find their metadata in the same context. The serializer calls the
 * initializer when it builds Document's type info for a given JsonSerializerOptions, and
 * afterwards reads and writes Document members through the delegates it returns.
 */
#pragma warning disable CS8765 // Nullability of value doesn't match overridden member
#pragma warning disable CS8766 // Nullability of return type doesn't match overridden member
#pragma warning disable IL2026 // Suppress warnings about calling PropertyInfo.SetValue
#pragma warning disable IL2032 // Suppress warnings about accessing unreferenced members

namespace Dock.Serializer.SystemTextJson
{
    // Metadata mode asks only for descriptions of types and properties, so reading and writing run
    // through the library's converters, driven by JsonPropertyInfo objects like the ones built
    // below, and not through dedicated fast-path writers. Each TypeInfoPropertyName fixes the name
    // of the context property for that type. DockType12 is Document, which is why the initializer
    // below is named DockType12PropInit. Types listed without a name, such as int, string, bool,
    // double and object, keep default names taken from the type itself.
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
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Generic.Dictionary<string, global::System.Func<object?>>), TypeInfoPropertyName = "DockType35")]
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
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Dock.Model.Core.PinnedDockDisplayMode? ), TypeInfoPropertyName = "DockType46")]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Dock.Model.Core.DockRect? ), TypeInfoPropertyName = "DockType47")]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Dock.Model.Core.DockOperationMask), TypeInfoPropertyName = "DockType48")]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(bool? ), TypeInfoPropertyName = "DockType49")]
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
        // Builds the ordered property list for Document. For each member it fills a
        // JsonPropertyInfoValues record and passes it with the options to CreatePropertyInfo,
        // which binds it to those options. The same Document type can therefore behave differently
        // under different options instances. This method does not inspect options itself. Naming
        // policy, ignore conditions and number handling are applied later by the library, because
        // every entry leaves those fields null.
        private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] DockType12PropInit(global::System.Text.Json.JsonSerializerOptions options)
        {
            // Sized for exactly 43 entries, indices 0 through 42. Adding a member means raising
            // this count and filling the new slot, because any slot left unassigned would hand a
            // null entry to the serializer.
            var properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[43];

            // MdiBounds holds a DockRect, which the DockRect? entry further down shows to be a
            // value type. It is read and written as one whole value through the getter and setter.
            // Because Converter is null, its JSON shape comes from the DockRect metadata
            // registered as DockType7 in this context.
            var info0 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::Dock.Model.Core.DockRect>()
            {
                // These flags mark the member as a public, non-virtual property (not a field), not
                // opted in through JsonInclude and not an extension-data bag. The null Converter,
                // IgnoreCondition, NumberHandling and JsonPropertyName let the options'
                // converters, DefaultIgnoreCondition, NumberHandling and PropertyNamingPolicy
                // decide those points. Every entry in this method follows that pattern.
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Dock.Model.Mvvm.Controls.Document),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Mvvm.Controls.Document)obj).MdiBounds,
                Setter = static (obj, value) => ((global::Dock.Model.Mvvm.Controls.Document)obj).MdiBounds = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "MdiBounds",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Controls.Document).GetProperty("MdiBounds", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Dock.Model.Core.DockRect), global::System.Array.Empty<global::System.Type>(), null),
            };
            // CreatePropertyInfo turns the plain record into a JsonPropertyInfo tied to options.
            // Its type argument has to match the JsonPropertyInfoValues type, and the compiler
            // enforces that pairing. A typed getter and setter then line up with the converter
            // resolved for DockRect.
            properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::Dock.Model.Core.DockRect>(options, info0);

            // With no converter set, MdiWindowState uses default enum handling. That handling
            // writes the underlying number, for example 1 rather than a member name, unless the
            // options add a JsonStringEnumConverter. Without such a converter, reading accepts
            // only a JSON number here, and a string token fails.
            var info1 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::Dock.Model.Core.MdiWindowState>()
            {
                // AttributeProviderFactory runs only when something asks for this property's
                // custom attributes. It looks up MdiState by name on Document, public or not, with
                // a MdiWindowState return type and no index parameters. GetProperty returns null
                // if the property is renamed or retyped without updating this entry, so
                // PropertyName must track the real member name.
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Dock.Model.Mvvm.Controls.Document),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Mvvm.Controls.Document)obj).MdiState,
                Setter = static (obj, value) => ((global::Dock.Model.Mvvm.Controls.Document)obj).MdiState = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "MdiState",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Controls.Document).GetProperty("MdiState", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Dock.Model.Core.MdiWindowState), global::System.Array.Empty<global::System.Type>(), null),
            };
            // With no JsonPropertyOrder attributes in play, the written JSON lists members in slot
            // order, so MdiState follows MdiBounds. Reading does not depend on order, because each
            // name is matched as it arrives.
            properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::Dock.Model.Core.MdiWindowState>(options, info1);

            // MdiZIndex is an int. A JSON value of 3 leads to MdiZIndex = 3. A quoted "3" fails
            // unless options.NumberHandling allows reading numbers from strings. A fraction such
            // as 3.5 always fails for an int target.
            var info2 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int>()
            {
                // The getter and setter are static lambdas with no captured state. Each one casts
                // the incoming object to Document, so each assumes the serializer passes in a
                // Document. Any other object would raise InvalidCastException.
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Dock.Model.Mvvm.Controls.Document),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Mvvm.Controls.Document)obj).MdiZIndex,
                Setter = static (obj, value) => ((global::Dock.Model.Mvvm.Controls.Document)obj).MdiZIndex = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "MdiZIndex",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Controls.Document).GetProperty("MdiZIndex", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(int), global::System.Array.Empty<global::System.Type>(), null),
            };
            // Slot 2 closes the three MDI placement values (bounds, state, z-order). The open,
            // active and selected flags come next.
            properties[2] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<int>(options, info2);

            // IsOpen is a bool, so only JSON true or false tokens are accepted on read. A quoted
            // "true" or the number 1 makes deserialization throw a JsonException. NumberHandling
            // has no effect on bool members.
            var info3 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<bool>()
            {
                // Under the default DefaultIgnoreCondition of Never, IsOpen is written even when
                // it is false. If options use WhenWritingDefault, false is left out on write. On
                // read, the property then keeps whatever value a freshly constructed Document
                // starts with.
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Dock.Model.Mvvm.Controls.Document),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Mvvm.Controls.Document)obj).IsOpen,
                Setter = static (obj, value) => ((global::Dock.Model.Mvvm.Controls.Document)obj).IsOpen = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "IsOpen",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Controls.Document).GetProperty("IsOpen", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(bool), global::System.Array.Empty<global::System.Type>(), null),
            };
            // When writing, the serializer emits IsOpen, IsActive and IsSelected in slot order 3,
            // 4, 5. On read, their setters run in whatever order the incoming JSON lists the
            // names.
            properties[3] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<bool>(options, info3);

            // The setter lambda assigns through the public IsActive property. Any logic in that
            // property's setter therefore runs during deserialization, exactly as it would for a
            // direct assignment in code.
            var info4 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<bool>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Dock.Model.Mvvm.Controls.Document),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Mvvm.Controls.Document)obj).IsActive,
                Setter = static (obj, value) => ((global::Dock.Model.Mvvm.Controls.Document)obj).IsActive = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "IsActive",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Controls.Document).GetProperty("IsActive", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(bool), global::System.Array.Empty<global::System.Type>(), null),
            };
            // Slot 4 is bound with the same options instance as every other slot, so a naming
            // policy applies to all of them alike. With JsonNamingPolicy.CamelCase, for example,
            // this member is written as "isActive".
            properties[4] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<bool>(options, info4);

            // IsSelected is the last member declared on Document itself. Its DeclaringType is
            // therefore still Document, and its attribute lookup searches Document.
            var info5 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<bool>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Dock.Model.Mvvm.Controls.Document),
                Converter = null,
                Getter = static (obj) => ((global::Dock.Model.Mvvm.Controls.Document)obj).IsSelected,
                Setter = static (obj, value) => ((global::Dock.Model.Mvvm.Controls.Document)obj).IsSelected = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "IsSelected",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Controls.Document).GetProperty("IsSelected", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(bool), global::System.Array.Empty<global::System.Type>(), null),
            };
            // Property names are matched case-sensitively on read by default. A JSON "isselected"
            // is ignored unless options.PropertyNameCaseInsensitive is true.
            properties[5] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<bool>(options, info5);

            // From here on every entry is declared on DockableBase, and each getter and setter
            // casts the Document instance to that base type. This works only because Document
            // derives from DockableBase. If that hierarchy changes, each of these casts throws at
            // run time, even though the code still compiles.
            var info6 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>()
            {
                // DeclaringType switches to DockableBase. The lazy attribute lookup therefore
                // searches that class for Id rather than Document, which matters when attributes
                // such as JsonPropertyName are read back for inspection.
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
                AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockableBase).GetProperty("Id", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
            };
            // Id is the first string entry. Unlike the value-type members above, a string can be
            // null, which is what the two nullability settings that follow are about.
            properties[6] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info6);
            // IsGetNullable false records that Id is a non-nullable string. When
            // options.RespectNullableAnnotations is on, writing a Document whose Id is null throws
            // a JsonException instead of emitting null.
            properties[6].IsGetNullable = false;
            // IsSetNullable false is the read-side counterpart. With RespectNullableAnnotations
            // on, a JSON "Id": null is rejected rather than stored. With the option off, as by
            // default, both flags are ignored and null passes through.
            properties[6].IsSetNullable = false;

            // Title gets the same non-nullable string treatment as Id. A JSON "Title": "Log" calls
            // the setter with "Log", and any non-null string is accepted as it is.
            var info7 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>()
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
                AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockableBase).GetProperty("Title", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
            };
            // Slot 7 places Title directly after Id, so a written document begins its DockableBase
            // part with identity and caption before any layout values.
            properties[7] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info7);
            // The two flags for Title are set as a pair. If only one side were non-nullable, null
            // could be written but then rejected on read, or the reverse, and a round trip would
            // break.
            properties[7].IsGetNullable = false;
            properties[7].IsSetNullable = false;

            // Context is typed as object, so when writing, the serializer uses the runtime type of
            // the stored value and needs metadata for that type from the resolver. When reading,
            // nothing says which type was written, so the value comes back as a JsonElement rather
            // than the original object.
            var info8 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<object>()
            {
                // For object-typed members the registered object metadata (the typeof(object)
                // attribute) is what the converter lookup finds first. The runtime-type dispatch
                // happens only when writing, inside that converter.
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
                AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockableBase).GetProperty("Context", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(object), global::System.Array.Empty<global::System.Type>(), null),
            };
            // Context gets no nullability flags, so null is written as JSON null and read back as
            // null even with RespectNullableAnnotations enabled.
            properties[8] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<object>(options, info8);

            // Owner is declared as the IDockable interface. Its value is written with IDockable's
            // metadata, so only the members visible through that interface are written, not extra
            // properties of the concrete owner, unless polymorphism is configured for IDockable.
            var info9 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::Dock.Model.Core.IDockable>()
            {
                // Reading a non-null JSON object into this interface-typed member needs
                // polymorphic configuration or a custom converter, because an interface cannot be
                // constructed. A JSON null simply sets Owner to null.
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
                AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockableBase).GetProperty("Owner", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Dock.Model.Core.IDockable), global::System.Array.Empty<global::System.Type>(), null),
            };
            // If the owner's own members lead back to this Document, writing nests one level
            // deeper each time. This continues until MaxDepth (64 by default) throws, unless
            // options.ReferenceHandler is set to preserve references or ignore cycles.
            properties[9] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::Dock.Model.Core.IDockable>(options, info9);

            // OriginalOwner uses the same IDockable typing as Owner, so the same interface-only
            // shape and the same cycle concerns apply.
            var info10 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::Dock.Model.Core.IDockable>()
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
                AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockableBase).GetProperty("OriginalOwner", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Dock.Model.Core.IDockable), global::System.Array.Empty<global::System.Type>(), null),
            };
            // Slots 9 and 10 keep both owner references next to each other. Their written order
            // has no effect on how they are read.
            properties[10] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::Dock.Model.Core.IDockable>(options, info10);

            // Factory is another interface-typed reference, resolved through the IFactory metadata
            // registered as DockType43. A null value round-trips as JSON null, while a non-null
            // factory is written through that interface metadata.
            var info11 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::Dock.Model.Core.IFactory>()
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
                AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockableBase).GetProperty("Factory", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Dock.Model.Core.IFactory), global::System.Array.Empty<global::System.Type>(), null),
            };
            // Slot 11 is bound like the others. CreatePropertyInfo looks up IFactory's type info
            // from the options' resolver, so that type must stay registered for this slot to
            // resolve.
            properties[11] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::Dock.Model.Core.IFactory>(options, info11);

            // IsEmpty is a bool member with a public setter. A JSON value can therefore overwrite
            // it freely, independent of what the rest of the document contains.
            var info12 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<bool>()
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
                AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockableBase).GetProperty("IsEmpty", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(bool), global::System.Array.Empty<global::System.Type>(), null),
            };
            // Slot 12 starts a run of layout-related members (IsEmpty, IsCollapsable, Proportion,
            // Dock, DockingState, then grid placement).
            properties[12] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<bool>(options, info12);

            // IsCollapsable keeps its name exactly as declared. PropertyName and the attribute
            // lookup both use this spelling, so the JSON key is "IsCollapsable" when no naming
            // policy is set.
            var info13 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<bool>()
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
                AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockableBase).GetProperty("IsCollapsable", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(bool), global::System.Array.Empty<global::System.Type>(), null),
            };
            // Like every bool here, slot 13 writes true or false and never a number.
            properties[13] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<bool>(options, info13);

            // Proportion is a double. By default NaN and the infinities cannot be written and
            // cause an exception, unless NumberHandling allows named floating-point literals, in
            // which case they appear as "NaN", "Infinity" or "-Infinity". A value such as 0.25 is
            // written as 0.25 and read back as the same double.
            var info14 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<double>()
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
                AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockableBase).GetProperty("Proportion", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(double), global::System.Array.Empty<global::System.Type>(), null),
            };
            // No range check happens at this layer. A JSON Proportion of -1 or 5 is stored as
            // read, so any limits belong to the code that consumes the value.
            properties[14] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<double>(options, info14);

            // Dock holds a DockMode enum and is written as its underlying number with default
            // options. A member whose value is 2 appears as "Dock": 2. On read, any integer in the
            // enum's range is accepted, even one that matches no declared member.
            var info15 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::Dock.Model.Core.DockMode>()
            {
                // The property is named Dock while its type is DockMode. PropertyName, the getter
                // and the attribute lookup all use the member name Dock, not the type name.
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
                AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockableBase).GetProperty("Dock", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Dock.Model.Core.DockMode), global::System.Array.Empty<global::System.Type>(), null),
            };
            // Slot 15 resolves DockMode through the metadata registered as DockType44, so the
            // enum's converter comes from this context.
            properties[15] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::Dock.Model.Core.DockMode>(options, info15);

            // DockingState uses DockingWindowState, which follows the same numeric enum rules. If
            // options add a JsonStringEnumConverter, both this and Dock switch to member names
            // together, because that converter applies to all enums.
            var info16 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::Dock.Model.Core.DockingWindowState>()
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
                AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockableBase).GetProperty("DockingState", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Dock.Model.Core.DockingWindowState), global::System.Array.Empty<global::System.Type>(), null),
            };
            // Slot 16 is the last enum before the four grid integers.
            properties[16] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::Dock.Model.Core.DockingWindowState>(options, info16);

            // Column and Row are plain ints with no bounds check here. A negative column or one
            // beyond the grid size is stored exactly as read.
            var info17 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int>()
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
                AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockableBase).GetProperty("Column", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(int), global::System.Array.Empty<global::System.Type>(), null),
            };
            // Changing NumberHandling on the options to allow reading from strings affects all
            // four grid integers at once, because each entry leaves its own NumberHandling null.
            properties[17] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<int>(options, info17);

            // Row follows Column with identical handling. A JSON "Row": 0 calls the setter with 0
            // even under WhenWritingDefault, which only affects writing.
            var info18 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int>()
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
                AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockableBase).GetProperty("Row", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(int), global::System.Array.Empty<global::System.Type>(), null),
            };
            // With DefaultIgnoreCondition set to WhenWritingDefault, a Row of 0 is left out on
            // write and later comes back as whatever the new Document starts with.
            properties[18] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<int>(options, info18);

            // Span values also pass through unchanged. A JSON 2147483648 exceeds the int range and
            // fails deserialization with a JsonException rather than wrapping to a negative
            // number.
            var info19 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int>()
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
                AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockableBase).GetProperty("ColumnSpan", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(int), global::System.Array.Empty<global::System.Type>(), null),
            };
            // Slot 19 holds ColumnSpan. Its pair, RowSpan, takes slot 20, keeping each span next
            // to its axis partner.
            properties[19] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<int>(options, info19);

            // RowSpan has the same int rules as ColumnSpan. Zero or negative spans are not
            // rejected here.
            var info20 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int>()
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
                AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockableBase).GetProperty("RowSpan", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(int), global::System.Array.Empty<global::System.Type>(), null),
            };
            // Slot 20 ends the grid placement block.
            properties[20] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<int>(options, info20);

            // IsSharedSizeScope is one more bool and is written with its exact member name, since
            // JsonPropertyName is null.
            var info21 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<bool>()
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
                AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockableBase).GetProperty("IsSharedSizeScope", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(bool), global::System.Array.Empty<global::System.Type>(), null),
            };
            // Slot 21 is bound to options like the rest. A property-level JsonIgnore would not be
            // seen here, because IgnoreCondition is null and only the options-level
            // DefaultIgnoreCondition applies.
            properties[21] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<bool>(options, info21);

            // CollapsedProportion is a second double that follows the same literal rules as
            // Proportion, so a NaN stored here also stops a default write with an exception.
            var info22 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<double>()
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
                AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockableBase).GetProperty("CollapsedProportion", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(double), global::System.Array.Empty<global::System.Type>(), null),
            };
            // Slot 22 keeps CollapsedProportion apart from Proportion in slot 14. The two are read
            // independently, and neither setter is given the other's value.
            properties[22] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<double>(options, info22);

            // MinWidth starts four double size limits. None is checked against the others here, so
            // a MinWidth larger than MaxWidth is stored exactly as read.
            var info23 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<double>()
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
                AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockableBase).GetProperty("MinWidth", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(double), global::System.Array.Empty<global::System.Type>(), null),
            };
            // Slot 23 writes MinWidth as a JSON number, for example 120 for a value of 120.0,
            // since whole doubles are written without a trailing ".0".
            properties[23] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<double>(options, info23);

            // If MaxWidth holds double.PositiveInfinity, writing throws under default options,
            // because a JSON number cannot express infinity. Allowing named floating-point
            // literals writes it as "Infinity" instead.
            var info24 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<double>()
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
                AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockableBase).GetProperty("MaxWidth", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(double), global::System.Array.Empty<global::System.Type>(), null),
            };
            // Reading "MaxWidth": "Infinity" succeeds only when options allow named floating-point
            // literals. Otherwise the string token is rejected.
            properties[24] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<double>(options, info24);

            // MinHeight mirrors MinWidth for the vertical axis, with the same double handling.
            var info25 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<double>()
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
                AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockableBase).GetProperty("MinHeight", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(double), global::System.Array.Empty<global::System.Type>(), null),
            };
            // Slot 25 keeps the height limits after the width limits, so written JSON groups both
            // width values before both height values.
            properties[25] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<double>(options, info25);

            // MaxHeight has the same infinity caveat as MaxWidth.
            var info26 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<double>()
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
                AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockableBase).GetProperty("MaxHeight", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(double), global::System.Array.Empty<global::System.Type>(), null),
            };
            // Slot 26 ends the size limits. The capability flags come next.
            properties[26] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<double>(options, info26);

            // CanClose begins a set of bool capability flags. Each is a separate member, so a JSON
            // document can set any subset and leave the rest at their constructed values.
            var info27 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<bool>()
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
                AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockableBase).GetProperty("CanClose", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(bool), global::System.Array.Empty<global::System.Type>(), null),
            };
            // A missing "CanClose" key leaves the setter uncalled. The value present after
            // construction stays in place.
            properties[27] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<bool>(options, info27);

            // CanPin is a plain bool with no nullability concerns. A JSON null for it fails,
            // because bool cannot hold null.
            var info28 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<bool>()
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
                AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockableBase).GetProperty("CanPin", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(bool), global::System.Array.Empty<global::System.Type>(), null),
            };
            // Slot 28 places CanPin just before the pinned-display members it sits beside.
            properties[28] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<bool>(options, info28);

            // KeepPinnedDockableVisible is a bool whose long name is written exactly as declared,
            // unless a naming policy rewrites it.
            var info29 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<bool>()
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
                AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockableBase).GetProperty("KeepPinnedDockableVisible", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(bool), global::System.Array.Empty<global::System.Type>(), null),
            };
            // Slot 29 precedes the two nullable members, the only value types in this list that
            // accept JSON null.
            properties[29] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<bool>(options, info29);

            // PinnedDockDisplayModeOverride is a nullable enum. When it has no value it is written
            // as JSON null and reads back as no value. A present value is written as the
            // underlying enum number, for example 1.
            var info30 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::Dock.Model.Core.PinnedDockDisplayMode? >()
            {
                // The getter returns the Nullable value as it is, so there is no unwrapping here.
                // The nullable converter built for this type handles the empty case before the
                // enum converter is reached.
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
                AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockableBase).GetProperty("PinnedDockDisplayModeOverride", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Dock.Model.Core.PinnedDockDisplayMode? ), global::System.Array.Empty<global::System.Type>(), null),
            };
            // Slot 30 relies on the PinnedDockDisplayMode? registration (DockType46) together with
            // the plain enum registration (DockType56), which handles the inner value.
            properties[30] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::Dock.Model.Core.PinnedDockDisplayMode? >(options, info30);

            // When PinnedBounds has no value it is written as null. Otherwise the DockRect is
            // written in place using DockRect's property metadata, and reading a JSON object
            // builds a DockRect and wraps it as the nullable value.
            var info31 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::Dock.Model.Core.DockRect? >()
            {
                // Unlike MdiBounds, which always holds a DockRect, this member can be absent. A
                // JSON null sets it to no value rather than to an all-default rectangle.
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
                AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockableBase).GetProperty("PinnedBounds", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Dock.Model.Core.DockRect? ), global::System.Array.Empty<global::System.Type>(), null),
            };
            // Slot 31 uses the DockRect? registration (DockType47), which is separate from the
            // non-nullable DockRect entry used for MdiBounds.
            properties[31] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::Dock.Model.Core.DockRect? >(options, info31);

            // CanFloat starts a second group of bool capability flags (floating, dragging,
            // dropping, docking as a document).
            var info32 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<bool>()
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
                AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockableBase).GetProperty("CanFloat", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(bool), global::System.Array.Empty<global::System.Type>(), null),
            };
            // Slot 32 is written as true or false under every option combination, because
            // NumberHandling never applies to bool.
            properties[32] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<bool>(options, info32);

            // CanDrag is set through its public setter during reads, so a layout file can switch
            // dragging off for this document.
            var info33 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<bool>()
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
                AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockableBase).GetProperty("CanDrag", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(bool), global::System.Array.Empty<global::System.Type>(), null),
            };
            // Slot 33 keeps CanDrag just before its drop counterpart.
            properties[33] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<bool>(options, info33);

            // CanDrop follows the same bool rules. Its value is not checked against CanDrag here,
            // so any combination of the two is accepted.
            var info34 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<bool>()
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
                AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockableBase).GetProperty("CanDrop", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(bool), global::System.Array.Empty<global::System.Type>(), null),
            };
            // Slot 34 is followed by CanDockAsDocument and then the nested capability overrides
            // object.
            properties[34] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<bool>(options, info34);

            // CanDockAsDocument is a bool declared on DockableBase. It therefore appears for
            // Document in the same form it would take for any other dockable derived from that
            // base.
            var info35 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<bool>()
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
                AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockableBase).GetProperty("CanDockAsDocument", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(bool), global::System.Array.Empty<global::System.Type>(), null),
            };
            // Slot 35 ends the simple capability flags.
            properties[35] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<bool>(options, info35);

            // DockCapabilityOverrides is written as a nested object using the metadata registered
            // as DockType5 in this context. If it is null, it is written as JSON null and read
            // back as null, because no nullability flag is set on it.
            var info36 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::Dock.Model.Core.DockCapabilityOverrides>()
            {
                // The setter replaces the whole overrides object on read rather than merging into
                // an existing one. Default options do not populate existing instances.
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
                AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockableBase).GetProperty("DockCapabilityOverrides", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Dock.Model.Core.DockCapabilityOverrides), global::System.Array.Empty<global::System.Type>(), null),
            };
            // Slot 36 needs the DockCapabilityOverrides registration, because CreatePropertyInfo
            // resolves that type's info from the resolver.
            properties[36] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::Dock.Model.Core.DockCapabilityOverrides>(options, info36);

            // IsModified is an ordinary bool here, and a stored true is written as true. The
            // serializer treats it no differently from the layout flags.
            var info37 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<bool>()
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
                AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockableBase).GetProperty("IsModified", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(bool), global::System.Array.Empty<global::System.Type>(), null),
            };
            // Slot 37 places IsModified between the capability settings and the grouping and
            // operation members.
            properties[37] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<bool>(options, info37);

            // Unlike Id and Title, DockGroup gets no IsGetNullable or IsSetNullable override. Null
            // is therefore allowed in both directions, even with RespectNullableAnnotations on.
            var info38 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>()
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
                AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockableBase).GetProperty("DockGroup", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
            };
            // A JSON "DockGroup": null stores null, and a missing key leaves the constructed value
            // in place. The two cases differ only in whether the setter runs.
            properties[38] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info38);

            // AllowedDockOperations holds a DockOperationMask. With default options it is written
            // as its underlying number, so a combination of bits becomes a single integer. On
            // read, any integer in range is accepted, even one that matches no declared member.
            var info39 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::Dock.Model.Core.DockOperationMask>()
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
                AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockableBase).GetProperty("AllowedDockOperations", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Dock.Model.Core.DockOperationMask), global::System.Array.Empty<global::System.Type>(), null),
            };
            // Slot 39 resolves DockOperationMask through the DockType48 registration, which is
            // shared with the drop entry that follows.
            properties[39] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::Dock.Model.Core.DockOperationMask>(options, info39);

            // AllowedDropOperations uses the same mask type and rules as AllowedDockOperations.
            // The two are independent members, and neither is derived from the other here.
            var info40 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::Dock.Model.Core.DockOperationMask>()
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
                AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockableBase).GetProperty("AllowedDropOperations", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Dock.Model.Core.DockOperationMask), global::System.Array.Empty<global::System.Type>(), null),
            };
            // Slot 40 is the last enum in the list.
            properties[40] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::Dock.Model.Core.DockOperationMask>(options, info40);

            // ShowInSelector is a bool with the same default-write behaviour as the other flags.
            // Under WhenWritingDefault, false is left out of the JSON.
            var info41 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<bool>()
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
                AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockableBase).GetProperty("ShowInSelector", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(bool), global::System.Array.Empty<global::System.Type>(), null),
            };
            // Slot 41 precedes SelectorTitle, the member ShowInSelector appears alongside in the
            // JSON.
            properties[41] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<bool>(options, info41);

            // SelectorTitle is a string with no nullability override, like DockGroup, so it may be
            // null on write and read. Only Id and Title have null rejected, and only when
            // RespectNullableAnnotations is on.
            var info42 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>()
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
                AttributeProviderFactory = static () => typeof(global::Dock.Model.Mvvm.Core.DockableBase).GetProperty("SelectorTitle", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
            };
            // Slot 42 is the last valid index for the 43-element array, so every slot from 0 to 42
            // is now filled.
            properties[42] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info42);

            // The filled array is returned as it is. The library builds Document's JsonTypeInfo
            // property list from it, and the serializer then reads and writes Document members
            // through these getters and setters.
            return properties;
        }
    }
}
