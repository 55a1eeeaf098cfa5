/*
 * Registers serialization metadata for the docking layout types and for this app's tool view
 * models when the module loads, before any other code in it runs. Initialize builds one table
 * mapping each CLR type to a DockJsonType that holds an assembly-qualified name, a callback that
 * edits that type's property list, and a predicate naming which requested types it may satisfy. A
 * second table maps two list interfaces to factories for concrete collections. Both tables and a
 * fresh resolver go to DockJsonMetadata.Register in one call. That call is the only place the
 * tables leave this method.
 */
#pragma warning disable CS8019, CS8600, CS8601, CS8602, CS8603, CS8604, CS8618, CS8625, CA1050, CA1707, CA1708, CA1711, CA1720, CA1724, CA1812, CA1815, CA1819, CA1822, CA1852, CA1861, CA2225, CA2227, CA2249, CA2255, IDE0060, IDE0130, IDE0220, SA1117, SA1118
#nullable disable

namespace Dock.Serializer.SystemTextJson
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Holds nothing but the module initializer. It keeps no fields, so all registration state
    /// lives in the locals of Initialize and in whatever Register keeps from its arguments.
    /// </summary>
    internal static class DockGeneratedMetadataRegistration
    {
        /// <summary>
        /// The ModuleInitializer attribute makes the runtime call this once, the first time
        /// anything in the module is touched, with no explicit call site. The tables are therefore
        /// passed to Register before any other code here can ask for them. An exception thrown in
        /// here surfaces as a module initialization failure, not from a later serializer call.
        /// </summary>
        [global::System.Runtime.CompilerServices.ModuleInitializer]
        internal static void Initialize()
        {
            // This resolver is created here and handed to Register together with both tables. This
            // method keeps no other reference to it, so what it does afterwards depends only on
            // Register.
            var resolver = new DockSystemTextJsonResolver();
            // Each key is a concrete CLR type. Each value gets three things: an assembly-qualified
            // name string, a callback over the type's property metadata, and an allowedFromRequest
            // predicate. The collection entries at the end also pass valueClrType for the
            // dictionaries or elementClrType for the lists. Their callbacks are empty (_ => { }),
            // so their property lists are left unchanged. The indexer-style initializer means a
            // repeated key would overwrite the earlier entry rather than throw.
            var types = new Dictionary<Type, DockJsonType>
            {
                [typeof(global::Dock.Avalonia.Controls.ManagedDockWindowDocument)] = new("Dock.Avalonia.Controls.ManagedDockWindowDocument, Dock.Avalonia", info =>
                {
                    // The loop runs from the last index down to 0, so RemoveAt(i) only shifts
                    // items that were already visited. For example, with five properties where
                    // index 3 is removed, i then becomes 2, which still names the same item as
                    // before. A forward loop would skip the item that slides into the removed
                    // slot. With an empty list the start value is -1 and the body never runs.
                    for (var i = info.Properties.Count - 1; i >= 0; i--)
                    {
                        // Only the four names below are touched. Any other property name falls
                        // through the switch and stays in the list with its metadata unchanged.
                        switch (info.Properties[i].Name)
                        {
                            // These four cases share one body. A property named Window,
                            // IsToolWindow, ToolDock or DeferContentPresentation is removed, so
                            // the contract for ManagedDockWindowDocument has no entry under any of
                            // them.
                            case "Window":
                            case "IsToolWindow":
                            case "ToolDock":
                            case "DeferContentPresentation":
                                // Removing at i is safe inside this loop because the next step
                                // reads index i-1, which the removal did not move. The break
                                // leaves the switch, not the for loop, so scanning continues
                                // downward.
                                info.Properties.RemoveAt(i);
                                break;
                        }
                    }
                }, allowedFromRequest: requested => requested == typeof(object) || requested == typeof(global::Dock.Avalonia.Controls.ManagedDockWindowDocument) || requested == typeof(global::Dock.Avalonia.Controls.ManagedDockableBase) || requested == typeof(object) || requested == typeof(global::Dock.Model.Core.IDockSelectorInfo) || requested == typeof(global::Dock.Model.Core.IDockableDockingRestrictions) || requested == typeof(global::System.ComponentModel.INotifyPropertyChanged) || requested == typeof(global::Dock.Model.Controls.IMdiDocument) || requested == typeof(global::Dock.Model.Controls.IDocument) || requested == typeof(global::Dock.Model.Core.ILocalTarget) || requested == typeof(global::Dock.Model.Controls.IDocumentContent) || requested == typeof(global::Dock.Model.Core.IDockable) || requested == typeof(global::Avalonia.Controls.Recycling.Model.IControlRecyclingIdProvider) || requested == typeof(global::Avalonia.Controls.Templates.IRecyclingDataTemplate) || requested == typeof(global::Avalonia.Controls.Templates.IDataTemplate) || requested == typeof(global::Avalonia.Controls.Templates.ITemplate<global::System.Object, global::Avalonia.Controls.Control>) || requested == typeof(global::Dock.Controls.DeferredContentControl.IDeferredContentPresentation) || requested == typeof(global::System.IDisposable)),
                [typeof(global::Dock.Avalonia.Controls.ManagedWindowDock)] = new("Dock.Avalonia.Controls.ManagedWindowDock, Dock.Avalonia", info =>
                {
                    // Same reverse scan as the entry above, here for ManagedWindowDock. Going
                    // downward keeps RemoveAt from disturbing indices that are still to be
                    // visited.
                    for (var i = info.Properties.Count - 1; i >= 0; i--)
                    {
                        // The six names matched below are dropped. Every other property of
                        // ManagedWindowDock keeps its default metadata.
                        switch (info.Properties[i].Name)
                        {
                            // CanGoBack, CanGoForward, GoBack, GoForward, Navigate and Close share
                            // one removal body. The predicate for this entry lists IDock among its
                            // allowed requested types, next to IDockable and the other listed
                            // interfaces.
                            case "CanGoBack":
                            case "CanGoForward":
                            case "GoBack":
                            case "GoForward":
                            case "Navigate":
                            case "Close":
                                // The removal is keyed by name alone. If a property with one of
                                // these names appears under a different name in the metadata list,
                                // it is kept.
                                info.Properties.RemoveAt(i);
                                break;
                        }
                    }
                }, allowedFromRequest: requested => requested == typeof(object) || requested == typeof(global::Dock.Avalonia.Controls.ManagedWindowDock) || requested == typeof(global::Dock.Avalonia.Controls.ManagedDockableBase) || requested == typeof(object) || requested == typeof(global::Dock.Model.Core.IDockSelectorInfo) || requested == typeof(global::Dock.Model.Core.IDockableDockingRestrictions) || requested == typeof(global::System.ComponentModel.INotifyPropertyChanged) || requested == typeof(global::Dock.Model.Core.IDock) || requested == typeof(global::Dock.Model.Core.IDockable) || requested == typeof(global::Avalonia.Controls.Recycling.Model.IControlRecyclingIdProvider)),
                [typeof(global::Dock.Model.Core.DockCapabilityOverrides)] = new("Dock.Model.Core.DockCapabilityOverrides, Dock.Model", info =>
                {
                    // This entry keeps most properties and instead changes per-property metadata.
                    // Only HasAnyOverride is removed. The reverse order is still needed because
                    // that removal happens inside the loop.
                    for (var i = info.Properties.Count - 1; i >= 0; i--)
                    {
                        // The item is read into a local before the switch so the cases can set
                        // Name and ShouldSerialize on it. The HasAnyOverride case ignores the
                        // local and removes by index.
                        var property = info.Properties[i];
                        // Seven names are handled. One is removed, and six get a ShouldSerialize
                        // test that skips null. Any name not listed keeps its default behavior.
                        switch (property.Name)
                        {
                            // HasAnyOverride is removed from the DockCapabilityOverrides contract,
                            // so this type's JSON carries no key by that name.
                            case "HasAnyOverride":
                                info.Properties.RemoveAt(i);
                                break;
                            // CanClose is kept, but its ShouldSerialize is replaced by the null
                            // test below.
                            case "CanClose":
                                // The case only matches when the name is already exactly
                                // "CanClose", so this assignment leaves the key text as it was.
                                property.Name = "CanClose";
                                // The boxed value is cast to bool?, and the property is written
                                // only when that result differs from default(bool?), which is
                                // null. Traced: null compares equal, so the test returns false and
                                // the key is omitted. false and true both compare unequal to null,
                                // so they are written. An explicit false therefore still appears
                                // in the output. The lambda is static, so it captures nothing.
                                property.ShouldSerialize = static (_, value) => !EqualityComparer<bool?>.Default.Equals((bool?)value,default);
                                break;
                            // CanPin gets the same null-skipping test as CanClose. It is written
                            // for true or false and left out when null.
                            case "CanPin":
                                property.Name = "CanPin";
                                property.ShouldSerialize = static (_, value) => !EqualityComparer<bool?>.Default.Equals((bool?)value,default);
                                break;
                            // CanFloat follows the same rule: omitted when null, written for
                            // either boolean value.
                            case "CanFloat":
                                property.Name = "CanFloat";
                                property.ShouldSerialize = static (_, value) => !EqualityComparer<bool?>.Default.Equals((bool?)value,default);
                                break;
                            // CanDrag follows the same rule: written when it holds true or false,
                            // omitted when null.
                            case "CanDrag":
                                property.Name = "CanDrag";
                                property.ShouldSerialize = static (_, value) => !EqualityComparer<bool?>.Default.Equals((bool?)value,default);
                                break;
                            // CanDrop follows the same rule. Unlike HasAnyOverride, it stays in
                            // the property list.
                            case "CanDrop":
                                property.Name = "CanDrop";
                                property.ShouldSerialize = static (_, value) => !EqualityComparer<bool?>.Default.Equals((bool?)value,default);
                                break;
                            // CanDockAsDocument is the last of the six nullable flags given the
                            // null-skipping test in this entry.
                            case "CanDockAsDocument":
                                property.Name = "CanDockAsDocument";
                                property.ShouldSerialize = static (_, value) => !EqualityComparer<bool?>.Default.Equals((bool?)value,default);
                                break;
                        }
                    }
                }, allowedFromRequest: requested => requested == typeof(object) || requested == typeof(global::Dock.Model.Core.DockCapabilityOverrides) || requested == typeof(global::Dock.Model.Core.DockCapabilityPolicy) || requested == typeof(object) || requested == typeof(global::Dock.Model.Core.IDockCapabilityPolicy)),
                [typeof(global::Dock.Model.Core.DockCapabilityPolicy)] = new("Dock.Model.Core.DockCapabilityPolicy, Dock.Model", info =>
                {
                    // DockCapabilityPolicy removes nothing, but it still uses the same downward
                    // loop shape. Its six cases only rewrite metadata on the property at i.
                    for (var i = info.Properties.Count - 1; i >= 0; i--)
                    {
                        var property = info.Properties[i];
                        // The same six names handled for DockCapabilityOverrides are matched here.
                        // There is no HasAnyOverride case in this entry, so that name, if present,
                        // stays in the list.
                        switch (property.Name)
                        {
                            // CanClose on the policy type is written only when non-null, matching
                            // the rule used for the overrides type.
                            case "CanClose":
                                property.Name = "CanClose";
                                // Traced as before: (bool?)null equals default(bool?), so the test
                                // returns false and the key is skipped. A stored true or false is
                                // written.
                                property.ShouldSerialize = static (_, value) => !EqualityComparer<bool?>.Default.Equals((bool?)value,default);
                                break;
                            case "CanPin":
                                property.Name = "CanPin";
                                property.ShouldSerialize = static (_, value) => !EqualityComparer<bool?>.Default.Equals((bool?)value,default);
                                break;
                            case "CanFloat":
                                property.Name = "CanFloat";
                                property.ShouldSerialize = static (_, value) => !EqualityComparer<bool?>.Default.Equals((bool?)value,default);
                                break;
                            case "CanDrag":
                                property.Name = "CanDrag";
                                property.ShouldSerialize = static (_, value) => !EqualityComparer<bool?>.Default.Equals((bool?)value,default);
                                break;
                            case "CanDrop":
                                property.Name = "CanDrop";
                                property.ShouldSerialize = static (_, value) => !EqualityComparer<bool?>.Default.Equals((bool?)value,default);
                                break;
                            // CanDockAsDocument closes the policy's list of null-skipping flags.
                            // The predicate for this entry lists IDockCapabilityPolicy,
                            // DockCapabilityPolicy and object.
                            case "CanDockAsDocument":
                                property.Name = "CanDockAsDocument";
                                property.ShouldSerialize = static (_, value) => !EqualityComparer<bool?>.Default.Equals((bool?)value,default);
                                break;
                        }
                    }
                }, allowedFromRequest: requested => requested == typeof(object) || requested == typeof(global::Dock.Model.Core.DockCapabilityPolicy) || requested == typeof(object) || requested == typeof(global::Dock.Model.Core.IDockCapabilityPolicy)),
                [typeof(global::Dock.Model.Core.DockRect)] = new("Dock.Model.Core.DockRect, Dock.Model", info =>
                {
                    // DockRect's entry changes ordering, not membership. Nothing is removed, so
                    // the reverse direction here has no effect on the result.
                    for (var i = info.Properties.Count - 1; i >= 0; i--)
                    {
                        var property = info.Properties[i];
                        // Four names receive an explicit Order. A property with any other name
                        // keeps its default Order.
                        switch (property.Name)
                        {
                            // X keeps its name and gets Order 1, the lowest value set in this
                            // entry.
                            case "X":
                                property.Name = "X";
                                // With X=1, Y=2, Width=3 and Height=4, the four keys follow that
                                // sequence whatever order the property list held them in.
                                property.Order = 1;
                                break;
                            case "Y":
                                property.Name = "Y";
                                // Y is ranked second, directly after X.
                                property.Order = 2;
                                break;
                            case "Width":
                                property.Name = "Width";
                                // Width is ranked third, after both position values.
                                property.Order = 3;
                                break;
                            case "Height":
                                property.Name = "Height";
                                // Height is ranked fourth, the last of the ordered members. The
                                // predicate for this entry lists ValueType among the types
                                // DockRect may satisfy.
                                property.Order = 4;
                                break;
                        }
                    }
                }, allowedFromRequest: requested => requested == typeof(object) || requested == typeof(global::Dock.Model.Core.DockRect) || requested == typeof(global::System.ValueType) || requested == typeof(object)),
                [typeof(global::Dock.Model.Mvvm.Controls.DockDock)] = new("Dock.Model.Mvvm.Controls.DockDock, Dock.Model.Mvvm", info =>
                {
                    // DockDock's removal set is the one shared by most of the Mvvm dock types that
                    // follow: the five navigation names, Close, and the three names Context,
                    // OriginalOwner and Factory.
                    for (var i = info.Properties.Count - 1; i >= 0; i--)
                    {
                        // Names are compared as exact strings in the switch, so casing must match
                        // the metadata list for a removal to happen.
                        switch (info.Properties[i].Name)
                        {
                            // The navigation group is CanGoBack, CanGoForward, GoBack, GoForward
                            // and Navigate. Together with Close, it falls through to the same
                            // RemoveAt as Context, OriginalOwner and Factory below.
                            case "CanGoBack":
                            case "CanGoForward":
                            case "GoBack":
                            case "GoForward":
                            case "Navigate":
                            case "Close":
                            // Context, OriginalOwner and Factory are removed here as well. This
                            // trio recurs in every Mvvm dockable entry in this table and in each
                            // tool view model.
                            case "Context":
                            case "OriginalOwner":
                            case "Factory":
                                info.Properties.RemoveAt(i);
                                break;
                        }
                    }
                }, allowedFromRequest: requested => requested == typeof(object) || requested == typeof(global::Dock.Model.Mvvm.Controls.DockDock) || requested == typeof(global::Dock.Model.Mvvm.Core.DockBase) || requested == typeof(global::Dock.Model.Mvvm.Core.DockableBase) || requested == typeof(global::Dock.Model.Mvvm.Core.ReactiveBase) || requested == typeof(global::CommunityToolkit.Mvvm.ComponentModel.ObservableObject) || requested == typeof(object) || requested == typeof(global::System.ComponentModel.INotifyPropertyChanged) || requested == typeof(global::System.ComponentModel.INotifyPropertyChanging) || requested == typeof(global::Dock.Model.Core.IDockSelectorInfo) || requested == typeof(global::Dock.Model.Core.IDockableDockingRestrictions) || requested == typeof(global::Dock.Model.Controls.IDockDock) || requested == typeof(global::Dock.Model.Core.IDock) || requested == typeof(global::Dock.Model.Core.IDockable) || requested == typeof(global::Avalonia.Controls.Recycling.Model.IControlRecyclingIdProvider)),
                [typeof(global::Dock.Model.Mvvm.Controls.Document)] = new("Dock.Model.Mvvm.Controls.Document, Dock.Model.Mvvm", info =>
                {
                    // Document removes a different set: IsOpen, IsActive and IsSelected, plus
                    // Context, OriginalOwner and Factory. No navigation names are listed, so any
                    // such properties on Document remain.
                    for (var i = info.Properties.Count - 1; i >= 0; i--)
                    {
                        switch (info.Properties[i].Name)
                        {
                            // IsOpen, IsActive and IsSelected are dropped together. Its predicate
                            // lists IDockingWindowState, IMdiDocument and IDocument among its
                            // allowed types.
                            case "IsOpen":
                            case "IsActive":
                            case "IsSelected":
                            case "Context":
                            case "OriginalOwner":
                            case "Factory":
                                info.Properties.RemoveAt(i);
                                break;
                        }
                    }
                }, allowedFromRequest: requested => requested == typeof(object) || requested == typeof(global::Dock.Model.Mvvm.Controls.Document) || requested == typeof(global::Dock.Model.Mvvm.Core.DockableBase) || requested == typeof(global::Dock.Model.Mvvm.Core.ReactiveBase) || requested == typeof(global::CommunityToolkit.Mvvm.ComponentModel.ObservableObject) || requested == typeof(object) || requested == typeof(global::System.ComponentModel.INotifyPropertyChanged) || requested == typeof(global::System.ComponentModel.INotifyPropertyChanging) || requested == typeof(global::Dock.Model.Core.IDockSelectorInfo) || requested == typeof(global::Dock.Model.Core.IDockableDockingRestrictions) || requested == typeof(global::Dock.Model.Controls.IMdiDocument) || requested == typeof(global::Dock.Model.Controls.IDocument) || requested == typeof(global::Dock.Model.Core.IDockable) || requested == typeof(global::Avalonia.Controls.Recycling.Model.IControlRecyclingIdProvider) || requested == typeof(global::Dock.Model.Core.ILocalTarget) || requested == typeof(global::Dock.Model.Core.IDockingWindowState)),
                [typeof(global::Dock.Model.Mvvm.Controls.DocumentDock)] = new("Dock.Model.Mvvm.Controls.DocumentDock, Dock.Model.Mvvm", info =>
                {
                    // DocumentDock has the longest removal list in the table. It covers seven
                    // document-management names on top of the usual dock set.
                    for (var i = info.Properties.Count - 1; i >= 0; i--)
                    {
                        switch (info.Properties[i].Name)
                        {
                            // CreateDocument, CascadeDocuments, TileDocumentsHorizontal,
                            // TileDocumentsVertical and RestoreDocuments are removed here. Their
                            // names fall through to the shared RemoveAt at the end of the case
                            // list.
                            case "CreateDocument":
                            case "CascadeDocuments":
                            case "TileDocumentsHorizontal":
                            case "TileDocumentsVertical":
                            case "RestoreDocuments":
                            case "DocumentFactory":
                            // EmptyContent and DocumentFactory join the dropped set. After them
                            // come the navigation names, Close, Context, OriginalOwner and
                            // Factory, all handled by the one removal body. The predicate for this
                            // entry includes IDocumentDockFactory.
                            case "EmptyContent":
                            case "CanGoBack":
                            case "CanGoForward":
                            case "GoBack":
                            case "GoForward":
                            case "Navigate":
                            case "Close":
                            case "Context":
                            case "OriginalOwner":
                            case "Factory":
                                info.Properties.RemoveAt(i);
                                break;
                        }
                    }
                }, allowedFromRequest: requested => requested == typeof(object) || requested == typeof(global::Dock.Model.Mvvm.Controls.DocumentDock) || requested == typeof(global::Dock.Model.Mvvm.Core.DockBase) || requested == typeof(global::Dock.Model.Mvvm.Core.DockableBase) || requested == typeof(global::Dock.Model.Mvvm.Core.ReactiveBase) || requested == typeof(global::CommunityToolkit.Mvvm.ComponentModel.ObservableObject) || requested == typeof(object) || requested == typeof(global::System.ComponentModel.INotifyPropertyChanged) || requested == typeof(global::System.ComponentModel.INotifyPropertyChanging) || requested == typeof(global::Dock.Model.Core.IDockSelectorInfo) || requested == typeof(global::Dock.Model.Core.IDockableDockingRestrictions) || requested == typeof(global::Dock.Model.Controls.IDocumentDock) || requested == typeof(global::Dock.Model.Core.IDock) || requested == typeof(global::Dock.Model.Core.IDockable) || requested == typeof(global::Avalonia.Controls.Recycling.Model.IControlRecyclingIdProvider) || requested == typeof(global::Dock.Model.Core.ILocalTarget) || requested == typeof(global::Dock.Model.Controls.IDocumentDockFactory)),
                [typeof(global::Dock.Model.Mvvm.Controls.GridDock)] = new("Dock.Model.Mvvm.Controls.GridDock, Dock.Model.Mvvm", info =>
                {
                    // GridDock removes exactly the nine names DockDock does. Its predicate differs
                    // only in listing IGridDock.
                    for (var i = info.Properties.Count - 1; i >= 0; i--)
                    {
                        switch (info.Properties[i].Name)
                        {
                            case "CanGoBack":
                            case "CanGoForward":
                            case "GoBack":
                            case "GoForward":
                            case "Navigate":
                            case "Close":
                            case "Context":
                            case "OriginalOwner":
                            case "Factory":
                                info.Properties.RemoveAt(i);
                                break;
                        }
                    }
                }, allowedFromRequest: requested => requested == typeof(object) || requested == typeof(global::Dock.Model.Mvvm.Controls.GridDock) || requested == typeof(global::Dock.Model.Mvvm.Core.DockBase) || requested == typeof(global::Dock.Model.Mvvm.Core.DockableBase) || requested == typeof(global::Dock.Model.Mvvm.Core.ReactiveBase) || requested == typeof(global::CommunityToolkit.Mvvm.ComponentModel.ObservableObject) || requested == typeof(object) || requested == typeof(global::System.ComponentModel.INotifyPropertyChanged) || requested == typeof(global::System.ComponentModel.INotifyPropertyChanging) || requested == typeof(global::Dock.Model.Core.IDockSelectorInfo) || requested == typeof(global::Dock.Model.Core.IDockableDockingRestrictions) || requested == typeof(global::Dock.Model.Controls.IGridDock) || requested == typeof(global::Dock.Model.Core.IDock) || requested == typeof(global::Dock.Model.Core.IDockable) || requested == typeof(global::Avalonia.Controls.Recycling.Model.IControlRecyclingIdProvider)),
                [typeof(global::Dock.Model.Mvvm.Controls.GridDockSplitter)] = new("Dock.Model.Mvvm.Controls.GridDockSplitter, Dock.Model.Mvvm", info =>
                {
                    // GridDockSplitter removes only Context, OriginalOwner and Factory. Its
                    // predicate lists ISplitter and IGridDockSplitter and leaves out IDock.
                    for (var i = info.Properties.Count - 1; i >= 0; i--)
                    {
                        switch (info.Properties[i].Name)
                        {
                            // These three cases are the whole switch for this splitter type. Any
                            // other property stays in its list untouched.
                            case "Context":
                            case "OriginalOwner":
                            case "Factory":
                                info.Properties.RemoveAt(i);
                                break;
                        }
                    }
                }, allowedFromRequest: requested => requested == typeof(object) || requested == typeof(global::Dock.Model.Mvvm.Controls.GridDockSplitter) || requested == typeof(global::Dock.Model.Mvvm.Core.DockableBase) || requested == typeof(global::Dock.Model.Mvvm.Core.ReactiveBase) || requested == typeof(global::CommunityToolkit.Mvvm.ComponentModel.ObservableObject) || requested == typeof(object) || requested == typeof(global::System.ComponentModel.INotifyPropertyChanged) || requested == typeof(global::System.ComponentModel.INotifyPropertyChanging) || requested == typeof(global::Dock.Model.Core.IDockSelectorInfo) || requested == typeof(global::Dock.Model.Core.IDockableDockingRestrictions) || requested == typeof(global::Dock.Model.Controls.IGridDockSplitter) || requested == typeof(global::Dock.Model.Controls.ISplitter) || requested == typeof(global::Dock.Model.Core.IDockable) || requested == typeof(global::Avalonia.Controls.Recycling.Model.IControlRecyclingIdProvider)),
                [typeof(global::Dock.Model.Mvvm.Controls.ProportionalDock)] = new("Dock.Model.Mvvm.Controls.ProportionalDock, Dock.Model.Mvvm", info =>
                {
                    // ProportionalDock uses the same nine-name removal. Its predicate is the only
                    // one in the dock group that also lists IGlobalTarget.
                    for (var i = info.Properties.Count - 1; i >= 0; i--)
                    {
                        switch (info.Properties[i].Name)
                        {
                            case "CanGoBack":
                            case "CanGoForward":
                            case "GoBack":
                            case "GoForward":
                            case "Navigate":
                            case "Close":
                            case "Context":
                            case "OriginalOwner":
                            case "Factory":
                                info.Properties.RemoveAt(i);
                                break;
                        }
                    }
                }, allowedFromRequest: requested => requested == typeof(object) || requested == typeof(global::Dock.Model.Mvvm.Controls.ProportionalDock) || requested == typeof(global::Dock.Model.Mvvm.Core.DockBase) || requested == typeof(global::Dock.Model.Mvvm.Core.DockableBase) || requested == typeof(global::Dock.Model.Mvvm.Core.ReactiveBase) || requested == typeof(global::CommunityToolkit.Mvvm.ComponentModel.ObservableObject) || requested == typeof(object) || requested == typeof(global::System.ComponentModel.INotifyPropertyChanged) || requested == typeof(global::System.ComponentModel.INotifyPropertyChanging) || requested == typeof(global::Dock.Model.Core.IDockSelectorInfo) || requested == typeof(global::Dock.Model.Core.IDockableDockingRestrictions) || requested == typeof(global::Dock.Model.Controls.IProportionalDock) || requested == typeof(global::Dock.Model.Core.IDock) || requested == typeof(global::Dock.Model.Core.IDockable) || requested == typeof(global::Avalonia.Controls.Recycling.Model.IControlRecyclingIdProvider) || requested == typeof(global::Dock.Model.Core.IGlobalTarget)),
                [typeof(global::Dock.Model.Mvvm.Controls.ProportionalDockSplitter)] = new("Dock.Model.Mvvm.Controls.ProportionalDockSplitter, Dock.Model.Mvvm", info =>
                {
                    // ProportionalDockSplitter mirrors GridDockSplitter: the same three names are
                    // removed, and ISplitter appears in its predicate.
                    for (var i = info.Properties.Count - 1; i >= 0; i--)
                    {
                        switch (info.Properties[i].Name)
                        {
                            case "Context":
                            case "OriginalOwner":
                            case "Factory":
                                info.Properties.RemoveAt(i);
                                break;
                        }
                    }
                }, allowedFromRequest: requested => requested == typeof(object) || requested == typeof(global::Dock.Model.Mvvm.Controls.ProportionalDockSplitter) || requested == typeof(global::Dock.Model.Mvvm.Core.DockableBase) || requested == typeof(global::Dock.Model.Mvvm.Core.ReactiveBase) || requested == typeof(global::CommunityToolkit.Mvvm.ComponentModel.ObservableObject) || requested == typeof(object) || requested == typeof(global::System.ComponentModel.INotifyPropertyChanged) || requested == typeof(global::System.ComponentModel.INotifyPropertyChanging) || requested == typeof(global::Dock.Model.Core.IDockSelectorInfo) || requested == typeof(global::Dock.Model.Core.IDockableDockingRestrictions) || requested == typeof(global::Dock.Model.Controls.IProportionalDockSplitter) || requested == typeof(global::Dock.Model.Controls.ISplitter) || requested == typeof(global::Dock.Model.Core.IDockable) || requested == typeof(global::Avalonia.Controls.Recycling.Model.IControlRecyclingIdProvider)),
                [typeof(global::Dock.Model.Mvvm.Controls.RootDock)] = new("Dock.Model.Mvvm.Controls.RootDock, Dock.Model.Mvvm", info =>
                {
                    // RootDock drops ShowWindows and ExitWindows in addition to the nine-name dock
                    // set, for eleven names in all.
                    for (var i = info.Properties.Count - 1; i >= 0; i--)
                    {
                        switch (info.Properties[i].Name)
                        {
                            // ShowWindows and ExitWindows head the case list. They share the
                            // RemoveAt body with the navigation names, Close, Context,
                            // OriginalOwner and Factory.
                            case "ShowWindows":
                            case "ExitWindows":
                            case "CanGoBack":
                            case "CanGoForward":
                            case "GoBack":
                            case "GoForward":
                            case "Navigate":
                            case "Close":
                            case "Context":
                            case "OriginalOwner":
                            case "Factory":
                                info.Properties.RemoveAt(i);
                                break;
                        }
                    }
                }, allowedFromRequest: requested => requested == typeof(object) || requested == typeof(global::Dock.Model.Mvvm.Controls.RootDock) || requested == typeof(global::Dock.Model.Mvvm.Core.DockBase) || requested == typeof(global::Dock.Model.Mvvm.Core.DockableBase) || requested == typeof(global::Dock.Model.Mvvm.Core.ReactiveBase) || requested == typeof(global::CommunityToolkit.Mvvm.ComponentModel.ObservableObject) || requested == typeof(object) || requested == typeof(global::System.ComponentModel.INotifyPropertyChanged) || requested == typeof(global::System.ComponentModel.INotifyPropertyChanging) || requested == typeof(global::Dock.Model.Core.IDockSelectorInfo) || requested == typeof(global::Dock.Model.Core.IDockableDockingRestrictions) || requested == typeof(global::Dock.Model.Controls.IRootDock) || requested == typeof(global::Dock.Model.Core.IDock) || requested == typeof(global::Dock.Model.Core.IDockable) || requested == typeof(global::Avalonia.Controls.Recycling.Model.IControlRecyclingIdProvider) || requested == typeof(global::Dock.Model.Core.ILocalTarget)),
                [typeof(global::Dock.Model.Mvvm.Controls.SplitViewDock)] = new("Dock.Model.Mvvm.Controls.SplitViewDock, Dock.Model.Mvvm", info =>
                {
                    // SplitViewDock applies the nine-name dock removal. Its predicate adds
                    // ISplitViewDock.
                    for (var i = info.Properties.Count - 1; i >= 0; i--)
                    {
                        switch (info.Properties[i].Name)
                        {
                            case "CanGoBack":
                            case "CanGoForward":
                            case "GoBack":
                            case "GoForward":
                            case "Navigate":
                            case "Close":
                            case "Context":
                            case "OriginalOwner":
                            case "Factory":
                                info.Properties.RemoveAt(i);
                                break;
                        }
                    }
                }, allowedFromRequest: requested => requested == typeof(object) || requested == typeof(global::Dock.Model.Mvvm.Controls.SplitViewDock) || requested == typeof(global::Dock.Model.Mvvm.Core.DockBase) || requested == typeof(global::Dock.Model.Mvvm.Core.DockableBase) || requested == typeof(global::Dock.Model.Mvvm.Core.ReactiveBase) || requested == typeof(global::CommunityToolkit.Mvvm.ComponentModel.ObservableObject) || requested == typeof(object) || requested == typeof(global::System.ComponentModel.INotifyPropertyChanged) || requested == typeof(global::System.ComponentModel.INotifyPropertyChanging) || requested == typeof(global::Dock.Model.Core.IDockSelectorInfo) || requested == typeof(global::Dock.Model.Core.IDockableDockingRestrictions) || requested == typeof(global::Dock.Model.Controls.ISplitViewDock) || requested == typeof(global::Dock.Model.Core.IDock) || requested == typeof(global::Dock.Model.Core.IDockable) || requested == typeof(global::Avalonia.Controls.Recycling.Model.IControlRecyclingIdProvider)),
                [typeof(global::Dock.Model.Mvvm.Controls.StackDock)] = new("Dock.Model.Mvvm.Controls.StackDock, Dock.Model.Mvvm", info =>
                {
                    // StackDock applies the same nine names. Its predicate adds IStackDock.
                    for (var i = info.Properties.Count - 1; i >= 0; i--)
                    {
                        switch (info.Properties[i].Name)
                        {
                            case "CanGoBack":
                            case "CanGoForward":
                            case "GoBack":
                            case "GoForward":
                            case "Navigate":
                            case "Close":
                            case "Context":
                            case "OriginalOwner":
                            case "Factory":
                                info.Properties.RemoveAt(i);
                                break;
                        }
                    }
                }, allowedFromRequest: requested => requested == typeof(object) || requested == typeof(global::Dock.Model.Mvvm.Controls.StackDock) || requested == typeof(global::Dock.Model.Mvvm.Core.DockBase) || requested == typeof(global::Dock.Model.Mvvm.Core.DockableBase) || requested == typeof(global::Dock.Model.Mvvm.Core.ReactiveBase) || requested == typeof(global::CommunityToolkit.Mvvm.ComponentModel.ObservableObject) || requested == typeof(object) || requested == typeof(global::System.ComponentModel.INotifyPropertyChanged) || requested == typeof(global::System.ComponentModel.INotifyPropertyChanging) || requested == typeof(global::Dock.Model.Core.IDockSelectorInfo) || requested == typeof(global::Dock.Model.Core.IDockableDockingRestrictions) || requested == typeof(global::Dock.Model.Controls.IStackDock) || requested == typeof(global::Dock.Model.Core.IDock) || requested == typeof(global::Dock.Model.Core.IDockable) || requested == typeof(global::Avalonia.Controls.Recycling.Model.IControlRecyclingIdProvider)),
                [typeof(global::Dock.Model.Mvvm.Controls.Tool)] = new("Dock.Model.Mvvm.Controls.Tool, Dock.Model.Mvvm", info =>
                {
                    // Tool removes the same six names as Document: IsOpen, IsActive, IsSelected,
                    // Context, OriginalOwner and Factory. Its predicate additionally lists ITool.
                    for (var i = info.Properties.Count - 1; i >= 0; i--)
                    {
                        switch (info.Properties[i].Name)
                        {
                            // The three state names are dropped here in one shared case group.
                            case "IsOpen":
                            case "IsActive":
                            case "IsSelected":
                            case "Context":
                            case "OriginalOwner":
                            case "Factory":
                                info.Properties.RemoveAt(i);
                                break;
                        }
                    }
                }, allowedFromRequest: requested => requested == typeof(object) || requested == typeof(global::Dock.Model.Mvvm.Controls.Tool) || requested == typeof(global::Dock.Model.Mvvm.Core.DockableBase) || requested == typeof(global::Dock.Model.Mvvm.Core.ReactiveBase) || requested == typeof(global::CommunityToolkit.Mvvm.ComponentModel.ObservableObject) || requested == typeof(object) || requested == typeof(global::System.ComponentModel.INotifyPropertyChanged) || requested == typeof(global::System.ComponentModel.INotifyPropertyChanging) || requested == typeof(global::Dock.Model.Core.IDockSelectorInfo) || requested == typeof(global::Dock.Model.Core.IDockableDockingRestrictions) || requested == typeof(global::Dock.Model.Controls.ITool) || requested == typeof(global::Dock.Model.Controls.IMdiDocument) || requested == typeof(global::Dock.Model.Controls.IDocument) || requested == typeof(global::Dock.Model.Core.IDockable) || requested == typeof(global::Avalonia.Controls.Recycling.Model.IControlRecyclingIdProvider) || requested == typeof(global::Dock.Model.Core.ILocalTarget) || requested == typeof(global::Dock.Model.Core.IDockingWindowState)),
                [typeof(global::Dock.Model.Mvvm.Controls.ToolDock)] = new("Dock.Model.Mvvm.Controls.ToolDock, Dock.Model.Mvvm", info =>
                {
                    // ToolDock applies the nine-name dock removal. Its predicate lists IToolDock
                    // and ILocalTarget.
                    for (var i = info.Properties.Count - 1; i >= 0; i--)
                    {
                        switch (info.Properties[i].Name)
                        {
                            case "CanGoBack":
                            case "CanGoForward":
                            case "GoBack":
                            case "GoForward":
                            case "Navigate":
                            case "Close":
                            case "Context":
                            case "OriginalOwner":
                            case "Factory":
                                info.Properties.RemoveAt(i);
                                break;
                        }
                    }
                }, allowedFromRequest: requested => requested == typeof(object) || requested == typeof(global::Dock.Model.Mvvm.Controls.ToolDock) || requested == typeof(global::Dock.Model.Mvvm.Core.DockBase) || requested == typeof(global::Dock.Model.Mvvm.Core.DockableBase) || requested == typeof(global::Dock.Model.Mvvm.Core.ReactiveBase) || requested == typeof(global::CommunityToolkit.Mvvm.ComponentModel.ObservableObject) || requested == typeof(object) || requested == typeof(global::System.ComponentModel.INotifyPropertyChanged) || requested == typeof(global::System.ComponentModel.INotifyPropertyChanging) || requested == typeof(global::Dock.Model.Core.IDockSelectorInfo) || requested == typeof(global::Dock.Model.Core.IDockableDockingRestrictions) || requested == typeof(global::Dock.Model.Controls.IToolDock) || requested == typeof(global::Dock.Model.Core.IDock) || requested == typeof(global::Dock.Model.Core.IDockable) || requested == typeof(global::Avalonia.Controls.Recycling.Model.IControlRecyclingIdProvider) || requested == typeof(global::Dock.Model.Core.ILocalTarget)),
                [typeof(global::Dock.Model.Mvvm.Controls.UniformGridDock)] = new("Dock.Model.Mvvm.Controls.UniformGridDock, Dock.Model.Mvvm", info =>
                {
                    // UniformGridDock applies the nine-name dock removal. Its predicate adds
                    // IUniformGridDock.
                    for (var i = info.Properties.Count - 1; i >= 0; i--)
                    {
                        switch (info.Properties[i].Name)
                        {
                            case "CanGoBack":
                            case "CanGoForward":
                            case "GoBack":
                            case "GoForward":
                            case "Navigate":
                            case "Close":
                            case "Context":
                            case "OriginalOwner":
                            case "Factory":
                                info.Properties.RemoveAt(i);
                                break;
                        }
                    }
                }, allowedFromRequest: requested => requested == typeof(object) || requested == typeof(global::Dock.Model.Mvvm.Controls.UniformGridDock) || requested == typeof(global::Dock.Model.Mvvm.Core.DockBase) || requested == typeof(global::Dock.Model.Mvvm.Core.DockableBase) || requested == typeof(global::Dock.Model.Mvvm.Core.ReactiveBase) || requested == typeof(global::CommunityToolkit.Mvvm.ComponentModel.ObservableObject) || requested == typeof(object) || requested == typeof(global::System.ComponentModel.INotifyPropertyChanged) || requested == typeof(global::System.ComponentModel.INotifyPropertyChanging) || requested == typeof(global::Dock.Model.Core.IDockSelectorInfo) || requested == typeof(global::Dock.Model.Core.IDockableDockingRestrictions) || requested == typeof(global::Dock.Model.Controls.IUniformGridDock) || requested == typeof(global::Dock.Model.Core.IDock) || requested == typeof(global::Dock.Model.Core.IDockable) || requested == typeof(global::Avalonia.Controls.Recycling.Model.IControlRecyclingIdProvider)),
                [typeof(global::Dock.Model.Mvvm.Controls.WrapDock)] = new("Dock.Model.Mvvm.Controls.WrapDock, Dock.Model.Mvvm", info =>
                {
                    // WrapDock applies the nine-name dock removal. Its predicate adds IWrapDock.
                    for (var i = info.Properties.Count - 1; i >= 0; i--)
                    {
                        switch (info.Properties[i].Name)
                        {
                            case "CanGoBack":
                            case "CanGoForward":
                            case "GoBack":
                            case "GoForward":
                            case "Navigate":
                            case "Close":
                            case "Context":
                            case "OriginalOwner":
                            case "Factory":
                                info.Properties.RemoveAt(i);
                                break;
                        }
                    }
                }, allowedFromRequest: requested => requested == typeof(object) || requested == typeof(global::Dock.Model.Mvvm.Controls.WrapDock) || requested == typeof(global::Dock.Model.Mvvm.Core.DockBase) || requested == typeof(global::Dock.Model.Mvvm.Core.DockableBase) || requested == typeof(global::Dock.Model.Mvvm.Core.ReactiveBase) || requested == typeof(global::CommunityToolkit.Mvvm.ComponentModel.ObservableObject) || requested == typeof(object) || requested == typeof(global::System.ComponentModel.INotifyPropertyChanged) || requested == typeof(global::System.ComponentModel.INotifyPropertyChanging) || requested == typeof(global::Dock.Model.Core.IDockSelectorInfo) || requested == typeof(global::Dock.Model.Core.IDockableDockingRestrictions) || requested == typeof(global::Dock.Model.Controls.IWrapDock) || requested == typeof(global::Dock.Model.Core.IDock) || requested == typeof(global::Dock.Model.Core.IDockable) || requested == typeof(global::Avalonia.Controls.Recycling.Model.IControlRecyclingIdProvider)),
                [typeof(global::Dock.Model.Mvvm.Core.DockWindow)] = new("Dock.Model.Mvvm.Core.DockWindow, Dock.Model.Mvvm", info =>
                {
                    // DockWindow removes Owner, Factory and Host. Its predicate lists IDockWindow,
                    // ReactiveBase, ObservableObject and the two property-notification interfaces,
                    // but not IDockable.
                    for (var i = info.Properties.Count - 1; i >= 0; i--)
                    {
                        switch (info.Properties[i].Name)
                        {
                            // Owner, Factory and Host share one removal body. Any other DockWindow
                            // property is kept as the list presented it.
                            case "Owner":
                            case "Factory":
                            case "Host":
                                info.Properties.RemoveAt(i);
                                break;
                        }
                    }
                }, allowedFromRequest: requested => requested == typeof(object) || requested == typeof(global::Dock.Model.Mvvm.Core.DockWindow) || requested == typeof(global::Dock.Model.Mvvm.Core.ReactiveBase) || requested == typeof(global::CommunityToolkit.Mvvm.ComponentModel.ObservableObject) || requested == typeof(object) || requested == typeof(global::System.ComponentModel.INotifyPropertyChanged) || requested == typeof(global::System.ComponentModel.INotifyPropertyChanging) || requested == typeof(global::Dock.Model.Core.IDockWindow)),
                [typeof(global::LogBook.App.ViewModels.CallsignInfoToolViewModel)] = new("LogBook.App.ViewModels.CallsignInfoToolViewModel, LogStation", info =>
                {
                    // CallsignInfoToolViewModel removes Contact and TitleKey on top of the six
                    // names Tool removes, for eight in all. Its predicate lists LocalizedTool and
                    // Tool ahead of the shared dockable interfaces.
                    for (var i = info.Properties.Count - 1; i >= 0; i--)
                    {
                        switch (info.Properties[i].Name)
                        {
                            // Contact and TitleKey are removed here, followed by IsOpen, IsActive,
                            // IsSelected, Context, OriginalOwner and Factory.
                            case "Contact":
                            case "TitleKey":
                            case "IsOpen":
                            case "IsActive":
                            case "IsSelected":
                            case "Context":
                            case "OriginalOwner":
                            case "Factory":
                                info.Properties.RemoveAt(i);
                                break;
                        }
                    }
                }, allowedFromRequest: requested => requested == typeof(object) || requested == typeof(global::LogBook.App.ViewModels.CallsignInfoToolViewModel) || requested == typeof(global::LogBook.App.ViewModels.LocalizedTool) || requested == typeof(global::Dock.Model.Mvvm.Controls.Tool) || requested == typeof(global::Dock.Model.Mvvm.Core.DockableBase) || requested == typeof(global::Dock.Model.Mvvm.Core.ReactiveBase) || requested == typeof(global::CommunityToolkit.Mvvm.ComponentModel.ObservableObject) || requested == typeof(object) || requested == typeof(global::System.ComponentModel.INotifyPropertyChanged) || requested == typeof(global::System.ComponentModel.INotifyPropertyChanging) || requested == typeof(global::Dock.Model.Core.IDockSelectorInfo) || requested == typeof(global::Dock.Model.Core.IDockableDockingRestrictions) || requested == typeof(global::Dock.Model.Controls.ITool) || requested == typeof(global::Dock.Model.Controls.IMdiDocument) || requested == typeof(global::Dock.Model.Controls.IDocument) || requested == typeof(global::Dock.Model.Core.IDockable) || requested == typeof(global::Avalonia.Controls.Recycling.Model.IControlRecyclingIdProvider) || requested == typeof(global::Dock.Model.Core.ILocalTarget) || requested == typeof(global::Dock.Model.Core.IDockingWindowState)),
                [typeof(global::LogBook.App.ViewModels.ClusterToolViewModel)] = new("LogBook.App.ViewModels.ClusterToolViewModel, LogStation", info =>
                {
                    // ClusterToolViewModel uses the same eight-name pattern, with Cluster in place
                    // of Contact.
                    for (var i = info.Properties.Count - 1; i >= 0; i--)
                    {
                        switch (info.Properties[i].Name)
                        {
                            // Cluster and TitleKey lead the case list. The remaining six removals
                            // match the Tool entry.
                            case "Cluster":
                            case "TitleKey":
                            case "IsOpen":
                            case "IsActive":
                            case "IsSelected":
                            case "Context":
                            case "OriginalOwner":
                            case "Factory":
                                info.Properties.RemoveAt(i);
                                break;
                        }
                    }
                }, allowedFromRequest: requested => requested == typeof(object) || requested == typeof(global::LogBook.App.ViewModels.ClusterToolViewModel) || requested == typeof(global::LogBook.App.ViewModels.LocalizedTool) || requested == typeof(global::Dock.Model.Mvvm.Controls.Tool) || requested == typeof(global::Dock.Model.Mvvm.Core.DockableBase) || requested == typeof(global::Dock.Model.Mvvm.Core.ReactiveBase) || requested == typeof(global::CommunityToolkit.Mvvm.ComponentModel.ObservableObject) || requested == typeof(object) || requested == typeof(global::System.ComponentModel.INotifyPropertyChanged) || requested == typeof(global::System.ComponentModel.INotifyPropertyChanging) || requested == typeof(global::Dock.Model.Core.IDockSelectorInfo) || requested == typeof(global::Dock.Model.Core.IDockableDockingRestrictions) || requested == typeof(global::Dock.Model.Controls.ITool) || requested == typeof(global::Dock.Model.Controls.IMdiDocument) || requested == typeof(global::Dock.Model.Controls.IDocument) || requested == typeof(global::Dock.Model.Core.IDockable) || requested == typeof(global::Avalonia.Controls.Recycling.Model.IControlRecyclingIdProvider) || requested == typeof(global::Dock.Model.Core.ILocalTarget) || requested == typeof(global::Dock.Model.Core.IDockingWindowState)),
                [typeof(global::LogBook.App.ViewModels.LogToolViewModel)] = new("LogBook.App.ViewModels.LogToolViewModel, LogStation", info =>
                {
                    // LogToolViewModel uses the same eight-name pattern, with List as its
                    // view-specific name.
                    for (var i = info.Properties.Count - 1; i >= 0; i--)
                    {
                        switch (info.Properties[i].Name)
                        {
                            // List is removed along with TitleKey, IsOpen, IsActive, IsSelected,
                            // Context, OriginalOwner and Factory.
                            case "List":
                            case "TitleKey":
                            case "IsOpen":
                            case "IsActive":
                            case "IsSelected":
                            case "Context":
                            case "OriginalOwner":
                            case "Factory":
                                info.Properties.RemoveAt(i);
                                break;
                        }
                    }
                }, allowedFromRequest: requested => requested == typeof(object) || requested == typeof(global::LogBook.App.ViewModels.LogToolViewModel) || requested == typeof(global::LogBook.App.ViewModels.LocalizedTool) || requested == typeof(global::Dock.Model.Mvvm.Controls.Tool) || requested == typeof(global::Dock.Model.Mvvm.Core.DockableBase) || requested == typeof(global::Dock.Model.Mvvm.Core.ReactiveBase) || requested == typeof(global::CommunityToolkit.Mvvm.ComponentModel.ObservableObject) || requested == typeof(object) || requested == typeof(global::System.ComponentModel.INotifyPropertyChanged) || requested == typeof(global::System.ComponentModel.INotifyPropertyChanging) || requested == typeof(global::Dock.Model.Core.IDockSelectorInfo) || requested == typeof(global::Dock.Model.Core.IDockableDockingRestrictions) || requested == typeof(global::Dock.Model.Controls.ITool) || requested == typeof(global::Dock.Model.Controls.IMdiDocument) || requested == typeof(global::Dock.Model.Controls.IDocument) || requested == typeof(global::Dock.Model.Core.IDockable) || requested == typeof(global::Avalonia.Controls.Recycling.Model.IControlRecyclingIdProvider) || requested == typeof(global::Dock.Model.Core.ILocalTarget) || requested == typeof(global::Dock.Model.Core.IDockingWindowState)),
                [typeof(global::LogBook.App.ViewModels.MapToolViewModel)] = new("LogBook.App.ViewModels.MapToolViewModel, LogStation", info =>
                {
                    // MapToolViewModel uses the same eight-name pattern, with Map as its
                    // view-specific name.
                    for (var i = info.Properties.Count - 1; i >= 0; i--)
                    {
                        switch (info.Properties[i].Name)
                        {
                            // Map and TitleKey fall through to the shared removal with the six
                            // Tool names.
                            case "Map":
                            case "TitleKey":
                            case "IsOpen":
                            case "IsActive":
                            case "IsSelected":
                            case "Context":
                            case "OriginalOwner":
                            case "Factory":
                                info.Properties.RemoveAt(i);
                                break;
                        }
                    }
                }, allowedFromRequest: requested => requested == typeof(object) || requested == typeof(global::LogBook.App.ViewModels.MapToolViewModel) || requested == typeof(global::LogBook.App.ViewModels.LocalizedTool) || requested == typeof(global::Dock.Model.Mvvm.Controls.Tool) || requested == typeof(global::Dock.Model.Mvvm.Core.DockableBase) || requested == typeof(global::Dock.Model.Mvvm.Core.ReactiveBase) || requested == typeof(global::CommunityToolkit.Mvvm.ComponentModel.ObservableObject) || requested == typeof(object) || requested == typeof(global::System.ComponentModel.INotifyPropertyChanged) || requested == typeof(global::System.ComponentModel.INotifyPropertyChanging) || requested == typeof(global::Dock.Model.Core.IDockSelectorInfo) || requested == typeof(global::Dock.Model.Core.IDockableDockingRestrictions) || requested == typeof(global::Dock.Model.Controls.ITool) || requested == typeof(global::Dock.Model.Controls.IMdiDocument) || requested == typeof(global::Dock.Model.Controls.IDocument) || requested == typeof(global::Dock.Model.Core.IDockable) || requested == typeof(global::Avalonia.Controls.Recycling.Model.IControlRecyclingIdProvider) || requested == typeof(global::Dock.Model.Core.ILocalTarget) || requested == typeof(global::Dock.Model.Core.IDockingWindowState)),
                [typeof(global::LogBook.App.ViewModels.QsoEntryToolViewModel)] = new("LogBook.App.ViewModels.QsoEntryToolViewModel, LogStation", info =>
                {
                    // QsoEntryToolViewModel is the last view model entry. It uses the same
                    // eight-name pattern with Form.
                    for (var i = info.Properties.Count - 1; i >= 0; i--)
                    {
                        switch (info.Properties[i].Name)
                        {
                            // Form and TitleKey are removed here, as are the six names shared with
                            // Tool. The collection entries that follow this block have empty
                            // callbacks and carry element or value types instead.
                            case "Form":
                            case "TitleKey":
                            case "IsOpen":
                            case "IsActive":
                            case "IsSelected":
                            case "Context":
                            case "OriginalOwner":
                            case "Factory":
                                info.Properties.RemoveAt(i);
                                break;
                        }
                    }
                }, allowedFromRequest: requested => requested == typeof(object) || requested == typeof(global::LogBook.App.ViewModels.QsoEntryToolViewModel) || requested == typeof(global::LogBook.App.ViewModels.LocalizedTool) || requested == typeof(global::Dock.Model.Mvvm.Controls.Tool) || requested == typeof(global::Dock.Model.Mvvm.Core.DockableBase) || requested == typeof(global::Dock.Model.Mvvm.Core.ReactiveBase) || requested == typeof(global::CommunityToolkit.Mvvm.ComponentModel.ObservableObject) || requested == typeof(object) || requested == typeof(global::System.ComponentModel.INotifyPropertyChanged) || requested == typeof(global::System.ComponentModel.INotifyPropertyChanging) || requested == typeof(global::Dock.Model.Core.IDockSelectorInfo) || requested == typeof(global::Dock.Model.Core.IDockableDockingRestrictions) || requested == typeof(global::Dock.Model.Controls.ITool) || requested == typeof(global::Dock.Model.Controls.IMdiDocument) || requested == typeof(global::Dock.Model.Controls.IDocument) || requested == typeof(global::Dock.Model.Core.IDockable) || requested == typeof(global::Avalonia.Controls.Recycling.Model.IControlRecyclingIdProvider) || requested == typeof(global::Dock.Model.Core.ILocalTarget) || requested == typeof(global::Dock.Model.Core.IDockingWindowState)),
                [typeof(global::System.Collections.Generic.Dictionary<string, System.Func<global::Dock.Model.Core.IDockable> >)] = new("System.Collections.Generic.Dictionary`2[[System.String, System.Runtime, Version=10.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a],[System.Func`1[[Dock.Model.Core.IDockable, Dock.Model, Version=12.2.0.0, Culture=neutral, PublicKeyToken=535dd7fb7a6cf113]], System.Runtime, Version=10.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a]], System.Collections", _ => { }, allowedFromRequest: requested => requested == typeof(global::System.Collections.Generic.Dictionary<string, System.Func<global::Dock.Model.Core.IDockable> >) || requested == typeof(object) || requested == typeof(global::System.Collections.Generic.IDictionary<string, System.Func<global::Dock.Model.Core.IDockable> >) || requested == typeof(global::System.Collections.Generic.ICollection<global::System.Collections.Generic.KeyValuePair<string, System.Func<global::Dock.Model.Core.IDockable> > >) || requested == typeof(global::System.Collections.Generic.IReadOnlyDictionary<string, System.Func<global::Dock.Model.Core.IDockable> >) || requested == typeof(global::System.Collections.Generic.IReadOnlyCollection<global::System.Collections.Generic.KeyValuePair<string, System.Func<global::Dock.Model.Core.IDockable> > >) || requested == typeof(global::System.Collections.Generic.IEnumerable<global::System.Collections.Generic.KeyValuePair<string, System.Func<global::Dock.Model.Core.IDockable> > >) || requested == typeof(global::System.Collections.IDictionary) || requested == typeof(global::System.Collections.ICollection) || requested == typeof(global::System.Collections.IEnumerable) || requested == typeof(global::System.Runtime.Serialization.IDeserializationCallback) || requested == typeof(global::System.Runtime.Serialization.ISerializable), valueClrType: typeof(global::System.Func<global::Dock.Model.Core.IDockable>)),
                [typeof(global::System.Collections.Generic.Dictionary<string, System.Func<global::Dock.Model.Core.IHostWindow> >)] = new("System.Collections.Generic.Dictionary`2[[System.String, System.Runtime, Version=10.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a],[System.Func`1[[Dock.Model.Core.IHostWindow, Dock.Model, Version=12.2.0.0, Culture=neutral, PublicKeyToken=535dd7fb7a6cf113]], System.Runtime, Version=10.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a]], System.Collections", _ => { }, allowedFromRequest: requested => requested == typeof(global::System.Collections.Generic.Dictionary<string, System.Func<global::Dock.Model.Core.IHostWindow> >) || requested == typeof(object) || requested == typeof(global::System.Collections.Generic.IDictionary<string, System.Func<global::Dock.Model.Core.IHostWindow> >) || requested == typeof(global::System.Collections.Generic.ICollection<global::System.Collections.Generic.KeyValuePair<string, System.Func<global::Dock.Model.Core.IHostWindow> > >) || requested == typeof(global::System.Collections.Generic.IReadOnlyDictionary<string, System.Func<global::Dock.Model.Core.IHostWindow> >) || requested == typeof(global::System.Collections.Generic.IReadOnlyCollection<global::System.Collections.Generic.KeyValuePair<string, System.Func<global::Dock.Model.Core.IHostWindow> > >) || requested == typeof(global::System.Collections.Generic.IEnumerable<global::System.Collections.Generic.KeyValuePair<string, System.Func<global::Dock.Model.Core.IHostWindow> > >) || requested == typeof(global::System.Collections.IDictionary) || requested == typeof(global::System.Collections.ICollection) || requested == typeof(global::System.Collections.IEnumerable) || requested == typeof(global::System.Runtime.Serialization.IDeserializationCallback) || requested == typeof(global::System.Runtime.Serialization.ISerializable), valueClrType: typeof(global::System.Func<global::Dock.Model.Core.IHostWindow>)),
                [typeof(global::System.Collections.Generic.Dictionary<string, System.Func<object> >)] = new("System.Collections.Generic.Dictionary`2[[System.String, System.Runtime, Version=10.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a],[System.Func`1[[System.Object, System.Runtime, Version=10.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a]], System.Runtime, Version=10.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a]], System.Collections", _ => { }, allowedFromRequest: requested => requested == typeof(global::System.Collections.Generic.Dictionary<string, System.Func<object> >) || requested == typeof(object) || requested == typeof(global::System.Collections.Generic.IDictionary<string, System.Func<object> >) || requested == typeof(global::System.Collections.Generic.ICollection<global::System.Collections.Generic.KeyValuePair<string, System.Func<object> > >) || requested == typeof(global::System.Collections.Generic.IReadOnlyDictionary<string, System.Func<object> >) || requested == typeof(global::System.Collections.Generic.IReadOnlyCollection<global::System.Collections.Generic.KeyValuePair<string, System.Func<object> > >) || requested == typeof(global::System.Collections.Generic.IEnumerable<global::System.Collections.Generic.KeyValuePair<string, System.Func<object> > >) || requested == typeof(global::System.Collections.IDictionary) || requested == typeof(global::System.Collections.ICollection) || requested == typeof(global::System.Collections.IEnumerable) || requested == typeof(global::System.Runtime.Serialization.IDeserializationCallback) || requested == typeof(global::System.Runtime.Serialization.ISerializable), valueClrType: typeof(global::System.Func<object>)),
                [typeof(global::System.Collections.Generic.IDictionary<string, System.Func<global::Dock.Model.Core.IDockable> >)] = new("System.Collections.Generic.IDictionary`2[[System.String, System.Runtime, Version=10.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a],[System.Func`1[[Dock.Model.Core.IDockable, Dock.Model, Version=12.2.0.0, Culture=neutral, PublicKeyToken=535dd7fb7a6cf113]], System.Runtime, Version=10.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a]], System.Runtime", _ => { }, allowedFromRequest: requested => requested == typeof(global::System.Collections.Generic.IDictionary<string, System.Func<global::Dock.Model.Core.IDockable> >) || requested == typeof(object) || requested == typeof(global::System.Collections.Generic.ICollection<global::System.Collections.Generic.KeyValuePair<string, System.Func<global::Dock.Model.Core.IDockable> > >) || requested == typeof(global::System.Collections.Generic.IEnumerable<global::System.Collections.Generic.KeyValuePair<string, System.Func<global::Dock.Model.Core.IDockable> > >) || requested == typeof(global::System.Collections.IEnumerable), valueClrType: typeof(global::System.Func<global::Dock.Model.Core.IDockable>)),
                [typeof(global::System.Collections.Generic.IList<global::Dock.Model.Core.IDockWindow>)] = new("System.Collections.Generic.IList`1[[Dock.Model.Core.IDockWindow, Dock.Model, Version=12.2.0.0, Culture=neutral, PublicKeyToken=535dd7fb7a6cf113]], System.Runtime", _ => { }, elementClrType: typeof(global::Dock.Model.Core.IDockWindow), allowedFromRequest: requested => requested == typeof(global::System.Collections.Generic.IList<global::Dock.Model.Core.IDockWindow>) || requested == typeof(object) || requested == typeof(global::System.Collections.Generic.ICollection<global::Dock.Model.Core.IDockWindow>) || requested == typeof(global::System.Collections.Generic.IEnumerable<global::Dock.Model.Core.IDockWindow>) || requested == typeof(global::System.Collections.IEnumerable)),
                [typeof(global::System.Collections.Generic.IList<global::Dock.Model.Core.IDockable>)] = new("System.Collections.Generic.IList`1[[Dock.Model.Core.IDockable, Dock.Model, Version=12.2.0.0, Culture=neutral, PublicKeyToken=535dd7fb7a6cf113]], System.Runtime", _ => { }, elementClrType: typeof(global::Dock.Model.Core.IDockable), allowedFromRequest: requested => requested == typeof(global::System.Collections.Generic.IList<global::Dock.Model.Core.IDockable>) || requested == typeof(object) || requested == typeof(global::System.Collections.Generic.ICollection<global::Dock.Model.Core.IDockable>) || requested == typeof(global::System.Collections.Generic.IEnumerable<global::Dock.Model.Core.IDockable>) || requested == typeof(global::System.Collections.IEnumerable)),
                [typeof(global::System.Collections.Generic.List<global::Dock.Model.Core.IDockWindow>)] = new("System.Collections.Generic.List`1[[Dock.Model.Core.IDockWindow, Dock.Model, Version=12.2.0.0, Culture=neutral, PublicKeyToken=535dd7fb7a6cf113]], System.Collections", _ => { }, elementClrType: typeof(global::Dock.Model.Core.IDockWindow), allowedFromRequest: requested => requested == typeof(global::System.Collections.Generic.List<global::Dock.Model.Core.IDockWindow>) || requested == typeof(object) || requested == typeof(global::System.Collections.Generic.IList<global::Dock.Model.Core.IDockWindow>) || requested == typeof(global::System.Collections.Generic.ICollection<global::Dock.Model.Core.IDockWindow>) || requested == typeof(global::System.Collections.Generic.IReadOnlyList<global::Dock.Model.Core.IDockWindow>) || requested == typeof(global::System.Collections.Generic.IReadOnlyCollection<global::Dock.Model.Core.IDockWindow>) || requested == typeof(global::System.Collections.Generic.IEnumerable<global::Dock.Model.Core.IDockWindow>) || requested == typeof(global::System.Collections.IList) || requested == typeof(global::System.Collections.ICollection) || requested == typeof(global::System.Collections.IEnumerable)),
                [typeof(global::System.Collections.Generic.List<global::Dock.Model.Core.IDockable>)] = new("System.Collections.Generic.List`1[[Dock.Model.Core.IDockable, Dock.Model, Version=12.2.0.0, Culture=neutral, PublicKeyToken=535dd7fb7a6cf113]], System.Collections", _ => { }, elementClrType: typeof(global::Dock.Model.Core.IDockable), allowedFromRequest: requested => requested == typeof(global::System.Collections.Generic.List<global::Dock.Model.Core.IDockable>) || requested == typeof(object) || requested == typeof(global::System.Collections.Generic.IList<global::Dock.Model.Core.IDockable>) || requested == typeof(global::System.Collections.Generic.ICollection<global::Dock.Model.Core.IDockable>) || requested == typeof(global::System.Collections.Generic.IReadOnlyList<global::Dock.Model.Core.IDockable>) || requested == typeof(global::System.Collections.Generic.IReadOnlyCollection<global::Dock.Model.Core.IDockable>) || requested == typeof(global::System.Collections.Generic.IEnumerable<global::Dock.Model.Core.IDockable>) || requested == typeof(global::System.Collections.IList) || requested == typeof(global::System.Collections.ICollection) || requested == typeof(global::System.Collections.IEnumerable)),
                [typeof(global::System.Collections.ObjectModel.ObservableCollection<global::Dock.Model.Core.IDockWindow>)] = new("System.Collections.ObjectModel.ObservableCollection`1[[Dock.Model.Core.IDockWindow, Dock.Model, Version=12.2.0.0, Culture=neutral, PublicKeyToken=535dd7fb7a6cf113]], System.ObjectModel", _ => { }, elementClrType: typeof(global::Dock.Model.Core.IDockWindow), allowedFromRequest: requested => requested == typeof(global::System.Collections.ObjectModel.ObservableCollection<global::Dock.Model.Core.IDockWindow>) || requested == typeof(object) || requested == typeof(global::System.Collections.Generic.IList<global::Dock.Model.Core.IDockWindow>) || requested == typeof(global::System.Collections.Generic.ICollection<global::Dock.Model.Core.IDockWindow>) || requested == typeof(global::System.Collections.Generic.IReadOnlyList<global::Dock.Model.Core.IDockWindow>) || requested == typeof(global::System.Collections.Generic.IReadOnlyCollection<global::Dock.Model.Core.IDockWindow>) || requested == typeof(global::System.Collections.Generic.IEnumerable<global::Dock.Model.Core.IDockWindow>) || requested == typeof(global::System.Collections.IList) || requested == typeof(global::System.Collections.ICollection) || requested == typeof(global::System.Collections.IEnumerable) || requested == typeof(global::System.Collections.Specialized.INotifyCollectionChanged) || requested == typeof(global::System.ComponentModel.INotifyPropertyChanged)),
                [typeof(global::System.Collections.ObjectModel.ObservableCollection<global::Dock.Model.Core.IDockable>)] = new("System.Collections.ObjectModel.ObservableCollection`1[[Dock.Model.Core.IDockable, Dock.Model, Version=12.2.0.0, Culture=neutral, PublicKeyToken=535dd7fb7a6cf113]], System.ObjectModel", _ => { }, elementClrType: typeof(global::Dock.Model.Core.IDockable), allowedFromRequest: requested => requested == typeof(global::System.Collections.ObjectModel.ObservableCollection<global::Dock.Model.Core.IDockable>) || requested == typeof(object) || requested == typeof(global::System.Collections.Generic.IList<global::Dock.Model.Core.IDockable>) || requested == typeof(global::System.Collections.Generic.ICollection<global::Dock.Model.Core.IDockable>) || requested == typeof(global::System.Collections.Generic.IReadOnlyList<global::Dock.Model.Core.IDockable>) || requested == typeof(global::System.Collections.Generic.IReadOnlyCollection<global::Dock.Model.Core.IDockable>) || requested == typeof(global::System.Collections.Generic.IEnumerable<global::Dock.Model.Core.IDockable>) || requested == typeof(global::System.Collections.IList) || requested == typeof(global::System.Collections.ICollection) || requested == typeof(global::System.Collections.IEnumerable) || requested == typeof(global::System.Collections.Specialized.INotifyCollectionChanged) || requested == typeof(global::System.ComponentModel.INotifyPropertyChanged)),
            };

            // Register receives the resolver, the type table and this factory map. The map is
            // keyed by IList<IDockWindow> and IList<IDockable>, and each inner key is an open
            // generic definition, List<> or ObservableCollection<>. The inner factory builds the
            // matching closed, empty collection. For example, the List<> entry under
            // IList<IDockable> returns a new List<IDockable>. Every call allocates a new instance,
            // so no collection is shared between calls.
            DockJsonMetadata.Register(resolver, types, new Dictionary<Type, IReadOnlyDictionary<Type, Func<object>>>
            {
                [typeof(global::System.Collections.Generic.IList<global::Dock.Model.Core.IDockWindow>)] = new Dictionary<Type, Func<object>>
                {
                    [typeof(global::System.Collections.Generic.List<>)] = () => new global::System.Collections.Generic.List<global::Dock.Model.Core.IDockWindow>(),
                    [typeof(global::System.Collections.ObjectModel.ObservableCollection<>)] = () => new global::System.Collections.ObjectModel.ObservableCollection<global::Dock.Model.Core.IDockWindow>(),
                },
                [typeof(global::System.Collections.Generic.IList<global::Dock.Model.Core.IDockable>)] = new Dictionary<Type, Func<object>>
                {
                    [typeof(global::System.Collections.Generic.List<>)] = () => new global::System.Collections.Generic.List<global::Dock.Model.Core.IDockable>(),
                    [typeof(global::System.Collections.ObjectModel.ObservableCollection<>)] = () => new global::System.Collections.ObjectModel.ObservableCollection<global::Dock.Model.Core.IDockable>(),
                },
            });
        }
    }
}
