/*
 * Describes to System.Text.Json how to serialize four Dock model interfaces: IDockableControl,
 * IDockControl, IDockControlState and IDockManager. Each public property reads its metadata from
 * the context's Options on first access, casts it to the typed form and caches it in a backing
 * field, so later reads skip the lookup. Each Create_ method first checks whether the options
 * supply a custom converter for the type. Only when they don't does it build object metadata whose
 * member list comes from the matching PropInit method. That method runs when the library first
 * needs the properties, not when the type metadata is built.
 */
namespace Dock.Serializer.SystemTextJson
{
    /// <summary>
    /// Source generated serialization context.
    /// </summary>
    internal sealed partial class DockSerializerGeneratedJsonContext : global::System.Text.Json.Serialization.JsonSerializerContext, global::System.Text.Json.Serialization.Metadata.IJsonTypeInfoResolver
    {
        /// <summary>
        /// The `??=` reads the options only while the backing field is still null; after that the
        /// stored instance is returned. The cast assumes the options give back metadata for exactly
        /// IDockableControl.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Dock.Model.Core.IDockableControl> IDockableControl => _IDockableControl ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Dock.Model.Core.IDockableControl>)Options.GetTypeInfo(typeof(global::Dock.Model.Core.IDockableControl));

        /// <summary>
        /// When a converter from the options applies, that converter's metadata is kept and none of
        /// the object description below is used. In both cases the result is stamped with this
        /// context as its resolver.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Dock.Model.Core.IDockableControl> Create_IDockableControl(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Dock.Model.Core.IDockableControl>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Dock.Model.Core.IDockableControl> jsonTypeInfo))
            {
                global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Dock.Model.Core.IDockableControl> objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Dock.Model.Core.IDockableControl>
                {
                    // With no creator of either kind, the library has no way to construct an
                    // IDockableControl by itself, so reading JSON into this exact type cannot make
                    // a new instance. Writing does not need a creator.
                    ObjectCreator = null,
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => IDockableControlPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = null,
                    SerializeHandler = null
                };
    
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::Dock.Model.Core.IDockableControl>(options, objectInfo);
                // This is reached only on the non-converter path, so metadata coming from a
                // runtime converter keeps its own number handling.
                jsonTypeInfo.NumberHandling = default;
            }
    
            // This runs after both branches, so converter-based and object-based metadata alike
            // are marked as coming from this context.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
    
        /// <summary>
        /// An empty array means no members take part, so an IDockableControl is written as an empty
        /// JSON object `{}` and nothing is read from incoming JSON into it.
        /// </summary>
        private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] IDockableControlPropInit(global::System.Text.Json.JsonSerializerOptions options)
        {
            global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[0];
            return properties;
        }
        /// <summary>
        /// Same lazy, cached lookup as the other properties, here typed for IDockControl.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Dock.Model.Core.IDockControl> IDockControl => _IDockControl ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Dock.Model.Core.IDockControl>)Options.GetTypeInfo(typeof(global::Dock.Model.Core.IDockControl));

        /// <summary>
        /// This builds metadata in the same way as Create_IDockableControl. The only difference is
        /// that IDockControlPropInit supplies seven members instead of none.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Dock.Model.Core.IDockControl> Create_IDockControl(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Dock.Model.Core.IDockControl>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Dock.Model.Core.IDockControl> jsonTypeInfo))
            {
                global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Dock.Model.Core.IDockControl> objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Dock.Model.Core.IDockControl>
                {
                    ObjectCreator = null,
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => IDockControlPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = null,
                    SerializeHandler = null
                };
    
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::Dock.Model.Core.IDockControl>(options, objectInfo);
                jsonTypeInfo.NumberHandling = default;
            }
    
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
    
