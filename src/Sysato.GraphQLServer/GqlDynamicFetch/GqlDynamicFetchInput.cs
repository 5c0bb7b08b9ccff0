namespace Sysato.GraphQLServer.GqlDynamicFetch;

/// <summary>
/// 动态查询输入
/// </summary>
public class GqlDynamicFetchInput
{
    /// <summary>
    /// 页码, 从1开始
    /// </summary>
    public int Page { get; set; }

    /// <summary>
    /// 每页行数
    /// </summary>
    public int PageSize { get; set; }

    /// <summary>
    /// 过滤条件
    /// </summary>
    public List<GqlDynamicFetchFilterEntry>? Filters { get; set; }
}
