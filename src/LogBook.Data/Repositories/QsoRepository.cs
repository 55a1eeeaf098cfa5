using System.Text.RegularExpressions;
using LogBook.Core.Domain;
using Microsoft.EntityFrameworkCore;

namespace LogBook.Data.Repositories;

public sealed class QsoRepository
{
  private readonly LogBookDbContext _db;

  public QsoRepository(LogBookDbContext db) => _db = db;

  /// <summary>Aantal QSO's in de database.</summary>
  public Task<int> CountAsync() => _db.Qsos.CountAsync();

  public async Task AddAsync(Qso qso)
  {
    _db.Qsos.Add(qso);
    await _db.SaveChangesAsync();
  }

  /// <summary>Haal één QSO op met zijn subrecords.</summary>
  public Task<Qso?> GetAsync(Guid id)
    => _db.Qsos.Include(q => q.Confirmations).Include(q => q.References)
            .FirstOrDefaultAsync(q => q.Id == id);

  /// <summary>
  /// Opslaan van bewerkingen, met optimistic concurrency: de meegegeven versiecode moet nog
  /// overeenkomen met die in de database, anders gooit SaveChanges een concurrency-fout.
  /// </summary>
  public async Task UpdateAsync(Qso qso, Guid originalRowVersion)
  {
    var entry = _db.Entry(qso);
    if (entry.State == EntityState.Detached)
      _db.Qsos.Attach(qso);
    // The WHERE clause of the UPDATE compares against the caller's version, not the one loaded, so
    // a change by someone else in between raises a concurrency error.
    entry.Property(q => q.RowVersion).OriginalValue = originalRowVersion;
    // Modified marks every property, so all columns are written.
    entry.State = EntityState.Modified;
    await _db.SaveChangesAsync();
  }

  public Task<int> DeleteAsync(IEnumerable<Guid> ids)
  {
    var idSet = ids.ToList();
    // Runs directly in the database without the change tracker; an empty id list deletes nothing.
    return _db.Qsos.Where(q => idSet.Contains(q.Id)).ExecuteDeleteAsync();
  }
  public Task<List<Qso>> SearchAsync(QsoFilter filter, int skip = 0, int take = 500)
    => Filtered(filter).OrderByDescending(q => q.QsoStartUtc)
                       .Skip(skip).Take(take).AsNoTracking().ToListAsync();

  public Task<int> CountAsync(QsoFilter filter) => Filtered(filter).CountAsync();

  private IQueryable<Qso> Filtered(QsoFilter f)
  {
    IQueryable<Qso> q = _db.Qsos;
    if (!string.IsNullOrWhiteSpace(f.Text))
    {
      var t = f.Text.Trim().ToUpper();
      var like = $"%{t}%";
      q = q.Where(x => EF.Functions.Like(x.Callsign, like)
                    || EF.Functions.Like(x.Name ?? "", like)
                    || EF.Functions.Like(x.Qth ?? "", like)
                    || EF.Functions.Like(x.Gridsquare ?? "", like)
                    || EF.Functions.Like(x.Country ?? "", like)
                    || EF.Functions.Like(x.Comment ?? "", like));
    }
    if (!string.IsNullOrWhiteSpace(f.Band)) q = q.Where(x => x.Band == f.Band);
    // A mode filter also matches QSOs whose submode equals it.
    if (!string.IsNullOrWhiteSpace(f.Mode)) q = q.Where(x => x.Mode == f.Mode || x.Submode == f.Mode);
    return q;
  }

  // Eerdere QSO's met een station.
  // Match op de basis-roepletter (zonder /P of portable prefix): K1ABC vindt ook K1ABC/P.
  public Task<List<Qso>> HistoryAsync(string callsign, int take = 50)
  {
    var baseCall = BaseCall(callsign);
    // Matches the call as given, the bare base call, and the base call with any prefix and/or
    // suffix segments.
    return _db.Qsos.AsNoTracking()
      .Where(q => q.Callsign == callsign || q.Callsign == baseCall
               || EF.Functions.Like(q.Callsign, baseCall + "/%")
               || EF.Functions.Like(q.Callsign, "%/" + baseCall)
               || EF.Functions.Like(q.Callsign, $"%/{baseCall}/%"))
      .OrderByDescending(q => q.QsoStartUtc)
      .Take(take)
      .ToListAsync();
  }

  public static string BaseCall(string callsign)
  {
    var parts = callsign.Split('/');
    // The longest segment is taken as the base call: "PA/K1ABC/P" gives "K1ABC". On equal lengths
    // the first segment wins.
    return parts.OrderByDescending(p => p.Length).First();
  }

