#pragma warning disable
namespace Dock.Serializer.SystemTextJson
{
    internal sealed partial class DockSerializerGeneratedJsonContext : global::System.Text.Json.Serialization.JsonSerializerContext, global::System.Text.Json.Serialization.Metadata.IJsonTypeInfoResolver
    {
        private sealed partial class PropertyAccessors
        {
            internal global::System.Reflection.ICustomAttributeProvider DockableBaseKeepPinnedDockableVisibleProvider()
            {
                return typeof(global::Dock.Model.Mvvm.Core.DockableBase).GetProperty("KeepPinnedDockableVisible", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public, null, typeof(bool), global::System.Array.Empty<global::System.Type>(), null);
            }

            internal global::Dock.Model.Core.PinnedDockDisplayMode? GetDockableBasePinnedDockDisplayModeOverride(object obj)
            {
                return ((global::Dock.Model.Mvvm.Core.DockableBase)obj).PinnedDockDisplayModeOverride;
            }

            internal void SetDockableBasePinnedDockDisplayModeOverride(object obj, global::Dock.Model.Core.PinnedDockDisplayMode? value)
            {
                ((global::Dock.Model.Mvvm.Core.DockableBase)obj).PinnedDockDisplayModeOverride = value;
            }

            internal global::System.Reflection.ICustomAttributeProvider DockableBasePinnedDockDisplayModeOverrideProvider()
            {
                return typeof(global::Dock.Model.Mvvm.Core.DockableBase).GetProperty("PinnedDockDisplayModeOverride", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public, null, typeof(global::Dock.Model.Core.PinnedDockDisplayMode?), global::System.Array.Empty<global::System.Type>(), null);
            }

            internal global::Dock.Model.Core.DockRect? GetDockableBasePinnedBounds(object obj)
            {
                return ((global::Dock.Model.Mvvm.Core.DockableBase)obj).PinnedBounds;
            }

            internal void SetDockableBasePinnedBounds(object obj, global::Dock.Model.Core.DockRect? value)
            {
                ((global::Dock.Model.Mvvm.Core.DockableBase)obj).PinnedBounds = value;
            }

            internal global::System.Reflection.ICustomAttributeProvider DockableBasePinnedBoundsProvider()
            {
                return typeof(global::Dock.Model.Mvvm.Core.DockableBase).GetProperty("PinnedBounds", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public, null, typeof(global::Dock.Model.Core.DockRect?), global::System.Array.Empty<global::System.Type>(), null);
            }

            internal bool GetDockableBaseCanFloat(object obj)
            {
                return ((global::Dock.Model.Mvvm.Core.DockableBase)obj).CanFloat;
            }

            internal void SetDockableBaseCanFloat(object obj, bool value)
            {
                ((global::Dock.Model.Mvvm.Core.DockableBase)obj).CanFloat = value;
            }

            internal global::System.Reflection.ICustomAttributeProvider DockableBaseCanFloatProvider()
            {
                return typeof(global::Dock.Model.Mvvm.Core.DockableBase).GetProperty("CanFloat", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public, null, typeof(bool), global::System.Array.Empty<global::System.Type>(), null);
            }

            internal bool GetDockableBaseCanDrag(object obj)
            {
                return ((global::Dock.Model.Mvvm.Core.DockableBase)obj).CanDrag;
            }

            internal void SetDockableBaseCanDrag(object obj, bool value)
            {
                ((global::Dock.Model.Mvvm.Core.DockableBase)obj).CanDrag = value;
            }

            internal global::System.Reflection.ICustomAttributeProvider DockableBaseCanDragProvider()
            {
                return typeof(global::Dock.Model.Mvvm.Core.DockableBase).GetProperty("CanDrag", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public, null, typeof(bool), global::System.Array.Empty<global::System.Type>(), null);
            }

            internal bool GetDockableBaseCanDrop(object obj)
            {
                return ((global::Dock.Model.Mvvm.Core.DockableBase)obj).CanDrop;
            }

