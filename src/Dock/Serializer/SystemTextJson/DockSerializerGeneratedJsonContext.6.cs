/*
 * Supplies System.Text.Json type metadata for several Dock model types to this serializer context.
 * The public properties look up the metadata for one type through Options.GetTypeInfo and cache
 * the typed result, while the private Create_ methods build that metadata for a given options
 * instance. Five types are treated as enums and handled by the library's enum converter.
 * GlobalDockTrackingState is described as an object with four read-only properties, built through
 * a three-argument constructor, and IDock as an object whose properties come from
 * DockType8PropInit. Every Create_ method first lets TryGetTypeInfoForRuntimeCustomConverter
 * supply the metadata, builds its own only when that call returns false, and marks this context as
 * the originating resolver on both paths.
 */
#nullable enable


using System;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Converters;
using System.Text.Json.Serialization.Metadata;
using Dock.Avalonia.Controls;
using Dock.Model.Controls;
using Dock.Model.Core;
using Dock.Model.Core.Events;
using Dock.Model.Mvvm;
using Dock.Model.Mvvm.Controls;
using LogBook.App.ViewModels;

namespace Dock.Serializer.SystemTextJson
{
    internal sealed partial class DockSerializerGeneratedJsonContext : global::System.Text.Json.Serialization.JsonSerializerContext, global::System.Text.Json.Serialization.Metadata.IJsonTypeInfoResolver
    {
        /// <summary>
        /// Builds the value metadata for DocumentCloseButtonShowMode under the given options. No
        /// public property for it appears alongside this method, so it is reached only through
        /// whatever calls Create_DockType52.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Dock.Model.Core.DocumentCloseButtonShowMode> Create_DockType52(global::System.Text.Json.JsonSerializerOptions options)
        {
            // When this call returns true, jsonTypeInfo already holds the metadata and the enum
            // converter below is never created. When it returns false, the out value is replaced
            // before any use.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Dock.Model.Core.DocumentCloseButtonShowMode>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Dock.Model.Core.DocumentCloseButtonShowMode> jsonTypeInfo))
            {
                // Value metadata has no properties. GetEnumConverter supplies the converter that
                // reads and writes the enum for these options, so option settings are taken into
                // account at creation time.
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateValueInfo<global::Dock.Model.Core.DocumentCloseButtonShowMode>(options, global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.GetEnumConverter<global::Dock.Model.Core.DocumentCloseButtonShowMode>(options));
            }

            // This runs on both branches, so metadata from the custom-converter path is also
            // tagged with this context as its producer. It must come before the return, because
            // callers receive the object as it stands.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Typed entry point for DocumentLayoutMode metadata.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Dock.Model.Core.DocumentLayoutMode> DockType50
        {
            // On the first read the field is null, so Options.GetTypeInfo resolves the metadata
            // and the cast narrows it to the generic form. Later reads return the cached field
            // without asking Options again. The cast would throw if Options returned metadata for
            // a different type.
            get => _DockType50 ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Dock.Model.Core.DocumentLayoutMode>)Options.GetTypeInfo(typeof(global::Dock.Model.Core.DocumentLayoutMode));
        }

        /// <summary>
        /// Same pattern as Create_DockType52, applied to DocumentLayoutMode.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Dock.Model.Core.DocumentLayoutMode> Create_DockType50(global::System.Text.Json.JsonSerializerOptions options)
        {
            // A true result skips the enum path entirely.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Dock.Model.Core.DocumentLayoutMode>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Dock.Model.Core.DocumentLayoutMode> jsonTypeInfo))
            {
                // Value metadata driven by the enum converter that the options provide.
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateValueInfo<global::Dock.Model.Core.DocumentLayoutMode>(options, global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.GetEnumConverter<global::Dock.Model.Core.DocumentLayoutMode>(options));
            }

            // Tags the result with this context whichever branch produced it.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Typed entry point for DocumentTabLayout metadata, cached after the first lookup.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Dock.Model.Core.DocumentTabLayout> DockType51
        {
            // The null-coalescing assignment makes only the first read consult Options. A
            // concurrent first read may resolve twice, and the last write wins.
            get => _DockType51 ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Dock.Model.Core.DocumentTabLayout>)Options.GetTypeInfo(typeof(global::Dock.Model.Core.DocumentTabLayout));
        }

        /// <summary>
        /// Builds DocumentTabLayout value metadata in the same way as the other enum creators.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Dock.Model.Core.DocumentTabLayout> Create_DockType51(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Dock.Model.Core.DocumentTabLayout>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Dock.Model.Core.DocumentTabLayout> jsonTypeInfo))
            {
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateValueInfo<global::Dock.Model.Core.DocumentTabLayout>(options, global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.GetEnumConverter<global::Dock.Model.Core.DocumentTabLayout>(options));
            }

