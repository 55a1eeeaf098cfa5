/*
 * Describes the logbook's SQLite schema as EF Core's design-time tools see it, with four tables:
 * QSOs, their confirmations, their references and station profiles. BuildModel declares each
 * entity by its string type name, with its columns, key, indexes and table name. Relationships are
 * wired in separate blocks after all four entities exist: a QSO may point at one station profile,
 * and every confirmation and reference belongs to exactly one QSO. The tools compare this model
 * with the current LogBookDbContext model to work out what a new migration must change, so any
 * hand edit here changes what the next migration contains.
 */
using System;
using LogBook.Data;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;

#nullable disable

namespace LogBook.Data.Migrations
{
    /// <summary>
    /// Model snapshot required by EF Core Tools for design-time work
    /// (scaffolding new migrations, etc.).
    /// </summary>
    [DbContext(typeof(LogBookDbContext))]
    internal class LogBookDbContextModelSnapshot : ModelSnapshot
    {
        /// <summary>
        /// Entities are looked up by string name rather than by CLR type, so this model still
        /// describes the schema even if the domain classes change later; that is what lets the
        /// tools see the difference.
        /// </summary>
        protected override void BuildModel(ModelBuilder modelBuilder)
        {
#pragma warning disable 612, 618
            // Records which EF Core version last wrote this snapshot; the tools read it when they
            // compare models.
            modelBuilder.HasAnnotation("ProductVersion", "10.0.15");

            modelBuilder.Entity("LogBook.Core.Domain.Qso", b =>
            {
                // ValueGeneratedOnAdd on a Guid key means EF fills in a new Guid on the client
                // when an entity is added with the default empty key. SQLite stores it as TEXT.
                b.Property<Guid>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("TEXT");

                // IsRequired makes the column NOT NULL. SQLite does not enforce a declared length
                // on TEXT, so the 10-character limit lives only in the model.
                b.Property<string>("Band")
                    .IsRequired()
                    .HasMaxLength(10)
                    .HasColumnType("TEXT");

                // No IsRequired here, so the column is nullable.
                b.Property<string>("BandRx")
                    .HasMaxLength(10)
                    .HasColumnType("TEXT");

                b.Property<string>("Callsign")
                    .IsRequired()
                    .HasMaxLength(32)
                    .HasColumnType("TEXT");

                b.Property<string>("Comment")
                    .HasMaxLength(500)
                    .HasColumnType("TEXT");

                b.Property<string>("ContestId")
                    .HasMaxLength(50)
                    .HasColumnType("TEXT");

                b.Property<string>("Continent")
                    .HasMaxLength(2)
                    .HasColumnType("TEXT");

                b.Property<string>("Country")
                    .HasMaxLength(100)
                    .HasColumnType("TEXT");

                // A nullable int maps to a nullable INTEGER column; a missing zone is NULL rather
                // than 0.
                b.Property<int?>("CqZone")
                    .HasColumnType("INTEGER");

                // The SQLite provider stores DateTime values as TEXT, so comparisons and the
                // QsoStartUtc index work on that text form.
                b.Property<DateTime>("CreatedUtc")
                    .HasColumnType("TEXT");

                b.Property<int?>("Dxcc")
                    .HasColumnType("INTEGER");

                b.Property<string>("Email")
                    .HasMaxLength(200)
                    .HasColumnType("TEXT");

                // No max length is set, so this column holds text of any size.
                b.Property<string>("ExtraFieldsJson")
                    .HasColumnType("TEXT");

                // A 64-bit column is needed because frequencies in hertz overflow an int. For
                // example, 10 GHz is 10,000,000,000, which is more than the int maximum of
                // 2,147,483,647.
                b.Property<long>("FrequencyHz")
                    .HasColumnType("INTEGER");

                b.Property<long?>("FrequencyRxHz")
                    .HasColumnType("INTEGER");

                b.Property<string>("Gridsquare")
                    .HasMaxLength(12)
                    .HasColumnType("TEXT");

                b.Property<int?>("ItuZone")
                    .HasColumnType("INTEGER");

                b.Property<string>("Mode")
                    .IsRequired()
                    .HasMaxLength(20)
                    .HasColumnType("TEXT");

                b.Property<DateTime>("ModifiedUtc")
                    .HasColumnType("TEXT");

                b.Property<string>("MyGridsquare")
                    .HasMaxLength(12)
                    .HasColumnType("TEXT");

                b.Property<string>("Name")
                    .HasMaxLength(200)
                    .HasColumnType("TEXT");

                b.Property<string>("Notes")
                    .HasMaxLength(4000)
                    .HasColumnType("TEXT");

                b.Property<string>("Operator")
                    .HasMaxLength(32)
                    .HasColumnType("TEXT");

                b.Property<string>("PropMode")
                    .HasMaxLength(20)
                    .HasColumnType("TEXT");

                b.Property<string>("QslVia")
                    .HasMaxLength(100)
                    .HasColumnType("TEXT");

                b.Property<DateTime?>("QsoEndUtc")
                    .HasColumnType("TEXT");

                b.Property<DateTime>("QsoStartUtc")
                    .HasColumnType("TEXT");

                b.Property<string>("Qth")
                    .HasMaxLength(200)
                    .HasColumnType("TEXT");

                // As a concurrency token, RowVersion's original value is added to the WHERE clause
                // of each UPDATE and DELETE. If no row matches, EF throws
                // DbUpdateConcurrencyException. Nothing in this model generates a new value for it
                // on update.
                b.Property<Guid>("RowVersion")
                    .IsConcurrencyToken()
                    .HasColumnType("TEXT");

                b.Property<string>("RstRcvd")
                    .HasMaxLength(10)
                    .HasColumnType("TEXT");

                b.Property<string>("RstSent")
                    .HasMaxLength(10)
                    .HasColumnType("TEXT");

                b.Property<string>("SatMode")
                    .HasMaxLength(20)
                    .HasColumnType("TEXT");

                b.Property<string>("SatName")
                    .HasMaxLength(50)
                    .HasColumnType("TEXT");

                b.Property<string>("SrxString")
                    .HasMaxLength(50)
                    .HasColumnType("TEXT");

                b.Property<string>("State")
                    .HasMaxLength(50)
                    .HasColumnType("TEXT");

                b.Property<string>("StationCallsign")
                    .IsRequired()
                    .HasMaxLength(32)
                    .HasColumnType("TEXT");

                // Nullable foreign key to station_profile, configured in the relationship block
                // below.
                b.Property<Guid?>("StationProfileId")
                    .HasColumnType("TEXT");

                b.Property<string>("StxString")
                    .HasMaxLength(50)
                    .HasColumnType("TEXT");

                b.Property<string>("Submode")
                    .HasMaxLength(30)
                    .HasColumnType("TEXT");

                // Stored as REAL, a floating-point value, so fractional watts are kept.
                b.Property<double?>("TxPowerW")
                    .HasColumnType("REAL");

                b.HasKey("Id");

                // This index and the three after it are non-unique, so several QSOs may share a
                // callsign, time or DXCC value.
                b.HasIndex("Callsign");
                b.HasIndex("Dxcc");
                b.HasIndex("QsoStartUtc");
                b.HasIndex("StationProfileId");
                // The composite index serves queries that filter on Callsign, then Band, then
                // Mode, in that column order.
                b.HasIndex("Callsign", "Band", "Mode");

                // A null schema is passed because SQLite has no schemas; only the table name qso
                // is used.
                b.ToTable("qso", (string)null);
            });

            modelBuilder.Entity("LogBook.Core.Domain.QsoConfirmation", b =>
            {
                b.Property<Guid>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("TEXT");

                b.Property<Guid>("QsoId")
                    .HasColumnType("TEXT");

                b.Property<DateTime?>("ReceivedDateUtc")
                    .HasColumnType("TEXT");

                // Status and service values are stored as plain INTEGER columns.
                b.Property<int>("ReceivedStatus")
                    .HasColumnType("INTEGER");

                b.Property<string>("ReceivedVia")
                    .HasMaxLength(20)
                    .HasColumnType("TEXT");

                b.Property<string>("RemoteId")
                    .HasMaxLength(40)
                    .HasColumnType("TEXT");

                b.Property<string>("ResendFrom")
                    .HasMaxLength(120)
                    .HasColumnType("TEXT");

                b.Property<DateTime?>("SentDateUtc")
                    .HasColumnType("TEXT");

                b.Property<int>("SentStatus")
                    .HasColumnType("INTEGER");

                b.Property<string>("SentVia")
                    .HasMaxLength(20)
                    .HasColumnType("TEXT");

                b.Property<int>("Service")
                    .HasColumnType("INTEGER");

                b.HasKey("Id");

                // A unique index allows at most one confirmation row per QSO for each Service
                // value. Inserting a second row with the same pair fails with a constraint error.
                b.HasIndex("QsoId", "Service").IsUnique();
                // Supports queries that pick one service and then filter by its sent status.
                b.HasIndex("Service", "SentStatus");

                b.ToTable("qso_confirmation", (string)null);
            });

            modelBuilder.Entity("LogBook.Core.Domain.QsoReference", b =>
            {
                b.Property<Guid>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("TEXT");

                // The bool is stored as INTEGER, with 0 for false and 1 for true.
                b.Property<bool>("IsMine")
                    .HasColumnType("INTEGER");

                b.Property<string>("Program")
                    .IsRequired()
                    .HasMaxLength(20)
                    .HasColumnType("TEXT");

                b.Property<Guid>("QsoId")
                    .HasColumnType("TEXT");

                b.Property<string>("Reference")
                    .IsRequired()
                    .HasMaxLength(50)
                    .HasColumnType("TEXT");

                b.HasKey("Id");

                b.HasIndex("QsoId");
                // Non-unique, so the same Program and Reference pair can appear on many QSOs, or
                // more than once on one QSO.
                b.HasIndex("Program", "Reference");

                b.ToTable("qso_reference", (string)null);
            });

            modelBuilder.Entity("LogBook.Core.Domain.StationProfile", b =>
            {
                b.Property<Guid>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("TEXT");

                b.Property<string>("Antenna")
                    .HasMaxLength(200)
                    .HasColumnType("TEXT");

                b.Property<string>("Callsign")
                    .IsRequired()
                    .HasMaxLength(32)
                    .HasColumnType("TEXT");

                b.Property<string>("City")
                    .HasMaxLength(100)
                    .HasColumnType("TEXT");

                b.Property<string>("Country")
                    .HasMaxLength(100)
                    .HasColumnType("TEXT");

                b.Property<DateTime>("CreatedUtc")
                    .HasColumnType("TEXT");

                b.Property<string>("Email")
                    .HasMaxLength(200)
                    .HasColumnType("TEXT");

                b.Property<string>("Gridsquare")
                    .IsRequired()
                    .HasMaxLength(12)
                    .HasColumnType("TEXT");

                // No index or constraint in this model limits how many profiles have IsDefault
                // set.
                b.Property<bool>("IsDefault")
                    .HasColumnType("INTEGER");

                b.Property<string>("LotwStationLocation")
                    .HasMaxLength(100)
                    .HasColumnType("TEXT");

                b.Property<string>("OperatorName")
                    .HasMaxLength(200)
                    .HasColumnType("TEXT");

                b.Property<double?>("PowerW")
                    .HasColumnType("REAL");

                b.Property<string>("ProfileName")
                    .IsRequired()
                    .HasMaxLength(100)
                    .HasColumnType("TEXT");

                b.Property<string>("Rig")
                    .HasMaxLength(200)
                    .HasColumnType("TEXT");

                b.HasKey("Id");

                // No indexes are declared, so lookups by callsign or profile name scan the table.
                b.ToTable("station_profile", (string)null);
            });

            modelBuilder.Entity("LogBook.Core.Domain.Qso", b =>
            {
                // This is an optional many-to-one link with no collection on StationProfile. With
                // SetNull, deleting a profile clears StationProfileId on its QSOs instead of
                // deleting those QSOs.
                b.HasOne("LogBook.Core.Domain.StationProfile", "StationProfile")
                    .WithMany()
                    .HasForeignKey("StationProfileId")
                    .OnDelete(DeleteBehavior.SetNull);

                b.Navigation("StationProfile");
            });

            modelBuilder.Entity("LogBook.Core.Domain.QsoConfirmation", b =>
            {
                // This is a required link with cascade delete: removing a QSO removes all of its
                // confirmation rows. The null navigation name means QsoConfirmation has no
                // property pointing back to its QSO.
                b.HasOne("LogBook.Core.Domain.Qso", null)
                    .WithMany("Confirmations")
                    .HasForeignKey("QsoId")
                    .OnDelete(DeleteBehavior.Cascade)
                    .IsRequired();
            });

            modelBuilder.Entity("LogBook.Core.Domain.QsoReference", b =>
            {
                // References follow the same rule as confirmations: QsoId cannot be null, and
                // deleting the QSO deletes its references.
                b.HasOne("LogBook.Core.Domain.Qso", null)
                    .WithMany("References")
                    .HasForeignKey("QsoId")
                    .OnDelete(DeleteBehavior.Cascade)
                    .IsRequired();
            });

            modelBuilder.Entity("LogBook.Core.Domain.Qso", b =>
            {
                // Registers the Confirmations and References collections on Qso as navigations,
                // matching the WithMany names used in the two relationship blocks above.
                b.Navigation("Confirmations");

                b.Navigation("References");
            });
#pragma warning restore 612, 618
        }
    }
}
