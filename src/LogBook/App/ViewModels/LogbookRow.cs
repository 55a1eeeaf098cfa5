/*
 * Turns a LogbookEntry into the title, location text and current-log flag shown for one chooser
 * row. The constructor fills them once, and Refresh has to be called again when the entry or the
 * open log changes.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using LogBook.App.Services;
using LogBook.Core.Settings;

namespace LogBook.App.ViewModels;

/// <summary>One entry of the logbook chooser: its label, its description and whether it's the open one.</summary>
public sealed partial class LogbookRow : ObservableObject
{
    [ObservableProperty] private string _title = "";
    [ObservableProperty] private string _where = "";
    [ObservableProperty] private bool _isCurrent;

    public LogbookRow(LogbookEntry entry)
    {
        Entry = entry;
        Refresh();
    }

    public LogbookEntry Entry { get; }

    public void Refresh()
    {
        // Falls back from the name to the MySQL database name or the SQLite file name, e.g.
        // /logs/field.db gives field; a null path gives an empty title.
        Title = Entry.Name.Length > 0 ? Entry.Name
            : Entry.Kind == DatabaseKind.MySql ? Entry.Database
            : System.IO.Path.GetFileNameWithoutExtension(Entry.SqlitePath ?? "");
        Where = Entry.Kind == DatabaseKind.MySql
            ? $"MySQL · {Entry.User}@{Entry.Host}:{Entry.Port}/{Entry.Database}"
            : "SQLite · " + Entry.SqlitePath;
        // && binds before ||: a matching entry is current only when no fallback reason is set, but
        // a Local entry counts whenever it matches.
        IsCurrent = Entry.SameLog(AppServices.CurrentLog()) && AppServices.FallbackReason == null
                    || Entry.Kind == DatabaseKind.Local && Entry.SameLog(AppServices.CurrentLog());
    }
}
