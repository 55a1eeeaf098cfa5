/*
 * Reads and writes dock model properties through untyped accessors and looks up the matching
 * reflection metadata, with warning CS1591 (missing XML comment on a visible member) switched off
 * for the whole file. Each getter casts its object argument to DockableBase, GridDock or DockBase
 * and reads one property, and each setter casts and assigns one. Each Provider method needs no
 * instance: it finds the same property by name and type through reflection and returns it as an
 * ICustomAttributeProvider so its attributes can be read. The accessors hold no state, so they can
 * be called in any order and from any caller.
 */
#pragma warning disable 1591

namespace Dock.Serializer.SystemTextJson
{
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Linq;
    using global::System.Reflection;
    using global::System.Text.Json;
    using global::System.Text.Json.Serialization;
    using global::System.Text.Json.Serialization.Metadata;
    using global::Dock.Serializer.SystemTextJson;
    using global::System.Text.Json;
    using global::System.Collections.Concurrent;
    using global::System.Diagnostics.CodeAnalysis;
    using global::System.Text.Json.Serialization;
    using global::System.Collections;
    using global::Dock.Avalonia.Controls;
    using global::Dock.Model.Controls;
    using global::Dock.Model.Core;
    using global::Dock.Model.Mvvm.Controls;
    using global::Dock.Model.Mvvm.Core;
    using global::LogBook.App.ViewModels;
    using global::System.Collections.Generic;
    using global::System.Collections.ObjectModel;
    using global::System.Diagnostics.CodeAnalysis;
    using global::System;
    using System.CodeDom.Compiler;
    
    /// <summary>
    /// Source-generated JSON serializer context that contains type metadata and contract information for various <c>JsonSerialize</c> and <c>JsonDeserialize</c> methods and their overloads.
    /// </summary>
    internal sealed partial class DockSerializerGeneratedJsonContext : JsonSerializerContext, IJsonTypeInfoResolver
    {

        /// <summary>
        /// Stateless holder for the accessors. Every member is an instance method that touches only
        /// its argument, so one instance can serve any number of objects. The getters and setters
        /// cast their argument, which means a null argument throws NullReferenceException and an
        /// object of another class throws InvalidCastException.
        /// </summary>
        [Serializable]
        private sealed class DockablePropertyAccessors
        {
            /// <summary>
            /// Only a provider is defined for CanPin; this class has no getter or setter for it.
            /// The lookup asks for instance members, public or non-public, whose declared type is
            /// exactly bool and that take no index parameters.
            /// </summary>
            internal ICustomAttributeProvider CanPinProvider()
            {
                // The empty Type array limits the match to ordinary properties, not indexers. If
                // no such property exists on DockableBase, GetProperty returns null rather than
                // throwing, and that null is what the caller receives.
                return typeof(DockableBase).GetProperty("CanPin", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(bool), global::System.Array.Empty<Type>(), null);
            }

            /// <summary>
            /// Casts to DockableBase, so any subclass instance is accepted. For example, passing a
            /// GridDock works only if GridDock derives from DockableBase.
            /// </summary>
            internal bool GetKeepPinnedDockableVisible(object obj)
            {
                return ((DockableBase)obj).KeepPinnedDockableVisible;
            }

            /// <summary>
            /// Writes the flag straight through the property setter. Any logic or change
            /// notification lives in DockableBase, not here.
            /// </summary>
            internal void SetKeepPinnedDockableVisible(object obj, bool value)
            {
                ((DockableBase)obj).KeepPinnedDockableVisible = value;
            }

            /// <summary>
            /// The requested property type must match the declared type exactly. If
            /// KeepPinnedDockableVisible were declared as bool?, this lookup would return null.
            /// </summary>
            internal ICustomAttributeProvider KeepPinnedDockableVisibleProvider()
            {
                return typeof(DockableBase).GetProperty("KeepPinnedDockableVisible", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(bool), global::System.Array.Empty<Type>(), null);
            }

            /// <summary>
            /// The nullable return lets callers tell "no override set" (null) apart from an
            /// explicit PinnedDockDisplayMode value.
            /// </summary>
            internal PinnedDockDisplayMode? GetPinnedDockDisplayModeOverride(object obj)
            {
                return ((DockableBase)obj).PinnedDockDisplayModeOverride;
            }

