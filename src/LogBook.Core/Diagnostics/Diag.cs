using System.Text;
using System.Text.RegularExpressions;
using LogBook.Core.Diagnostics;

namespace LogBook.Core.Diagnostics;

/// <summary>One line of the diagnostic log.</summary>
public sealed record DiagEntry(DateTime Time, DiagLevel Level, string Area, string Text)
{
    /// <summary>"ERRORE" / "INFO" / "DETT" — the on-disk tag of the level.</summary>
    public string LevelText => Level switch
    {
        DiagLevel.Errors => "ERRORE",
        DiagLevel.Normal => "INFO  ",
        _ => "DETT  ",
    };

    /// <summary>The full line as it is written to and read from the file.</summary>
    public string Line => $"{Time.ToString("yyyy-MM-dd HH:mm:ss.fff", System.Globalization.CultureInfo.InvariantCulture)}  {LevelText}  {Area,-11} {Text}";
}

/// <summary>The diagnostic log, by level:
/// • Errors   — the default — just what went wrong;
/// • Normal   — which endpoint answered, what the server reported;
/// • Detailed — every rig frame, every HTTP request and response.
/// Lines are appended synchronously behind a lock, one file per day, and kept in memory for the
/// screen.</summary>
public static class Diag
{
    /// <summary>
    /// Once this is exceeded the oldest in-memory lines are dropped; the file keeps them.
    /// </summary>
    private const int RecentMax = 3000;

    private static readonly object Gate = new();
    private static StreamWriter? _writer;
    private static DateTime _writerDay;
    private static string? _folder;
    /// <summary>
    /// Ordinal comparison, so a secret is masked only when the case matches exactly.
    /// </summary>
    private static readonly HashSet<string> Secrets = new(StringComparer.Ordinal);
    private static readonly LinkedList<DiagEntry> RecentLines = new();

    /// <summary>Fields whose value is a credential by name alone, whatever was registered through
    /// AddSecret — the QRZ login URL, for one, carries p=&lt;password&gt; in the clear.</summary>
    public static readonly HashSet<string> SecretFields = new(StringComparer.OrdinalIgnoreCase)
    {
        "password", "pass", "passwd", "pwd", "p", "api", "apikey", "api_key", "key", "code",
        "token", "secret", "session_key",
    };

    // a NAME followed by = or :, as on a URL or in a settings line; the value runs to the next separator
    private static readonly Regex FieldPattern =
        new(@"(?<=(?:^|[?&\s;,])(?<name>[A-Za-z_]+)\s*[=:]\s*)(?<value>[^&\s;,]+)", RegexOptions.Compiled);

    /// <summary>Raised after a line is recorded.</summary>
    public static event Action<DiagEntry>? Written;

    /// <summary>How long a day's file is kept, counted in calendar days — one file per day,
    /// logstation-yyyy-MM-dd.log.</summary>
    public const int KeepDays = 14;

    /// <summary>The folder the log files live in. Setting it closes the current file and removes the
    /// files there older than KeepDays.</summary>
    public static string? Folder
    {
        get => _folder;
        set
        {
            lock (Gate)
            {
                // The writer is closed first, so the next line opens a file in the new folder.
                CloseWriter();
                _folder = value;
                if (value is not null)
                    Cleanup(value);
            }
        }
    }

    /// <summary>Path of today's file — for "show the file" actions.</summary>
    public static string? TodayFile =>
        Folder is { } f ? Path.Combine(f, FileName(DateTime.Now)) : null;

    public static string FileName(DateTime day) => $"logstation-{day:yyyy-MM-dd}.log";

    /// <summary>
    /// IsOn compares levels numerically, so a more verbose level must have a larger value than a
    /// quieter one.
    /// </summary>
    public static DiagLevel Level { get; set; } = DiagLevel.Errors;

    /// <summary>Whether an entry of this level is recorded at all at the current level — callers
    /// build potentially large output only when it would land somewhere.</summary>
    public static bool IsOn(DiagLevel level) => level is not DiagLevel.Off && level <= Level;

    public static void Error(string area, string text, Exception? ex = null) =>
        Write(DiagLevel.Errors, area, ex is null ? text : $"{text} – {Describe(ex)}");

    public static void Info(string area, string text) => Write(DiagLevel.Normal, area, text);

    public static void Detail(string area, string text) => Write(DiagLevel.Detailed, area, text);

    /// <summary>Lazy overload for hex dumps and re-serialisations that must not be computed, nor their
    /// strings allocated, when the level would discard them anyway (a CAT frame goes by several times
    /// a second when the 2-second poll runs).</summary>
    public static void Detail(string area, Func<string> text)
    {
        if (IsOn(DiagLevel.Detailed))
            Write(DiagLevel.Detailed, area, text());
    }

    /// <summary>Marks a value as a credential to be masked in every line from now on; it stays for the
    /// rest of the session. Values shorter than three characters are ignored: they would mask ordinary
    /// text.</summary>
    public static void AddSecret(string? value)
    {
        if (string.IsNullOrEmpty(value)) return;
        var v = value.Trim();
        // The trimmed value is stored. A two-character secret is never masked by value, only by
        // field name.
        if (v.Length < 3) return;
        lock (Gate)
            Secrets.Add(v);
    }

