namespace LogBook.Core.Diagnostics;

/// <summary>How much goes to the diagnostic log; each level includes the ones before it.</summary>
public enum DiagLevel { Off, Errors, Normal, Detailed }