            /// <summary>
            /// Passing null assigns null to the property, which is how a caller clears the override
            /// through this accessor.
            /// </summary>
            internal void SetPinnedDockDisplayModeOverride(object obj, PinnedDockDisplayMode? value)
            {
                ((DockableBase)obj).PinnedDockDisplayModeOverride = value;
            }

            internal ICustomAttributeProvider PinnedDockDisplayModeOverrideProvider()
            {
                // Searches with typeof(PinnedDockDisplayMode?), that is
                // Nullable<PinnedDockDisplayMode>. A lookup with the plain enum type would not
                // match this property.
                return typeof(DockableBase).GetProperty("PinnedDockDisplayModeOverride", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(PinnedDockDisplayMode?), global::System.Array.Empty<Type>(), null);
            }

            /// <summary>
            /// Returns DockRect? as stored. A null value means no pinned bounds are recorded.
            /// </summary>
            internal DockRect? GetPinnedBounds(object obj)
            {
                return ((DockableBase)obj).PinnedBounds;
            }

            /// <summary>
            /// Assigns the nullable rectangle unchanged, with no bounds or size checks in this
            /// method.
            /// </summary>
            internal void SetPinnedBounds(object obj, DockRect? value)
            {
                ((DockableBase)obj).PinnedBounds = value;
            }

            internal ICustomAttributeProvider PinnedBoundsProvider()
            {
                // Same lookup pattern as the other providers. The property type is DockRect?
                // rather than DockRect, so the nullable form must be given to match.
                return typeof(DockableBase).GetProperty("PinnedBounds", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(DockRect?), global::System.Array.Empty<Type>(), null);
            }

            /// <summary>
            /// Reads CanFloat from any DockableBase instance, following the same cast-and-read
            /// pattern as the other boolean getters.
            /// </summary>
            internal bool GetCanFloat(object obj)
            {
                return ((DockableBase)obj).CanFloat;
            }

            /// <summary>
            /// Setter for CanFloat. A wrong argument type fails at the cast before anything is
            /// written.
            /// </summary>
            internal void SetCanFloat(object obj, bool value)
            {
                ((DockableBase)obj).CanFloat = value;
            }

            internal ICustomAttributeProvider CanFloatProvider()
            {
                return typeof(DockableBase).GetProperty("CanFloat", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(bool), global::System.Array.Empty<Type>(), null);
            }

            /// <summary>
            /// Getter for CanDrag. Like the rest, it reads the current property value on each call
            /// and caches nothing.
            /// </summary>
            internal bool GetCanDrag(object obj)
            {
                return ((DockableBase)obj).CanDrag;
            }

            internal void SetCanDrag(object obj, bool value)
            {
                ((DockableBase)obj).CanDrag = value;
            }

            internal ICustomAttributeProvider CanDragProvider()
            {
                return typeof(DockableBase).GetProperty("CanDrag", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(bool), global::System.Array.Empty<Type>(), null);
            }

            /// <summary>
            /// Getter for CanDrop. It is independent of CanDrag, so each flag is read and written
            /// through its own pair of accessors.
            /// </summary>
            internal bool GetCanDrop(object obj)
            {
                return ((DockableBase)obj).CanDrop;
            }

            internal void SetCanDrop(object obj, bool value)
            {
                ((DockableBase)obj).CanDrop = value;
            }

            internal ICustomAttributeProvider CanDropProvider()
            {
                return typeof(DockableBase).GetProperty("CanDrop", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(bool), global::System.Array.Empty<Type>(), null);
            }

            /// <summary>
            /// Getter for CanDockAsDocument, declared on DockableBase with type bool.
            /// </summary>
            internal bool GetCanDockAsDocument(object obj)
            {
                return ((DockableBase)obj).CanDockAsDocument;
            }

            internal void SetCanDockAsDocument(object obj, bool value)
            {
                ((DockableBase)obj).CanDockAsDocument = value;
            }

            internal ICustomAttributeProvider CanDockAsDocumentProvider()
            {
                return typeof(DockableBase).GetProperty("CanDockAsDocument", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(bool), global::System.Array.Empty<Type>(), null);
            }

            /// <summary>
            /// Returns the DockCapabilityOverrides reference held by the dockable. This method
            /// neither creates a value nor substitutes a default.
            /// </summary>
            internal DockCapabilityOverrides GetDockCapabilityOverrides(object obj)
            {
                return ((DockableBase)obj).DockCapabilityOverrides;
            }

