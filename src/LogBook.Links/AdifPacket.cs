using LogBook.Core.Adif;

namespace LogBook.Links;

public static class AdifPacket
{
    public static IReadOnlyList<AdifRecord> Parse(string text)
    {
        // Null, empty or whitespace text gives an empty list, never null.
        if (string.IsNullOrWhiteSpace(text)) return Array.Empty<AdifRecord>();
        var doc = AdifReader.Parse(text.TrimStart());
        // Records found on the first pass are returned without the CALL filter.
        if (doc.Records.Count > 0) return doc.Records;

        // Some senders omit <EOR> on packets; parse again with one appended.
        return AdifReader.Parse(text.TrimStart() + " <EOR>").Records
            .Where(r => r.Get("CALL") is not null).ToList();
    }
}