            internal void SetDockableBaseCanDrop(object obj, bool value)
            {
                ((global::Dock.Model.Mvvm.Core.DockableBase)obj).CanDrop = value;
            }

            internal global::System.Reflection.ICustomAttributeProvider DockableBaseCanDropProvider()
            {
                return typeof(global::Dock.Model.Mvvm.Core.DockableBase).GetProperty("CanDrop", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public, null, typeof(bool), global::System.Array.Empty<global::System.Type>(), null);
            }

            internal bool GetDockableBaseCanDockAsDocument(object obj)
            {
                return ((global::Dock.Model.Mvvm.Core.DockableBase)obj).CanDockAsDocument;
            }

            internal void SetDockableBaseCanDockAsDocument(object obj, bool value)
            {
                ((global::Dock.Model.Mvvm.Core.DockableBase)obj).CanDockAsDocument = value;
            }

            internal global::System.Reflection.ICustomAttributeProvider DockableBaseCanDockAsDocumentProvider()
            {
                return typeof(global::Dock.Model.Mvvm.Core.DockableBase).GetProperty("CanDockAsDocument", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public, null, typeof(bool), global::System.Array.Empty<global::System.Type>(), null);
            }

            internal global::Dock.Model.Core.DockCapabilityOverrides GetDockableBaseDockCapabilityOverrides(object obj)
            {
                return ((global::Dock.Model.Mvvm.Core.DockableBase)obj).DockCapabilityOverrides;
            }

            internal void SetDockableBaseDockCapabilityOverrides(object obj, global::Dock.Model.Core.DockCapabilityOverrides value)
            {
                ((global::Dock.Model.Mvvm.Core.DockableBase)obj).DockCapabilityOverrides = value;
            }

            internal global::System.Reflection.ICustomAttributeProvider DockableBaseDockCapabilityOverridesProvider()
            {
                return typeof(global::Dock.Model.Mvvm.Core.DockableBase).GetProperty("DockCapabilityOverrides", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public, null, typeof(global::Dock.Model.Core.DockCapabilityOverrides), global::System.Array.Empty<global::System.Type>(), null);
            }

            internal bool GetDockableBaseIsModified(object obj)
            {
                return ((global::Dock.Model.Mvvm.Core.DockableBase)obj).IsModified;
            }

            internal void SetDockableBaseIsModified(object obj, bool value)
            {
                ((global::Dock.Model.Mvvm.Core.DockableBase)obj).IsModified = value;
            }

            internal global::System.Reflection.ICustomAttributeProvider DockableBaseIsModifiedProvider()
            {
                return typeof(global::Dock.Model.Mvvm.Core.DockableBase).GetProperty("IsModified", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public, null, typeof(bool), global::System.Array.Empty<global::System.Type>(), null);
            }

            internal string? GetDockableBaseDockGroup(object obj)
            {
                return ((global::Dock.Model.Mvvm.Core.DockableBase)obj).DockGroup;
            }

            internal void SetDockableBaseDockGroup(object obj, string? value)
            {
                ((global::Dock.Model.Mvvm.Core.DockableBase)obj).DockGroup = value;
            }

            internal global::System.Reflection.ICustomAttributeProvider DockableBaseDockGroupProvider()
            {
                return typeof(global::Dock.Model.Mvvm.Core.DockableBase).GetProperty("DockGroup", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null);
            }

            internal global::Dock.Model.Core.DockOperationMask GetDockableBaseAllowedDockOperations(object obj)
            {
                return ((global::Dock.Model.Mvvm.Core.DockableBase)obj).AllowedDockOperations;
            }

            internal void SetDockableBaseAllowedDockOperations(object obj, global::Dock.Model.Core.DockOperationMask value)
            {
                ((global::Dock.Model.Mvvm.Core.DockableBase)obj).AllowedDockOperations = value;
            }

