namespace Sysato.GraphQLServer.GqlDynamicFetch;

/// <summary>
/// 动态查询过滤条件
/// </summary>
public class GqlDynamicFetchFilterEntry
{
    /// <summary>
    /// 名称
    /// </summary>
    public string Name { get; set; } = "";

    /// <summary>
    /// 值
    /// </summary>
    public string Value { get; set; } = "";
}
