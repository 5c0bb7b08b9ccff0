/*
 * A widget definition that can be loaded by Id or by Name through the two widget data loaders;
 * FormName is a separate string from Name.
 */
using Sysato.GraphQLServer.Abstractions;

namespace Sysato.Module.Wechat.GraphQL.Domain;

public class WxWidget : AggregateRoot
{
    /// <summary>
    /// 名称
    /// </summary>
    public string? Label { get; set; }

    public string? Name { get; set; }

    public string? FormName { get; set; }

    public int Status { get; set; }

    /// <summary>
    /// 排序值
    /// </summary>
    public int SortIndex { get; set; }
}
