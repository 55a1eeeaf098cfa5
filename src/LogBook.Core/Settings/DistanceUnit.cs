namespace LogBook.Core.Settings;

/// <summary>How distances are shown.</summary>
public enum DistanceUnit { Kilometres, Miles }
