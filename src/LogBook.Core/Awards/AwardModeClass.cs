namespace LogBook.Core.Awards;

/// <summary>Which modes an award counts; the order follows the mode combo.</summary>
public enum AwardModeClass { Mixed, Phone, Cw, Digital }
