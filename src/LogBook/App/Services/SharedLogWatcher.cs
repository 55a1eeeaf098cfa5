using Avalonia.Threading;
using LogBook.Data;
using Microsoft.EntityFrameworkCore;

namespace LogBook.App.Services;

/// <summary>
/// Watches the shared log for changes made by other operators and refreshes
/// listeners when something new appears — a direct-file log is unaffected.
/// </summary>
public sealed class SharedLogWatcher
{
    public static SharedLogWatcher Instance { get; } = new();

    private DispatcherTimer? _timer;
    private (long Count, DateTime? LastChange)? _seen;
    private bool _busy;

    public void Start()
    {
        // Only a shared log is polled. A second call leaves the one running timer alone.
        if (!AppServices.IsRemote || _timer is not null) return;
        // The setting is clamped to 5–300 seconds, so 0 polls every 5 s and 3600 every 5 minutes.
        _timer = new DispatcherTimer
        {
            Interval = TimeSpan.FromSeconds(Math.Clamp(AppServices.Settings.SharedRefreshSeconds, 5, 300))
        };
        _timer.Tick += async (_, _) => await CheckAsync();
        _timer.Start();
        _ = CheckAsync(); // establish the baseline now
    }

    public async Task CheckAsync()
    {
        // A slow query can outlast a tick. While one check runs, further calls return at once
        // rather than pile up.
        if (_busy) return;
        _busy = true;
        try
        {
            // The queries run on a pool thread so the UI stays responsive. The result is compared
            // after the await, back on the calling thread.
            var now = await Task.Run(async () =>
            {
                await using var db = AppServices.OpenDatabase();
                var count = await db.Qsos.LongCountAsync();
                var last = await db.Qsos.MaxAsync(q => (DateTime?)q.ModifiedUtc);
                return (count, last);
            });

            // Both the row count and the newest modification are compared,
            // so a change shows up whichever of the two it moves.
            if (_seen is not null && (_seen.Value.Count != now.count || _seen.Value.LastChange != now.last))
                ContactContext.Current.NotifyLogChanged();
            // The first successful check only records the baseline, so start-up raises no change.
            _seen = now;
        }
        catch (Exception)
        {
            // Unreachable for now; the next tick tries again.
        }
        finally
        {
            _busy = false;
        }
    }
}
