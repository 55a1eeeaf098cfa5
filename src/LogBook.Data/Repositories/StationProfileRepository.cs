using LogBook.Core.Domain;
using Microsoft.EntityFrameworkCore;

namespace LogBook.Data.Repositories;

public sealed class StationProfileRepository
{
    private readonly LogBookDbContext _db;

    public StationProfileRepository(LogBookDbContext db)
    {
        _db = db;
    }

    /// <summary>
    /// Returns the current default profile, or null if none exists.
    /// Orders by CreatedUtc ascending as a tiebreaker.
    /// </summary>
    public Task<StationProfile?> GetDefaultAsync() =>
        _db.StationProfiles
            .OrderByDescending(s => s.IsDefault)
            .ThenBy(s => s.CreatedUtc)
            .FirstOrDefaultAsync();

    /// <summary>Returns all profiles ordered by name.</summary>
    public Task<List<StationProfile>> ListAsync() =>
        _db.StationProfiles
            .OrderBy(s => s.ProfileName)
            .ToListAsync();

    /// <summary>
    /// Saves a profile. If IsDefault is true, clears the flag on
    /// all other profiles using ExecuteUpdateAsync before inserting or updating.
    /// </summary>
    public async Task SaveAsync(StationProfile profile)
    {
        if (profile.IsDefault)
        {
            // Excludes the profile being saved so its own flag is left set.
            var others = _db.StationProfiles
                .Where(s => s.Id != profile.Id && s.IsDefault);

            // Runs as its own statement straight away, not through SaveChangesAsync; profiles
            // already tracked keep their old IsDefault values in memory.
            await others.ExecuteUpdateAsync(s =>
                s.SetProperty(p => p.IsDefault, false));
        }

        // Checked against the database, so a profile whose Id is not stored yet is added rather
        // than updated.
        var exists = await _db.StationProfiles.AnyAsync(s => s.Id == profile.Id);
        if (exists)
            _db.StationProfiles.Update(profile);
        else
            _db.StationProfiles.Add(profile);

        await _db.SaveChangesAsync();
    }
}
