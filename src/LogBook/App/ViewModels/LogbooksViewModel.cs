using System.Collections.ObjectModel;
using System.IO;
using System.Threading.Tasks;
using Avalonia.Threading;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using LogBook.App.Services;
using LogBook.Core.Adif;
using LogBook.Core.Localization;
using LogBook.Core.Settings;
using LogBook.Data;
using LogBook.Data.Repositories;

namespace LogBook.App.ViewModels;

/// <summary>
/// The Logs tab. The form follows the selection: choose a log and it loads. New/Remove buttons
/// beside the list do the catalogue; Test, Save and Create database handle the connection.
/// </summary>
public sealed partial class LogbooksViewModel : ObservableObject
{
    private static Localizer Loc => AppServices.Loc;

    public ObservableCollection<LogbookRow> Logs { get; } = new();

    [ObservableProperty] private LogbookRow? _selectedLog;

    public bool IsSqlite
    {
        get => !IsMySql;
        set => IsMySql = !value;
    }

    public bool NotBusy => !Busy;
    public bool CanImport => SelectedDatabase?.Database.Content is DatabaseContent.Log4Om or DatabaseContent.Hrd;
    public bool CanUseDatabase => SelectedDatabase?.Database.Content is DatabaseContent.Empty or DatabaseContent.LogBook;

    public string Intro => Loc["logs.intro"];

    // Why the database selection fell back, if it did; null when all is well.
    public string? FallbackText =>
        AppServices.FallbackReason is { } r ? Loc.Format("logs.fallback", r) : null;

    public bool HasFallback => AppServices.FallbackReason is not null;

    [ObservableProperty] private string _name = "";
    [ObservableProperty, NotifyPropertyChangedFor(nameof(IsSqlite))] private bool _isMySql;
    [ObservableProperty] private string _sqlitePath = "";
    [ObservableProperty] private string _host = "";
    [ObservableProperty] private decimal _port = 3306;
    [ObservableProperty] private string _user = "";
    [ObservableProperty] private string _password = "";
    /// <summary>The server's databases, filled by <see cref="TestAsync"/>.</summary>
    public ObservableCollection<DatabaseChoice> Databases { get; } = new();
    [ObservableProperty] private DatabaseChoice? _selectedDatabase;
    [ObservableProperty] private string _newDatabaseName = "logbook";
    [ObservableProperty] private string _serverStatus = "";
    [ObservableProperty] private bool _serverOk;
    [ObservableProperty] private string _databaseInfo = "";
    [ObservableProperty, NotifyPropertyChangedFor(nameof(NotBusy))] private bool _busy;
    [ObservableProperty] private string _status = "";

    private bool _selecting;

    public LogbooksViewModel()
    {
        foreach (var entry in AppServices.Settings.Logbooks)
            Logs.Add(new LogbookRow(entry));
        // Opens on the log marked current, else the first one, else nothing when there are no
        // logs.
        SelectedLog = Logs.FirstOrDefault(l => l.IsCurrent) ?? Logs.FirstOrDefault();
    }

    partial void OnSelectedLogChanged(LogbookRow? value)
    {
        if (_selecting) return;

        // Any database list belongs to the previously selected log's server, so it is cleared
        // whenever the selection changes.
        Databases.Clear();
        SelectedDatabase = null;
        ServerStatus = DatabaseInfo = Status = "";
        ServerOk = false;
        if (value is null) return;

        var e = value.Entry;
        Name = e.Name;
        IsMySql = e.Kind == DatabaseKind.MySql;
        SqlitePath = e.SqlitePath ?? "";
        Host = e.Host;
        Port = e.Port;
        User = e.User;
        Password = e.Kind == DatabaseKind.MySql
            ? AppServices.Secrets.Get(AppServices.MySqlSecretName(e.Host, e.Port, e.User)) ?? ""
            : "";
        NewDatabaseName = "logbook";

        // The saved database stands in the list until a test lists the server's own.
        if (e.Kind == DatabaseKind.MySql && e.Database.Length > 0)
        {
            var saved = new DatabaseChoice(new ServerDatabase(e.Database, DatabaseContent.LogBook, 0), e.Database);
            Databases.Add(saved);
            SelectedDatabase = saved;
            DatabaseInfo = "";
        }
    }

    partial void OnSelectedDatabaseChanged(DatabaseChoice? value)
    {
        // CanImport and CanUseDatabase are computed from SelectedDatabase and have no backing
        // field, so their change is raised here.
        OnPropertyChanged(nameof(CanImport));
        OnPropertyChanged(nameof(CanUseDatabase));
        if (value is null || !ServerOk)
        {
            DatabaseInfo = "";
            return;
        }

        var d = value.Database;
        DatabaseInfo = d.Content switch
        {
            DatabaseContent.Empty => Loc["logs.dbEmpty"],
            DatabaseContent.LogBook => Loc.Format("logs.dbLogBook", d.Qsos),
            DatabaseContent.Log4Om => Loc.Format("logs.dbLog4Om", d.Qsos),
            DatabaseContent.Hrd => Loc.Format("logs.dbHrd", d.Qsos),
            _ => Loc["logs.dbOther"],
        };
    }

