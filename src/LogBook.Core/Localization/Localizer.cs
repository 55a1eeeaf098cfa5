using System.ComponentModel;
using System.Text.Json;

namespace LogBook.Core.Localization;

/// <summary>A language pack: its code (the file name) and the name it gives itself.</summary>
public sealed record LanguageInfo(string Code, string Name)
{
    public string DisplayName => Name;
}

/// <summary>
/// The program's texts from lang/&lt;code&gt;.json files: flat {"key": "text"} objects, "_name"
/// holding the language's own name. Folders are read in order, so a user pack replaces the
/// program's pack of the same code. A key missing from the language falls back to English, then
/// to the key itself.
/// </summary>
public sealed class Localizer : INotifyPropertyChanged
{
    private readonly Dictionary<string, Dictionary<string, string>> _packs = new(StringComparer.OrdinalIgnoreCase);
    private Dictionary<string, string> _current;

    public Localizer(IEnumerable<string> folders)
    {
        foreach (var file in folders.Where(Directory.Exists).SelectMany(f => Directory.GetFiles(f, "*.json")))
            _packs[Path.GetFileNameWithoutExtension(file)] = JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(file)) ?? [];
        _current = English;
    }

    public event PropertyChangedEventHandler? PropertyChanged;

    public string CurrentLanguage { get; private set; } = "en";

    private Dictionary<string, string> English => _packs.GetValueOrDefault("en") ?? [];

    public string this[string key] => _current.TryGetValue(key, out var text) || English.TryGetValue(key, out text) ? text : key;

    public string Format(string key, params object?[] args) => string.Format(this[key], args);

    /// <summary>Switches to the pack of that code, or to English when there is none. "Item", the
    /// indexer's name, tells every binding to the indexer to read its text again (Avalonia 12
    /// ignores "Item[]").</summary>
    public void SetLanguage(string code)
    {
        CurrentLanguage = _packs.ContainsKey(code) ? code : "en";
        _current = _packs.GetValueOrDefault(CurrentLanguage) ?? [];
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("Item"));
    }

    public IEnumerable<LanguageInfo> AvailableLanguages()
        => _packs.Select(p => new LanguageInfo(p.Key, p.Value.GetValueOrDefault("_name") ?? p.Key)).OrderBy(l => l.Name);
}
