/*
 * Describes three types to System.Text.Json as metadata: the constructor parameters of a QSO row,
 * the cluster client, and the cluster node. Each public type-info property resolves its metadata
 * once through Options.GetTypeInfo and caches it. The matching Create_ method either defers to a
 * converter registered at runtime or builds object metadata. That metadata is wired to a property
 * initializer, a constructor-parameter initializer and a creator delegate. When a JSON object is
 * read, the creator receives an argument array ordered by the Position values declared in the
 * parameter initializer, so the creator and the parameter list must agree index for index.
 */
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;
using System;

namespace Dock.Serializer.SystemTextJson
{
    /// <summary>
    /// JsonSerializerContext for Dock types.
    /// </summary>
    internal sealed partial class DockSerializerGeneratedJsonContext : JsonSerializerContext, IJsonTypeInfoResolver
    {
        /// <summary>
        /// Returns a fresh array on each call describing six constructor parameters, positions 0
        /// through 5. The serializer binds incoming JSON members to these parameters by Name and
        /// places each value at its Position in the argument array. None has a default value. Only
        /// home and there are marked nullable, so a JSON null is expected only for those two
        /// MapPoint arguments.
        /// </summary>
        private static System.Text.Json.Serialization.Metadata.JsonParameterInfoValues[] QsoRowCtorParamInit()
        {
            return new System.Text.Json.Serialization.Metadata.JsonParameterInfoValues[]
            {
                new()
                {
                    Name = "q",
                    ParameterType = typeof(LogBook.Core.Domain.Qso),
                    Position = 0,
                    HasDefaultValue = false,
                    DefaultValue = null,
                    IsNullable = false
                },
                new()
                {
                    Name = "confirmations",
                    ParameterType = typeof(string),
                    Position = 1,
                    HasDefaultValue = false,
                    DefaultValue = null,
                    IsNullable = false
                },
                new()
                {
                    Name = "references",
                    ParameterType = typeof(string),
                    Position = 2,
                    HasDefaultValue = false,
                    DefaultValue = null,
                    IsNullable = false
                },
                new()
                {
                    Name = "qsl",
                    ParameterType = typeof(System.Collections.Generic.IReadOnlyList<LogBook.Core.Domain.QsoConfirmation>),
                    Position = 3,
                    HasDefaultValue = false,
                    DefaultValue = null,
                    IsNullable = false
                },
                new()
                {
                    Name = "home",
                    ParameterType = typeof(LogBook.App.Services.MapPoint),
                    Position = 4,
                    HasDefaultValue = false,
                    DefaultValue = null,
                    IsNullable = true
                },
                new()
                {
                    Name = "there",
                    ParameterType = typeof(LogBook.App.Services.MapPoint),
                    Position = 5,
                    HasDefaultValue = false,
                    DefaultValue = null,
                    IsNullable = true
                }
            };
        }
        /// <summary>
        /// Caches the resolved metadata after the first read via ??=; later reads return the cached
        /// instance without consulting Options again.
        /// </summary>
        public JsonTypeInfo<LogBook.Cluster.ClusterClient> ClusterClient
        {
            // The cast assumes Options resolves ClusterClient to a JsonTypeInfo of the same
            // generic type, which Create_ClusterClient guarantees when this context is the
            // resolver.
            get => _ClusterClient ??= (JsonTypeInfo<LogBook.Cluster.ClusterClient>)Options.GetTypeInfo(typeof(LogBook.Cluster.ClusterClient));
        }
        /// <summary>
        /// Builds the ClusterClient metadata for the given options. Both branches end with this
        /// context set as the originating resolver.
        /// </summary>
        private JsonTypeInfo<LogBook.Cluster.ClusterClient> Create_ClusterClient(JsonSerializerOptions options)
        {
            // If the options carry a converter for ClusterClient at runtime, that converter's type
            // info is used as is and the object metadata below is never built.
            if (!TryGetTypeInfoForRuntimeCustomConverter<LogBook.Cluster.ClusterClient>(options, out JsonTypeInfo<LogBook.Cluster.ClusterClient> jsonTypeInfo))
            {
                // ObjectCreator is null, so deserialization always goes through the parameterized
                // creator. That creator calls the parameterless constructor and then assigns the
                // init-only Connector and RetryDelay from args[0] and args[1] inside an object
                // initializer. These indexes match positions 0 and 1 in
                // ClusterClientCtorParamInit, so reordering either side mis-casts the arguments.
                JsonObjectInfoValues<LogBook.Cluster.ClusterClient> objectInfo = new()
                {
                    ObjectCreator = null,
                    ObjectWithParameterizedConstructorCreator = static args => new LogBook.Cluster.ClusterClient() { Connector = (System.Func<LogBook.Cluster.ClusterNode, System.Threading.CancellationToken, System.Threading.Tasks.Task<System.IO.Stream>>)args[0], RetryDelay = (System.TimeSpan)args[1] },
                    PropertyMetadataInitializer = _ => ClusterClientPropInit(options),
                    ConstructorParameterMetadataInitializer = ClusterClientCtorParamInit,
                    ConstructorAttributeProviderFactory = static () => typeof(LogBook.Cluster.ClusterClient).GetConstructor(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, Type.EmptyTypes, null),
                    SerializeHandler = null
                };
                // CreateObjectInfo only stores the initializer delegates. ClusterClientPropInit
                // runs when the serializer first needs the property list, using the options
                // captured here rather than the discarded lambda argument.
                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<LogBook.Cluster.ClusterClient>(options, objectInfo);
                // A null NumberHandling leaves number handling to whatever the options specify.
                jsonTypeInfo.NumberHandling = null;
            }
            // Recorded on both paths, so metadata taken from a runtime converter is also
            // attributed to this context.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
        /// <summary>
        /// Produces five property descriptors, indexes 0 to 4, in the order Status, Error, Node,
        /// Connector, RetryDelay. Status, Error and Node have a getter but a null setter, so they
        /// are written out but never assigned when reading. Connector and RetryDelay are filled
        /// only through the constructor arguments.
        /// </summary>
        private static JsonPropertyInfo[] ClusterClientPropInit(JsonSerializerOptions options)
        {
            // The array length must equal the number of infoN blocks below. A larger size would
            // leave null entries, and a smaller one would throw IndexOutOfRangeException at
            // properties[4].
            var properties = new JsonPropertyInfo[5];
            // JsonPropertyName is null, so the JSON name is derived from PropertyName, subject to
            // any naming policy in the options. AttributeProviderFactory looks up the CLR property
            // by name and exact return type so attributes can be read from it lazily.
            JsonPropertyInfoValues<LogBook.Cluster.ClusterStatus> info0 = new()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(LogBook.Cluster.ClusterClient),
                Converter = null,
                Getter = static obj => ((LogBook.Cluster.ClusterClient)obj).Status,
                Setter = null,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Status",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(LogBook.Cluster.ClusterClient).GetProperty("Status", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(LogBook.Cluster.ClusterStatus), Type.EmptyTypes, null)
            };
            properties[0] = JsonMetadataServices.CreatePropertyInfo<LogBook.Cluster.ClusterStatus>(options, info0);
            JsonPropertyInfoValues<string> info1 = new()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(LogBook.Cluster.ClusterClient),
                Converter = null,
                Getter = static obj => ((LogBook.Cluster.ClusterClient)obj).Error,
                Setter = null,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Error",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(LogBook.Cluster.ClusterClient).GetProperty("Error", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(string), Type.EmptyTypes, null)
            };
            properties[1] = JsonMetadataServices.CreatePropertyInfo<string>(options, info1);
            JsonPropertyInfoValues<LogBook.Cluster.ClusterNode> info2 = new()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(LogBook.Cluster.ClusterClient),
                Converter = null,
                Getter = static obj => ((LogBook.Cluster.ClusterClient)obj).Node,
                Setter = null,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Node",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(LogBook.Cluster.ClusterClient).GetProperty("Node", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(LogBook.Cluster.ClusterNode), Type.EmptyTypes, null)
            };
            properties[2] = JsonMetadataServices.CreatePropertyInfo<LogBook.Cluster.ClusterNode>(options, info2);
            // The setter throws InvalidOperationException because an init-only property cannot be
            // assigned after construction. Its value instead travels through args[0] of the
            // creator delegate.
            JsonPropertyInfoValues<System.Func<LogBook.Cluster.ClusterNode, System.Threading.CancellationToken, System.Threading.Tasks.Task<System.IO.Stream>>> info3 = new()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(LogBook.Cluster.ClusterClient),
                Converter = null,
                Getter = static obj => ((LogBook.Cluster.ClusterClient)obj).Connector,
                Setter = static (obj, value) => throw new System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Connector",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(LogBook.Cluster.ClusterClient).GetProperty("Connector", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(System.Func<LogBook.Cluster.ClusterNode, System.Threading.CancellationToken, System.Threading.Tasks.Task<System.IO.Stream>>), Type.EmptyTypes, null)
            };
            properties[3] = JsonMetadataServices.CreatePropertyInfo<System.Func<LogBook.Cluster.ClusterNode, System.Threading.CancellationToken, System.Threading.Tasks.Task<System.IO.Stream>>>(options, info3);
            // RetryDelay follows the same pattern as Connector: readable for writing, and on
            // reading supplied as args[1] and unboxed to TimeSpan in the creator.
            JsonPropertyInfoValues<System.TimeSpan> info4 = new()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(LogBook.Cluster.ClusterClient),
                Converter = null,
                Getter = static obj => ((LogBook.Cluster.ClusterClient)obj).RetryDelay,
                Setter = static (obj, value) => throw new System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "RetryDelay",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(LogBook.Cluster.ClusterClient).GetProperty("RetryDelay", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(System.TimeSpan), Type.EmptyTypes, null)
            };
            properties[4] = JsonMetadataServices.CreatePropertyInfo<System.TimeSpan>(options, info4);
            return properties;
        }
        /// <summary>
        /// Describes the two init-only properties as pseudo-parameters. IsMemberInitializer marks
        /// them as set in an object initializer after the parameterless constructor, not passed to
        /// a real constructor. Connector is nullable as a delegate reference. RetryDelay is a value
        /// type and is marked non-nullable.
        /// </summary>
        private static System.Text.Json.Serialization.Metadata.JsonParameterInfoValues[] ClusterClientCtorParamInit()
        {
            return new System.Text.Json.Serialization.Metadata.JsonParameterInfoValues[]
            {
                new()
                {
                    // This Name must match the Connector property so that the JSON member with
                    // that name is routed into args[0].
                    Name = "Connector",
                    ParameterType = typeof(System.Func<LogBook.Cluster.ClusterNode, System.Threading.CancellationToken, System.Threading.Tasks.Task<System.IO.Stream>>),
                    Position = 0,
                    IsNullable = true,
                    IsMemberInitializer = true
                },
                new()
                {
                    Name = "RetryDelay",
                    ParameterType = typeof(System.TimeSpan),
                    Position = 1,
                    IsNullable = false,
                    IsMemberInitializer = true
                }
            };
        }
        /// <summary>
        /// Lazy cache for ClusterNode metadata, with the same pattern and cast assumption as
        /// ClusterClient.
        /// </summary>
        public JsonTypeInfo<LogBook.Cluster.ClusterNode> ClusterNode
        {
            get => _ClusterNode ??= (JsonTypeInfo<LogBook.Cluster.ClusterNode>)Options.GetTypeInfo(typeof(LogBook.Cluster.ClusterNode));
        }
        /// <summary>
        /// Builds ClusterNode metadata along the same path as Create_ClusterClient. The difference
        /// is that objects are created through a three-argument constructor instead of a
        /// parameterless one plus an initializer.
        /// </summary>
        private JsonTypeInfo<LogBook.Cluster.ClusterNode> Create_ClusterNode(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<LogBook.Cluster.ClusterNode>(options, out JsonTypeInfo<LogBook.Cluster.ClusterNode> jsonTypeInfo))
            {
                // The creator unboxes args[2] to int and casts args[0] and args[1] to string.
                // ClusterNodeCtorParamInit must list a string, a string and an int at positions 0,
                // 1 and 2 in that order. The attribute factory looks up the same constructor
                // signature (string, string, int) across public and non-public instance
                // constructors.
                JsonObjectInfoValues<LogBook.Cluster.ClusterNode> objectInfo = new()
                {
                    ObjectCreator = null,
                    ObjectWithParameterizedConstructorCreator = static args => new LogBook.Cluster.ClusterNode((string)args[0], (string)args[1], (int)args[2]),
                    PropertyMetadataInitializer = _ => ClusterNodePropInit(options),
                    ConstructorParameterMetadataInitializer = ClusterNodeCtorParamInit,
                    ConstructorAttributeProviderFactory = static () => typeof(LogBook.Cluster.ClusterNode).GetConstructor(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new Type[]{ typeof(string), typeof(string), typeof(int) }, null),
                    SerializeHandler = null
                };
                // Property and constructor-parameter metadata are attached here as deferred
                // initializers and are only evaluated when the serializer first needs them.
                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<LogBook.Cluster.ClusterNode>(options, objectInfo);
                jsonTypeInfo.NumberHandling = null;
            }
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
    }
}