            // Tags the metadata with this context before returning it.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Typed entry point for GlobalDockTrackingState metadata, resolved once through Options
        /// and then cached.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Dock.Model.Core.GlobalDockTrackingState> GlobalDockTrackingState
        {
            get => _GlobalDockTrackingState ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Dock.Model.Core.GlobalDockTrackingState>)Options.GetTypeInfo(typeof(global::Dock.Model.Core.GlobalDockTrackingState));
        }

        /// <summary>
        /// Describes GlobalDockTrackingState as an object. It has no parameterless creator, so
        /// reading JSON always goes through its three-argument constructor, and its properties are
        /// described lazily.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Dock.Model.Core.GlobalDockTrackingState> Create_GlobalDockTrackingState(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Dock.Model.Core.GlobalDockTrackingState>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Dock.Model.Core.GlobalDockTrackingState> jsonTypeInfo))
            {
                // ObjectCreator is null, so instances come only from the parameterized creator.
                // That creator casts args[0], args[1] and args[2] to the constructor's parameter
                // types in the order given by GlobalDockTrackingStateCtorParamInit. For example,
                // with JSON values for Dockable, RootDock and Window, the three deserialized
                // objects land in those slots and are passed to the constructor. The property
                // initializer ignores its argument and captures options. The attribute factory
                // finds the constructor by its exact parameter types.
                global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Dock.Model.Core.GlobalDockTrackingState> objectInfo = new()
                {
                    ObjectCreator = null,
                    ObjectWithParameterizedConstructorCreator = static args => new global::Dock.Model.Core.GlobalDockTrackingState((global::Dock.Model.Core.IDockable)args[0], (global::Dock.Model.Controls.IRootDock)args[1], (global::Dock.Model.Core.IDockWindow)args[2]),
                    PropertyMetadataInitializer = _ => GlobalDockTrackingStatePropInit(options),
                    ConstructorParameterMetadataInitializer = GlobalDockTrackingStateCtorParamInit,
                    ConstructorAttributeProviderFactory = static () => typeof(global::Dock.Model.Core.GlobalDockTrackingState).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, [typeof(global::Dock.Model.Core.IDockable), typeof(global::Dock.Model.Controls.IRootDock), typeof(global::Dock.Model.Core.IDockWindow)], null),
                    SerializeHandler = null
                };

