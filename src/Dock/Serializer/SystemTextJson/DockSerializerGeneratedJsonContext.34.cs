/*
 * Gives untyped read, write and metadata access to the properties of ManagedDockableBase and
 * ManagedWindowDock, inside the nested PropertyAccessors class of the generated JSON serializer
 * context. Each property gets up to three members: a getter that casts an object argument to the
 * owning type and reads the property, a setter that casts and assigns, and a method that finds the
 * matching PropertyInfo by reflection and returns it as an ICustomAttributeProvider. The
 * object-typed signatures let a caller handle every property the same way, whatever type owns it.
 * None of these members hold state, so they can be called in any order and on any instance.
 */
#nullable enable
using System;
using System.Reflection;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;
namespace Dock.Serializer.SystemTextJson
{
    internal sealed partial class DockSerializerGeneratedJsonContext : JsonSerializerContext, IJsonTypeInfoResolver
    {
        private sealed partial class PropertyAccessors
        {
            /// <summary>
            /// Looks up an instance property named MinHeight, public or non-public, whose type is
            /// exactly double and which takes no index parameters (Type.EmptyTypes). The null
            /// binder selects the default binder and the null modifiers array adds no constraint.
            /// The result is exposed only as an ICustomAttributeProvider, so a caller can read
            /// attributes declared on the property but cannot call it through this return type.
            /// </summary>
            internal ICustomAttributeProvider GetMinHeightProperty()
                => typeof(global::Dock.Avalonia.Controls.ManagedDockableBase).GetProperty("MinHeight", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, typeof(double), Type.EmptyTypes, null)!;
            /// <summary>
            /// The cast throws InvalidCastException when obj is not a ManagedDockableBase or a type
            /// derived from it. A null obj fails with NullReferenceException when the property is
            /// read. The double comes back exactly as the property returns it.
            /// </summary>
            internal double GetMaxHeight(object obj)
                => ((global::Dock.Avalonia.Controls.ManagedDockableBase)obj).MaxHeight;
            /// <summary>
            /// The value goes straight to the property's own setter with no checks here, so a
            /// negative, NaN or infinite double reaches ManagedDockableBase unchanged. The cast
            /// rules are the same as in the getter above.
            /// </summary>
            internal void SetMaxHeight(object obj, double value)
            {
                ((global::Dock.Avalonia.Controls.ManagedDockableBase)obj).MaxHeight = value;
            }
            /// <summary>
            /// GetProperty returns null when no property matches both the name and the exact type
            /// double. The trailing null-forgiving operator only silences the compiler's nullable
            /// warning, so in that case the caller still receives null rather than an exception.
            /// </summary>
            internal ICustomAttributeProvider GetMaxHeightProperty()
                => typeof(global::Dock.Avalonia.Controls.ManagedDockableBase).GetProperty("MaxHeight", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, typeof(double), Type.EmptyTypes, null)!;
            /// <summary>
            /// Read and write accessors for the bool properties follow one pattern: cast obj to
            /// ManagedDockableBase, then read or assign. Any object of another type makes the cast
            /// throw before the property is touched.
            /// </summary>
            internal bool GetCanClose(object obj)
                => ((global::Dock.Avalonia.Controls.ManagedDockableBase)obj).CanClose;
            internal void SetCanClose(object obj, bool value)
            {
                ((global::Dock.Avalonia.Controls.ManagedDockableBase)obj).CanClose = value;
            }
            /// <summary>
            /// The type argument typeof(bool) has to match the declared property type exactly. A
            /// CanClose declared with a different type, even a nullable bool, would not match, and
            /// the lookup would yield null.
            /// </summary>
            internal ICustomAttributeProvider GetCanCloseProperty()
                => typeof(global::Dock.Avalonia.Controls.ManagedDockableBase).GetProperty("CanClose", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, typeof(bool), Type.EmptyTypes, null)!;
            internal bool GetCanPin(object obj)
                => ((global::Dock.Avalonia.Controls.ManagedDockableBase)obj).CanPin;
            internal void SetCanPin(object obj, bool value)
            {
                ((global::Dock.Avalonia.Controls.ManagedDockableBase)obj).CanPin = value;
            }
            internal ICustomAttributeProvider GetCanPinProperty()
                => typeof(global::Dock.Avalonia.Controls.ManagedDockableBase).GetProperty("CanPin", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, typeof(bool), Type.EmptyTypes, null)!;
            internal bool GetKeepPinnedDockableVisible(object obj)
                => ((global::Dock.Avalonia.Controls.ManagedDockableBase)obj).KeepPinnedDockableVisible;
            internal void SetKeepPinnedDockableVisible(object obj, bool value)
            {
                ((global::Dock.Avalonia.Controls.ManagedDockableBase)obj).KeepPinnedDockableVisible = value;
            }
            internal ICustomAttributeProvider GetKeepPinnedDockableVisibleProperty()
                => typeof(global::Dock.Avalonia.Controls.ManagedDockableBase).GetProperty("KeepPinnedDockableVisible", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, typeof(bool), Type.EmptyTypes, null)!;
            /// <summary>
            /// The return type is nullable, so null is a valid result. It passes through this
            /// getter and the matching setter without being replaced by any default.
            /// </summary>
            internal global::Dock.Model.Core.PinnedDockDisplayMode? GetPinnedDockDisplayModeOverride(object obj)
                => ((global::Dock.Avalonia.Controls.ManagedDockableBase)obj).PinnedDockDisplayModeOverride;
            internal void SetPinnedDockDisplayModeOverride(object obj, global::Dock.Model.Core.PinnedDockDisplayMode? value)
            {
                ((global::Dock.Avalonia.Controls.ManagedDockableBase)obj).PinnedDockDisplayModeOverride = value;
            }
            /// <summary>
            /// typeof cannot take a nullable reference type, so typeof(PinnedDockDisplayMode?)
            /// compiling shows that PinnedDockDisplayMode is a value type and the search type is
            /// Nullable&lt;PinnedDockDisplayMode&gt;. A property declared as the plain,
            /// non-nullable type would therefore not match.
            /// </summary>
            internal ICustomAttributeProvider GetPinnedDockDisplayModeOverrideProperty()
                => typeof(global::Dock.Avalonia.Controls.ManagedDockableBase).GetProperty("PinnedDockDisplayModeOverride", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, typeof(global::Dock.Model.Core.PinnedDockDisplayMode?), Type.EmptyTypes, null)!;
            internal global::Dock.Model.Core.DockRect? GetPinnedBounds(object obj)
                => ((global::Dock.Avalonia.Controls.ManagedDockableBase)obj).PinnedBounds;
            /// <summary>
            /// Storing null clears PinnedBounds through the property's own setter. No bounds or
            /// size check on the DockRect happens here.
            /// </summary>
            internal void SetPinnedBounds(object obj, global::Dock.Model.Core.DockRect? value)
            {
                ((global::Dock.Avalonia.Controls.ManagedDockableBase)obj).PinnedBounds = value;
            }
            /// <summary>
            /// As with the display mode override, the lookup type here is Nullable&lt;DockRect&gt;,
            /// so the property must be declared nullable to be found.
            /// </summary>
            internal ICustomAttributeProvider GetPinnedBoundsProperty()
                => typeof(global::Dock.Avalonia.Controls.ManagedDockableBase).GetProperty("PinnedBounds", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, typeof(global::Dock.Model.Core.DockRect?), Type.EmptyTypes, null)!;
            internal bool GetCanFloat(object obj)
                => ((global::Dock.Avalonia.Controls.ManagedDockableBase)obj).CanFloat;
            internal void SetCanFloat(object obj, bool value)
            {
                ((global::Dock.Avalonia.Controls.ManagedDockableBase)obj).CanFloat = value;
            }
            internal ICustomAttributeProvider GetCanFloatProperty()
                => typeof(global::Dock.Avalonia.Controls.ManagedDockableBase).GetProperty("CanFloat", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, typeof(bool), Type.EmptyTypes, null)!;
            internal bool GetCanDrag(object obj)
                => ((global::Dock.Avalonia.Controls.ManagedDockableBase)obj).CanDrag;
            internal void SetCanDrag(object obj, bool value)
            {
                ((global::Dock.Avalonia.Controls.ManagedDockableBase)obj).CanDrag = value;
            }
            internal ICustomAttributeProvider GetCanDragProperty()
                => typeof(global::Dock.Avalonia.Controls.ManagedDockableBase).GetProperty("CanDrag", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, typeof(bool), Type.EmptyTypes, null)!;
            internal bool GetCanDrop(object obj)
                => ((global::Dock.Avalonia.Controls.ManagedDockableBase)obj).CanDrop;
            internal void SetCanDrop(object obj, bool value)
            {
                ((global::Dock.Avalonia.Controls.ManagedDockableBase)obj).CanDrop = value;
            }
            internal ICustomAttributeProvider GetCanDropProperty()
                => typeof(global::Dock.Avalonia.Controls.ManagedDockableBase).GetProperty("CanDrop", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, typeof(bool), Type.EmptyTypes, null)!;
            internal bool GetCanDockAsDocument(object obj)
                => ((global::Dock.Avalonia.Controls.ManagedDockableBase)obj).CanDockAsDocument;
            internal void SetCanDockAsDocument(object obj, bool value)
            {
                ((global::Dock.Avalonia.Controls.ManagedDockableBase)obj).CanDockAsDocument = value;
            }
            internal ICustomAttributeProvider GetCanDockAsDocumentProperty()
                => typeof(global::Dock.Avalonia.Controls.ManagedDockableBase).GetProperty("CanDockAsDocument", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, typeof(bool), Type.EmptyTypes, null)!;
            /// <summary>
            /// The DockCapabilityOverrides value is returned as the property holds it. This
            /// accessor builds nothing and makes no copy of its own.
            /// </summary>
            internal global::Dock.Model.Core.DockCapabilityOverrides GetDockCapabilityOverrides(object obj)
                => ((global::Dock.Avalonia.Controls.ManagedDockableBase)obj).DockCapabilityOverrides;
            internal void SetDockCapabilityOverrides(object obj, global::Dock.Model.Core.DockCapabilityOverrides value)
            {
                ((global::Dock.Avalonia.Controls.ManagedDockableBase)obj).DockCapabilityOverrides = value;
            }
            /// <summary>
            /// The property type is matched exactly against DockCapabilityOverrides, so a property
            /// declared with a base type or an interface of it would not be found.
            /// </summary>
            internal ICustomAttributeProvider GetDockCapabilityOverridesProperty()
                => typeof(global::Dock.Avalonia.Controls.ManagedDockableBase).GetProperty("DockCapabilityOverrides", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, typeof(global::Dock.Model.Core.DockCapabilityOverrides), Type.EmptyTypes, null)!;
            internal bool GetIsModified(object obj)
                => ((global::Dock.Avalonia.Controls.ManagedDockableBase)obj).IsModified;
            internal void SetIsModified(object obj, bool value)
            {
                ((global::Dock.Avalonia.Controls.ManagedDockableBase)obj).IsModified = value;
            }
            internal ICustomAttributeProvider GetIsModifiedProperty()
                => typeof(global::Dock.Avalonia.Controls.ManagedDockableBase).GetProperty("IsModified", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, typeof(bool), Type.EmptyTypes, null)!;
            /// <summary>
            /// Under #nullable enable the string return is declared non-nullable, but that is only
            /// a compile-time annotation. This getter returns whatever DockGroup holds and performs
            /// no null check.
            /// </summary>
            internal string GetDockGroup(object obj)
                => ((global::Dock.Avalonia.Controls.ManagedDockableBase)obj).DockGroup;
            /// <summary>
            /// The setter stores the given string through DockGroup's own setter, including an
            /// empty string, with no trimming or validation here.
            /// </summary>
            internal void SetDockGroup(object obj, string value)
            {
                ((global::Dock.Avalonia.Controls.ManagedDockableBase)obj).DockGroup = value;
            }
            internal ICustomAttributeProvider GetDockGroupProperty()
                => typeof(global::Dock.Avalonia.Controls.ManagedDockableBase).GetProperty("DockGroup", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, typeof(string), Type.EmptyTypes, null)!;
            /// <summary>
            /// AllowedDockOperations and AllowedDropOperations share the DockOperationMask type.
            /// Their accessors and lookups therefore differ only in the property name, and swapping
            /// the two names would still compile while reading the wrong property.
            /// </summary>
            internal global::Dock.Model.Core.DockOperationMask GetAllowedDockOperations(object obj)
                => ((global::Dock.Avalonia.Controls.ManagedDockableBase)obj).AllowedDockOperations;
            internal void SetAllowedDockOperations(object obj, global::Dock.Model.Core.DockOperationMask value)
            {
                ((global::Dock.Avalonia.Controls.ManagedDockableBase)obj).AllowedDockOperations = value;
            }
            internal ICustomAttributeProvider GetAllowedDockOperationsProperty()
                => typeof(global::Dock.Avalonia.Controls.ManagedDockableBase).GetProperty("AllowedDockOperations", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, typeof(global::Dock.Model.Core.DockOperationMask), Type.EmptyTypes, null)!;
            /// <summary>
            /// The mask is passed through unchanged in both directions. This code does not combine
            /// it with, or check it against, AllowedDockOperations.
            /// </summary>
            internal global::Dock.Model.Core.DockOperationMask GetAllowedDropOperations(object obj)
                => ((global::Dock.Avalonia.Controls.ManagedDockableBase)obj).AllowedDropOperations;
            internal void SetAllowedDropOperations(object obj, global::Dock.Model.Core.DockOperationMask value)
            {
                ((global::Dock.Avalonia.Controls.ManagedDockableBase)obj).AllowedDropOperations = value;
            }
            internal ICustomAttributeProvider GetAllowedDropOperationsProperty()
                => typeof(global::Dock.Avalonia.Controls.ManagedDockableBase).GetProperty("AllowedDropOperations", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, typeof(global::Dock.Model.Core.DockOperationMask), Type.EmptyTypes, null)!;
            internal bool GetShowInSelector(object obj)
                => ((global::Dock.Avalonia.Controls.ManagedDockableBase)obj).ShowInSelector;
            internal void SetShowInSelector(object obj, bool value)
            {
                ((global::Dock.Avalonia.Controls.ManagedDockableBase)obj).ShowInSelector = value;
            }
            internal ICustomAttributeProvider GetShowInSelectorProperty()
                => typeof(global::Dock.Avalonia.Controls.ManagedDockableBase).GetProperty("ShowInSelector", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, typeof(bool), Type.EmptyTypes, null)!;
            /// <summary>
            /// The SelectorTitle accessors follow the DockGroup pattern: a declared non-nullable
            /// string, no null check, and a direct read or assignment.
            /// </summary>
            internal string GetSelectorTitle(object obj)
                => ((global::Dock.Avalonia.Controls.ManagedDockableBase)obj).SelectorTitle;
            internal void SetSelectorTitle(object obj, string value)
            {
                ((global::Dock.Avalonia.Controls.ManagedDockableBase)obj).SelectorTitle = value;
            }
            internal ICustomAttributeProvider GetSelectorTitleProperty()
                => typeof(global::Dock.Avalonia.Controls.ManagedDockableBase).GetProperty("SelectorTitle", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, typeof(string), Type.EmptyTypes, null)!;
            /// <summary>
            /// From here on the accessors cast to ManagedWindowDock rather than
            /// ManagedDockableBase. An object that is only a ManagedDockableBase, and not a
            /// ManagedWindowDock, makes this cast throw.
            /// </summary>
            internal global::System.Collections.Generic.IList<global::Dock.Model.Core.IDockable> GetVisibleDockables(object obj)
                => ((global::Dock.Avalonia.Controls.ManagedWindowDock)obj).VisibleDockables;
            /// <summary>
            /// The setter assigns the given list object to VisibleDockables. This method itself
            /// copies no elements, so what happens to the list afterwards depends on the property's
            /// own setter.
            /// </summary>
            internal void SetVisibleDockables(object obj, global::System.Collections.Generic.IList<global::Dock.Model.Core.IDockable> value)
            {
                ((global::Dock.Avalonia.Controls.ManagedWindowDock)obj).VisibleDockables = value;
            }
            /// <summary>
            /// The search type is exactly IList&lt;IDockable&gt;. A VisibleDockables declared as
            /// List&lt;IDockable&gt; or any other collection type would not match, and the lookup
            /// would return null.
            /// </summary>
            internal ICustomAttributeProvider GetVisibleDockablesProperty()
                => typeof(global::Dock.Avalonia.Controls.ManagedWindowDock).GetProperty("VisibleDockables", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, typeof(global::System.Collections.Generic.IList<global::Dock.Model.Core.IDockable>), Type.EmptyTypes, null)!;
            /// <summary>
            /// ActiveDockable, DefaultDockable and FocusedDockable all have type IDockable. Their
            /// accessors differ only in the property name they read or write.
            /// </summary>
            internal global::Dock.Model.Core.IDockable GetActiveDockable(object obj)
                => ((global::Dock.Avalonia.Controls.ManagedWindowDock)obj).ActiveDockable;
            /// <summary>
            /// The given IDockable is assigned as is. This code does not check whether it is also
            /// present in VisibleDockables.
            /// </summary>
            internal void SetActiveDockable(object obj, global::Dock.Model.Core.IDockable value)
            {
                ((global::Dock.Avalonia.Controls.ManagedWindowDock)obj).ActiveDockable = value;
            }
            internal ICustomAttributeProvider GetActiveDockableProperty()
                => typeof(global::Dock.Avalonia.Controls.ManagedWindowDock).GetProperty("ActiveDockable", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, typeof(global::Dock.Model.Core.IDockable), Type.EmptyTypes, null)!;
            internal global::Dock.Model.Core.IDockable GetDefaultDockable(object obj)
                => ((global::Dock.Avalonia.Controls.ManagedWindowDock)obj).DefaultDockable;
            internal void SetDefaultDockable(object obj, global::Dock.Model.Core.IDockable value)
            {
                ((global::Dock.Avalonia.Controls.ManagedWindowDock)obj).DefaultDockable = value;
            }
            internal ICustomAttributeProvider GetDefaultDockableProperty()
                => typeof(global::Dock.Avalonia.Controls.ManagedWindowDock).GetProperty("DefaultDockable", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, typeof(global::Dock.Model.Core.IDockable), Type.EmptyTypes, null)!;
            internal global::Dock.Model.Core.IDockable GetFocusedDockable(object obj)
                => ((global::Dock.Avalonia.Controls.ManagedWindowDock)obj).FocusedDockable;
            internal void SetFocusedDockable(object obj, global::Dock.Model.Core.IDockable value)
            {
                ((global::Dock.Avalonia.Controls.ManagedWindowDock)obj).FocusedDockable = value;
            }
            internal ICustomAttributeProvider GetFocusedDockableProperty()
                => typeof(global::Dock.Avalonia.Controls.ManagedWindowDock).GetProperty("FocusedDockable", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, typeof(global::Dock.Model.Core.IDockable), Type.EmptyTypes, null)!;
            internal bool GetIsActive(object obj)
                => ((global::Dock.Avalonia.Controls.ManagedWindowDock)obj).IsActive;
            internal void SetIsActive(object obj, bool value)
            {
                ((global::Dock.Avalonia.Controls.ManagedWindowDock)obj).IsActive = value;
            }
            internal ICustomAttributeProvider GetIsActiveProperty()
                => typeof(global::Dock.Avalonia.Controls.ManagedWindowDock).GetProperty("IsActive", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, typeof(bool), Type.EmptyTypes, null)!;
            /// <summary>
            /// OpenedDockablesCount is both read and written here. The setter accepts any int,
            /// including negative values, and passes it to the property unchanged.
            /// </summary>
            internal int GetOpenedDockablesCount(object obj)
                => ((global::Dock.Avalonia.Controls.ManagedWindowDock)obj).OpenedDockablesCount;
            internal void SetOpenedDockablesCount(object obj, int value)
            {
                ((global::Dock.Avalonia.Controls.ManagedWindowDock)obj).OpenedDockablesCount = value;
            }
            /// <summary>
            /// The exact type int is required, so a count declared as long or as a nullable int
            /// would not be found.
            /// </summary>
            internal ICustomAttributeProvider GetOpenedDockablesCountProperty()
                => typeof(global::Dock.Avalonia.Controls.ManagedWindowDock).GetProperty("OpenedDockablesCount", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, typeof(int), Type.EmptyTypes, null)!;
            internal bool GetCanCloseLastDockable(object obj)
                => ((global::Dock.Avalonia.Controls.ManagedWindowDock)obj).CanCloseLastDockable;
            internal void SetCanCloseLastDockable(object obj, bool value)
            {
                ((global::Dock.Avalonia.Controls.ManagedWindowDock)obj).CanCloseLastDockable = value;
            }
            internal ICustomAttributeProvider GetCanCloseLastDockableProperty()
                => typeof(global::Dock.Avalonia.Controls.ManagedWindowDock).GetProperty("CanCloseLastDockable", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, typeof(bool), Type.EmptyTypes, null)!;
            /// <summary>
            /// DockCapabilityPolicy belongs to ManagedWindowDock, while DockCapabilityOverrides
            /// above belongs to ManagedDockableBase. Each accessor therefore needs an instance of
            /// its own owning type.
            /// </summary>
            internal global::Dock.Model.Core.DockCapabilityPolicy GetDockCapabilityPolicy(object obj)
                => ((global::Dock.Avalonia.Controls.ManagedWindowDock)obj).DockCapabilityPolicy;
            internal void SetDockCapabilityPolicy(object obj, global::Dock.Model.Core.DockCapabilityPolicy value)
            {
                ((global::Dock.Avalonia.Controls.ManagedWindowDock)obj).DockCapabilityPolicy = value;
            }
            /// <summary>
            /// This lookup follows the same rules as the others: exact name, exact type, instance
            /// only, public or non-public, no index parameters, and a null result when nothing
            /// matches.
            /// </summary>
            internal ICustomAttributeProvider GetDockCapabilityPolicyProperty()
                => typeof(global::Dock.Avalonia.Controls.ManagedWindowDock).GetProperty("DockCapabilityPolicy", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, typeof(global::Dock.Model.Core.DockCapabilityPolicy), Type.EmptyTypes, null)!;
        }
    }
}
