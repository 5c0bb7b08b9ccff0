/*
 * Places one widget on a page: WxPageId links to the page, WidgetName names the component,
 * SortIndex orders the widgets, and both setting fields are stored as strings.
 */
using Sysato.GraphQLServer.Abstractions;

namespace Sysato.Module.Wechat.GraphQL.Domain;

public class WxPageWidget : AggregateRoot
{
    /// <summary>
    /// 名称
    /// </summary>
    public string? Label { get; set; }

    public string? Name { get; set; }

    public long WxPageId { get; set; }

    /// <summary>
    /// 组件名称
    /// </summary>
    public string? WidgetName { get; set; }

    public string? WidgetSetting { get; set; }

    public string? ContainerSetting { get; set; }

    public int Status { get; set; }

    /// <summary>
    /// 排序值
    /// </summary>
    public int SortIndex { get; set; }
}
