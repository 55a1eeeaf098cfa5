using System.Linq;
using System.IO;

using LogBook.Core.Localization;
using LogBook.Core.Settings;
using LogBook.Data;

namespace LogBook.App.Services;

/// <summary>
/// Dependency Injection in forma semplice: i servizi globali dell'app (impostazioni,
/// traduzioni, segreti) creati una volta all'avvio. Le ViewModel li leggono da qui.
/// </summary>
public static class AppServices
{
    /// <summary>
    /// All four stay null until Initialize runs. IsInitialized checks only Store, which is assigned
    /// first.
    /// </summary>
    public static SettingsStore Store { get; private set; } = null!;
    public static AppSettings Settings { get; private set; } = null!;
    public static Localizer Loc { get; private set; } = null!;
    public static SecretStore Secrets { get; private set; } = null!;

    /// <summary>Database principale in uso: quello scelto, o quello predefinito.</summary>
    public static string DatabasePath =>
        string.IsNullOrWhiteSpace(Settings.SqlitePath) ? Store.DefaultDatabasePath : Settings.SqlitePath;

    /// <summary>Lingue di serie, accanto all'eseguibile.</summary>
    public static string ProgramLanguageFolder => Path.Combine(AppContext.BaseDirectory, "lang");

    /// <summary>True dopo <see cref="Initialize"/>.</summary>
    public static bool IsInitialized => Store != null;

    /// <summary>Il database in uso è stato ripristinato da una configurazione (primo avvio su
    /// un PC nuovo): la finestra lo avvisa, così capisci subito che il log è quello buono.</summary>
    public static bool RestoredFromBackup { get; private set; }
    /// <summary>
    /// Stays null when no restore step failed. Either the apply or the log placement can set it.
    /// </summary>
    public static string RestoreError { get; private set; }

    public static void Initialize(string dataFolder = null)
    {
        // With no folder given, the default data folder is used. Every other path here derives
        // from this store.
        Store = new SettingsStore(dataFolder ?? SettingsStore.DefaultDataFolder());

        // Una configurazione in attesa di ripristino si applica prima di caricare le impostazioni.
        string pendingSnap = null;
        // The pending configuration is applied before Load so the settings read next are the
        // restored ones. A failure is only recorded, and startup continues with whatever settings
        // are on disk.
        try
        {
            pendingSnap = ConfigBackup.ApplyPending(Store, DateTime.UtcNow);
            RestoredFromBackup = ConfigBackup.LastApplied;
        }
        catch (Exception ex)
        {
            RestoreError = ex.Message;
        }

        Settings = Store.Load();

        // Dopo un ripristino i percorsi del backup arrivano dall'installazione di chi l'ha
        // esportata: se qui non esistono, i campi restano vuoti così la finestra chiede di
        // sceglierli (o di crearli) al primo avvio, come su un'installazione nuova.
        if (RestoredFromBackup)
        {
            // Only the parent folder has to exist here. A missing database file in an existing
            // folder keeps the path.
            if (!string.IsNullOrWhiteSpace(Settings.SqlitePath) && !Directory.Exists(Path.GetDirectoryName(Settings.SqlitePath)))
                Settings.SqlitePath = null;
            if (!string.IsNullOrWhiteSpace(Settings.Backup.Folder) && !Directory.Exists(Settings.Backup.Folder))
                Settings.Backup.Folder = "";
            Settings.FirstRunCompleted = true;
            // Saved so the cleared paths persist beyond this run.
            Store.Save(Settings);
        }

        // Il log contenuto nella configurazione ripristinata va nel database in uso,
        // ora che le impostazioni sono caricate.
        if (pendingSnap != null)
            try { ConfigBackup.PlaceLog(pendingSnap, DatabasePath, Store, DateTime.UtcNow); }
            catch (Exception ex) { RestoreError = ex.Message; }
        // Created after the restore so the secrets it placed are the ones read.
        Secrets = new SecretStore(Store.SecretsFolder);
        // Prima le lingue di fabbrica, poi quelle utente con lo stesso codice: hanno la
        // precedenza, così "inglese veloce" sostituisce l'inglese di serie senza duplicati.
        Loc = new Localizer([ProgramLanguageFolder, Store.UserLanguageFolder]);

        // Prima lingua: la cultura del sistema se esiste un pacchetto, altrimenti inglese.
        Loc.SetLanguage(string.IsNullOrEmpty(Settings.Language) ? DetectSystemLanguage() : Settings.Language);
    }

