/*
 * Runs the localizer against a program language folder and the settings store's user folder,
 * inside a fresh temporary directory that is deleted on dispose. One test covers pack precedence,
 * formatting, missing keys, change notification and fallback.
 */
using LogBook.Core.Localization;
using LogBook.Core.Settings;

namespace LogBook.Tests.Settings;

public class SettingsTests : IDisposable
{
    /// <summary>
    /// The random suffix gives each test instance its own folder.
    /// </summary>
    private readonly string _folder = Path.Combine(Path.GetTempPath(), "logstation-test-" + Guid.NewGuid().ToString("N"));

    public void Dispose() => Directory.Delete(_folder, recursive: true);

    [Fact]
    public void Localizer_prefers_the_user_pack_falls_back_formats_and_notifies()
    {
        var program = Directory.CreateDirectory(Path.Combine(_folder, "program")).FullName;
        var store = new SettingsStore(_folder);
        Directory.CreateDirectory(store.UserLanguageFolder);
        File.WriteAllText(Path.Combine(program, "en.json"), """{"_name":"English","a":"A","b":"B {0} of {1}"}""");
        File.WriteAllText(Path.Combine(program, "it.json"), """{"_name":"Italiano","a":"program A"}""");
        File.WriteAllText(Path.Combine(store.UserLanguageFolder, "it.json"), """{"_name":"Italiano","a":"user A"}""");
        var loc = new Localizer([program, store.UserLanguageFolder]);
        var changed = new List<string?>();
        loc.PropertyChanged += (_, e) => changed.Add(e.PropertyName);

        loc.SetLanguage("it");
        // Both folders hold it.json, yet Italiano is listed only once.
        Assert.Equal(["English", "Italiano"], loc.AvailableLanguages().Select(l => l.DisplayName));
        Assert.Equal("it", loc.CurrentLanguage);
        Assert.Equal("user A", loc["a"]);
        Assert.Equal("B 1 of 2", loc.Format("b", 1, 2));
        Assert.Equal("missing.key", loc["missing.key"]);
        // "Item" is the indexer's property name, so bindings refresh every string.
        Assert.Equal(["Item"], changed);
        loc.SetLanguage("xx");
        // No "xx" pack exists, so lookups fall back to English.
        Assert.Equal("A", loc["a"]);
    }
}
