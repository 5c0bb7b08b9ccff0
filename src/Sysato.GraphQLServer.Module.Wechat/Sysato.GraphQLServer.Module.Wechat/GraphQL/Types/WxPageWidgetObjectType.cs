/*
 * Defines the GraphQL object type for WxPageWidget with exactly the ten listed fields, since
 * binding is explicit. WxPageWidgetExtensions adds the wxPage and wxWidget fields: it resolves
 * WxPageId through the page loader and WidgetName through a by-name widget loader.
 */
using Sysato.Module.Wechat.GraphQL.Domain;

namespace Sysato.Module.Wechat.GraphQL.Types;

/// <summary>
/// 微信小程序页面部件对象
/// </summary>
public class WxPageWidgetObjectType: HotChocolate.Types.ObjectType<WxPageWidget>
{
    /// <inheritdoc />
    protected override void Configure(HotChocolate.Types.IObjectTypeDescriptor<WxPageWidget> descriptor)
    {
        descriptor.BindFieldsExplicitly();
        descriptor.Field(f => f.Id);
        descriptor.Field(f => f.Label);
        descriptor.Field(f => f.Name);
        descriptor.Field(f => f.WxPageId);
        descriptor.Field(f => f.WidgetName);
        descriptor.Field(f => f.WidgetSetting);
        descriptor.Field(f => f.ContainerSetting);
        descriptor.Field(f => f.Status);
        descriptor.Field(f => f.SortIndex);
        descriptor.Field(f => f.CreatedAt);
    }
}
