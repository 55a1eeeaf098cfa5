using System.Data.Common;
using System.Text.RegularExpressions;
using LogBook.Core.Domain;
using LogBook.Data.Repositories;
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Design;
using Microsoft.EntityFrameworkCore.Diagnostics;
using MySql.EntityFrameworkCore.Extensions;

namespace LogBook.Data;

/// <summary>Creates the right <see cref="DbContext"/> for a configured <see cref="DatabaseTarget"/>.</summary>
public static class DatabaseFactory
{
    public static DbContextOptions<LogBookDbContext> SqliteOptions(string path)
    {
        // The builder owns quoting, so unusual characters in the path can't break the
        // connection string. Foreign keys on, so the schema's constraints are enforced.
        var builder = new SqliteConnectionStringBuilder { DataSource = path, ForeignKeys = true };
        // One live connection, so leaking a context strands a handle instead of pooling
        // silently.
        builder.Pooling = false;
        return new DbContextOptionsBuilder<LogBookDbContext>()
            .UseSqlite(builder.ToString())
            .Options;
    }

    /// <summary>An ad-hoc context over a SQLite file.</summary>
    public static LogBookDbContext CreateSqlite(string path) => new(SqliteOptions(path));

    public static DbContextOptions<MySqlLogBookDbContext> MySqlOptions(MySqlTarget target) =>
        new DbContextOptionsBuilder<MySqlLogBookDbContext>()
            .UseMySQL(MySqlServer.ConnectionString(target, true))
            .AddInterceptors(new MariaDbFix())
            .Options;

    public static LogBookDbContext CreateMySql(MySqlTarget target) => new MySqlLogBookDbContext(MySqlOptions(target));

    /// <summary>Bring a database to the current schema version.</summary>
    public static void EnsureUpToDate(LogBookDbContext db) => db.Database.Migrate();
}

/// <summary>MariaDB with Oracle's provider: GET_LOCK answers NULL to a timeout of -1 and an INT where a BIGINT is read
/// (a wide constant widens it), and DELETE takes no alias on its one table; both are rewritten to forms MySQL also reads.</summary>
internal sealed class MariaDbFix : DbCommandInterceptor
{
    public override DbCommand CommandInitialized(CommandEndEventData eventData, DbCommand command)
    {
        command.CommandText = Regex.Replace(command.CommandText.Replace("GET_LOCK('__EFMigrationsLock',-1)",
            "GET_LOCK('__EFMigrationsLock',3600) + 0 * 4294967296"), @"^DELETE FROM (`\w+`) AS (`\w+`)", "DELETE $2 FROM $1 AS $2");
        return command;
    }
}

/// <summary>Design-time factory used by <c>dotnet ef migrations add</c>.</summary>
public sealed class DesignTimeFactory : IDesignTimeDbContextFactory<LogBookDbContext>
{
    public LogBookDbContext CreateDbContext(string[] args) => DatabaseFactory.CreateSqlite("design.sqlite");
}

/// <summary>Design-time factory for the MySQL/MariaDB flavour.</summary>
public sealed class MySqlDesignTimeFactory : IDesignTimeDbContextFactory<MySqlLogBookDbContext>
{
    public MySqlLogBookDbContext CreateDbContext(string[] args) =>
        new(DatabaseFactory.MySqlOptions(new MySqlTarget("localhost", 3306, "design", "", "logbook_design")));
}
