namespace Sysato.GraphQLServer.GqlDynamicFetch;

/// <summary>
/// 模块的动态查询过滤器
/// </summary>
public interface IGqlDynamicFetchFilter<T>
{
    /// <summary>
    /// 应用过滤条件; 不处理该条件时返回null
    /// </summary>
    IQueryable<T>? DoFilter(IQueryable<T> queryable, GqlDynamicFetchFilterEntry entry);
}
