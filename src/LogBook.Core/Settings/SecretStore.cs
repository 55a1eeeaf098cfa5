namespace LogBook.Core.Settings;

/// <summary>Passwords and keys, one file per name in the secrets folder, readable by the user
/// only.</summary>
public sealed class SecretStore(string folder)
{
    // "MySQL/user@host:3306" becomes "MySQL%2Fuser%40host%3A3306".
    private string PathOf(string name) => Path.Combine(folder, Uri.EscapeDataString(name));

    public string? Get(string name) => File.Exists(PathOf(name)) ? File.ReadAllText(PathOf(name)) : null;

    public void Set(string name, string value)
    {
        Directory.CreateDirectory(folder);
        File.WriteAllText(PathOf(name), value);
        if (!OperatingSystem.IsWindows()) File.SetUnixFileMode(PathOf(name), UnixFileMode.UserRead | UnixFileMode.UserWrite);
    }

    public void Delete(string name) => File.Delete(PathOf(name));
}
