using System;
using Moonlit.Data;

namespace Sysato.Module.Wechat.GraphQL;

/// <summary>
/// 聚合根
/// </summary>
public class AggregateRoot: Moonlit.Domain.DomainEntity, IKeyObject<long>
{
    /// <summary>
    /// 主键
    /// </summary>
    public long Id { get; set; }

    /// <summary>
    /// 创建时间
    /// </summary>
    public DateTime CreatedAt { get; set; }

}
