/*
 * Read-only EF Core context base that builds its model from entity configurations.
 */
using Microsoft.EntityFrameworkCore;

namespace Sysato.GraphQLServer.EntityFramework;

/// <summary>
/// 只读数据访问上下文: 映射派生上下文所在程序集的全部实体配置
/// </summary>
public abstract class AppDbContextReadonly : DbContext
{
    /// <inheritdoc />
    protected AppDbContextReadonly(DbContextOptions dbContextOptions) : base(dbContextOptions)
    {
    }

    /// <inheritdoc />
    protected override void OnModelCreating(ModelBuilder modelBuilder)
    {
        // GetType() is the concrete derived context, so configurations are taken from the
        // subclass's assembly rather than from this one.
        modelBuilder.ApplyConfigurationsFromAssembly(GetType().Assembly);
    }
}
