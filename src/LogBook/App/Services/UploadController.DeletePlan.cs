/*
 * Describes an online deletion before it starts. PlanDeleteAsync fills a DeletePlan with one
 * RemoteDelete job per sent QSO on a service that can delete. It flags eQSL and LoTW sends, which
 * are only reported, and sets TooMany above MaxOnlineDeletes.
 */
using System.Collections.Generic;
using CommunityToolkit.Mvvm.ComponentModel;
using LogBook.Core.Adif;
using LogBook.Core.Domain;
using LogBook.Data;
using Microsoft.EntityFrameworkCore;

namespace LogBook.App.Services;

public sealed partial class UploadController
{
    public sealed record RemoteDelete(ConfirmationService Service, string Name, AdifRecord Record, string? RemoteId, string Describe);

    public sealed record NotFoundItem(ConfirmationService Service, AdifRecord Record);

    /// <summary>Cosa si sa subito sulla cancellazione della selezione, prima di lanciarla</summary>
    public sealed class DeletePlan
    {
        public List<RemoteDelete> Jobs { get; } = new();
        /// <summary>
        /// One entry per service that has jobs, in the order of the panel rows, with its job count.
        /// </summary>
        public List<(ConfirmationService Service, string Name, int Count)> Services { get; } = new();
        public bool SentToEqsl { get; set; }
        public bool SentToLotw { get; set; }
        public bool TooMany { get; set; }
    }
}