            /// <summary>
            /// Stores the given DockCapabilityOverrides in the property as passed.
            /// </summary>
            internal void SetDockCapabilityOverrides(object obj, DockCapabilityOverrides value)
            {
                ((DockableBase)obj).DockCapabilityOverrides = value;
            }

            internal ICustomAttributeProvider DockCapabilityOverridesProvider()
            {
                // The return-type argument is the DockCapabilityOverrides type itself, so a
                // property declared with a derived or interface type would not be found.
                return typeof(DockableBase).GetProperty("DockCapabilityOverrides", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(DockCapabilityOverrides), global::System.Array.Empty<Type>(), null);
            }

            /// <summary>
            /// Getter for IsModified on DockableBase.
            /// </summary>
            internal bool GetIsModified(object obj)
            {
                return ((DockableBase)obj).IsModified;
            }

            /// <summary>
            /// Writes IsModified through the property setter.
            /// </summary>
            internal void SetIsModified(object obj, bool value)
            {
                ((DockableBase)obj).IsModified = value;
            }

            internal ICustomAttributeProvider IsModifiedProvider()
            {
                return typeof(DockableBase).GetProperty("IsModified", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(bool), global::System.Array.Empty<Type>(), null);
            }

            /// <summary>
            /// Returns DockGroup as a string, which may be null or empty depending on what was last
            /// stored.
            /// </summary>
            internal string GetDockGroup(object obj)
            {
                return ((DockableBase)obj).DockGroup;
            }

            /// <summary>
            /// Assigns the group string unchanged. This method does not trim or validate it.
            /// </summary>
            internal void SetDockGroup(object obj, string value)
            {
                ((DockableBase)obj).DockGroup = value;
            }

            internal ICustomAttributeProvider DockGroupProvider()
            {
                return typeof(DockableBase).GetProperty("DockGroup", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Array.Empty<Type>(), null);
            }

            /// <summary>
            /// Reads AllowedDockOperations as a DockOperationMask value.
            /// </summary>
            internal DockOperationMask GetAllowedDockOperations(object obj)
            {
                return ((DockableBase)obj).AllowedDockOperations;
            }

            /// <summary>
            /// Writes AllowedDockOperations as given, with no range or combination checks in this
            /// accessor.
            /// </summary>
            internal void SetAllowedDockOperations(object obj, DockOperationMask value)
            {
                ((DockableBase)obj).AllowedDockOperations = value;
            }

            internal ICustomAttributeProvider AllowedDockOperationsProvider()
            {
                return typeof(DockableBase).GetProperty("AllowedDockOperations", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(DockOperationMask), global::System.Array.Empty<Type>(), null);
            }

            /// <summary>
            /// AllowedDropOperations has the same DockOperationMask type as AllowedDockOperations
            /// but is a separate property with its own getter, setter and provider.
            /// </summary>
            internal DockOperationMask GetAllowedDropOperations(object obj)
            {
                return ((DockableBase)obj).AllowedDropOperations;
            }

            internal void SetAllowedDropOperations(object obj, DockOperationMask value)
            {
                ((DockableBase)obj).AllowedDropOperations = value;
            }

            internal ICustomAttributeProvider AllowedDropOperationsProvider()
            {
                return typeof(DockableBase).GetProperty("AllowedDropOperations", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(DockOperationMask), global::System.Array.Empty<Type>(), null);
            }

            /// <summary>
            /// Getter for ShowInSelector on DockableBase.
            /// </summary>
            internal bool GetShowInSelector(object obj)
            {
                return ((DockableBase)obj).ShowInSelector;
            }

            internal void SetShowInSelector(object obj, bool value)
            {
                ((DockableBase)obj).ShowInSelector = value;
            }

            internal ICustomAttributeProvider ShowInSelectorProvider()
            {
                return typeof(DockableBase).GetProperty("ShowInSelector", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(bool), global::System.Array.Empty<Type>(), null);
            }

            /// <summary>
            /// Returns SelectorTitle as stored. Whether it falls back to another title is left to
            /// DockableBase.
            /// </summary>
            internal string GetSelectorTitle(object obj)
            {
                return ((DockableBase)obj).SelectorTitle;
            }

