/*
 * Writes a whole log to a file as ADI text, header first, through AdifText.File.
 */
namespace LogBook.Core.Adif;

public static class AdifWriter
{
    /// <summary>Writes <see cref="AdifText.File"/> as UTF-8.</summary>
    public static void WriteFile(string path, IEnumerable<AdifRecord> records, string programVersion) =>
        File.WriteAllText(path, AdifText.File(records, programVersion));
}
