namespace Sysato.GraphQLServer.Abstractions;

/// <summary>
/// GraphQL查询数据源
/// </summary>
public interface IGqlQueryProvider
{
    /// <summary>
    /// 获取实体查询
    /// </summary>
    IQueryable<TEntity> GetQuery<TEntity>() where TEntity : class;

    /// <summary>
    /// 在独立的数据上下文中执行查询 (供DataLoader使用)
    /// </summary>
    IList<TEntity> GetLoaderQuery<TEntity>(Func<IQueryable<TEntity>, IList<TEntity>> fn) where TEntity : class;
}
