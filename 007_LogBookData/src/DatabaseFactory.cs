using LogBook.Core.Domain;
using LogBook.Data.Repositories;
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Design;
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
        var options = new DbContextOptionsBuilder<LogBookDbContext>()
            .UseSqlite(builder.ToString())
            .Options;
        return options;
    }

    /// <summary>An ad-hoc context over a SQLite file.</summary>
    public static LogBookDbContext CreateSqlite(string path) => new(SqliteOptions(path));

    public static DbContextOptions<MySqlLogBookDbContext> MySqlOptions(MySqlTarget target) =>
        new DbContextOptionsBuilder<MySqlLogBookDbContext>()
            .UseMySQL(MySqlServer.ConnectionString(target, true))
            .Options;

    public static LogBookDbContext CreateMySql(MySqlTarget target) => new MySqlLogBookDbContext(MySqlOptions(target));

    /// <summary>Bring a database to the current schema version.</summary>
    public static void EnsureUpToDate(LogBookDbContext db) => db.Database.Migrate();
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
