/*
 * Records describing QSO list filters and import outcome counts.
 */
namespace LogBook.Data.Repositories;

public sealed record QsoFilter(string? Text = null, string? Band = null, string? Mode = null);

public sealed record ImportResult(int Added, int Duplicates, int Invalid);
