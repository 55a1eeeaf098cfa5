/*
 * Edits the online service settings through an OnlineServicesViewModel and, on save, offers to
 * queue recent unsent QSOs for any service that has just been switched on. OnSave records which
 * services were enabled, saves, and then compares that list with the new state. For each newly
 * enabled service it counts the QSOs never sent since the lookback date. If any service has such
 * QSOs, it asks the user once, queues every listed service and kicks the upload controller. Errors
 * in this step are logged and the window still closes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Avalonia.Controls;
using Avalonia.Interactivity;
using Avalonia.Platform.Storage;
using Avalonia.Threading;
using LogBook.App.Services;
using LogBook.Core.Diagnostics;
using LogBook.Core.Domain;
using LogBook.App.ViewModels;

namespace LogBook.App.Views;

public partial class OnlineServicesWindow : Window
{
    // Finestra di lookback quando un servizio viene attivato: prende solo i QSO
    // recenti senza mai essere stati spediti.
    private const int RecentDays = 30;

    public OnlineServicesWindow()
    {
        InitializeComponent();
        DataContext = new OnlineServicesViewModel();
    }

    public bool Saved { get; private set; }

    async void OnSave(object? sender, RoutedEventArgs e)
    {
        // Confronto prima/dopo il salvataggio: riconosce i servizi appena attivati.
        var uc = UploadController.Instance;
        var allServices = uc.Rows.Select(r => r.Service).ToList();
        // This must be taken before Save(), otherwise a newly enabled service could not be told
        // apart from one that was already on.
        var wasOn = allServices.Where(s => OnlineServicesBootstrap.IsEnabled(s)).ToHashSet();

        ((OnlineServicesViewModel)DataContext!).Save();
        // This is set before the queueing step, so a failure there still reports the settings as
        // saved.
        Saved = true;
        Diag.Info("Invii", "Impostazioni dei servizi online salvate");

        // Servizi appena abilitati: se hanno QSO mai spediti, chiedi se accodarli.
        try
        {
            var nowUtc = DateTime.UtcNow.Date;
            // .Date drops the time of day, so the cutoff is midnight UTC thirty days before today.
            var since = nowUtc.AddDays(-RecentDays);
            var found = new List<(ConfirmationService svc, string name, int count)>();
            foreach (var service in allServices.Where(s => !wasOn.Contains(s) && OnlineServicesBootstrap.IsEnabled(s)))
            {
                var n = await UploadController.CountNeverSentAsync(service, since);  // lookback: solo recenti
                if (n > 0)
                {
                    found.Add((service,
                        UploadController.Instance.Rows.First(r => r.Service == service).Name, n));
                }
            }
            if (found.Count > 0)
            {
                var loc = AppServices.Loc;
                var list = string.Join("\n",
                    found.Select(f => $"• {f.name} — {f.count} {loc["upload.qsoCountWord"]}"));
                var queue = await Dialogs.ConfirmAsync(this,
                    loc["upload.newServiceTitle"],
                    loc.Format("upload.newServiceText", RecentDays, list),
                    loc["upload.newServiceQueue"],
                    cancelIsDefault: false);  // sì/no: niente alert rosso
                if (queue)
                {
                    foreach (var f in found)
                        await UploadController.Instance.QueueNeverSentAsync(f.svc, since);
                    // The upload controller is kicked once, after all the chosen services have
                    // been queued.
                    UploadController.Instance.Kick();
                }
            }
        }
        catch (Exception ex) { Diag.Error("Invii", "Coda dei QSO recenti per i servizi appena attivati", ex); }

        Close();
    }

    void OnCancel(object? sender, RoutedEventArgs e)
    {
        Close();
    }

    /// <summary>
    /// The chained this() call creates the DataContext before the requested tab is selected.
    /// </summary>
    public OnlineServicesWindow(int tab) : this()
    {
        ((OnlineServicesViewModel)DataContext!).SelectedTab = tab;
    }

    async void OnBrowseTqsl(object? sender, RoutedEventArgs e)
    {
        var files = await StorageProvider.OpenFilePickerAsync(new Avalonia.Platform.Storage.FilePickerOpenOptions
        {
            Title = "TQSL",
            AllowMultiple = false,
            FileTypeFilter = new[]
            {
                new Avalonia.Platform.Storage.FilePickerFileType("TQSL") { Patterns = new[] { "tqsl.exe", "tqsl" } },
                Avalonia.Platform.Storage.FilePickerFileTypes.All
            }
        });
        if (files.Count > 0)
        {
            var path = files[0].TryGetLocalPath();
            // A non-local file gives a null path and leaves the current TQSL path unchanged.
            if (path != null) ((OnlineServicesViewModel)DataContext!).Uploads.TqslPath = path;
        }
    }
}