    [RelayCommand]
    private void New()
    {
        var entry = new LogbookEntry { Name = Loc["logs.newName"], Kind = DatabaseKind.MySql, Port = 3306 };

        // Filling in many logs is a chore; a new one is almost always another on the same server,
        // so let the connection carry over from the server already in use for this.
        var sibling = Logs.LastOrDefault(l => l.Entry.Kind == DatabaseKind.MySql)?.Entry;
        if (sibling is not null)
        {
            entry.Host = sibling.Host;
            entry.Port = sibling.Port;
            entry.User = sibling.User;
        }

        var added = new LogbookRow(entry);
        Logs.Add(added);
        // Selecting the new row loads its form. A password already stored for the copied host,
        // port and user fills in too, because OnSelectedLogChanged looks it up by those values.
        SelectedLog = added;
    }

    [RelayCommand]
    private void Remove()
    {
        var row = SelectedLog;
        // The log in use cannot be removed from here.
        if (row is null || row.IsCurrent)
        {
            Status = Loc["logs.cannotRemoveCurrent"];
            return;
        }
        AppServices.Settings.Logbooks.Remove(row.Entry);
        AppServices.SaveSettings();
        Logs.Remove(row);
        // Selects the first remaining row, or null when the list is now empty, which leaves the
        // form as it was.
        SelectedLog = Logs.FirstOrDefault();
        Status = Loc["logs.removed"];
    }

    /// <summary>
    /// The decimal port is cast to int, so any fraction is dropped (3306.7 becomes 3306).
    /// </summary>
    private MySqlTarget Target(string database = "") =>
        new(Host.Trim(), (int)Port, User.Trim(), Password, database);

    /// <summary>Connect and list the databases — and say, plainly, whether they worked.</summary>
    [RelayCommand]
    public async Task TestAsync()
    {
        // A blank host or user stops here before Busy is set, so the status shows the prompt and
        // no connection is tried.
        if (Host.Trim().Length == 0 || User.Trim().Length == 0)
        {
            ServerStatus = Loc["logs.needServer"];
            return;
        }

        Busy = true;
        ServerStatus = Loc["logs.connecting"];
        try
        {
            var target = Target();
            string version;
            List<ServerDatabase> dbs;
            try
            {
                version = await Task.Run(() => MySqlServer.TestAsync(target));
                dbs = await Task.Run(() => MySqlServer.ListAsync(target));
                // ServerOk must be true before SelectedDatabase is set below; otherwise
                // OnSelectedDatabaseChanged blanks DatabaseInfo instead of describing the chosen
                // database.
                ServerOk = true;
                ServerStatus = Loc.Format("logs.connected", version, dbs.Count);
                // Remember the chosen name before the list is cleared, so the same database stays
                // selected after the refresh. Otherwise pick the first LogBook database, or
                // nothing if the server has none.
                var keep = SelectedDatabase?.Database.Name;
                Databases.Clear();
                foreach (var d in dbs)
                    Databases.Add(Choice(d));
                SelectedDatabase = Databases.FirstOrDefault(d => d.Database.Name == keep)
                                   ?? Databases.FirstOrDefault(d => d.Database.Content == DatabaseContent.LogBook);
            }
            catch (Exception ex)
            {
                ServerOk = false;
                ServerStatus = Loc.Format("logs.connectError", Short(ex));
            }
        }
        finally
        {
            Busy = false;
        }
    }

    /// <summary>One line naming what each database on the server is.</summary>
    private static DatabaseChoice Choice(ServerDatabase d)
    {
        string label = d.Content switch
        {
            DatabaseContent.Empty => Loc.Format("logs.itemEmpty", d.Name),
            DatabaseContent.LogBook => Loc.Format("logs.itemLogBook", d.Name, d.Qsos),
            DatabaseContent.Log4Om => Loc.Format("logs.itemLog4Om", d.Name, d.Qsos),
            DatabaseContent.Hrd => Loc.Format("logs.itemHrd", d.Name, d.Qsos),
            _ => Loc.Format("logs.itemOther", d.Name),
        };
        return new DatabaseChoice(d, label);
    }