            internal global::System.Reflection.ICustomAttributeProvider DockableBaseAllowedDockOperationsProvider()
            {
                return typeof(global::Dock.Model.Mvvm.Core.DockableBase).GetProperty("AllowedDockOperations", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public, null, typeof(global::Dock.Model.Core.DockOperationMask), global::System.Array.Empty<global::System.Type>(), null);
            }

            internal global::Dock.Model.Core.DockOperationMask GetDockableBaseAllowedDropOperations(object obj)
            {
                return ((global::Dock.Model.Mvvm.Core.DockableBase)obj).AllowedDropOperations;
            }

            internal void SetDockableBaseAllowedDropOperations(object obj, global::Dock.Model.Core.DockOperationMask value)
            {
                ((global::Dock.Model.Mvvm.Core.DockableBase)obj).AllowedDropOperations = value;
            }

            internal global::System.Reflection.ICustomAttributeProvider DockableBaseAllowedDropOperationsProvider()
            {
                return typeof(global::Dock.Model.Mvvm.Core.DockableBase).GetProperty("AllowedDropOperations", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public, null, typeof(global::Dock.Model.Core.DockOperationMask), global::System.Array.Empty<global::System.Type>(), null);
            }

            internal bool GetDockableBaseShowInSelector(object obj)
            {
                return ((global::Dock.Model.Mvvm.Core.DockableBase)obj).ShowInSelector;
            }

            internal void SetDockableBaseShowInSelector(object obj, bool value)
            {
                ((global::Dock.Model.Mvvm.Core.DockableBase)obj).ShowInSelector = value;
            }

            internal global::System.Reflection.ICustomAttributeProvider DockableBaseShowInSelectorProvider()
            {
                return typeof(global::Dock.Model.Mvvm.Core.DockableBase).GetProperty("ShowInSelector", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public, null, typeof(bool), global::System.Array.Empty<global::System.Type>(), null);
            }

            internal string? GetDockableBaseSelectorTitle(object obj)
            {
                return ((global::Dock.Model.Mvvm.Core.DockableBase)obj).SelectorTitle;
            }

            internal void SetDockableBaseSelectorTitle(object obj, string? value)
            {
                ((global::Dock.Model.Mvvm.Core.DockableBase)obj).SelectorTitle = value;
            }

            internal global::System.Reflection.ICustomAttributeProvider DockableBaseSelectorTitleProvider()
            {
                return typeof(global::Dock.Model.Mvvm.Core.DockableBase).GetProperty("SelectorTitle", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null);
            }

            internal global::Dock.Model.Core.Orientation GetProportionalDockOrientation(object obj)
            {
                return ((global::Dock.Model.Mvvm.Controls.ProportionalDock)obj).Orientation;
            }

            internal void SetProportionalDockOrientation(object obj, global::Dock.Model.Core.Orientation value)
            {
                ((global::Dock.Model.Mvvm.Controls.ProportionalDock)obj).Orientation = value;
            }

            internal global::System.Reflection.ICustomAttributeProvider ProportionalDockOrientationProvider()
            {
                return typeof(global::Dock.Model.Mvvm.Controls.ProportionalDock).GetProperty("Orientation", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public, null, typeof(global::Dock.Model.Core.Orientation), global::System.Array.Empty<global::System.Type>(), null);
            }

            internal global::System.Collections.Generic.IList<global::Dock.Model.Core.IDockable>? GetDockBaseVisibleDockables(object obj)
            {
                return ((global::Dock.Model.Mvvm.Core.DockBase)obj).VisibleDockables;
            }

            internal void SetDockBaseVisibleDockables(object obj, global::System.Collections.Generic.IList<global::Dock.Model.Core.IDockable>? value)
            {
                ((global::Dock.Model.Mvvm.Core.DockBase)obj).VisibleDockables = value;
            }

