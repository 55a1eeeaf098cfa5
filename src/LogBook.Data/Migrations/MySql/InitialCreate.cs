/*
 * Creates a logbook schema on MySQL with its indexes, and Down removes it. The schema has a
 * station_profile table, a qso table that may point at a profile, and qso_confirmation and
 * qso_reference tables tied to qso. Store types are MySQL types: char(36) for Guid keys, a
 * varchar(n) matching each maxLength, datetime(6), bigint, double and tinyint(1). The database and
 * every table carry the utf8mb4 character set. Tables are created referenced-first and indexes
 * last, and are dropped in the opposite order, so every foreign key always has its target.
 */
using System;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace LogBook.Data.Migrations.MySql
{
    /// <inheritdoc />
    public partial class InitialCreate : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // This sets utf8mb4 as the database default before any table exists. utf8mb4 stores
            // every Unicode character, including four-byte ones that three-byte utf8 cannot hold.
            migrationBuilder.AlterDatabase()
                .Annotation("MySQL:Charset", "utf8mb4");

            // station_profile has no foreign keys, so it can be created first. Each varchar length
            // equals its maxLength, for example Callsign is varchar(32) with maxLength 32, so
            // model validation and the column agree.
            migrationBuilder.CreateTable(
                name: "station_profile",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "char(36)", nullable: false),
                    ProfileName = table.Column<string>(type: "varchar(100)", maxLength: 100, nullable: false),
                    Callsign = table.Column<string>(type: "varchar(32)", maxLength: 32, nullable: false),
                    OperatorName = table.Column<string>(type: "varchar(200)", maxLength: 200, nullable: true),
                    Email = table.Column<string>(type: "varchar(200)", maxLength: 200, nullable: true),
                    Gridsquare = table.Column<string>(type: "varchar(12)", maxLength: 12, nullable: false),
                    City = table.Column<string>(type: "varchar(100)", maxLength: 100, nullable: true),
                    Country = table.Column<string>(type: "varchar(100)", maxLength: 100, nullable: true),
                    Rig = table.Column<string>(type: "varchar(200)", maxLength: 200, nullable: true),
                    Antenna = table.Column<string>(type: "varchar(200)", maxLength: 200, nullable: true),
                    PowerW = table.Column<double>(type: "double", nullable: true),
                    LotwStationLocation = table.Column<string>(type: "varchar(100)", maxLength: 100, nullable: true),
                    IsDefault = table.Column<bool>(type: "tinyint(1)", nullable: false),
                    CreatedUtc = table.Column<DateTime>(type: "datetime(6)", nullable: false)
                },
                constraints: table =>
                {
                    // The Guid key is kept as char(36), the 36-character text form of a Guid: 32
                    // hex digits plus 4 hyphens.
                    table.PrimaryKey("PK_station_profile", x => x.Id);
                })
                .Annotation("MySQL:Charset", "utf8mb4");

            // qso follows station_profile because of its foreign key. datetime(6) keeps
            // microseconds, so start and end times keep their sub-second parts. FrequencyHz is
            // bigint, so 2,400,000,000, past int's 2,147,483,647, still fits. Notes is
            // varchar(4000), while ExtraFieldsJson is longtext with no set length.
            migrationBuilder.CreateTable(
                name: "qso",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "char(36)", nullable: false),
                    StationProfileId = table.Column<Guid>(type: "char(36)", nullable: true),
                    Callsign = table.Column<string>(type: "varchar(32)", maxLength: 32, nullable: false),
                    QsoStartUtc = table.Column<DateTime>(type: "datetime(6)", nullable: false),
                    QsoEndUtc = table.Column<DateTime>(type: "datetime(6)", nullable: true),
                    FrequencyHz = table.Column<long>(type: "bigint", nullable: false),
                    FrequencyRxHz = table.Column<long>(type: "bigint", nullable: true),
                    Band = table.Column<string>(type: "varchar(10)", maxLength: 10, nullable: false),
                    BandRx = table.Column<string>(type: "varchar(10)", maxLength: 10, nullable: true),
                    Mode = table.Column<string>(type: "varchar(20)", maxLength: 20, nullable: false),
                    Submode = table.Column<string>(type: "varchar(30)", maxLength: 30, nullable: true),
                    RstSent = table.Column<string>(type: "varchar(10)", maxLength: 10, nullable: true),
                    RstRcvd = table.Column<string>(type: "varchar(10)", maxLength: 10, nullable: true),
                    TxPowerW = table.Column<double>(type: "double", nullable: true),
                    Name = table.Column<string>(type: "varchar(200)", maxLength: 200, nullable: true),
                    Qth = table.Column<string>(type: "varchar(200)", maxLength: 200, nullable: true),
                    Gridsquare = table.Column<string>(type: "varchar(12)", maxLength: 12, nullable: true),
                    Country = table.Column<string>(type: "varchar(100)", maxLength: 100, nullable: true),
                    Dxcc = table.Column<int>(type: "int", nullable: true),
                    CqZone = table.Column<int>(type: "int", nullable: true),
                    ItuZone = table.Column<int>(type: "int", nullable: true),
                    Continent = table.Column<string>(type: "varchar(2)", maxLength: 2, nullable: true),
                    State = table.Column<string>(type: "varchar(50)", maxLength: 50, nullable: true),
                    Email = table.Column<string>(type: "varchar(200)", maxLength: 200, nullable: true),
                    QslVia = table.Column<string>(type: "varchar(100)", maxLength: 100, nullable: true),
                    Operator = table.Column<string>(type: "varchar(32)", maxLength: 32, nullable: true),
                    StationCallsign = table.Column<string>(type: "varchar(32)", maxLength: 32, nullable: false),
                    MyGridsquare = table.Column<string>(type: "varchar(12)", maxLength: 12, nullable: true),
                    ContestId = table.Column<string>(type: "varchar(50)", maxLength: 50, nullable: true),
                    SrxString = table.Column<string>(type: "varchar(50)", maxLength: 50, nullable: true),
                    StxString = table.Column<string>(type: "varchar(50)", maxLength: 50, nullable: true),
                    PropMode = table.Column<string>(type: "varchar(20)", maxLength: 20, nullable: true),
                    SatName = table.Column<string>(type: "varchar(50)", maxLength: 50, nullable: true),
                    SatMode = table.Column<string>(type: "varchar(20)", maxLength: 20, nullable: true),
                    Comment = table.Column<string>(type: "varchar(500)", maxLength: 500, nullable: true),
                    Notes = table.Column<string>(type: "varchar(4000)", maxLength: 4000, nullable: true),
                    ExtraFieldsJson = table.Column<string>(type: "longtext", nullable: true),
                    CreatedUtc = table.Column<DateTime>(type: "datetime(6)", nullable: false),
                    ModifiedUtc = table.Column<DateTime>(type: "datetime(6)", nullable: false),
                    RowVersion = table.Column<Guid>(type: "char(36)", nullable: false)
                },
                constraints: table =>
                {
                    // The primary key is the char(36) Id, so a qso row's identity is independent
                    // of its callsign and time.
                    table.PrimaryKey("PK_qso", x => x.Id);
                    // When a station_profile is deleted, the database sets StationProfileId to
                    // NULL in the referencing qso rows and keeps them, which requires that column
                    // to be nullable.
                    table.ForeignKey(
                        name: "FK_qso_station_profile_StationProfileId",
                        column: x => x.StationProfileId,
                        principalTable: "station_profile",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.SetNull);
                })
                .Annotation("MySQL:Charset", "utf8mb4");

            // qso_confirmation follows qso. Besides the status, date and Via columns it has
            // RemoteId of up to 40 characters and ResendFrom of up to 120, both nullable, so a row
            // needs neither.
            migrationBuilder.CreateTable(
                name: "qso_confirmation",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "char(36)", nullable: false),
                    QsoId = table.Column<Guid>(type: "char(36)", nullable: false),
                    Service = table.Column<int>(type: "int", nullable: false),
                    SentStatus = table.Column<int>(type: "int", nullable: false),
                    SentDateUtc = table.Column<DateTime>(type: "datetime(6)", nullable: true),
                    SentVia = table.Column<string>(type: "varchar(20)", maxLength: 20, nullable: true),
                    ReceivedStatus = table.Column<int>(type: "int", nullable: false),
                    ReceivedDateUtc = table.Column<DateTime>(type: "datetime(6)", nullable: true),
                    ReceivedVia = table.Column<string>(type: "varchar(20)", maxLength: 20, nullable: true),
                    RemoteId = table.Column<string>(type: "varchar(40)", maxLength: 40, nullable: true),
                    ResendFrom = table.Column<string>(type: "varchar(120)", maxLength: 120, nullable: true)
                },
                constraints: table =>
                {
                    // Rows are keyed by their own Guid, and the unique (QsoId, Service) index
                    // created further down is what limits a QSO to one row per service.
                    table.PrimaryKey("PK_qso_confirmation", x => x.Id);
                    // Cascade means that deleting a qso row deletes its confirmations in the same
                    // operation.
                    table.ForeignKey(
                        name: "FK_qso_confirmation_qso_QsoId",
                        column: x => x.QsoId,
                        principalTable: "qso",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                })
                .Annotation("MySQL:Charset", "utf8mb4");

            // qso_reference also follows qso. Program and Reference are required, and IsMine is
            // tinyint(1), holding 0 or 1.
            migrationBuilder.CreateTable(
                name: "qso_reference",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "char(36)", nullable: false),
                    QsoId = table.Column<Guid>(type: "char(36)", nullable: false),
                    Program = table.Column<string>(type: "varchar(20)", maxLength: 20, nullable: false),
                    Reference = table.Column<string>(type: "varchar(50)", maxLength: 50, nullable: false),
                    IsMine = table.Column<bool>(type: "tinyint(1)", nullable: false)
                },
                constraints: table =>
                {
                    // Rows are told apart only by Id, and nothing here stops one QSO from holding
                    // the same Program and Reference twice.
                    table.PrimaryKey("PK_qso_reference", x => x.Id);
                    // Cascade means that a QSO's reference rows disappear with it.
                    table.ForeignKey(
                        name: "FK_qso_reference_qso_QsoId",
                        column: x => x.QsoId,
                        principalTable: "qso",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                })
                .Annotation("MySQL:Charset", "utf8mb4");

            // Secondary indexes come after all tables exist. This one serves lookups of contacts
            // by Callsign alone.
            migrationBuilder.CreateIndex(
                name: "IX_qso_Callsign",
                table: "qso",
                column: "Callsign");

            // Column order matters: Callsign leads, so filters on Callsign, or on Callsign and
            // Band, can use the index, while a filter on Mode alone cannot. The key spans 32 + 10
            // + 20 = 62 characters, which is at most 248 bytes in utf8mb4.
            migrationBuilder.CreateIndex(
                name: "IX_qso_Callsign_Band_Mode",
                table: "qso",
                columns: new[] { "Callsign", "Band", "Mode" });

            // Null Dxcc values are allowed and indexed, and equality lookups by a Dxcc number use
            // this index.
            migrationBuilder.CreateIndex(
                name: "IX_qso_Dxcc",
                table: "qso",
                column: "Dxcc");

            // This index lets date-range queries and ordering by QsoStartUtc avoid a full scan,
            // and datetime(6) values compare chronologically.
            migrationBuilder.CreateIndex(
                name: "IX_qso_QsoStartUtc",
                table: "qso",
                column: "QsoStartUtc");

            // This index is on the foreign key column, so it is used when SetNull finds the QSOs
            // of a deleted profile and when filtering by profile.
            migrationBuilder.CreateIndex(
                name: "IX_qso_StationProfileId",
                table: "qso",
                column: "StationProfileId");

            // unique: true rejects a second row for the same QsoId and Service with a
            // duplicate-key error. With QsoId leading, the index also serves the Cascade delete.
            migrationBuilder.CreateIndex(
                name: "IX_qso_confirmation_QsoId_Service",
                table: "qso_confirmation",
                columns: new[] { "QsoId", "Service" },
                unique: true);

            // This index picks rows of one service by sent status without scanning every
            // confirmation.
            migrationBuilder.CreateIndex(
                name: "IX_qso_confirmation_Service_SentStatus",
                table: "qso_confirmation",
                columns: new[] { "Service", "SentStatus" });

            // The index is not unique, so one Program and Reference pair may appear on many QSOs.
            // Its key is 20 + 50 = 70 characters, which is at most 280 bytes in utf8mb4.
            migrationBuilder.CreateIndex(
                name: "IX_qso_reference_Program_Reference",
                table: "qso_reference",
                columns: new[] { "Program", "Reference" });

            // This index serves the foreign key to qso, the Cascade delete and the loading of one
            // QSO's references.
            migrationBuilder.CreateIndex(
                name: "IX_qso_reference_QsoId",
                table: "qso_reference",
                column: "QsoId");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The child tables go first, since their foreign keys point at qso and would block
            // dropping it.
            migrationBuilder.DropTable(
                name: "qso_confirmation");

            // qso_reference can go before or after qso_confirmation, because neither references
            // the other.
            migrationBuilder.DropTable(
                name: "qso_reference");

            // qso is dropped once nothing references it, and its own foreign key to
            // station_profile goes with it.
            migrationBuilder.DropTable(
                name: "qso");

            // station_profile goes last. The database-level utf8mb4 setting made at the start of
            // Up is not changed back here.
            migrationBuilder.DropTable(
                name: "station_profile");
        }
    }
}
