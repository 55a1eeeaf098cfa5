using CommunityToolkit.Mvvm.ComponentModel;
using LogBook.Cluster;
using LogBook.Core;
using LogBook.Core.Stats;
using System;
using System.Globalization;
using System.Linq;

namespace LogBook.App.Services
{
    /// <summary>
    /// One row of the spots view — a cluster spot plus the station it belongs to
    /// and the QSO need classification.
    /// </summary>
    public sealed partial class SpotRow : ObservableObject
    {
        public required Spot Spot { get; init; }
        public required string Country { get; init; }
        /// <summary>Station continent (NA, EU, AS, OC, AF, SA, AN; empty = unknown).</summary>
        public string Continent { get; init; } = "";
        /// <summary>CQ zone of the station (empty = unknown).</summary>
        public string CqZone { get; init; } = "";
        public required string Mode { get; init; }

        /// <summary>
        /// The generated Need property also raises change notifications for every flag and text
        /// derived from it, so each one refreshes whenever the classification changes.
        /// </summary>
        [ObservableProperty]
        [NotifyPropertyChangedFor(nameof(NeedText), nameof(IsNewOne), nameof(IsNewBand), nameof(IsNewMode),
            nameof(IsNotConfirmed), nameof(IsConfirmed), nameof(IsDupe), nameof(IsNeeded))]
        private SpotNeed _need;

        public string Time => Spot.TimeUtc.ToString("HH:mm", CultureInfo.InvariantCulture);
        /// <summary>
        /// Converts Hz to kHz with one decimal, for example 14074000 gives "14074.0".
        /// </summary>
        public string Frequency => (Spot.FrequencyHz / 1000.0).ToString("0.0", CultureInfo.InvariantCulture);
        public string Callsign => Spot.Callsign;
        public string Band => Spot.Band ?? "";
        public string Comment => Spot.Comment;
        public string Spotter => Spot.Spotter;

        /// <summary>Comment without the leading mode (it is shown as a badge already).</summary>
        public string CommentText
        {
            get
            {
                var c = Comment.Trim();
                if (Mode.Length > 0 && c.StartsWith(Mode, StringComparison.OrdinalIgnoreCase))
                    c = c[Mode.Length..].Trim();
                return c;
            }
        }

        /// <summary>Left detail line — mode badge, comment, spotter.</summary>
        public string Detail
        {
            get
            {
                var c = Comment.Trim();
                if (c.StartsWith(Mode, StringComparison.OrdinalIgnoreCase))
                    c = c[Mode.Length..].Trim();
                // Empty parts are dropped so no stray separators appear. The spotter part always
                // keeps its "de " prefix.
                var parts = new[] { Mode, c, "de " + Spotter }.Where(x => x.Length > 0);
                return string.Join(" · ", parts);
            }
        }

        /// <summary>
        /// The localization key comes from the lowercased enum name, for example NewBand gives
        /// "need.newband", so renaming a SpotNeed member changes its key.
        /// </summary>
        public string NeedText => AppServices.Loc["need." + Need.ToString().ToLowerInvariant()];
        public bool IsNewOne => Need == SpotNeed.NewOne;
        public bool IsNewBand => Need == SpotNeed.NewBand;
        public bool IsNewMode => Need == SpotNeed.NewMode;
        public bool IsNotConfirmed => Need == SpotNeed.NotConfirmed;
        public bool IsConfirmed => Need == SpotNeed.Confirmed;
        public bool IsDupe => Need == SpotNeed.Dupe;
        /// <summary>
        /// Confirmed and Dupe are the only values that do not count as needed.
        /// </summary>
        public bool IsNeeded => Need is SpotNeed.NewOne or SpotNeed.NewBand or SpotNeed.NewMode or SpotNeed.NotConfirmed;
    }
}