        /// <summary>
        /// The array length must match the number of slots filled below. Slot order is the order
        /// the members are written in JSON: DockManager, DockControlState, Layout, DefaultContext,
        /// InitializeLayout, InitializeFactory, Factory.
        /// </summary>
        private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] IDockControlPropInit(global::System.Text.Json.JsonSerializerOptions options)
        {
            global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[7];
    
            // The value type is written as nullable here, but the metadata is created for the
            // non-nullable IDockManager and flagged right after as not null on get.
            var info0 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::Dock.Model.Core.IDockManager?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = true,
                DeclaringType = typeof(global::Dock.Model.Core.IDockControl),
                Converter = null,
                Getter = static obj => ((global::Dock.Model.Core.IDockControl)obj).DockManager,
                Setter = null,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "DockManager",
                JsonPropertyName = null
                , AttributeProviderFactory = static () => typeof(global::Dock.Model.Core.IDockControl).GetProperty("DockManager", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Dock.Model.Core.IDockManager), global::System.Array.Empty<global::System.Type>(), null)
            };
            properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::Dock.Model.Core.IDockManager>(options, info0);
            // Declaring the getter as not returning null matters when the options respect nullable
            // annotations. In that mode a null DockManager is treated as an error on write instead
            // of being written as null.
            properties[0].IsGetNullable = false;
    
            // DockControlState is shaped like DockManager: it can be read for output, has no
            // setter, and is flagged as not null on get.
            var info1 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::Dock.Model.Core.IDockControlState?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = true,
                DeclaringType = typeof(global::Dock.Model.Core.IDockControl),
                Converter = null,
                Getter = static obj => ((global::Dock.Model.Core.IDockControl)obj).DockControlState,
                Setter = null,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "DockControlState",
                JsonPropertyName = null
                , AttributeProviderFactory = static () => typeof(global::Dock.Model.Core.IDockControl).GetProperty("DockControlState", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Dock.Model.Core.IDockControlState), global::System.Array.Empty<global::System.Type>(), null)
            };
            properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::Dock.Model.Core.IDockControlState>(options, info1);
            // Same not-null-on-get flag as DockManager, with the same effect when nullable
            // annotations are respected.
            properties[1].IsGetNullable = false;
    
            // Layout has both a getter and a setter, so it round-trips. Its value is described by
            // the metadata registered for IDock.
            var info2 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::Dock.Model.Core.IDock?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = true,
                DeclaringType = typeof(global::Dock.Model.Core.IDockControl),
                Converter = null,
                Getter = static obj => ((global::Dock.Model.Core.IDockControl)obj).Layout,
                Setter = static (obj, value) => ((global::Dock.Model.Core.IDockControl)obj).Layout = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Layout",
                JsonPropertyName = null
                , AttributeProviderFactory = static () => typeof(global::Dock.Model.Core.IDockControl).GetProperty("Layout", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Dock.Model.Core.IDock), global::System.Array.Empty<global::System.Type>(), null)
            };
            // Unlike the two read-only members, no IsGetNullable flag is set here, so a null
            // Layout is written as JSON null.
            properties[2] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::Dock.Model.Core.IDock>(options, info2);
    
            // DefaultContext is declared as object. With default options it is written using the
            // runtime type of its value, but on read the setter receives a JsonElement rather than
            // the value's original type.
            var info3 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<object?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = true,
                DeclaringType = typeof(global::Dock.Model.Core.IDockControl),
                Converter = null,
                Getter = static obj => ((global::Dock.Model.Core.IDockControl)obj).DefaultContext,
                Setter = static (obj, value) => ((global::Dock.Model.Core.IDockControl)obj).DefaultContext = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "DefaultContext",
                JsonPropertyName = null
                , AttributeProviderFactory = static () => typeof(global::Dock.Model.Core.IDockControl).GetProperty("DefaultContext", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(object), global::System.Array.Empty<global::System.Type>(), null)
            };
            // Metadata is created for object, which is what sends writing to the runtime type and
            // reading to a JsonElement.
            properties[3] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<object>(options, info3);
    
            // This bool maps to a JSON true/false. When a JSON document omits it, the setter is
            // not called and the object keeps whatever value it already had.
            var info4 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<bool>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = true,
                DeclaringType = typeof(global::Dock.Model.Core.IDockControl),
                Converter = null,
                Getter = static obj => ((global::Dock.Model.Core.IDockControl)obj).InitializeLayout,
                Setter = static (obj, value) => ((global::Dock.Model.Core.IDockControl)obj).InitializeLayout = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "InitializeLayout",
                JsonPropertyName = null
                , AttributeProviderFactory = static () => typeof(global::Dock.Model.Core.IDockControl).GetProperty("InitializeLayout", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(bool), global::System.Array.Empty<global::System.Type>(), null)
            };
            // The getter and setter cast directly to IDockControl, so the bool is read and
            // assigned on the instance itself, with no boxing of the target beyond that cast.
            properties[4] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<bool>(options, info4);
    
            // InitializeFactory is described the same way as InitializeLayout: a bool with both a
            // getter and a setter.
            var info5 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<bool>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = true,
                DeclaringType = typeof(global::Dock.Model.Core.IDockControl),
                Converter = null,
                Getter = static obj => ((global::Dock.Model.Core.IDockControl)obj).InitializeFactory,
                Setter = static (obj, value) => ((global::Dock.Model.Core.IDockControl)obj).InitializeFactory = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "InitializeFactory",
                JsonPropertyName = null
                , AttributeProviderFactory = static () => typeof(global::Dock.Model.Core.IDockControl).GetProperty("InitializeFactory", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(bool), global::System.Array.Empty<global::System.Type>(), null)
            };
            // This fills slot 5. Writing the wrong index here would overwrite an earlier member
            // and leave another slot null.
            properties[5] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<bool>(options, info5);
    
            // Factory is an interface-typed member with a setter. Reading it needs metadata for
            // IFactory that can create an instance.
            var info6 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::Dock.Model.Core.IFactory?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = true,
                DeclaringType = typeof(global::Dock.Model.Core.IDockControl),
                Converter = null,
                Getter = static obj => ((global::Dock.Model.Core.IDockControl)obj).Factory,
                Setter = static (obj, value) => ((global::Dock.Model.Core.IDockControl)obj).Factory = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Factory",
                JsonPropertyName = null
                , AttributeProviderFactory = static () => typeof(global::Dock.Model.Core.IDockControl).GetProperty("Factory", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Dock.Model.Core.IFactory), global::System.Array.Empty<global::System.Type>(), null)
            };
            // The last slot is filled here, so every one of the seven entries is set before the
            // array is returned.
            properties[6] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::Dock.Model.Core.IFactory>(options, info6);
            return properties;
        }
        /// <summary>
        /// Same cached lookup as above, typed for IDockControlState.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Dock.Model.Core.IDockControlState> IDockControlState => _IDockControlState ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Dock.Model.Core.IDockControlState>)Options.GetTypeInfo(typeof(global::Dock.Model.Core.IDockControlState));

        /// <summary>
        /// This follows the same converter check and object description as the other Create_
        /// methods, with an empty member list.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Dock.Model.Core.IDockControlState> Create_IDockControlState(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Dock.Model.Core.IDockControlState>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Dock.Model.Core.IDockControlState> jsonTypeInfo))
            {
                global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Dock.Model.Core.IDockControlState> objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Dock.Model.Core.IDockControlState>
                {
                    ObjectCreator = null,
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => IDockControlStatePropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = null,
                    SerializeHandler = null
                };
    
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::Dock.Model.Core.IDockControlState>(options, objectInfo);
                jsonTypeInfo.NumberHandling = default;
            }
    
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
    
        /// <summary>
        /// No members are listed, so an IDockControlState is written as `{}`. That applies both
        /// when it stands alone and as the DockControlState member of an IDockControl.
        /// </summary>
        private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] IDockControlStatePropInit(global::System.Text.Json.JsonSerializerOptions options)
        {
            global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[0];
            return properties;
        }
        /// <summary>
        /// This caches the IDockManager metadata from the options on first access. It uses the same
        /// pattern as the other properties, and its value is what IDockControl's DockManager member
        /// is written with.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Dock.Model.Core.IDockManager> IDockManager => _IDockManager ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Dock.Model.Core.IDockManager>)Options.GetTypeInfo(typeof(global::Dock.Model.Core.IDockManager));
    }
}
