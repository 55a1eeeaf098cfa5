using Dock.Model.Core;
using Dock.Serializer.SystemTextJson;
using LogBook.App.ViewModels;
using System.Collections.ObjectModel;

namespace LogBook.App.Services;

/// <summary>
/// Per-profile layout storage: &lt;profile&gt;.v9.json in the layout folder.
/// The version suffix ensures old layouts are discarded when the dock grows;
/// broken files are moved aside and never overwrite a good layout.
/// </summary>
public static class LayoutStore
{
    public const int LayoutVersion = 9;

    /// <summary>
    /// The profile name goes into the file name verbatim: "Contest" becomes "Contest.v9.json".
    /// Raising LayoutVersion leaves every older file unread.
    /// </summary>
    private static string PathFor(string profile)
        => Path.Combine(AppServices.Store.LayoutFolder, $"{profile}.v{LayoutVersion}.json");

    public static IDock? TryLoad(string profile)
    {
        var path = PathFor(profile);
        if (!File.Exists(path)) return null;
        try
        {
            var serializer = new DockSerializer(typeof(ObservableCollection<>));
            var layout = serializer.Deserialize<IDock>(File.ReadAllText(path));
            // Active and default panels come back as copies: they are pointed again at the
            // panels of the list, by Id.
            foreach (var dock in MainWindowViewModel.AllDockables(layout!).OfType<IDock>())
            {
                dock.ActiveDockable = dock.VisibleDockables?.FirstOrDefault(d => d.Id == dock.ActiveDockable?.Id);
                dock.DefaultDockable = dock.VisibleDockables?.FirstOrDefault(d => d.Id == dock.DefaultDockable?.Id);
            }
            return layout;
        }
        catch (Exception)
        {
            // A layout that cannot be parsed is renamed to ".broken", replacing any earlier one,
            // so the next start does not fail on it again. The caller gets null, as if no file
            // existed.
            File.Move(path, path + ".broken", overwrite: true);
            return null;
        }
    }

    public static void Save(string profile, IDock layout)
    {
        // The folder may not exist yet on the first save.
        Directory.CreateDirectory(AppServices.Store.LayoutFolder);
        var serializer = new DockSerializer(typeof(ObservableCollection<>));
        // The owners point back up the tree and the serializer loses track of them (an object
        // cycle): they are left out while writing and put back afterwards.
        var owners = MainWindowViewModel.AllDockables(layout).Select(d => (d, d.Owner, d.OriginalOwner)).ToList();
        foreach (var (d, _, _) in owners) { d.Owner = null; d.OriginalOwner = null; }
        try { File.WriteAllText(PathFor(profile), serializer.Serialize(layout)); }
        finally { foreach (var (d, owner, original) in owners) { d.Owner = owner; d.OriginalOwner = original; } }
    }

    public static void Delete(string profile)
    {
        var path = PathFor(profile);
        if (File.Exists(path)) File.Delete(path);
    }
}