            internal void SetSelectorTitle(object obj, string value)
            {
                ((DockableBase)obj).SelectorTitle = value;
            }

            internal ICustomAttributeProvider SelectorTitleProvider()
            {
                return typeof(DockableBase).GetProperty("SelectorTitle", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Array.Empty<Type>(), null);
            }

            /// <summary>
            /// These two accessors cast to GridDock instead of DockableBase. Calling them with a
            /// dockable that is not a GridDock throws InvalidCastException.
            /// </summary>
            internal string GetColumnDefinitions(object obj)
            {
                return ((GridDock)obj).ColumnDefinitions;
            }

            /// <summary>
            /// Stores the column definitions as a raw string. This method does not parse or
            /// validate it.
            /// </summary>
            internal void SetColumnDefinitions(object obj, string value)
            {
                ((GridDock)obj).ColumnDefinitions = value;
            }

            internal ICustomAttributeProvider ColumnDefinitionsProvider()
            {
                // Looks the property up on GridDock itself, so its attributes are read from the
                // GridDock declaration.
                return typeof(GridDock).GetProperty("ColumnDefinitions", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Array.Empty<Type>(), null);
            }

            /// <summary>
            /// Row counterpart of GetColumnDefinitions, also typed as string and also requiring a
            /// GridDock.
            /// </summary>
            internal string GetRowDefinitions(object obj)
            {
                return ((GridDock)obj).RowDefinitions;
            }

            /// <summary>
            /// Stores the row definitions string unchanged.
            /// </summary>
            internal void SetRowDefinitions(object obj, string value)
            {
                ((GridDock)obj).RowDefinitions = value;
            }

            internal ICustomAttributeProvider RowDefinitionsProvider()
            {
                return typeof(GridDock).GetProperty("RowDefinitions", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Array.Empty<Type>(), null);
            }

            /// <summary>
            /// From here on the accessors cast to DockBase. This getter returns the
            /// IList&lt;IDockable&gt; reference the dock holds.
            /// </summary>
            internal IList<IDockable> GetVisibleDockables(object obj)
            {
                return ((DockBase)obj).VisibleDockables;
            }

            /// <summary>
            /// Assigns the list reference passed in, replacing whatever list the dock held before.
            /// </summary>
            internal void SetVisibleDockables(object obj, IList<IDockable> value)
            {
                ((DockBase)obj).VisibleDockables = value;
            }

            internal ICustomAttributeProvider VisibleDockablesProvider()
            {
                // The type argument is the closed generic IList<IDockable>. A property declared as
                // a concrete list type, or with another element type, would not match.
                return typeof(DockBase).GetProperty("VisibleDockables", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(IList<IDockable>), global::System.Array.Empty<Type>(), null);
            }

            /// <summary>
            /// ActiveDockable, DefaultDockable and FocusedDockable are three separate IDockable
            /// references on DockBase. Each has its own getter, setter and provider.
            /// </summary>
            internal IDockable GetActiveDockable(object obj)
            {
                return ((DockBase)obj).ActiveDockable;
            }

            /// <summary>
            /// Sets ActiveDockable through the property. Any side effects, such as checking
            /// membership in VisibleDockables, would happen in DockBase, not here.
            /// </summary>
            internal void SetActiveDockable(object obj, IDockable value)
            {
                ((DockBase)obj).ActiveDockable = value;
            }

            internal ICustomAttributeProvider ActiveDockableProvider()
            {
                return typeof(DockBase).GetProperty("ActiveDockable", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(IDockable), global::System.Array.Empty<Type>(), null);
            }

            /// <summary>
            /// Getter for DefaultDockable.
            /// </summary>
            internal IDockable GetDefaultDockable(object obj)
            {
                return ((DockBase)obj).DefaultDockable;
            }

            internal void SetDefaultDockable(object obj, IDockable value)
            {
                ((DockBase)obj).DefaultDockable = value;
            }

            internal ICustomAttributeProvider DefaultDockableProvider()
            {
                return typeof(DockBase).GetProperty("DefaultDockable", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(IDockable), global::System.Array.Empty<Type>(), null);
            }

            /// <summary>
            /// Getter for FocusedDockable, which may differ from ActiveDockable because they are
            /// distinct properties.
            /// </summary>
            internal IDockable GetFocusedDockable(object obj)
            {
                return ((DockBase)obj).FocusedDockable;
            }

