using System.Text.Json;
using System.Text.Json.Serialization;

namespace LogBook.Core.Settings;

/// <summary>The data folder: settings.json and the folders of the backups, callbook cache,
/// diagnostics, layouts, secrets and the user's languages, and the default log.</summary>
public sealed class SettingsStore
{
    private static readonly JsonSerializerOptions Json = new() { WriteIndented = true, Converters = { new JsonStringEnumConverter() } };

    public SettingsStore(string folder)
    {
        DataFolder = Path.GetFullPath(folder);
        Directory.CreateDirectory(DataFolder);
    }

    /// <summary>LogStation in the user's application data (~/.config/LogStation on Linux).</summary>
    public static string DefaultDataFolder()
        => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData, Environment.SpecialFolderOption.Create), "LogStation");

    public string DataFolder { get; }
    public string SettingsFile => Path.Combine(DataFolder, "settings.json");
    public string DefaultDatabasePath => Path.Combine(DataFolder, "logbook.sqlite");
    public string BackupFolder => Path.Combine(DataFolder, "backup");
    public string CallbookFolder => Path.Combine(DataFolder, "callbook");
    public string DiagnosticsFolder => Path.Combine(DataFolder, "diagnostics");
    public string LayoutFolder => Path.Combine(DataFolder, "layout");
    public string SecretsFolder => Path.Combine(DataFolder, "secrets");
    public string UserLanguageFolder => Path.Combine(DataFolder, "lang");

    /// <summary>The saved settings, or the defaults before the first save.</summary>
    public AppSettings Load() => File.Exists(SettingsFile)
        ? JsonSerializer.Deserialize<AppSettings>(File.ReadAllText(SettingsFile), Json) ?? new()
        : new();

    public void Save(AppSettings settings) => File.WriteAllText(SettingsFile, JsonSerializer.Serialize(settings, Json));
}
