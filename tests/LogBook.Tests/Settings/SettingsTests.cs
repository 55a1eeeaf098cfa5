using System.ComponentModel;
using LogBook.Core.Domain;
using LogBook.Core.Localization;
using LogBook.Core.Settings;

namespace LogBook.Tests.Settings;

public class SettingsTests : IDisposable
{
    private readonly string _folder = Path.Combine(Path.GetTempPath(), "logstation-test-" + Guid.NewGuid().ToString("N"));

    public void Dispose() => Directory.Delete(_folder, recursive: true);

    [Fact]
    public void Settings_saved_come_back_from_the_data_folder()
    {
        var store = new SettingsStore(_folder);
        var settings = store.Load();
        Assert.False(settings.FirstRunCompleted);
        settings.FirstRunCompleted = true;
        settings.Theme = ThemeMode.Dark;
        settings.Logbooks.Add(new LogbookEntry { Name = "Club", Kind = DatabaseKind.MySql, Host = "127.0.0.1", Database = "club" });
        settings.Awards.Valid = [ConfirmationService.Eqsl];
        settings.Cluster.CustomNodes.Add(new ClusterNodeSetting { Name = "Local", Host = "localhost", Port = 7300 });
        store.Save(settings);

        var again = new SettingsStore(_folder).Load();
        Assert.True(again.FirstRunCompleted);
        Assert.Equal(ThemeMode.Dark, again.Theme);
        Assert.True(again.Logbooks.Single().SameLog(new LogbookEntry { Kind = DatabaseKind.MySql, Host = "127.0.0.1", Port = 3306, Database = "club" }));
        Assert.Equal([ConfirmationService.Eqsl], again.Awards.Valid);
        Assert.Equal(7300, again.Cluster.CustomNodes.Single().Port);
        Assert.Equal(ClusterSettings.DefaultColumns, again.Cluster.Columns);
    }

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
        Assert.Equal(["English", "Italiano"], loc.AvailableLanguages().Select(l => l.DisplayName));
        Assert.Equal("it", loc.CurrentLanguage);
        Assert.Equal("user A", loc["a"]);
        Assert.Equal("B 1 of 2", loc.Format("b", 1, 2));
        Assert.Equal("missing.key", loc["missing.key"]);
        Assert.Equal(["Item"], changed);
        loc.SetLanguage("xx");
        Assert.Equal("A", loc["a"]);
    }
}
