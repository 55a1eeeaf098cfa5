/*
 * Supplies System.Text.Json contracts for saving and restoring a dock layout. Every contract comes
 * from the source-generated context and then passes through one modifier, which drops listed
 * properties, routes object-typed properties through a custom payload converter, and attaches
 * "$type" polymorphism to six dock interfaces. Properties are removed before converters are
 * assigned, so a removed property never receives the converter. The payload converter writes
 * primitives directly and writes registered payload types with a "$type" discriminator. On
 * reading, it maps JSON tokens back to CLR values and rebuilds registered payloads from their
 * discriminator. The resolver also hands out list factories for the IDockWindow and IDockable list
 * interfaces.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Numerics;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;
using Dock.Model.Core;

namespace Dock.Serializer.SystemTextJson;

/// <summary>
/// Source-generated resolver for Dock layout serialization.
/// </summary>
internal sealed class DockSystemTextJsonResolver : IJsonTypeInfoResolver, IDockJsonCollectionFactory
{
    /// <summary>
    /// Each contract the generated context returns passes through ModifyTypeInfo before it is used.
    /// The modifier runs only when a contract is requested. GetTypeInfo reads this field, which
    /// triggers the type initializer and sets every static field below, so ModifyTypeInfo can rely
    /// on the lookup tables and the converter instance.
    /// </summary>
    private static readonly IJsonTypeInfoResolver s_resolver = JsonTypeInfoResolver.WithAddedModifier(
        DockSerializerGeneratedJsonContext.Default,
        ModifyTypeInfo);

    /// <summary>
    /// Maps a contract's exact Type to the JSON property names removed from it; ApplyIgnoredMembers
    /// reads it.
    /// </summary>
    private static readonly IReadOnlyDictionary<Type, HashSet<string>> s_ignoredMembers = CreateIgnoredMembers();
    /// <summary>
    /// Maps a runtime type to the "$type" text Write emits. It must stay the inverse of
    /// s_objectPayloadTypes; otherwise a payload could be written with a discriminator Read does
    /// not know, and it would come back as a raw JsonElement.
    /// </summary>
    private static readonly IReadOnlyDictionary<Type, string> s_objectPayloadDiscriminators = CreateObjectPayloadDiscriminators();
    /// <summary>
    /// Maps discriminator text back to a type, compared ordinally. Read uses it to pick the
    /// contract for a "$type"-tagged object payload.
    /// </summary>
    private static readonly IReadOnlyDictionary<string, Type> s_objectPayloadTypes = CreateObjectPayloadTypes();
    /// <summary>
    /// A single instance serves every caller; the converter class has no instance fields, so it
    /// keeps no state between calls.
    /// </summary>
    private static readonly JsonConverter<object> s_objectPayloadConverter = new ObjectPayloadConverter();

    /// <summary>
    /// Returns the converter that preserves object dictionaries and polymorphic payloads without reflection fallback.
    /// </summary>
    internal static JsonConverter<object> GetObjectPayloadConverter()
    {
        // Returns the same instance that ApplyObjectPayloadConverters assigns, so both paths read
        // and write payloads the same way.
        return s_objectPayloadConverter;
    }

    /// <inheritdoc />
    public JsonTypeInfo? GetTypeInfo(Type type, JsonSerializerOptions options)
    {
        // Delegates to the modified generated resolver, so types the generated context has no
        // metadata for yield null here as well.
        return s_resolver.GetTypeInfo(type, options);
    }

    /// <inheritdoc />
    public Func<object>? GetListFactory(Type collectionType, Type listType, Func<object>? suppliedFactory = null)
    {
        // Matches only these two closed interfaces paired with the open List<> or
        // ObservableCollection<> definitions. A closed type such as typeof(List<IDockable>) passed
        // as listType matches nothing, and the method returns null.
        if (collectionType == typeof(IList<IDockWindow>) && listType == typeof(List<>))
        {
            return CreateListFactory<List<IDockWindow>>(suppliedFactory);
        }

        if (collectionType == typeof(IList<IDockWindow>) && listType == typeof(System.Collections.ObjectModel.ObservableCollection<>))
        {
            return CreateListFactory<System.Collections.ObjectModel.ObservableCollection<IDockWindow>>(suppliedFactory);
        }

        if (collectionType == typeof(IList<IDockable>) && listType == typeof(List<>))
        {
            return CreateListFactory<List<IDockable>>(suppliedFactory);
        }

        if (collectionType == typeof(IList<IDockable>) && listType == typeof(System.Collections.ObjectModel.ObservableCollection<>))
        {
            return CreateListFactory<System.Collections.ObjectModel.ObservableCollection<IDockable>>(suppliedFactory);
        }

        // Null tells the caller this resolver has no factory for the pair, for example
        // IList<IDock> with List<>.
        return null;
    }

    /// <summary>
    /// Builds the delegate that creates the concrete list. A supplied factory's result is used only
    /// when it is a T. A null result, or one of another type such as an
    /// ObservableCollection&lt;IDockable&gt; when T is List&lt;IDockable&gt;, is replaced by new
    /// T(), so the returned delegate never yields null.
    /// </summary>
    private static Func<object> CreateListFactory<T>(Func<object>? suppliedFactory)
        where T : class, new()
    {
        if (suppliedFactory is not null)
        {
            return () => suppliedFactory() as T
                ?? new T();
        }

        // With no supplied factory, a static lambda captures nothing and creates a fresh T on each
        // call.
        return static () => new T();
    }

    /// <summary>
    /// The order is fixed. Removing properties first means the converter loop only touches
    /// properties that survive, and polymorphism is set last on the trimmed contract.
    /// </summary>
    private static void ModifyTypeInfo(JsonTypeInfo jsonTypeInfo)
    {
        ApplyIgnoredMembers(jsonTypeInfo);
        ApplyObjectPayloadConverters(jsonTypeInfo);
        ApplyPolymorphism(jsonTypeInfo);
    }

    private static void ApplyIgnoredMembers(JsonTypeInfo jsonTypeInfo)
    {
        // The lookup uses the contract's exact type, not its base types or interfaces. A subclass
        // of a listed class therefore keeps all its properties unless it has its own entry.
        if (!s_ignoredMembers.TryGetValue(jsonTypeInfo.Type, out var ignoredMembers))
        {
            return;
        }

        // Walks backwards so RemoveAt never shifts an index the loop has yet to visit. With
        // properties A, B, C and B ignored: i=2 keeps C, i=1 removes B, i=0 keeps A. Walking
        // forwards would skip the item after each removal.
        for (var i = jsonTypeInfo.Properties.Count - 1; i >= 0; i--)
        {
            // Name is the JSON-facing name after any naming policy, compared ordinally and
            // case-sensitively. The listed names therefore match only while the options leave
            // property names unchanged; under a camelCase policy Factory becomes factory and is
            // kept.
            if (ignoredMembers.Contains(jsonTypeInfo.Properties[i].Name))
            {
                jsonTypeInfo.Properties.RemoveAt(i);
            }
        }
    }

    private static void ApplyObjectPayloadConverters(JsonTypeInfo jsonTypeInfo)
    {
        // If the options already carry any converter that claims object, that converter stays in
        // charge and no property of this contract is touched.
        foreach (var converter in jsonTypeInfo.Options.Converters)
        {
            if (converter.CanConvert(typeof(object)))
            {
                return;
            }
        }

        // Only object contracts have properties to adjust; collection, dictionary and value
        // contracts leave here.
        if (jsonTypeInfo.Kind != JsonTypeInfoKind.Object)
        {
            return;
        }

        for (var i = 0; i < jsonTypeInfo.Properties.Count; i++)
        {
            // Only properties declared exactly as object qualify, and a property that already has
            // its own converter keeps it. A property typed as IDockable, for example, is handled
            // by the polymorphism settings instead.
            if (jsonTypeInfo.Properties[i].PropertyType == typeof(object)
                && jsonTypeInfo.Properties[i].CustomConverter is null)
            {
                jsonTypeInfo.Properties[i].CustomConverter = s_objectPayloadConverter;
            }
        }
    }

    private static void ApplyPolymorphism(JsonTypeInfo jsonTypeInfo)
    {
        // Polymorphism options are set on object contracts only.
        if (jsonTypeInfo.Kind != JsonTypeInfoKind.Object)
        {
            return;
        }

        var type = jsonTypeInfo.Type;
        // Exact type match: only these six interface contracts get a "$type" setup. A concrete
        // class serialized through its own contract carries no discriminator from here.
        if (type == typeof(IDockable))
        {
            jsonTypeInfo.PolymorphismOptions = CreateDockableOptions();
        }
        else if (type == typeof(IDock))
        {
            jsonTypeInfo.PolymorphismOptions = CreateDockOptions();
        }
        else if (type == typeof(global::Dock.Model.Controls.IRootDock))
        {
            // IRootDock is the one dock contract here using FallBackToNearestAncestor, shown in
            // CreateRootDockOptions.
            jsonTypeInfo.PolymorphismOptions = CreateRootDockOptions();
        }
        else if (type == typeof(IDockWindow))
        {
            jsonTypeInfo.PolymorphismOptions = CreateDockWindowOptions();
        }
        else if (type == typeof(global::Dock.Model.Controls.IDocumentTemplate))
        {
            jsonTypeInfo.PolymorphismOptions = CreateDocumentTemplateOptions();
        }
        else if (type == typeof(global::Dock.Model.Controls.IToolTemplate))
        {
            jsonTypeInfo.PolymorphismOptions = CreateToolTemplateOptions();
        }
    }

    /// <summary>
    /// Interface entries apply when a value is handled through the interface contract. Because
    /// ApplyIgnoredMembers matches exact types, each concrete class registered in
    /// CreateDockableOptions and CreateDockWindowOptions also has its own set here. Interface keys
    /// use string literals, while class keys mostly use nameof, which ties the names to existing
    /// members. Only the resulting strings matter, so ManagedWindowDock's entry can borrow
    /// DockDock's member names.
    /// </summary>
    private static IReadOnlyDictionary<Type, HashSet<string>> CreateIgnoredMembers()
    {
        return new Dictionary<Type, HashSet<string>>
        {
            [typeof(Dock.Avalonia.Controls.ManagedDockWindowDocument)] = new(StringComparer.Ordinal)
            {
                "DeferContentPresentation",
                nameof(Dock.Avalonia.Controls.ManagedDockWindowDocument.IsToolWindow),
                nameof(Dock.Avalonia.Controls.ManagedDockWindowDocument.ToolDock),
                nameof(Dock.Avalonia.Controls.ManagedDockWindowDocument.Window)
            },
            [typeof(Dock.Avalonia.Controls.ManagedWindowDock)] = new(StringComparer.Ordinal)
            {
                nameof(global::Dock.Model.Mvvm.Controls.DockDock.CanGoBack),
                nameof(global::Dock.Model.Mvvm.Controls.DockDock.CanGoForward),
                nameof(global::Dock.Model.Mvvm.Controls.DockDock.Close),
                nameof(global::Dock.Model.Mvvm.Controls.DockDock.GoBack),
                nameof(global::Dock.Model.Mvvm.Controls.DockDock.GoForward),
                nameof(global::Dock.Model.Mvvm.Controls.DockDock.Navigate)
            },
            [typeof(global::Dock.Model.Controls.IRootDock)] = new(StringComparer.Ordinal)
            {
                "CanGoBack",
                "CanGoForward",
                "Close",
                "Context",
                "ExitWindows",
                "Factory",
                "GoBack",
                "GoForward",
                "Navigate",
                "OriginalOwner",
                "ShowWindows"
            },
            [typeof(DockCapabilityOverrides)] = new(StringComparer.Ordinal)
            {
                nameof(DockCapabilityOverrides.HasAnyOverride)
            },
            [typeof(IDock)] = new(StringComparer.Ordinal)
            {
                "CanGoBack",
                "CanGoForward",
                "CascadeDocuments",
                "Close",
                "Context",
                "CreateDocument",
                "DocumentFactory",
                "EmptyContent",
                "ExitWindows",
                "Factory",
                "GoBack",
                "GoForward",
                "Navigate",
                "OriginalOwner",
                "RestoreDocuments",
                "ShowWindows",
                "TileDocumentsHorizontal",
                "TileDocumentsVertical"
            },
            [typeof(IDockWindow)] = new(StringComparer.Ordinal)
            {
                nameof(IDockWindow.Factory),
                nameof(IDockWindow.Host),
                nameof(IDockWindow.Owner)
            },
            [typeof(IDockable)] = new(StringComparer.Ordinal)
            {
                "CanGoBack",
                "CanGoForward",
                "CascadeDocuments",
                "Close",
                "Cluster",
                "Contact",
                "Context",
                "CreateDocument",
                "DeferContentPresentation",
                "DocumentFactory",
                "EmptyContent",
                "ExitWindows",
                "Factory",
                "Form",
                "GoBack",
                "GoForward",
                "IsActive",
                "IsOpen",
                "IsSelected",
                "IsToolWindow",
                "List",
                "Map",
                "Navigate",
                "OriginalOwner",
                "RestoreDocuments",
                "ShowWindows",
                "TileDocumentsHorizontal",
                "TileDocumentsVertical",
                "TitleKey",
                "ToolDock",
                "Window"
            },
            [typeof(global::Dock.Model.Mvvm.Controls.DockDock)] = new(StringComparer.Ordinal)
            {
                nameof(global::Dock.Model.Mvvm.Controls.DockDock.CanGoBack),
                nameof(global::Dock.Model.Mvvm.Controls.DockDock.CanGoForward),
                nameof(global::Dock.Model.Mvvm.Controls.DockDock.Close),
                nameof(global::Dock.Model.Mvvm.Controls.DockDock.Context),
                nameof(global::Dock.Model.Mvvm.Controls.DockDock.Factory),
                nameof(global::Dock.Model.Mvvm.Controls.DockDock.GoBack),
                nameof(global::Dock.Model.Mvvm.Controls.DockDock.GoForward),
                nameof(global::Dock.Model.Mvvm.Controls.DockDock.Navigate),
                nameof(global::Dock.Model.Mvvm.Controls.DockDock.OriginalOwner)
            },
            [typeof(global::Dock.Model.Mvvm.Controls.Document)] = new(StringComparer.Ordinal)
            {
                nameof(global::Dock.Model.Mvvm.Controls.Document.Context),
                nameof(global::Dock.Model.Mvvm.Controls.Document.Factory),
                nameof(global::Dock.Model.Mvvm.Controls.Document.IsActive),
                nameof(global::Dock.Model.Mvvm.Controls.Document.IsOpen),
                nameof(global::Dock.Model.Mvvm.Controls.Document.IsSelected),
                nameof(global::Dock.Model.Mvvm.Controls.Document.OriginalOwner)
            },
            [typeof(global::Dock.Model.Mvvm.Controls.DocumentDock)] = new(StringComparer.Ordinal)
            {
                nameof(global::Dock.Model.Mvvm.Controls.DocumentDock.CanGoBack),
                nameof(global::Dock.Model.Mvvm.Controls.DocumentDock.CanGoForward),
                nameof(global::Dock.Model.Mvvm.Controls.DocumentDock.CascadeDocuments),
                nameof(global::Dock.Model.Mvvm.Controls.DocumentDock.Close),
                nameof(global::Dock.Model.Mvvm.Controls.DocumentDock.Context),
                nameof(global::Dock.Model.Mvvm.Controls.DocumentDock.CreateDocument),
                nameof(global::Dock.Model.Mvvm.Controls.DocumentDock.DocumentFactory),
                nameof(global::Dock.Model.Mvvm.Controls.DocumentDock.EmptyContent),
                nameof(global::Dock.Model.Mvvm.Controls.DocumentDock.Factory),
                nameof(global::Dock.Model.Mvvm.Controls.DocumentDock.GoBack),
                nameof(global::Dock.Model.Mvvm.Controls.DocumentDock.GoForward),
                nameof(global::Dock.Model.Mvvm.Controls.DocumentDock.Navigate),
                nameof(global::Dock.Model.Mvvm.Controls.DocumentDock.OriginalOwner),
                nameof(global::Dock.Model.Mvvm.Controls.DocumentDock.RestoreDocuments),
                nameof(global::Dock.Model.Mvvm.Controls.DocumentDock.TileDocumentsHorizontal),
                nameof(global::Dock.Model.Mvvm.Controls.DocumentDock.TileDocumentsVertical)
            },
            [typeof(global::Dock.Model.Mvvm.Controls.GridDock)] = new(StringComparer.Ordinal)
            {
                nameof(global::Dock.Model.Mvvm.Controls.GridDock.CanGoBack),
                nameof(global::Dock.Model.Mvvm.Controls.GridDock.CanGoForward),
                nameof(global::Dock.Model.Mvvm.Controls.GridDock.Close),
                nameof(global::Dock.Model.Mvvm.Controls.GridDock.Context),
                nameof(global::Dock.Model.Mvvm.Controls.GridDock.Factory),
                nameof(global::Dock.Model.Mvvm.Controls.GridDock.GoBack),
                nameof(global::Dock.Model.Mvvm.Controls.GridDock.GoForward),
                nameof(global::Dock.Model.Mvvm.Controls.GridDock.Navigate),
                nameof(global::Dock.Model.Mvvm.Controls.GridDock.OriginalOwner)
            },
            [typeof(global::Dock.Model.Mvvm.Controls.GridDockSplitter)] = new(StringComparer.Ordinal)
            {
                nameof(global::Dock.Model.Mvvm.Controls.GridDockSplitter.Context),
                nameof(global::Dock.Model.Mvvm.Controls.GridDockSplitter.Factory),
                nameof(global::Dock.Model.Mvvm.Controls.GridDockSplitter.OriginalOwner)
            },
            [typeof(global::Dock.Model.Mvvm.Controls.ProportionalDock)] = new(StringComparer.Ordinal)
            {
                nameof(global::Dock.Model.Mvvm.Controls.ProportionalDock.CanGoBack),
                nameof(global::Dock.Model.Mvvm.Controls.ProportionalDock.CanGoForward),
                nameof(global::Dock.Model.Mvvm.Controls.ProportionalDock.Close),
                nameof(global::Dock.Model.Mvvm.Controls.ProportionalDock.Context),
                nameof(global::Dock.Model.Mvvm.Controls.ProportionalDock.Factory),
                nameof(global::Dock.Model.Mvvm.Controls.ProportionalDock.GoBack),
                nameof(global::Dock.Model.Mvvm.Controls.ProportionalDock.GoForward),
                nameof(global::Dock.Model.Mvvm.Controls.ProportionalDock.Navigate),
                nameof(global::Dock.Model.Mvvm.Controls.ProportionalDock.OriginalOwner)
            },
            [typeof(global::Dock.Model.Mvvm.Controls.ProportionalDockSplitter)] = new(StringComparer.Ordinal)
            {
                nameof(global::Dock.Model.Mvvm.Controls.ProportionalDockSplitter.Context),
                nameof(global::Dock.Model.Mvvm.Controls.ProportionalDockSplitter.Factory),
                nameof(global::Dock.Model.Mvvm.Controls.ProportionalDockSplitter.OriginalOwner)
            },
            [typeof(global::Dock.Model.Mvvm.Controls.RootDock)] = new(StringComparer.Ordinal)
            {
                nameof(global::Dock.Model.Mvvm.Controls.RootDock.CanGoBack),
                nameof(global::Dock.Model.Mvvm.Controls.RootDock.CanGoForward),
                nameof(global::Dock.Model.Mvvm.Controls.RootDock.Close),
                nameof(global::Dock.Model.Mvvm.Controls.RootDock.Context),
                nameof(global::Dock.Model.Mvvm.Controls.RootDock.ExitWindows),
                nameof(global::Dock.Model.Mvvm.Controls.RootDock.Factory),
                nameof(global::Dock.Model.Mvvm.Controls.RootDock.GoBack),
                nameof(global::Dock.Model.Mvvm.Controls.RootDock.GoForward),
                nameof(global::Dock.Model.Mvvm.Controls.RootDock.Navigate),
                nameof(global::Dock.Model.Mvvm.Controls.RootDock.OriginalOwner),
                nameof(global::Dock.Model.Mvvm.Controls.RootDock.ShowWindows)
            },
            [typeof(global::Dock.Model.Mvvm.Controls.SplitViewDock)] = new(StringComparer.Ordinal)
            {
                nameof(global::Dock.Model.Mvvm.Controls.SplitViewDock.CanGoBack),
                nameof(global::Dock.Model.Mvvm.Controls.SplitViewDock.CanGoForward),
                nameof(global::Dock.Model.Mvvm.Controls.SplitViewDock.Close),
                nameof(global::Dock.Model.Mvvm.Controls.SplitViewDock.Context),
                nameof(global::Dock.Model.Mvvm.Controls.SplitViewDock.Factory),
                nameof(global::Dock.Model.Mvvm.Controls.SplitViewDock.GoBack),
                nameof(global::Dock.Model.Mvvm.Controls.SplitViewDock.GoForward),
                nameof(global::Dock.Model.Mvvm.Controls.SplitViewDock.Navigate),
                nameof(global::Dock.Model.Mvvm.Controls.SplitViewDock.OriginalOwner)
            },
            [typeof(global::Dock.Model.Mvvm.Controls.StackDock)] = new(StringComparer.Ordinal)
            {
                nameof(global::Dock.Model.Mvvm.Controls.StackDock.CanGoBack),
                nameof(global::Dock.Model.Mvvm.Controls.StackDock.CanGoForward),
                nameof(global::Dock.Model.Mvvm.Controls.StackDock.Close),
                nameof(global::Dock.Model.Mvvm.Controls.StackDock.Context),
                nameof(global::Dock.Model.Mvvm.Controls.StackDock.Factory),
                nameof(global::Dock.Model.Mvvm.Controls.StackDock.GoBack),
                nameof(global::Dock.Model.Mvvm.Controls.StackDock.GoForward),
                nameof(global::Dock.Model.Mvvm.Controls.StackDock.Navigate),
                nameof(global::Dock.Model.Mvvm.Controls.StackDock.OriginalOwner)
            },
            [typeof(global::Dock.Model.Mvvm.Controls.Tool)] = new(StringComparer.Ordinal)
            {
                nameof(global::Dock.Model.Mvvm.Controls.Tool.Context),
                nameof(global::Dock.Model.Mvvm.Controls.Tool.Factory),
                nameof(global::Dock.Model.Mvvm.Controls.Tool.IsActive),
                nameof(global::Dock.Model.Mvvm.Controls.Tool.IsOpen),
                nameof(global::Dock.Model.Mvvm.Controls.Tool.IsSelected),
                nameof(global::Dock.Model.Mvvm.Controls.Tool.OriginalOwner)
            },
            [typeof(global::Dock.Model.Mvvm.Controls.ToolDock)] = new(StringComparer.Ordinal)
            {
                nameof(global::Dock.Model.Mvvm.Controls.ToolDock.CanGoBack),
                nameof(global::Dock.Model.Mvvm.Controls.ToolDock.CanGoForward),
                nameof(global::Dock.Model.Mvvm.Controls.ToolDock.Close),
                nameof(global::Dock.Model.Mvvm.Controls.ToolDock.Context),
                nameof(global::Dock.Model.Mvvm.Controls.ToolDock.Factory),
                nameof(global::Dock.Model.Mvvm.Controls.ToolDock.GoBack),
                nameof(global::Dock.Model.Mvvm.Controls.ToolDock.GoForward),
                nameof(global::Dock.Model.Mvvm.Controls.ToolDock.Navigate),
                nameof(global::Dock.Model.Mvvm.Controls.ToolDock.OriginalOwner)
            },
            [typeof(global::Dock.Model.Mvvm.Controls.UniformGridDock)] = new(StringComparer.Ordinal)
            {
                nameof(global::Dock.Model.Mvvm.Controls.UniformGridDock.CanGoBack),
                nameof(global::Dock.Model.Mvvm.Controls.UniformGridDock.CanGoForward),
                nameof(global::Dock.Model.Mvvm.Controls.UniformGridDock.Close),
                nameof(global::Dock.Model.Mvvm.Controls.UniformGridDock.Context),
                nameof(global::Dock.Model.Mvvm.Controls.UniformGridDock.Factory),
                nameof(global::Dock.Model.Mvvm.Controls.UniformGridDock.GoBack),
                nameof(global::Dock.Model.Mvvm.Controls.UniformGridDock.GoForward),
                nameof(global::Dock.Model.Mvvm.Controls.UniformGridDock.Navigate),
                nameof(global::Dock.Model.Mvvm.Controls.UniformGridDock.OriginalOwner)
            },
            [typeof(global::Dock.Model.Mvvm.Controls.WrapDock)] = new(StringComparer.Ordinal)
            {
                nameof(global::Dock.Model.Mvvm.Controls.WrapDock.CanGoBack),
                nameof(global::Dock.Model.Mvvm.Controls.WrapDock.CanGoForward),
                nameof(global::Dock.Model.Mvvm.Controls.WrapDock.Close),
                nameof(global::Dock.Model.Mvvm.Controls.WrapDock.Context),
                nameof(global::Dock.Model.Mvvm.Controls.WrapDock.Factory),
                nameof(global::Dock.Model.Mvvm.Controls.WrapDock.GoBack),
                nameof(global::Dock.Model.Mvvm.Controls.WrapDock.GoForward),
                nameof(global::Dock.Model.Mvvm.Controls.WrapDock.Navigate),
                nameof(global::Dock.Model.Mvvm.Controls.WrapDock.OriginalOwner)
            },
            [typeof(global::Dock.Model.Mvvm.Core.DockWindow)] = new(StringComparer.Ordinal)
            {
                nameof(global::Dock.Model.Mvvm.Core.DockWindow.Factory),
                nameof(global::Dock.Model.Mvvm.Core.DockWindow.Host),
                nameof(global::Dock.Model.Mvvm.Core.DockWindow.Owner)
            },
            [typeof(LogBook.App.ViewModels.CallsignInfoToolViewModel)] = new(StringComparer.Ordinal)
            {
                nameof(LogBook.App.ViewModels.CallsignInfoToolViewModel.Contact),
                nameof(LogBook.App.ViewModels.CallsignInfoToolViewModel.Context),
                nameof(LogBook.App.ViewModels.CallsignInfoToolViewModel.Factory),
                nameof(LogBook.App.ViewModels.CallsignInfoToolViewModel.IsActive),
                nameof(LogBook.App.ViewModels.CallsignInfoToolViewModel.IsOpen),
                nameof(LogBook.App.ViewModels.CallsignInfoToolViewModel.IsSelected),
                nameof(LogBook.App.ViewModels.CallsignInfoToolViewModel.OriginalOwner),
                nameof(LogBook.App.ViewModels.CallsignInfoToolViewModel.TitleKey)
            },
            [typeof(LogBook.App.ViewModels.ClusterToolViewModel)] = new(StringComparer.Ordinal)
            {
                nameof(LogBook.App.ViewModels.ClusterToolViewModel.Cluster),
                nameof(LogBook.App.ViewModels.ClusterToolViewModel.Context),
                nameof(LogBook.App.ViewModels.ClusterToolViewModel.Factory),
                nameof(LogBook.App.ViewModels.ClusterToolViewModel.IsActive),
                nameof(LogBook.App.ViewModels.ClusterToolViewModel.IsOpen),
                nameof(LogBook.App.ViewModels.ClusterToolViewModel.IsSelected),
                nameof(LogBook.App.ViewModels.ClusterToolViewModel.OriginalOwner),
                nameof(LogBook.App.ViewModels.ClusterToolViewModel.TitleKey)
            },
            [typeof(LogBook.App.ViewModels.LogToolViewModel)] = new(StringComparer.Ordinal)
            {
                nameof(LogBook.App.ViewModels.LogToolViewModel.Context),
                nameof(LogBook.App.ViewModels.LogToolViewModel.Factory),
                nameof(LogBook.App.ViewModels.LogToolViewModel.IsActive),
                nameof(LogBook.App.ViewModels.LogToolViewModel.IsOpen),
                nameof(LogBook.App.ViewModels.LogToolViewModel.IsSelected),
                nameof(LogBook.App.ViewModels.LogToolViewModel.List),
                nameof(LogBook.App.ViewModels.LogToolViewModel.OriginalOwner),
                nameof(LogBook.App.ViewModels.LogToolViewModel.TitleKey)
            },
            [typeof(LogBook.App.ViewModels.MapToolViewModel)] = new(StringComparer.Ordinal)
            {
                nameof(LogBook.App.ViewModels.MapToolViewModel.Context),
                nameof(LogBook.App.ViewModels.MapToolViewModel.Factory),
                nameof(LogBook.App.ViewModels.MapToolViewModel.IsActive),
                nameof(LogBook.App.ViewModels.MapToolViewModel.IsOpen),
                nameof(LogBook.App.ViewModels.MapToolViewModel.IsSelected),
                nameof(LogBook.App.ViewModels.MapToolViewModel.Map),
                nameof(LogBook.App.ViewModels.MapToolViewModel.OriginalOwner),
                nameof(LogBook.App.ViewModels.MapToolViewModel.TitleKey)
            },
            [typeof(LogBook.App.ViewModels.QsoEntryToolViewModel)] = new(StringComparer.Ordinal)
            {
                nameof(LogBook.App.ViewModels.QsoEntryToolViewModel.Context),
                nameof(LogBook.App.ViewModels.QsoEntryToolViewModel.Factory),
                nameof(LogBook.App.ViewModels.QsoEntryToolViewModel.Form),
                nameof(LogBook.App.ViewModels.QsoEntryToolViewModel.IsActive),
                nameof(LogBook.App.ViewModels.QsoEntryToolViewModel.IsOpen),
                nameof(LogBook.App.ViewModels.QsoEntryToolViewModel.IsSelected),
                nameof(LogBook.App.ViewModels.QsoEntryToolViewModel.OriginalOwner),
                nameof(LogBook.App.ViewModels.QsoEntryToolViewModel.TitleKey)
            }
        };
    }

    /// <summary>
    /// Each discriminator is the type's FullName, with Name used only when FullName is null. To add
    /// a payload type, add it here and in CreateObjectPayloadTypes, and make sure the options can
    /// supply its contract, because Write and Read both call options.GetTypeInfo for it.
    /// </summary>
    private static IReadOnlyDictionary<Type, string> CreateObjectPayloadDiscriminators()
    {
        return new Dictionary<Type, string>
        {
            [typeof(DockCapabilityOverrides)] = typeof(DockCapabilityOverrides).FullName ?? typeof(DockCapabilityOverrides).Name,
            [typeof(DockCapabilityPolicy)] = typeof(DockCapabilityPolicy).FullName ?? typeof(DockCapabilityPolicy).Name,
            [typeof(DockRect)] = typeof(DockRect).FullName ?? typeof(DockRect).Name
        };
    }

    /// <summary>
    /// Holds the same pairs reversed. Comparison is ordinal, so a discriminator differing only in
    /// case is not found and its object stays a raw JsonElement.
    /// </summary>
    private static IReadOnlyDictionary<string, Type> CreateObjectPayloadTypes()
    {
        return new Dictionary<string, Type>(StringComparer.Ordinal)
        {
            [typeof(DockCapabilityOverrides).FullName ?? typeof(DockCapabilityOverrides).Name] = typeof(DockCapabilityOverrides),
            [typeof(DockCapabilityPolicy).FullName ?? typeof(DockCapabilityPolicy).Name] = typeof(DockCapabilityPolicy),
            [typeof(DockRect).FullName ?? typeof(DockRect).Name] = typeof(DockRect)
        };
    }

    /// <summary>
    /// Contract for IDockable, where "$type" holds the concrete class's FullName. With
    /// FallBackToBaseType, an unregistered implementation is written through the IDockable contract
    /// with no discriminator. With IgnoreUnrecognizedTypeDiscriminators, a "$type" naming an
    /// unlisted class is ignored on reading, and the IDockable contract is used instead of a
    /// discriminator error.
    /// </summary>
    private static JsonPolymorphismOptions CreateDockableOptions()
    {
        return new JsonPolymorphismOptions
        {
            TypeDiscriminatorPropertyName = "$type",
            UnknownDerivedTypeHandling = JsonUnknownDerivedTypeHandling.FallBackToBaseType,
            IgnoreUnrecognizedTypeDiscriminators = true,
            DerivedTypes =
            {
                new JsonDerivedType(typeof(Dock.Avalonia.Controls.ManagedDockWindowDocument), typeof(Dock.Avalonia.Controls.ManagedDockWindowDocument).FullName ?? typeof(Dock.Avalonia.Controls.ManagedDockWindowDocument).Name),
                new JsonDerivedType(typeof(Dock.Avalonia.Controls.ManagedWindowDock), typeof(Dock.Avalonia.Controls.ManagedWindowDock).FullName ?? typeof(Dock.Avalonia.Controls.ManagedWindowDock).Name),
                new JsonDerivedType(typeof(global::Dock.Model.Mvvm.Controls.DockDock), typeof(global::Dock.Model.Mvvm.Controls.DockDock).FullName ?? typeof(global::Dock.Model.Mvvm.Controls.DockDock).Name),
                new JsonDerivedType(typeof(global::Dock.Model.Mvvm.Controls.Document), typeof(global::Dock.Model.Mvvm.Controls.Document).FullName ?? typeof(global::Dock.Model.Mvvm.Controls.Document).Name),
                new JsonDerivedType(typeof(global::Dock.Model.Mvvm.Controls.DocumentDock), typeof(global::Dock.Model.Mvvm.Controls.DocumentDock).FullName ?? typeof(global::Dock.Model.Mvvm.Controls.DocumentDock).Name),
                new JsonDerivedType(typeof(global::Dock.Model.Mvvm.Controls.GridDock), typeof(global::Dock.Model.Mvvm.Controls.GridDock).FullName ?? typeof(global::Dock.Model.Mvvm.Controls.GridDock).Name),
                new JsonDerivedType(typeof(global::Dock.Model.Mvvm.Controls.GridDockSplitter), typeof(global::Dock.Model.Mvvm.Controls.GridDockSplitter).FullName ?? typeof(global::Dock.Model.Mvvm.Controls.GridDockSplitter).Name),
                new JsonDerivedType(typeof(global::Dock.Model.Mvvm.Controls.ProportionalDock), typeof(global::Dock.Model.Mvvm.Controls.ProportionalDock).FullName ?? typeof(global::Dock.Model.Mvvm.Controls.ProportionalDock).Name),
                new JsonDerivedType(typeof(global::Dock.Model.Mvvm.Controls.ProportionalDockSplitter), typeof(global::Dock.Model.Mvvm.Controls.ProportionalDockSplitter).FullName ?? typeof(global::Dock.Model.Mvvm.Controls.ProportionalDockSplitter).Name),
                new JsonDerivedType(typeof(global::Dock.Model.Mvvm.Controls.RootDock), typeof(global::Dock.Model.Mvvm.Controls.RootDock).FullName ?? typeof(global::Dock.Model.Mvvm.Controls.RootDock).Name),
                new JsonDerivedType(typeof(global::Dock.Model.Mvvm.Controls.SplitViewDock), typeof(global::Dock.Model.Mvvm.Controls.SplitViewDock).FullName ?? typeof(global::Dock.Model.Mvvm.Controls.SplitViewDock).Name),
                new JsonDerivedType(typeof(global::Dock.Model.Mvvm.Controls.StackDock), typeof(global::Dock.Model.Mvvm.Controls.StackDock).FullName ?? typeof(global::Dock.Model.Mvvm.Controls.StackDock).Name),
                new JsonDerivedType(typeof(global::Dock.Model.Mvvm.Controls.Tool), typeof(global::Dock.Model.Mvvm.Controls.Tool).FullName ?? typeof(global::Dock.Model.Mvvm.Controls.Tool).Name),
                new JsonDerivedType(typeof(global::Dock.Model.Mvvm.Controls.ToolDock), typeof(global::Dock.Model.Mvvm.Controls.ToolDock).FullName ?? typeof(global::Dock.Model.Mvvm.Controls.ToolDock).Name),
                new JsonDerivedType(typeof(global::Dock.Model.Mvvm.Controls.UniformGridDock), typeof(global::Dock.Model.Mvvm.Controls.UniformGridDock).FullName ?? typeof(global::Dock.Model.Mvvm.Controls.UniformGridDock).Name),
                new JsonDerivedType(typeof(global::Dock.Model.Mvvm.Controls.WrapDock), typeof(global::Dock.Model.Mvvm.Controls.WrapDock).FullName ?? typeof(global::Dock.Model.Mvvm.Controls.WrapDock).Name),
                new JsonDerivedType(typeof(LogBook.App.ViewModels.CallsignInfoToolViewModel), typeof(LogBook.App.ViewModels.CallsignInfoToolViewModel).FullName ?? typeof(LogBook.App.ViewModels.CallsignInfoToolViewModel).Name),
                new JsonDerivedType(typeof(LogBook.App.ViewModels.ClusterToolViewModel), typeof(LogBook.App.ViewModels.ClusterToolViewModel).FullName ?? typeof(LogBook.App.ViewModels.ClusterToolViewModel).Name),
                new JsonDerivedType(typeof(LogBook.App.ViewModels.LogToolViewModel), typeof(LogBook.App.ViewModels.LogToolViewModel).FullName ?? typeof(LogBook.App.ViewModels.LogToolViewModel).Name),
                new JsonDerivedType(typeof(LogBook.App.ViewModels.MapToolViewModel), typeof(LogBook.App.ViewModels.MapToolViewModel).FullName ?? typeof(LogBook.App.ViewModels.MapToolViewModel).Name),
                new JsonDerivedType(typeof(LogBook.App.ViewModels.QsoEntryToolViewModel), typeof(LogBook.App.ViewModels.QsoEntryToolViewModel).FullName ?? typeof(LogBook.App.ViewModels.QsoEntryToolViewModel).Name)
            }
        };
    }

    /// <summary>
    /// A narrower list for IDock-typed members, holding only the dock classes. A runtime type not
    /// listed here, held in an IDock-typed member, is written through the IDock contract with no
    /// "$type".
    /// </summary>
    private static JsonPolymorphismOptions CreateDockOptions()
    {
        return new JsonPolymorphismOptions
        {
            TypeDiscriminatorPropertyName = "$type",
            UnknownDerivedTypeHandling = JsonUnknownDerivedTypeHandling.FallBackToBaseType,
            IgnoreUnrecognizedTypeDiscriminators = true,
            DerivedTypes =
            {
                new JsonDerivedType(typeof(Dock.Avalonia.Controls.ManagedWindowDock), typeof(Dock.Avalonia.Controls.ManagedWindowDock).FullName ?? typeof(Dock.Avalonia.Controls.ManagedWindowDock).Name),
                new JsonDerivedType(typeof(global::Dock.Model.Mvvm.Controls.DockDock), typeof(global::Dock.Model.Mvvm.Controls.DockDock).FullName ?? typeof(global::Dock.Model.Mvvm.Controls.DockDock).Name),
                new JsonDerivedType(typeof(global::Dock.Model.Mvvm.Controls.DocumentDock), typeof(global::Dock.Model.Mvvm.Controls.DocumentDock).FullName ?? typeof(global::Dock.Model.Mvvm.Controls.DocumentDock).Name),
                new JsonDerivedType(typeof(global::Dock.Model.Mvvm.Controls.GridDock), typeof(global::Dock.Model.Mvvm.Controls.GridDock).FullName ?? typeof(global::Dock.Model.Mvvm.Controls.GridDock).Name),
                new JsonDerivedType(typeof(global::Dock.Model.Mvvm.Controls.ProportionalDock), typeof(global::Dock.Model.Mvvm.Controls.ProportionalDock).FullName ?? typeof(global::Dock.Model.Mvvm.Controls.ProportionalDock).Name),
                new JsonDerivedType(typeof(global::Dock.Model.Mvvm.Controls.RootDock), typeof(global::Dock.Model.Mvvm.Controls.RootDock).FullName ?? typeof(global::Dock.Model.Mvvm.Controls.RootDock).Name),
                new JsonDerivedType(typeof(global::Dock.Model.Mvvm.Controls.SplitViewDock), typeof(global::Dock.Model.Mvvm.Controls.SplitViewDock).FullName ?? typeof(global::Dock.Model.Mvvm.Controls.SplitViewDock).Name),
                new JsonDerivedType(typeof(global::Dock.Model.Mvvm.Controls.StackDock), typeof(global::Dock.Model.Mvvm.Controls.StackDock).FullName ?? typeof(global::Dock.Model.Mvvm.Controls.StackDock).Name),
                new JsonDerivedType(typeof(global::Dock.Model.Mvvm.Controls.ToolDock), typeof(global::Dock.Model.Mvvm.Controls.ToolDock).FullName ?? typeof(global::Dock.Model.Mvvm.Controls.ToolDock).Name),
                new JsonDerivedType(typeof(global::Dock.Model.Mvvm.Controls.UniformGridDock), typeof(global::Dock.Model.Mvvm.Controls.UniformGridDock).FullName ?? typeof(global::Dock.Model.Mvvm.Controls.UniformGridDock).Name),
                new JsonDerivedType(typeof(global::Dock.Model.Mvvm.Controls.WrapDock), typeof(global::Dock.Model.Mvvm.Controls.WrapDock).FullName ?? typeof(global::Dock.Model.Mvvm.Controls.WrapDock).Name)
            }
        };
    }

    /// <summary>
    /// Only RootDock is registered. Under FallBackToNearestAncestor, a subclass of RootDock held as
    /// IRootDock is written with RootDock's contract and discriminator rather than the bare
    /// interface contract.
    /// </summary>
    private static JsonPolymorphismOptions CreateRootDockOptions()
    {
        return new JsonPolymorphismOptions
        {
            TypeDiscriminatorPropertyName = "$type",
            UnknownDerivedTypeHandling = JsonUnknownDerivedTypeHandling.FallBackToNearestAncestor,
            IgnoreUnrecognizedTypeDiscriminators = true,
            DerivedTypes =
            {
                new JsonDerivedType(typeof(global::Dock.Model.Mvvm.Controls.RootDock), typeof(global::Dock.Model.Mvvm.Controls.RootDock).FullName ?? typeof(global::Dock.Model.Mvvm.Controls.RootDock).Name)
            }
        };
    }

    /// <summary>
    /// DockWindow is the only registered window class; any other IDockWindow implementation is
    /// written through the interface contract with no discriminator.
    /// </summary>
    private static JsonPolymorphismOptions CreateDockWindowOptions()
    {
        return new JsonPolymorphismOptions
        {
            TypeDiscriminatorPropertyName = "$type",
            UnknownDerivedTypeHandling = JsonUnknownDerivedTypeHandling.FallBackToBaseType,
            IgnoreUnrecognizedTypeDiscriminators = true,
            DerivedTypes =
            {
                new JsonDerivedType(typeof(global::Dock.Model.Mvvm.Core.DockWindow), typeof(global::Dock.Model.Mvvm.Core.DockWindow).FullName ?? typeof(global::Dock.Model.Mvvm.Core.DockWindow).Name)
            }
        };
    }

    /// <summary>
    /// Registers no derived types. Only the "$type" name and the fallback rules are set for
    /// IDocumentTemplate, and no implementation gets a discriminator written from here.
    /// </summary>
    private static JsonPolymorphismOptions CreateDocumentTemplateOptions()
    {
        return new JsonPolymorphismOptions
        {
            TypeDiscriminatorPropertyName = "$type",
            UnknownDerivedTypeHandling = JsonUnknownDerivedTypeHandling.FallBackToNearestAncestor,
            IgnoreUnrecognizedTypeDiscriminators = true
        };
    }

    /// <summary>
    /// Same settings as the document template options, applied to IToolTemplate.
    /// </summary>
    private static JsonPolymorphismOptions CreateToolTemplateOptions()
    {
        return new JsonPolymorphismOptions
        {
            TypeDiscriminatorPropertyName = "$type",
            UnknownDerivedTypeHandling = JsonUnknownDerivedTypeHandling.FallBackToNearestAncestor,
            IgnoreUnrecognizedTypeDiscriminators = true
        };
    }

    /// <summary>
    /// Handles values whose declared type is object. Read returns null, strings, booleans, long,
    /// double or BigInteger, a DateTime for long date-like strings, a registered payload type for
    /// an object tagged with a known "$type", and a cloned JsonElement for anything else. Write is
    /// the counterpart, but a value does not always return as its original CLR type: ints come back
    /// as long, chars as strings.
    /// </summary>
    private sealed class ObjectPayloadConverter : JsonConverter<object?>
    {
        public override object? Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            // A JSON null maps straight to a null object.
            if (reader.TokenType == JsonTokenType.Null)
            {
                return null;
            }

            switch (reader.TokenType)
            {
                case JsonTokenType.String:
                    var text = reader.GetString();
                    // A string becomes a DateTime only when it has at least 19 characters and
                    // TryGetDateTime accepts it. A ten-character yyyy-MM-dd text stays a string
                    // even though TryGetDateTime could parse it. A plain string holding an ISO
                    // 8601 date and time reads back as a DateTime, not as the string that was
                    // written.
                    return text is { Length: >= 19 } && reader.TryGetDateTime(out var dateTime)
                        ? dateTime
                        : text;
                case JsonTokenType.True:
                    return true;
                case JsonTokenType.False:
                    return false;
                case JsonTokenType.Number:
                    // Integers that fit in a long are returned as long, so an int, short or byte
                    // written by Write comes back as long: 42 becomes 42L.
                    if (reader.TryGetInt64(out var longValue))
                    {
                        return longValue;
                    }

                    // ParseValue reads the number's raw text and also moves the reader past the
                    // token, as a converter's Read must consume the whole value.
                    using (var decimalDocument = JsonDocument.ParseValue(ref reader))
                    {
                        var raw = decimalDocument.RootElement.GetRawText();
                        // Raw text containing '.', 'e' or 'E' becomes a double: 2.5 gives 2.5 and
                        // 1e3 gives 1000.0. Anything else reaching here is an integer too large
                        // for long, such as 9223372036854775808, and becomes a BigInteger.
                        // WriteFloatingPoint appends ".0" to whole floating values, so a double 3
                        // written as 3.0 takes the double branch instead of returning as long.
                        return raw.IndexOf('.') >= 0 || raw.IndexOf('e') >= 0 || raw.IndexOf('E') >= 0
                            ? decimalDocument.RootElement.GetDouble()
                            : BigInteger.Parse(raw, NumberStyles.Integer, CultureInfo.InvariantCulture);
                    }
                default:
                    // Arrays and objects land here. The parsed document is disposed at the end of
                    // the block, so any element returned from it is cloned first.
                    using (var document = JsonDocument.ParseValue(ref reader))
                    {
                        if (document.RootElement.ValueKind != JsonValueKind.Object)
                        {
                            // A non-object value, such as an array, is kept as an independent
                            // JsonElement copy.
                            return document.RootElement.Clone();
                        }

                        // An object carrying "$ref" is treated as a reference and looked up
                        // through a resolver created from options.ReferenceHandler, which must be
                        // set for this path.
                        if (document.RootElement.TryGetProperty("$ref", out var referenceIdElement))
                        {
                            var resolver = options.ReferenceHandler!.CreateResolver();
                            return resolver.ResolveReference(referenceIdElement.GetString()!);
                        }

                        // Finds the first "$type" property whose string value names a registered
                        // payload type, and counts every string-valued "$type". A "$type" with a
                        // number or other non-string value is neither counted nor removed.
                        var discriminatorIndex = -1;
                        Type? discriminatedType = null;
                        var propertyIndex = 0;
                        var discriminatorCount = 0;
                        foreach (var property in document.RootElement.EnumerateObject())
                        {
                            if (property.NameEquals("$type") && property.Value.ValueKind == JsonValueKind.String)
                            {
                                discriminatorCount++;
                                var discriminator = property.Value.GetString();
                                // The discriminatorIndex < 0 test keeps the first match.
                                // Whitespace or unregistered values leave the index unset.
                                if (!string.IsNullOrWhiteSpace(discriminator) && discriminatorIndex < 0
                                    && s_objectPayloadTypes.TryGetValue(discriminator, out discriminatedType))
                                {
                                    discriminatorIndex = propertyIndex;
                                }
                            }

                            // Every property is counted, so the index matches the position the
                            // copy loop below uses.
                            propertyIndex++;
                        }

                        // Two or more string "$type" properties are treated as ambiguous:
                        // {"$type":"A","$type":"B"} returns the raw object even if A is
                        // registered.
                        if (discriminatorCount > 1)
                        {
                            return document.RootElement.Clone();
                        }

                        // No registered discriminator, as in {"$type":"Unknown","x":1} or an
                        // object without "$type", leaves the object as a JsonElement.
                        if (discriminatorIndex < 0 || discriminatedType is null)
                        {
                            return document.RootElement.Clone();
                        }

                        // The object is rewritten without its discriminator, so the target type's
                        // contract receives only the remaining properties, in their original
                        // order.
                        using var stream = new MemoryStream();
                        // The writer is disposed, and so flushed into the stream, before
                        // stream.ToArray is called below. Reading the buffer inside this block
                        // could miss bytes the writer still holds.
                        using (var writer = new Utf8JsonWriter(stream))
                        {
                            writer.WriteStartObject();
                            var currentIndex = 0;
                            foreach (var property in document.RootElement.EnumerateObject())
                            {
                                // Skips only the one discriminator found by index; every other
                                // property is copied unchanged.
                                if (currentIndex != discriminatorIndex)
                                {
                                    property.WriteTo(writer);
                                }

                                currentIndex++;
                            }

                            writer.WriteEndObject();
                        }

                        // Deserializes with the same options, so the options' resolver must supply
                        // a contract for each registered payload type. GetTypeInfo throws when it
                        // cannot.
                        return JsonSerializer.Deserialize(stream.ToArray(), options.GetTypeInfo(discriminatedType));
                    }
            }
        }

        public override void Write(Utf8JsonWriter writer, object? value, JsonSerializerOptions options)
        {
            // Null is written directly, before any type test.
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }

            // JsonElement and JsonDocument values, such as those Read returns for unrecognised
            // objects and arrays, are written back verbatim, so they survive a load and save
            // unchanged.
            if (value is JsonElement jsonElement)
            {
                jsonElement.WriteTo(writer);
                return;
            }

            if (value is JsonDocument jsonDocument)
            {
                jsonDocument.RootElement.WriteTo(writer);
                return;
            }

            // Primitives are matched by exact CLR type before the registered payload lookup, so
            // they never get a "$type" wrapper.
            switch (value)
            {
                case string stringValue:
                    writer.WriteStringValue(stringValue);
                    return;
                case bool boolValue:
                    writer.WriteBooleanValue(boolValue);
                    return;
                // A char becomes a one-character string and reads back as a string.
                case char charValue:
                    writer.WriteStringValue(charValue.ToString());
                    return;
                case byte byteValue:
                    writer.WriteNumberValue(byteValue);
                    return;
                case sbyte sByteValue:
                    writer.WriteNumberValue(sByteValue);
                    return;
                case short shortValue:
                    writer.WriteNumberValue(shortValue);
                    return;
                case ushort uShortValue:
                    writer.WriteNumberValue(uShortValue);
                    return;
                case int intValue:
                    writer.WriteNumberValue(intValue);
                    return;
                case uint uIntValue:
                    writer.WriteNumberValue(uIntValue);
                    return;
                case long longValue:
                    writer.WriteNumberValue(longValue);
                    return;
                case ulong uLongValue:
                    writer.WriteNumberValue(uLongValue);
                    return;
                case decimal decimalValue:
                    // Decimals go through WriteFloatingPoint: 5m is written as 5.0 and 5.25m as
                    // 5.25, and both read back as double.
                    WriteFloatingPoint(writer, decimalValue.ToString(CultureInfo.InvariantCulture));
                    return;
                case float floatValue:
                    // Finite values use "R" for round-trippable text, then WriteFloatingPoint adds
                    // ".0" to whole numbers, so 1f is written as 1.0.
                    if (float.IsFinite(floatValue))
                    {
                        WriteFloatingPoint(writer, floatValue.ToString("R", CultureInfo.InvariantCulture));
                    }
                    else
                    {
                        // JSON numbers cannot hold NaN or infinities, so these are written as
                        // invariant-culture strings such as NaN and read back as strings.
                        writer.WriteStringValue(floatValue.ToString(CultureInfo.InvariantCulture));
                    }

                    return;
                case double doubleValue:
                    // Same handling as float: "R" text for finite values, strings for NaN and
                    // infinities.
                    if (double.IsFinite(doubleValue))
                    {
                        WriteFloatingPoint(writer, doubleValue.ToString("R", CultureInfo.InvariantCulture));
                    }
                    else
                    {
                        writer.WriteStringValue(doubleValue.ToString(CultureInfo.InvariantCulture));
                    }

                    return;
                case DateTime dateTimeValue:
                    // DateTime and DateTimeOffset are written as ISO 8601 strings. Read returns
                    // both through its string branch, a DateTimeOffset coming back as a DateTime.
                    writer.WriteStringValue(dateTimeValue);
                    return;
                case DateTimeOffset dateTimeOffsetValue:
                    writer.WriteStringValue(dateTimeOffsetValue);
                    return;
                case Guid guidValue:
                    // Guid, TimeSpan and Uri are written as strings and read back as strings.
                    // TimeSpan uses the invariant "c" format, so one hour, two minutes and three
                    // seconds is written as 01:02:03.
                    writer.WriteStringValue(guidValue);
                    return;
                case TimeSpan timeSpanValue:
                    writer.WriteStringValue(timeSpanValue.ToString("c", CultureInfo.InvariantCulture));
                    return;
                case Uri uriValue:
                    // OriginalString writes the Uri text exactly as it was given, whether relative
                    // or absolute.
                    writer.WriteStringValue(uriValue.OriginalString);
                    return;
                case BigInteger bigIntegerValue:
                    // Written as a raw JSON number with validation on. A value that fits in a long
                    // reads back as long.
                    writer.WriteRawValue(bigIntegerValue.ToString(CultureInfo.InvariantCulture), skipInputValidation: false);
                    return;
            }

            // Anything else must be a registered payload type, matched by exact runtime type, so a
            // subclass of a registered type is rejected as well.
            var type = value.GetType();
            if (!s_objectPayloadDiscriminators.TryGetValue(type, out var discriminator))
            {
                // Unregistered types throw NotSupportedException naming the type, rather than
                // being written in some other form.
                throw new NotSupportedException($"Dock source-generated object payload '{type.FullName ?? type.Name}' is not registered.");
            }

            // Serializes through the type's own contract with the same options, and the result
            // must be an object so "$type" can be added as a property.
            var element = JsonSerializer.SerializeToElement(value, options.GetTypeInfo(type));
            if (element.ValueKind != JsonValueKind.Object)
            {
                // A payload contract producing an array or primitive cannot carry a "$type"
                // property, so it is rejected.
                throw new NotSupportedException("Dock source-generated object payloads must serialize as JSON objects.");
            }

            // A serialized payload that is a reference object is written unchanged without
            // "$type". This matches Read, which resolves any object carrying "$ref" before it
            // looks for a discriminator.
            if (element.TryGetProperty("$ref", out var referenceIdElement))
            {
                element.WriteTo(writer);
                return;
            }

            // "$type" is written first, followed by the payload's properties in order. Read scans
            // every property for the discriminator, so it does not depend on this position.
            writer.WriteStartObject();
            writer.WriteString("$type", discriminator);
            foreach (var property in element.EnumerateObject())
            {
                property.WriteTo(writer);
            }

            writer.WriteEndObject();
        }

        private static void WriteFloatingPoint(Utf8JsonWriter writer, string text)
        {
            // Text without '.', 'e' or 'E' is a whole number, so ".0" is appended: 3 becomes 3.0,
            // while 2.5 and 1E+20 pass unchanged. Without this, Read would return the whole value
            // as long. With skipInputValidation false, the writer checks that the raw text is
            // valid JSON.
            var looksLikeFloatingPoint = text.IndexOf('.') >= 0 || text.IndexOf('e') >= 0 || text.IndexOf('E') >= 0;
            writer.WriteRawValue(looksLikeFloatingPoint ? text : text + ".0", skipInputValidation: false);
        }
    }
}
