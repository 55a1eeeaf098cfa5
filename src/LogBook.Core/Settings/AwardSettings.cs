using LogBook.Core.Awards;
using LogBook.Core.Domain;

namespace LogBook.Core.Settings;

/// <summary>The awards window's last choices.</summary>
public class AwardSettings
{
    /// <summary>The award's id; empty: the first award.</summary>
    public string Award { get; set; } = "";
    public AwardModeClass ModeClass { get; set; }
    /// <summary>All, missing, unconfirmed or confirmed rows (0–3).</summary>
    public int Show { get; set; }
    /// <summary>The confirmations that count.</summary>
    public List<ConfirmationService> Valid { get; set; } = [ConfirmationService.Paper, ConfirmationService.Lotw];
}
