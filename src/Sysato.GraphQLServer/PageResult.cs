namespace Sysato.GraphQLServer;

/// <summary>
/// 分页结果
/// </summary>
public class PageResult<T>
{
    /// <summary>
    /// 匹配的总行数
    /// </summary>
    public int Total { get; set; }

    /// <summary>
    /// 当前页的行
    /// </summary>
    public IList<T> Items { get; set; } = [];
}