    public static void SaveSettings() => Store.Save(Settings);

    /// <summary>Il database in uso (attivo): locale o remoto secondo le impostazioni.</summary>
    public static LogBookDbContext OpenDatabase()
        => IsRemote
            ? DatabaseFactory.CreateMySql(RemoteTarget())
            : DatabaseFactory.CreateSqlite(DatabasePath);

    /// <summary>Remoto solo se è scelto MySQL e non c'è un motivo di ripiego in locale
    /// (<see cref="FallbackReason"/>).</summary>
    public static bool IsRemote => Settings.DatabaseKind == DatabaseKind.MySql && FallbackReason == null;
    /// <summary>
    /// Any non-null reason forces the local database even when MySQL is chosen.
    /// </summary>
    public static string? FallbackReason { get; set; }

    /// <summary>Nome del segreto nel portachiavi: "MySQL/utente@host:porta".</summary>
    public static string MySqlSecretName(string host, int port, string user) => $"MySQL/{user.Trim()}@{host.Trim()}:{port}";

    /// <summary>Destinazione MySQL del database remoto impostato, con la password dal portachiavi.</summary>
    public static MySqlTarget RemoteTarget()
    {
        var r = Settings.RemoteDatabase;
        return new MySqlTarget(r.Host, r.Port, r.User, Secrets.Get(MySqlSecretName(r.Host, r.Port, r.User)) ?? "", r.Database);
    }

    /// <summary>Destinazione MySQL di una voce dell'elenco, con la password data o la sua dal portachiavi.</summary>
    public static MySqlTarget TargetOf(LogbookEntry e, string? password = null)
        => new(e.Host, e.Port, e.User, password ?? Secrets.Get(MySqlSecretName(e.Host, e.Port, e.User)) ?? "", e.Database);

    /// <summary>Il database aperto ora, per riconoscere la riga dell'elenco su cui ci stiamo.</summary>
    public static LogbookEntry CurrentLog()
    {
        var r = Settings.RemoteDatabase;
        // Built from the chosen kind, not IsRemote, so during a local fallback this still
        // describes the MySQL log.
        var current = Settings.DatabaseKind == DatabaseKind.MySql
            ? new LogbookEntry { Kind = DatabaseKind.MySql, Host = r.Host, Port = r.Port, Database = r.Database, User = r.User }
            : new LogbookEntry { Kind = DatabaseKind.Local, SqlitePath = DatabasePath };
        // A matching list entry is returned so its name is kept. Otherwise the fresh entry is
        // returned unnamed and is not added.
        return Settings.Logbooks.FirstOrDefault(l => l.SameLog(current)) ?? current;
    }

    /// <summary>Aggiunge all'elenco il database locale e, se remoto, quello in uso, quando mancano.</summary>
    public static void EnsureLogbookList()
    {
        var list = Settings.Logbooks;
        var changed = false;
        var local = new LogbookEntry { Name = Loc["db.localName"], Kind = DatabaseKind.Local, SqlitePath = DatabasePath };
        // The local database is always inserted at the top of the list.
        if (!list.Any(l => l.SameLog(local))) { list.Insert(0, local); changed = true; }
        if (Settings.DatabaseKind == DatabaseKind.MySql)
        {
            var cur = CurrentLog();
            if (!list.Any(l => l.SameLog(cur)))
            {
                // A remote entry added here is named after its database.
                cur.Name = cur.Database;
                list.Add(cur);
                changed = true;
            }
        }
        // Settings are written only when an entry was added.
        if (changed) SaveSettings();
    }

    public static void SelectLog(LogbookEntry e)
    {
        Settings.DatabaseKind = e.Kind;
        // Only the chosen kind's fields are replaced, so the other kind's settings survive a
        // switch. No password is stored here; it is looked up by host, port and user.
        if (e.Kind == DatabaseKind.Local) Settings.SqlitePath = e.SqlitePath;
        else Settings.RemoteDatabase = new RemoteDatabaseSettings
        { Host = e.Host, Port = e.Port, Database = e.Database, User = e.User };
        SaveSettings();
    }

    public static string DetectSystemLanguage()
    {
        // "it-IT" gives "it". Only the program folder is checked for it.json, so a user-only
        // language is never picked here.
        var culture = System.Globalization.CultureInfo.CurrentUICulture.TwoLetterISOLanguageName;
        return File.Exists(Path.Combine(ProgramLanguageFolder, culture + ".json")) ? culture : "en";
    }
}
