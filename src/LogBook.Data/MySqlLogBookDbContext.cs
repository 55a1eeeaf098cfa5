using Microsoft.EntityFrameworkCore;

namespace LogBook.Data;

/// <summary>
/// The same logbook context, wired to MySQL.
/// </summary>
public sealed class MySqlLogBookDbContext : LogBookDbContext
{
    /// <summary>
    /// Typed options let this context be configured apart from the base one.
    /// </summary>
    public MySqlLogBookDbContext(DbContextOptions<MySqlLogBookDbContext> options)
        : base(options) { }
}
