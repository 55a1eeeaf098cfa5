using System;
using LogBook.Data;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;

#nullable disable

namespace LogBook.Data.Migrations
{
    [DbContext(typeof(LogBookDbContext))]
    [Migration("20261202155734_ResendEdited")]
    partial class ResendEdited
    {
        /// <inheritdoc />
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
#pragma warning disable 612, 618
            modelBuilder
                .HasAnnotation("ProductVersion", "10.0.15");

            modelBuilder.Entity("LogBook.Core.Domain.Qso", b =>
                {
                    b.Property<Guid>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("TEXT");

                    b.Property<string>("Band")
                        .IsRequired()
                        .HasMaxLength(10)
                        .HasColumnType("TEXT");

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

                    b.Property<int?>("CqZone")
                        .HasColumnType("INTEGER");

                    b.Property<DateTime>("CreatedUtc")
                        .HasColumnType("TEXT");

                    b.Property<int?>("Dxcc")
                        .HasColumnType("INTEGER");

                    b.Property<string>("Email")
                        .HasMaxLength(200)
                        .HasColumnType("TEXT");

                    b.Property<string>("ExtraFieldsJson")
                        .HasColumnType("TEXT");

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

                    b.Property<Guid?>("StationProfileId")
                        .HasColumnType("TEXT");

                    b.Property<string>("StxString")
                        .HasMaxLength(50)
                        .HasColumnType("TEXT");

                    b.Property<string>("Submode")
                        .HasMaxLength(30)
                        .HasColumnType("TEXT");

                    b.Property<double?>("TxPowerW")
                        .HasColumnType("REAL");

                    b.HasKey("Id");

                    b.HasIndex("Callsign");

                    b.HasIndex("Dxcc");

                    b.HasIndex("QsoStartUtc");

                    b.HasIndex("StationProfileId");

                    b.HasIndex("Callsign", "Band", "Mode");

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

                    b.HasIndex("QsoId", "Service")
                        .IsUnique();

                    b.HasIndex("Service", "SentStatus");

                    b.ToTable("qso_confirmation", (string)null);
                });

            modelBuilder.Entity("LogBook.Core.Domain.QsoReference", b =>
                {
                    b.Property<Guid>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("TEXT");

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

                    b.ToTable("station_profile", (string)null);
                });

            modelBuilder.Entity("LogBook.Core.Domain.Qso", b =>
                {
                    b.HasOne("LogBook.Core.Domain.StationProfile", "StationProfile")
                        .WithMany()
                        .HasForeignKey("StationProfileId")
                        .OnDelete(DeleteBehavior.SetNull);

                    b.Navigation("StationProfile");
                });

            modelBuilder.Entity("LogBook.Core.Domain.QsoConfirmation", b =>
                {
                    b.HasOne("LogBook.Core.Domain.Qso", null)
                        .WithMany("Confirmations")
                        .HasForeignKey("QsoId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            modelBuilder.Entity("LogBook.Core.Domain.QsoReference", b =>
                {
                    b.HasOne("LogBook.Core.Domain.Qso", null)
                        .WithMany("References")
                        .HasForeignKey("QsoId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            modelBuilder.Entity("LogBook.Core.Domain.Qso", b =>
                {
                    b.Navigation("Confirmations");

                    b.Navigation("References");
                });
#pragma warning restore 612, 618
        }
    }
}