                // Combines the creator, property and constructor descriptions into object
                // metadata. SerializeHandler is null, so writing walks the property list instead
                // of a dedicated fast path.
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::Dock.Model.Core.GlobalDockTrackingState>(options, objectInfo);
                // No number-handling override is set at type level for this object.
                jsonTypeInfo.NumberHandling = null;
            }

            // Set after NumberHandling so that both branches return metadata owned by this
            // context.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Describes the four public properties of GlobalDockTrackingState. None has a setter, so
        /// values written to JSON can come back only through the constructor.
        /// </summary>
        private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] GlobalDockTrackingStatePropInit(global::System.Text.Json.JsonSerializerOptions options)
        {
            // The array has exactly four slots, and indices 0 to 3 fix the order in which the
            // properties are listed.
            var properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[4];

            // Dockable has no setter and no converter override, so the converter comes from the
            // options for IDockable. On reading, its value reaches the object only through the
            // constructor parameter at position 0.
            var info0 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::Dock.Model.Core.IDockable>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Dock.Model.Core.GlobalDockTrackingState),
                Converter = null,
                Getter = static obj => ((global::Dock.Model.Core.GlobalDockTrackingState)obj).Dockable,
                Setter = null,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "Dockable",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Dock.Model.Core.GlobalDockTrackingState).GetProperty("Dockable", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Dock.Model.Core.IDockable), global::System.Array.Empty<global::System.Type>(), null),
            };

            // CreatePropertyInfo binds the description to options. The same options object must be
            // used here and in the enclosing Create_ method.
            properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::Dock.Model.Core.IDockable>(options, info0);

            // RootDock follows the Dockable pattern and matches the constructor parameter at
            // position 1.
            var info1 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::Dock.Model.Controls.IRootDock>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Dock.Model.Core.GlobalDockTrackingState),
                Converter = null,
                Getter = static obj => ((global::Dock.Model.Core.GlobalDockTrackingState)obj).RootDock,
                Setter = null,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "RootDock",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Dock.Model.Core.GlobalDockTrackingState).GetProperty("RootDock", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Dock.Model.Controls.IRootDock), global::System.Array.Empty<global::System.Type>(), null),
            };

            // Slot 1 keeps RootDock second in the property order.
            properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::Dock.Model.Controls.IRootDock>(options, info1);

            // Window follows the same pattern and matches the constructor parameter at position 2.
            var info2 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::Dock.Model.Core.IDockWindow>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Dock.Model.Core.GlobalDockTrackingState),
                Converter = null,
                Getter = static obj => ((global::Dock.Model.Core.GlobalDockTrackingState)obj).Window,
                Setter = null,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "Window",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Dock.Model.Core.GlobalDockTrackingState).GetProperty("Window", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Dock.Model.Core.IDockWindow), global::System.Array.Empty<global::System.Type>(), null),
            };

            // Slot 2 holds Window.
            properties[2] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::Dock.Model.Core.IDockWindow>(options, info2);

            // HostWindow has no setter and no constructor parameter among the three declared
            // below. When reading, the metadata therefore has no place to put its value.
            var info3 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::Dock.Model.Core.IHostWindow>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Dock.Model.Core.GlobalDockTrackingState),
                Converter = null,
                Getter = static obj => ((global::Dock.Model.Core.GlobalDockTrackingState)obj).HostWindow,
                Setter = null,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "HostWindow",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Dock.Model.Core.GlobalDockTrackingState).GetProperty("HostWindow", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Dock.Model.Core.IHostWindow), global::System.Array.Empty<global::System.Type>(), null),
            };

            // Slot 3 is the last one, and filling it completes the array with no null entries
            // left.
            properties[3] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::Dock.Model.Core.IHostWindow>(options, info3);

            // The caller receives all four descriptions together. Adding a property means
            // enlarging the array and filling the new slot.
            return properties;
        }

        /// <summary>
        /// Describes the three constructor parameters. Each Position must equal the index that the
        /// creator lambda reads from args, or values would be cast to the wrong interface.
        /// </summary>
        private static global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues[] GlobalDockTrackingStateCtorParamInit() => new global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues[]
        {
            new()
            {
                // A lowercase name matches the Dockable property when case is ignored. IsNullable
                // true with no default means a missing or null JSON value is passed as null.
                Name = "dockable",
                ParameterType = typeof(global::Dock.Model.Core.IDockable),
                Position = 0,
                HasDefaultValue = false,
                DefaultValue = null,
                IsNullable = true,
            },
            new()
            {
                Name = "rootDock",
                ParameterType = typeof(global::Dock.Model.Controls.IRootDock),
                Position = 1,
                HasDefaultValue = false,
                DefaultValue = null,
                IsNullable = true,
            },
            new()
            {
                Name = "window",
                ParameterType = typeof(global::Dock.Model.Core.IDockWindow),
                Position = 2,
                HasDefaultValue = false,
                DefaultValue = null,
                IsNullable = true,
            },
        };

        /// <summary>
        /// Typed entry point for GridResizeDirection metadata, resolved once and cached.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Dock.Model.Core.GridResizeDirection> DockType53
        {
            get => _DockType53 ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Dock.Model.Core.GridResizeDirection>)Options.GetTypeInfo(typeof(global::Dock.Model.Core.GridResizeDirection));
        }

        /// <summary>
        /// Builds GridResizeDirection value metadata through the enum converter unless the
        /// custom-converter check supplies it.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Dock.Model.Core.GridResizeDirection> Create_DockType53(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Dock.Model.Core.GridResizeDirection>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Dock.Model.Core.GridResizeDirection> jsonTypeInfo))
            {
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateValueInfo<global::Dock.Model.Core.GridResizeDirection>(options, global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.GetEnumConverter<global::Dock.Model.Core.GridResizeDirection>(options));
            }

            // Tags the result with this context on either branch.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Typed entry point for GripMode metadata, with the same caching as the other properties.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Dock.Model.Core.GripMode> DockType61
        {
            get => _DockType61 ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Dock.Model.Core.GripMode>)Options.GetTypeInfo(typeof(global::Dock.Model.Core.GripMode));
        }

        /// <summary>
        /// Same enum pattern, applied to GripMode.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Dock.Model.Core.GripMode> Create_DockType61(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Dock.Model.Core.GripMode>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Dock.Model.Core.GripMode> jsonTypeInfo))
            {
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateValueInfo<global::Dock.Model.Core.GripMode>(options, global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.GetEnumConverter<global::Dock.Model.Core.GripMode>(options));
            }

            // Tags the result with this context before it is returned.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Typed entry point for IDock metadata, cached after the first Options lookup.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Dock.Model.Core.IDock> DockType8
        {
            get => _DockType8 ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Dock.Model.Core.IDock>)Options.GetTypeInfo(typeof(global::Dock.Model.Core.IDock));
        }

        /// <summary>
        /// Describes the IDock interface as an object. With both creators null, this metadata
        /// cannot produce an IDock instance when reading, so it only describes the properties used
        /// for writing.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Dock.Model.Core.IDock> Create_DockType8(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Dock.Model.Core.IDock>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Dock.Model.Core.IDock> jsonTypeInfo))
            {
                // Only the property initializer is supplied. It captures options and ignores its
                // own argument, just as the GlobalDockTrackingState initializer does.
                global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Dock.Model.Core.IDock> objectInfo = new()
                {
                    ObjectCreator = null,
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => DockType8PropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = null,
                    SerializeHandler = null
                };

                // Builds the object metadata. Its property list is filled from DockType8PropInit
                // when it is first needed, not at this point.
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::Dock.Model.Core.IDock>(options, objectInfo);
                jsonTypeInfo.NumberHandling = null;
            }

            // Marks this context as the resolver that produced the IDock metadata, whichever path
            // created it.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
    }
}
