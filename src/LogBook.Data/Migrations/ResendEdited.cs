/*
 * Adds nullable RemoteId and ResendFrom text columns to qso_confirmation on upgrade and drops them
 * on rollback; the partial class's BuildTargetModel records the resulting model, where both appear
 * as optional strings.
 */
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace LogBook.Data.Migrations
{
    /// <inheritdoc />
    public partial class ResendEdited : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Nullable, so existing confirmation rows take null and no default value is needed.
            migrationBuilder.AddColumn<string>(
                name: "RemoteId",
                table: "qso_confirmation",
                type: "TEXT",
                maxLength: 40,
                nullable: true);

            migrationBuilder.AddColumn<string>(
                name: "ResendFrom",
                table: "qso_confirmation",
                type: "TEXT",
                maxLength: 120,
                nullable: true);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping discards any stored values, so re-applying Up afterwards leaves both
            // columns null.
            migrationBuilder.DropColumn(
                name: "RemoteId",
                table: "qso_confirmation");

            migrationBuilder.DropColumn(
                name: "ResendFrom",
                table: "qso_confirmation");
        }
    }
}