            internal void SetFocusedDockable(object obj, IDockable value)
            {
                ((DockBase)obj).FocusedDockable = value;
            }

            internal ICustomAttributeProvider FocusedDockableProvider()
            {
                return typeof(DockBase).GetProperty("FocusedDockable", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(IDockable), global::System.Array.Empty<Type>(), null);
            }

            /// <summary>
            /// Getter for IsActive on DockBase. Note that it is separate from IsModified, which is
            /// declared on DockableBase.
            /// </summary>
            internal bool GetIsActive(object obj)
            {
                return ((DockBase)obj).IsActive;
            }

            internal void SetIsActive(object obj, bool value)
            {
                ((DockBase)obj).IsActive = value;
            }

            internal ICustomAttributeProvider IsActiveProvider()
            {
                return typeof(DockBase).GetProperty("IsActive", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(bool), global::System.Array.Empty<Type>(), null);
            }

            /// <summary>
            /// Returns OpenedDockablesCount as an int, read from the property rather than counted
            /// from VisibleDockables.
            /// </summary>
            internal int GetOpenedDockablesCount(object obj)
            {
                return ((DockBase)obj).OpenedDockablesCount;
            }

            /// <summary>
            /// Assigns the count directly, so a value such as 3 is stored even if the dock holds a
            /// different number of dockables.
            /// </summary>
            internal void SetOpenedDockablesCount(object obj, int value)
            {
                ((DockBase)obj).OpenedDockablesCount = value;
            }

            internal ICustomAttributeProvider OpenedDockablesCountProvider()
            {
                return typeof(DockBase).GetProperty("OpenedDockablesCount", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(int), global::System.Array.Empty<Type>(), null);
            }

            internal bool GetCanCloseLastDockable(object obj)
            {
                return ((DockBase)obj).CanCloseLastDockable;
            }

            internal void SetCanCloseLastDockable(object obj, bool value)
            {
                ((DockBase)obj).CanCloseLastDockable = value;
            }

            internal ICustomAttributeProvider CanCloseLastDockableProvider()
            {
                return typeof(DockBase).GetProperty("CanCloseLastDockable", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(bool), global::System.Array.Empty<Type>(), null);
            }

            /// <summary>
            /// Reads the DockCapabilityPolicy set on the dock. This is a different type from the
            /// per-dockable DockCapabilityOverrides above.
            /// </summary>
            internal DockCapabilityPolicy GetDockCapabilityPolicy(object obj)
            {
                return ((DockBase)obj).DockCapabilityPolicy;
            }

            /// <summary>
            /// Stores the policy object as passed.
            /// </summary>
            internal void SetDockCapabilityPolicy(object obj, DockCapabilityPolicy value)
            {
                ((DockBase)obj).DockCapabilityPolicy = value;
            }

            internal ICustomAttributeProvider DockCapabilityPolicyProvider()
            {
                return typeof(DockBase).GetProperty("DockCapabilityPolicy", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(DockCapabilityPolicy), global::System.Array.Empty<Type>(), null);
            }

            /// <summary>
            /// CanGoBack has only a getter and a provider here, so this class offers no way to
            /// write it.
            /// </summary>
            internal bool GetCanGoBack(object obj)
            {
                return ((DockBase)obj).CanGoBack;
            }

            /// <summary>
            /// The provider still resolves CanGoBack by name and bool type, so its attributes can
            /// be read even though this class has no setter for it.
            /// </summary>
            internal ICustomAttributeProvider CanGoBackProvider()
            {
                return typeof(DockBase).GetProperty("CanGoBack", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(bool), global::System.Array.Empty<Type>(), null);
            }

            /// <summary>
            /// Like CanGoBack, CanGoForward is exposed read-only by this class.
            /// </summary>
            internal bool GetCanGoForward(object obj)
            {
                return ((DockBase)obj).CanGoForward;
            }

            internal ICustomAttributeProvider CanGoForwardProvider()
            {
                // This is the last lookup and uses the same flags as the others, so a non-public
                // CanGoForward declared on DockBase would also be found.
                return typeof(DockBase).GetProperty("CanGoForward", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(bool), global::System.Array.Empty<Type>(), null);
            }
        }
    }
}
