namespace LogBook.Core.Adif;

/// <summary>One ADIF record: field name → value, names compared without regard to case.</summary>
public class AdifRecord : Dictionary<string, string>
{
    public AdifRecord() : base(StringComparer.OrdinalIgnoreCase) { }

    /// <summary>The value of the field, or null where it is absent or empty.</summary>
    public string? Get(string field) => TryGetValue(field, out var v) && v.Length > 0 ? v : null;
}