            internal global::System.Reflection.ICustomAttributeProvider DockBaseVisibleDockablesProvider()
            {
                return typeof(global::Dock.Model.Mvvm.Core.DockBase).GetProperty("VisibleDockables", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public, null, typeof(global::System.Collections.Generic.IList<global::Dock.Model.Core.IDockable>), global::System.Array.Empty<global::System.Type>(), null);
            }

            internal global::Dock.Model.Core.IDockable? GetDockBaseActiveDockable(object obj)
            {
                return ((global::Dock.Model.Mvvm.Core.DockBase)obj).ActiveDockable;
            }

            internal void SetDockBaseActiveDockable(object obj, global::Dock.Model.Core.IDockable? value)
            {
                ((global::Dock.Model.Mvvm.Core.DockBase)obj).ActiveDockable = value;
            }

            internal global::System.Reflection.ICustomAttributeProvider DockBaseActiveDockableProvider()
            {
                return typeof(global::Dock.Model.Mvvm.Core.DockBase).GetProperty("ActiveDockable", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public, null, typeof(global::Dock.Model.Core.IDockable), global::System.Array.Empty<global::System.Type>(), null);
            }

            internal global::Dock.Model.Core.IDockable? GetDockBaseDefaultDockable(object obj)
            {
                return ((global::Dock.Model.Mvvm.Core.DockBase)obj).DefaultDockable;
            }

            internal void SetDockBaseDefaultDockable(object obj, global::Dock.Model.Core.IDockable? value)
            {
                ((global::Dock.Model.Mvvm.Core.DockBase)obj).DefaultDockable = value;
            }

            internal global::System.Reflection.ICustomAttributeProvider DockBaseDefaultDockableProvider()
            {
                return typeof(global::Dock.Model.Mvvm.Core.DockBase).GetProperty("DefaultDockable", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public, null, typeof(global::Dock.Model.Core.IDockable), global::System.Array.Empty<global::System.Type>(), null);
            }

            internal global::Dock.Model.Core.IDockable? GetDockBaseFocusedDockable(object obj)
            {
                return ((global::Dock.Model.Mvvm.Core.DockBase)obj).FocusedDockable;
            }

            internal void SetDockBaseFocusedDockable(object obj, global::Dock.Model.Core.IDockable? value)
            {
                ((global::Dock.Model.Mvvm.Core.DockBase)obj).FocusedDockable = value;
            }

            internal global::System.Reflection.ICustomAttributeProvider DockBaseFocusedDockableProvider()
            {
                return typeof(global::Dock.Model.Mvvm.Core.DockBase).GetProperty("FocusedDockable", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public, null, typeof(global::Dock.Model.Core.IDockable), global::System.Array.Empty<global::System.Type>(), null);
            }

            internal bool GetDockBaseIsActive(object obj)
            {
                return ((global::Dock.Model.Mvvm.Core.DockBase)obj).IsActive;
            }

            internal void SetDockBaseIsActive(object obj, bool value)
            {
                ((global::Dock.Model.Mvvm.Core.DockBase)obj).IsActive = value;
            }

            internal global::System.Reflection.ICustomAttributeProvider DockBaseIsActiveProvider()
            {
                return typeof(global::Dock.Model.Mvvm.Core.DockBase).GetProperty("IsActive", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public, null, typeof(bool), global::System.Array.Empty<global::System.Type>(), null);
            }

            internal int GetDockBaseOpenedDockablesCount(object obj)
            {
                return ((global::Dock.Model.Mvvm.Core.DockBase)obj).OpenedDockablesCount;
            }

            internal void SetDockBaseOpenedDockablesCount(object obj, int value)
            {
                ((global::Dock.Model.Mvvm.Core.DockBase)obj).OpenedDockablesCount = value;
            }

            internal global::System.Reflection.ICustomAttributeProvider DockBaseOpenedDockablesCountProvider()
            {
                return typeof(global::Dock.Model.Mvvm.Core.DockBase).GetProperty("OpenedDockablesCount", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public, null, typeof(int), global::System.Array.Empty<global::System.Type>(), null);
            }