    /// <summary>What is written to the file — and what the screen shows — with every credential on
    /// it turned into •••. Two layers: the registered secrets, as written and URL-escaped, then the
    /// field NAMES that carry one (password, p, key, code, token, session_key…) — only those names,
    /// only their value positions.</summary>
    public static string Redact(string? text)
    {
        // Null and empty text come back as they are.
        if (string.IsNullOrEmpty(text)) return text!;
        string[] secrets;
        // The secrets are copied under the lock, and the replacing is done outside it.
        lock (Gate)
            secrets = Secrets.OrderByDescending(s => s.Length).ToArray();
        // longer secrets first, each replaced as written and as escaped on a URL
        var sb = new StringBuilder(text);
        foreach (var s in secrets)
        {
            sb.Replace(s, "•••");
            var escaped = Uri.EscapeDataString(s);
            // The escaped form is replaced only when it differs, for example when a secret holds
            // '&' or a space.
            if (escaped != s) sb.Replace(escaped, "•••");
        }
        // Second layer: "p=abc&x=1" becomes "p=•••&x=1". The name must start the text or follow ?,
        // &, whitespace, ';' or ','; names not in SecretFields keep their values.
        return FieldPattern.Replace(sb.ToString(),
            m => SecretFields.Contains(m.Groups["name"].Value) ? "•••" : m.Value);
    }

    /// <summary>Recorded whatever the level says, unless logging is off — for startup and shutdown
    /// lines, never for routine output.</summary>
    public static void Always(string area, string text)
    {
        // Forced lines skip the level check but are still tagged INFO.
        if (Level is not DiagLevel.Off)
            Write(DiagLevel.Normal, area, text, force: true);
    }

    public static void Write(DiagLevel level, string area, string text) =>
        Write(level, area, text, false);

    private static void Write(DiagLevel level, string area, string text, bool force)
    {
        if (!force && !IsOn(level)) return;
        // Line breaks are flattened so each entry is exactly one line in the file. The time is
        // local, which also picks the day's file.
        var e = new DiagEntry(DateTime.Now, level, area,
            Redact(text.Replace("\r", "").Replace("\n", " ⏎ ")));
        lock (Gate)
        {
            // Adding to memory and writing the file under one lock keeps both in the same order.
            RecentLines.AddLast(e);
            while (RecentLines.Count > RecentMax) RecentLines.RemoveFirst();
            WriteFile(e);
        }
        // Raised outside the lock, and a handler's exception is swallowed, so a subscriber cannot
        // break logging.
        try { Written?.Invoke(e); } catch { }
    }

    /// <summary>Every line recorded this session and still held in memory, oldest first.</summary>
    public static IReadOnlyList<DiagEntry> Recent()
    {
        // A copy is returned, so callers can enumerate it while other threads keep writing.
        lock (Gate)
            return RecentLines.ToArray();
    }

    /// <summary>Empties the in-memory list only; the log file keeps everything.</summary>
    public static void ClearRecent()
    {
        lock (Gate)
            RecentLines.Clear();
    }

    /// <summary>An exception for the log — the whole chain in one line: the type and message of every
    /// level, and at the detailed level the stack trace.</summary>
    public static string Describe(Exception ex)
    {
        var sb = new StringBuilder();
        for (Exception? e = ex; e is not null; e = e.InnerException)
        {
            if (sb.Length > 0) sb.Append(" → ");
            sb.Append(e.GetType().Name).Append(": ").Append(e.Message);
        }
        // Only the outermost exception's stack trace is added, and only at the detailed level.
        if (IsOn(DiagLevel.Detailed) && ex.StackTrace is { } st)
            sb.Append(" ⏎ ").Append(st.Trim());
        return sb.ToString();
    }

    public static void Flush()
    {
        lock (Gate)
            try { _writer?.Flush(); } catch { }
    }

    private static void WriteFile(DiagEntry e)
    {
        // With no folder, lines live only in memory.
        if (_folder is null) return;
        try
        {
            // the file a line goes into is chosen by the line's own day when it is written
            if (_writer is null || _writerDay != e.Time.Date)
            {
                // When a line's day differs from the open file's day, the old file is closed and
                // that day's file is opened.
                CloseWriter();
                Directory.CreateDirectory(_folder);
                // Append keeps earlier lines from the same day. ReadWrite and Delete sharing let a
                // viewer open the file, or cleanup remove it, while it is held. AutoFlush puts
                // each line on disk at once; there is no BOM, and lines end in CRLF.
                _writer = new StreamWriter(
                    new FileStream(Path.Combine(_folder, FileName(e.Time)),
                        FileMode.Append, FileAccess.Write, FileShare.ReadWrite | FileShare.Delete),
                    new UTF8Encoding(false)) { AutoFlush = true, NewLine = "\r\n" };
                _writerDay = e.Time.Date;
            }
            _writer.WriteLine(e.Line);
        }
        catch
        {
            // On a failure the line is lost from the file but stays in memory; the next line tries
            // to open the file again.
            CloseWriter();
        }
    }

    private static void CloseWriter()
    {
        try { _writer?.Dispose(); } catch { }
        _writer = null;
    }

    private static void Cleanup(string folder)
    {
        try
        {
            if (!Directory.Exists(folder)) return;
            // Age is judged by last-write time, not by the date in the name, counting back from
            // today's midnight.
            var cutoff = DateTime.Now.Date.AddDays(-KeepDays);
            // Only files matching the log naming pattern are considered.
            foreach (var f in Directory.GetFiles(folder, "logstation-*.log"))
                if (File.GetLastWriteTime(f) < cutoff)
                    File.Delete(f);
        }
        catch { }
    }
}
