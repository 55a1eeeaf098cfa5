/*
 * Maps the logbook domain types onto four tables and stamps every edited QSO as it is saved.
 * OnModelCreating sets table names, column limits, required fields, indexes and relationships.
 * Both SaveChanges overrides call TouchModified before handing off to the base implementation, so
 * the new ModifiedUtc and RowVersion are written in the same save as the edit.
 */
using LogBook.Core.Domain;
using Microsoft.EntityFrameworkCore;

namespace LogBook.Data;

/// <summary>
/// Entity Framework Core context for the logbook.
/// QSOs, their confirmations, their award references and the station profiles
/// each live in their own table.
/// </summary>
public class LogBookDbContext : DbContext
{
    public LogBookDbContext(DbContextOptions<LogBookDbContext> options) : base(options) { }

    // Used by derived contexts such as MySqlLogBookDbContext.
    protected LogBookDbContext(DbContextOptions options) : base(options) { }

    /// <summary>
    /// Each property calls Set&lt;T&gt;() whenever it is read instead of caching a DbSet field.
    /// </summary>
    public DbSet<Qso> Qsos => Set<Qso>();
    public DbSet<QsoConfirmation> Confirmations => Set<QsoConfirmation>();
    public DbSet<QsoReference> References => Set<QsoReference>();
    public DbSet<StationProfile> StationProfiles => Set<StationProfile>();

    protected override void OnModelCreating(ModelBuilder b)
    {
        b.Entity<Qso>(e =>
        {
            e.ToTable("qso");
            e.HasKey(q => q.Id);

            e.Property(q => q.Callsign).HasMaxLength(32).IsRequired();
            e.Property(q => q.StationCallsign).HasMaxLength(32).IsRequired();
            e.Property(q => q.Band).HasMaxLength(10).IsRequired();
            e.Property(q => q.BandRx).HasMaxLength(10);
            e.Property(q => q.Mode).HasMaxLength(20).IsRequired();
            e.Property(q => q.Submode).HasMaxLength(30);
            e.Property(q => q.RstSent).HasMaxLength(10);
            e.Property(q => q.RstRcvd).HasMaxLength(10);
            e.Property(q => q.Name).HasMaxLength(200);
            e.Property(q => q.Qth).HasMaxLength(200);
            e.Property(q => q.Gridsquare).HasMaxLength(12);
            e.Property(q => q.MyGridsquare).HasMaxLength(12);
            e.Property(q => q.Country).HasMaxLength(100);
            e.Property(q => q.Continent).HasMaxLength(2);
            e.Property(q => q.State).HasMaxLength(50);
            e.Property(q => q.Email).HasMaxLength(200);
            e.Property(q => q.QslVia).HasMaxLength(100);
            e.Property(q => q.Operator).HasMaxLength(32);
            e.Property(q => q.ContestId).HasMaxLength(50);
            e.Property(q => q.SrxString).HasMaxLength(50);
            e.Property(q => q.StxString).HasMaxLength(50);
            e.Property(q => q.PropMode).HasMaxLength(20);
            e.Property(q => q.SatName).HasMaxLength(50);
            e.Property(q => q.SatMode).HasMaxLength(20);
            e.Property(q => q.Comment).HasMaxLength(500);
            e.Property(q => q.Notes).HasMaxLength(4000);

            // EF Core checks the original RowVersion in the UPDATE's WHERE clause. If another
            // writer has already replaced the token, no row matches and the save throws
            // DbUpdateConcurrencyException instead of overwriting that writer's change.
            e.Property(q => q.RowVersion).IsConcurrencyToken();

            e.HasIndex(q => q.Callsign);
            e.HasIndex(q => q.QsoStartUtc);
            // The composite index serves queries that filter on Callsign, Band and Mode together.
            // Because Callsign is its leftmost column, it can also serve queries on Callsign
            // alone.
            e.HasIndex(q => new { q.Callsign, q.Band, q.Mode });
            e.HasIndex(q => q.Dxcc);

            // WithMany() declares no collection on StationProfile. Deleting a profile sets
            // StationProfileId to null on its QSOs rather than deleting them.
            e.HasOne(q => q.StationProfile).WithMany()
                .HasForeignKey(q => q.StationProfileId)
                .OnDelete(DeleteBehavior.SetNull);
            // Deleting a QSO also deletes its confirmations.
            e.HasMany(q => q.Confirmations).WithOne()
                .HasForeignKey(c => c.QsoId)
                .OnDelete(DeleteBehavior.Cascade);
            // Deleting a QSO also deletes its references.
            e.HasMany(q => q.References).WithOne()
                .HasForeignKey(r => r.QsoId)
                .OnDelete(DeleteBehavior.Cascade);
        });

        b.Entity<QsoConfirmation>(e =>
        {
            e.ToTable("qso_confirmation");
            e.HasKey(c => c.Id);

            e.Property(c => c.SentVia).HasMaxLength(20);
            e.Property(c => c.ReceivedVia).HasMaxLength(20);
            e.Property(c => c.RemoteId).HasMaxLength(40);
            e.Property(c => c.ResendFrom).HasMaxLength(120);

            // Prevents double entry of a QSL for the same QSO in the same service.
            e.HasIndex(c => new { c.QsoId, c.Service }).IsUnique();
            // This index is not unique; it speeds lookups of confirmations by service and sent
            // status.
            e.HasIndex(c => new { c.Service, c.SentStatus });
        });

        b.Entity<QsoReference>(e =>
        {
            e.ToTable("qso_reference");
            e.HasKey(r => r.Id);
            e.Property(r => r.Program).HasMaxLength(20).IsRequired();
            e.Property(r => r.Reference).HasMaxLength(50).IsRequired();
            // The index is not unique, so the same program and reference pair may appear on many
            // QSOs.
            e.HasIndex(r => new { r.Program, r.Reference });
        });

        b.Entity<StationProfile>(e =>
        {
            e.ToTable("station_profile");
            e.HasKey(s => s.Id);

            e.Property(s => s.ProfileName).HasMaxLength(100).IsRequired();
            e.Property(s => s.Callsign).HasMaxLength(32).IsRequired();
            e.Property(s => s.Gridsquare).HasMaxLength(12).IsRequired();
            e.Property(s => s.OperatorName).HasMaxLength(200);
            e.Property(s => s.Email).HasMaxLength(200);
            e.Property(s => s.City).HasMaxLength(100);
            e.Property(s => s.Country).HasMaxLength(100);
            e.Property(s => s.Rig).HasMaxLength(200);
            e.Property(s => s.Antenna).HasMaxLength(200);
            e.Property(s => s.LotwStationLocation).HasMaxLength(100);
        });
    }