    /// <summary>Create a database on the server. CREATE DATABASE isn't prepared‑statement SQL, so
    /// the name is validated first — never interpolated blindly.</summary>
    [RelayCommand]
    public async Task CreateDatabaseAsync()
    {
        var name = NewDatabaseName.Trim();
        if (!MySqlServer.IsValidName(name))
        {
            Status = Loc["logs.badName"];
            return;
        }
        // The name is checked case-insensitively, and only against the list from the last test or
        // the saved database.
        if (Databases.Any(d => d.Database.Name.Equals(name, StringComparison.OrdinalIgnoreCase)))
        {
            Status = Loc.Format("logs.exists", name);
            return;
        }

        Busy = true;
        try
        {
            var target = Target();
            await Task.Run(() => MySqlServer.CreateDatabaseAsync(target, name));
            // The new database is added as empty with 0 QSOs without listing the server again.
            var fresh = Choice(new ServerDatabase(name, DatabaseContent.Empty, 0));
            Databases.Add(fresh);
            SelectedDatabase = fresh;
            // Only an untouched default name or a blank one is replaced; a name the user typed is
            // kept.
            if (Name == Loc["logs.newName"] || Name.Length == 0)
                Name = name;
            Status = Loc.Format("logs.created", name);
        }
        catch (Exception ex)
        {
            Status = Loc.Format("logs.createError", Short(ex));
        }
        finally
        {
            Busy = false;
        }
    }

    /// <summary>The form as one <see cref="LogbookEntry"/>, or null if it isn't complete.</summary>
    public LogbookEntry? Edited()
    {
        if (IsMySql)
        {
            if (Host.Trim().Length == 0 || User.Trim().Length == 0)
            {
                Status = Loc["logs.needServer"];
                return null;
            }
            if (SelectedDatabase is null)
            {
                Status = Loc["logs.needDatabase"];
                return null;
            }
            return new LogbookEntry
            {
                Name = Name.Trim().Length > 0 ? Name.Trim() : SelectedDatabase.Database.Name,
                Kind = DatabaseKind.MySql,
                Host = Host.Trim(),
                Port = (int)Port,
                User = User.Trim(),
                Database = SelectedDatabase.Database.Name,
            };
        }

        if (SqlitePath.Trim().Length == 0)
        {
            Status = Loc["logs.needFile"];
            return null;
        }
        return new LogbookEntry
        {
            Name = Name.Trim().Length > 0 ? Name.Trim() : Path.GetFileNameWithoutExtension(SqlitePath),
            Kind = DatabaseKind.Local,
            SqlitePath = Path.GetFullPath(SqlitePath.Trim()),
        };
    }

    /// <summary>
    /// Add the log if it's new, or replace the one selected; if it is the same log as another,
    /// fold the two into one.
    /// </summary>
    public LogbookEntry? Save()
    {
        var entry = Edited();
        if (entry is null) return null;

        // The password is never put in the entry. It is stored under a key built from host, port
        // and user, and OnSelectedLogChanged reads it back with the same key.
        if (entry.Kind == DatabaseKind.MySql)
            AppServices.Secrets.Set(AppServices.MySqlSecretName(entry.Host, entry.Port, entry.User), Password);

        var logs = AppServices.Settings.Logbooks;
        var old = SelectedLog?.Entry;
        var at = old is null ? -1 : logs.IndexOf(old);
        // The selected entry is left out by reference, so saving a log unchanged is not taken for
        // a duplicate of itself.
        var duplicate = logs.FirstOrDefault(l => l.SameLog(entry) && !ReferenceEquals(l, old));

        if (duplicate is not null)
        {
            // Renaming onto an existing log: fold into it rather than keep two names for one log.
            duplicate.Name = entry.Name;
            // From here on, entry is the object already in the settings list. The row built below
            // and the reference checks that drop stale rows use that object.
            entry = duplicate;
            // The kept duplicate is a different object from old, so removing old's slot leaves the
            // duplicate in place.
            if (at >= 0) logs.RemoveAt(at); // ...but don't leave the old row behind
        }
        else if (at >= 0)
        {
            logs[at] = entry;
        }
        else
        {
            logs.Add(entry);
        }
        AppServices.SaveSettings();

        var row = new LogbookRow(entry);
        var index = SelectedLog is null ? -1 : Logs.IndexOf(SelectedLog);
        if (index >= 0)
            Logs[index] = row;
        else
            Logs.Add(row);
        // Drop any other row for the same log.
        foreach (var dup in Logs.Where(r => !ReferenceEquals(r, row) && ReferenceEquals(r.Entry, entry)).ToList())
            Logs.Remove(dup);

        // Replacing SelectedLog with an equal row triggers OnSelectedLogChanged, which wipes the
        // form. Pause that while we set it.
        _selecting = true;
        SelectedLog = row;
        _selecting = false;

        Status = Loc.Format("logs.saved", entry.Name);
        return entry;
    }

