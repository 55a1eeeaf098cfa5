using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Avalonia.Controls;
using LogBook.Core.Diagnostics;
using LogBook.Core.Domain;

namespace LogBook.App.Services;

/// <summary>
/// The one delete flow of every page: ask, if the QSOs exist online too, remove them locally
/// and then from the services chosen.
/// </summary>
public static class QsoDeleteFlow
{
    /// <summary>Runs the whole delete; <c>false</c> when cancelled. <paramref name="deleteLocal"/>
    ///  removes them from the logbook.</summary>
    public static async Task<bool> RunAsync(Window? owner, IReadOnlyCollection<Guid> ids,
        string question, Func<Task> deleteLocal)
    {
        // The plan is built first, so the dialog can offer only the services the QSOs were sent
        // to.
        var plan = await UploadController.Instance.PlanDeleteAsync(ids);
        var chosen = await Dialogs.ConfirmDeleteAsync(owner, AppServices.Loc["log.delete"], question, plan);
        // Null means cancelled; nothing has been deleted at this point.
        if (chosen is null) return false;
        // Local delete runs first; online deletes go only to the services ticked in the dialog.
        await deleteLocal();
        var jobs = plan.Jobs.Where(j => chosen.Contains(j.Service)).ToList();
        Diag.Info("Invii", $"Cancellati {ids.Count} QSO dal log" +
            (jobs.Count > 0 ? "; cancellazione online su " + string.Join(", ", jobs.Select(j => j.Name).Distinct()) : "; nessuna cancellazione online"));
        UploadController.Instance.DeleteOnline(jobs);
        return true;
    }
}