    /// <summary>
    /// In EF Core the parameterless SaveChanges calls this overload with true, so every synchronous
    /// save passes through TouchModified.
    /// </summary>
    public override int SaveChanges(bool acceptAllChangesOnSuccess)
    {
        TouchModified();
        return base.SaveChanges(acceptAllChangesOnSuccess);
    }

    /// <summary>
    /// The parameterless SaveChangesAsync forwards to this overload in the same way.
    /// </summary>
    public override Task<int> SaveChangesAsync(bool acceptAllChangesOnSuccess,
        CancellationToken ct = default)
    {
        TouchModified();
        return base.SaveChangesAsync(acceptAllChangesOnSuccess, ct);
    }

    // Stamps ModifiedUtc and a new row version on every modified QSO.
    private void TouchModified()
    {
        // Only entries in the Modified state are stamped. Added QSOs keep whatever ModifiedUtc and
        // RowVersion they were given, and deleted ones are left alone. DateTime.UtcNow is read
        // once per entity, so QSOs saved together can differ by a few ticks.
        foreach (var e in ChangeTracker.Entries<Qso>().Where(e => e.State == EntityState.Modified))
        {
            e.Entity.ModifiedUtc = DateTime.UtcNow;
            // The new Guid is what gets stored. The tracked original value is still the one
            // compared in the WHERE clause, which is what lets the concurrency check catch a stale
            // edit.
            e.Entity.RowVersion = Guid.NewGuid();
        }
    }
}
