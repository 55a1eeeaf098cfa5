using CommunityToolkit.Mvvm.ComponentModel;

namespace LogBook.App.ViewModels;

/// <summary>
/// Строка программы в окне инструментов: имя, путь к EXE и аргументы командной строки.
/// Exists показывает, существует ли файл по Path, и обновляется при любом изменении Path.
/// </summary>
public sealed partial class ProgramRow : ObservableObject
{
    [ObservableProperty] private string _name = "";
    [ObservableProperty] private string _path = "";
    [ObservableProperty] private string _arguments = "";

    /// <summary>Автозапуск при открытии приложения.</summary>
    [ObservableProperty] private bool _autoStart;

    /// <summary>
    /// Checks the disk on every read. It is re-announced only when Path changes, not when the file
    /// appears or disappears.
    /// </summary>
    public bool Exists => File.Exists(Path);

    partial void OnPathChanged(string value) => OnPropertyChanged(nameof(Exists));
}