  /// <summary>Is dit station al eerder gewerkt op deze band + mode?</summary>
  public Task<bool> IsDuplicateAsync(string callsign, string band, string mode)
    => _db.Qsos.AnyAsync(q => q.Callsign == callsign && q.Band == band && q.Mode == mode);

  /// <summary>Alle QSO's voor een ADIF-export (gesorteerd op tijd), zonder de EF-changetracker te belasten.</summary>
  public IAsyncEnumerable<Qso> AllForExportAsync()
    => _db.Qsos.AsNoTracking()
        .Include(q => q.Confirmations).Include(q => q.References)
        .OrderBy(q => q.QsoStartUtc).AsAsyncEnumerable();

  /// <summary>
  /// Alleen de geselecteerde QSO's voor export/actie beschikbaar maken.
  /// </summary>
  public Task<List<Qso>> ForExportAsync(IReadOnlyCollection<Guid> ids)
    => _db.Qsos.AsNoTracking()
        .Include(q => q.Confirmations).Include(q => q.References)
        .Where(q => ids.Contains(q.Id))
        .OrderBy(q => q.QsoStartUtc)
        .ToListAsync();

  /// <summary>Log-events voor Cabrillo-export: filter op begin-/einddatum en optioneel op contest-ID.</summary>
  public Task<List<Qso>> ForCabrilloAsync(DateTime fromUtc, DateTime toUtc, string? contestId)
  {
    IQueryable<Qso> q = _db.Qsos.AsNoTracking()
      .Where(x => x.QsoStartUtc >= fromUtc && x.QsoStartUtc <= toUtc);
    if (!string.IsNullOrWhiteSpace(contestId))
      q = q.Where(x => x.ContestId == contestId);
    return q.OrderBy(x => x.QsoStartUtc).ToListAsync();
  }

  /// <summary>Contesten (log-events) in de database, met begin- en eindtijden en aantal QSO's.</summary>
  public async Task<List<(string ContestId, DateTime First, DateTime Last, int Count)>> ContestsAsync()
  {
    var rows = await _db.Qsos.AsNoTracking()
      .Where(x => x.ContestId != null && x.ContestId != "")
      .GroupBy(x => x.ContestId)
      .Select(g => new { Key = g.Key!, First = g.Min(x => x.QsoStartUtc), Last = g.Max(x => x.QsoStartUtc), Count = g.Count() })
      .ToListAsync();
    // Sorting by last QSO happens in memory after grouping.
    return rows.OrderByDescending(r => r.Last)
      .Select(r => (r.Key, r.First, r.Last, r.Count)).ToList();
  }

  /// <summary>Importeer een lijst QSO's; dubbele (call, band, mode, tijd) overslaan. Periodiek opgeslagen.</summary>
  public async Task<ImportResult> ImportAsync(IEnumerable<Qso> qsos, IProgress<int>? progress = null)
  {
    int imported = 0, skipped = 0, invalid = 0, processed = 0;
    var existing = await _db.Qsos.AsNoTracking()
      .Select(q => new { q.Callsign, q.Band, q.Mode, q.QsoStartUtc })
      .ToListAsync();
    // Every existing key is loaded into memory once, so duplicate checks make no further queries.
    var seen = existing.Select(q => Key(q.Callsign, q.Band, q.Mode, q.QsoStartUtc)).ToHashSet();

    foreach (var q in qsos)
    {
      processed++;
      if (q is null) { invalid++; continue; }
      var key = Key(q.Callsign, q.Band, q.Mode, q.QsoStartUtc);
      // The set holds both database keys and keys already taken from this batch, so repeats within
      // the input are skipped too.
      if (!seen.Add(key)) { skipped++; continue; }
      _db.Qsos.Add(q); imported++;
      // Saving and clearing every 500 added QSOs keeps the change tracker small. Progress counts
      // processed input, including skipped and null entries.
      if (imported % 500 == 0) { await _db.SaveChangesAsync(); _db.ChangeTracker.Clear(); progress?.Report(processed); }
    }
    await _db.SaveChangesAsync();
    _db.ChangeTracker.Clear();
    progress?.Report(processed);
    return new ImportResult(imported, skipped, invalid);
  }

  /// <summary>
  /// Seconds are dropped, so 14:05:10 and 14:05:50 with the same call, band and mode give the same
  /// key and count as duplicates.
  /// </summary>
  private static string Key(string call, string band, string mode, DateTime start)
    => $"{call}|{band}|{mode}|{start:yyyyMMddHHmm}";
}