    /// <summary>
    /// Bring a log to the current schema, and work out how many QSOs each side has, for the
    /// confirmation that decides the switch. Does not change which log is loaded.
    /// </summary>
    public async Task<(long Target, long Current)> PrepareAsync(LogbookEntry e)
    {
        var target = Open(e);
        try
        {
            // The target is upgraded before anything is copied or counted, so the counts come from
            // the current schema.
            await Task.Run(() => DatabaseFactory.EnsureUpToDate(target));
            await using var current = AppServices.OpenDatabase();
            await LogCopy.CopyStationProfilesAsync(current, target);
            var to = await Task.Run(() => target.Qsos.LongCount());
            var from = await Task.Run(() => current.Qsos.LongCount());
            return (to, from);
        }
        finally
        {
            // Only the target is disposed here; the current log's context is disposed by await
            // using.
            await target.DisposeAsync();
        }
    }

    /// <summary>Copy the current log into the target "on demand" — one pass, never linked.</summary>
    public async Task<int> CopyCurrentIntoAsync(LogbookEntry e)
    {
        var target = Open(e);
        try
        {
            await using var current = AppServices.OpenDatabase();
            // Progress<T> posts each report to the context captured when it is created, so Status
            // is updated there and not on a worker thread.
            var progress = new Progress<int>(n =>
                Status = Loc.Format("logs.copying", n));
            return await LogCopy.CopyAsync(current, target, progress);
        }
        finally
        {
            await target.DisposeAsync();
        }
    }

    private LogBookDbContext Open(LogbookEntry e) => e.Kind != DatabaseKind.MySql
        ? DatabaseFactory.CreateSqlite(e.SqlitePath!)
        : DatabaseFactory.CreateMySql(AppServices.TargetOf(e, Password));

    // ---- importing a legacy database into the open one ------------------------

    /// <summary>
    /// Bring the selected Log4OM or HRD database's log into the current one.
    /// </summary>
    public async Task<ImportResult?> ImportSelectedAsync()
    {
        var src = SelectedDatabase?.Database;
        if (src is not { Content: DatabaseContent.Log4Om or DatabaseContent.Hrd })
            return null;

        Busy = true;
        try
        {
            var source = Target(src.Name);

            Status = Loc["logs.reading"];
            var records = new List<LogBook.Core.Adif.AdifRecord>();
            // The whole read runs on the thread pool. The list is read only after this await
            // completes.
            await Task.Run(async () =>
            {
                await foreach (var r in LegacyImport.ReadAsync(source, src.Content))
                {
                    records.Add(r);
                    if (records.Count % 1000 == 0)
                    {
                        // Copy the count into a local so the posted lambda does not read the list
                        // from the UI thread while the reader is still adding. The status updates
                        // once per 1000 records.
                        var n = records.Count;
                        Dispatcher.UIThread.Post(() => Status = Loc.Format("logs.readCount", n));
                    }
                }
            });

            Status = Loc.Format("logs.saving", records.Count);
            await using var db = AppServices.OpenDatabase();
            var station = await new StationProfileRepository(db).GetDefaultAsync();
            // If there is no default station profile, an empty callsign is used.
            var qsos = records.Select(r => CompleteFromCty(QsoAdifMapper.ToQso(r, station?.Callsign ?? ""))).ToList();

            var progress = new Progress<int>(n =>
                Status = Loc.Format("logs.savingCount", n, qsos.Count));
            var r = await new QsoRepository(db).ImportAsync(qsos, progress);
            ContactContext.Current.NotifyLogChanged();

            Status = Loc.Format("import.result", r.Added, r.Duplicates, r.Invalid);
            return r;
        }
        finally { Busy = false; }
    }

    /// <summary>Fill in what the source had not: country, DXCC, zones and continent from the cty data.</summary>
    private static LogBook.Core.Domain.Qso CompleteFromCty(LogBook.Core.Domain.Qso q)
    {
        if (q is null) return q;
        // No lookup is done when the cty data isn't loaded; the QSO's start time is passed so the
        // match fits the date of the contact.
        var hit = CtyService.Database?.Lookup(q.Callsign, q.QsoStartUtc);
        if (hit is null) return q;
        // ??= fills only fields the source left empty; values it supplied are kept.
        q.Country ??= hit.Entity.Name;
        q.Dxcc ??= hit.Entity.Dxcc;
        q.CqZone ??= hit.CqZone;
        q.ItuZone ??= hit.ItuZone;
        q.Continent ??= hit.Continent;
        return q;
    }

    public static string Short(Exception ex)
    {
        // When the message only points to the inner exception, the inner message is used instead.
        // The text is cut to 240 characters plus "…": a 300-character message becomes 241
        // characters.
        var text = ex.InnerException is { } inner && ex.Message.Contains("inner exception", StringComparison.OrdinalIgnoreCase)
            ? inner.Message
            : ex.Message;
        return text.Length > 240 ? text[..240] + "…" : text;
    }
}