            internal bool GetDockBaseCanCloseLastDockable(object obj)
            {
                return ((global::Dock.Model.Mvvm.Core.DockBase)obj).CanCloseLastDockable;
            }

            internal void SetDockBaseCanCloseLastDockable(object obj, bool value)
            {
                ((global::Dock.Model.Mvvm.Core.DockBase)obj).CanCloseLastDockable = value;
            }

            internal global::System.Reflection.ICustomAttributeProvider DockBaseCanCloseLastDockableProvider()
            {
                return typeof(global::Dock.Model.Mvvm.Core.DockBase).GetProperty("CanCloseLastDockable", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public, null, typeof(bool), global::System.Array.Empty<global::System.Type>(), null);
            }

            internal global::Dock.Model.Core.DockCapabilityPolicy GetDockBaseDockCapabilityPolicy(object obj)
            {
                return ((global::Dock.Model.Mvvm.Core.DockBase)obj).DockCapabilityPolicy;
            }

            internal void SetDockBaseDockCapabilityPolicy(object obj, global::Dock.Model.Core.DockCapabilityPolicy value)
            {
                ((global::Dock.Model.Mvvm.Core.DockBase)obj).DockCapabilityPolicy = value;
            }

            internal global::System.Reflection.ICustomAttributeProvider DockBaseDockCapabilityPolicyProvider()
            {
                return typeof(global::Dock.Model.Mvvm.Core.DockBase).GetProperty("DockCapabilityPolicy", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public, null, typeof(global::Dock.Model.Core.DockCapabilityPolicy), global::System.Array.Empty<global::System.Type>(), null);
            }

            internal bool GetDockBaseCanGoBack(object obj)
            {
                return ((global::Dock.Model.Mvvm.Core.DockBase)obj).CanGoBack;
            }

            internal global::System.Reflection.ICustomAttributeProvider DockBaseCanGoBackProvider()
            {
                return typeof(global::Dock.Model.Mvvm.Core.DockBase).GetProperty("CanGoBack", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public, null, typeof(bool), global::System.Array.Empty<global::System.Type>(), null);
            }

            internal bool GetDockBaseCanGoForward(object obj)
            {
                return ((global::Dock.Model.Mvvm.Core.DockBase)obj).CanGoForward;
            }

            internal global::System.Reflection.ICustomAttributeProvider DockBaseCanGoForwardProvider()
            {
                return typeof(global::Dock.Model.Mvvm.Core.DockBase).GetProperty("CanGoForward", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public, null, typeof(bool), global::System.Array.Empty<global::System.Type>(), null);
            }

            internal global::System.Windows.Input.ICommand? GetDockBaseGoBack(object obj)
            {
                return ((global::Dock.Model.Mvvm.Core.DockBase)obj).GoBack;
            }

            internal global::System.Reflection.ICustomAttributeProvider DockBaseGoBackProvider()
            {
                return typeof(global::Dock.Model.Mvvm.Core.DockBase).GetProperty("GoBack", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public, null, typeof(global::System.Windows.Input.ICommand), global::System.Array.Empty<global::System.Type>(), null);
            }

            internal global::System.Windows.Input.ICommand? GetDockBaseGoForward(object obj)
            {
                return ((global::Dock.Model.Mvvm.Core.DockBase)obj).GoForward;
            }

            internal global::System.Reflection.ICustomAttributeProvider DockBaseGoForwardProvider()
            {
                return typeof(global::Dock.Model.Mvvm.Core.DockBase).GetProperty("GoForward", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public, null, typeof(global::System.Windows.Input.ICommand), global::System.Array.Empty<global::System.Type>(), null);
            }

            internal global::System.Windows.Input.ICommand? GetDockBaseNavigate(object obj)
            {
                return ((global::Dock.Model.Mvvm.Core.DockBase)obj).Navigate;
            }
        }
    }
}
#pragma warning restore
