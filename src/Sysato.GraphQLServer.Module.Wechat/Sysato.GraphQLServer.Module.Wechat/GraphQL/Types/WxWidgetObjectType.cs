/*
 * Defines the GraphQL object type for WxWidget. Explicit binding limits the schema to the seven
 * listed fields, so other entity properties never reach clients.
 */
using Sysato.Module.Wechat.GraphQL.Domain;

namespace Sysato.Module.Wechat.GraphQL.Types;

/// <summary>
/// 微信小程序部件对象
/// </summary>
public class WxWidgetObjectType: HotChocolate.Types.ObjectType<WxWidget>
{
    /// <inheritdoc />
    protected override void Configure(HotChocolate.Types.IObjectTypeDescriptor<WxWidget> descriptor)
    {
        descriptor.BindFieldsExplicitly();
        descriptor.Field(f => f.Id);
        descriptor.Field(f => f.Label);
        descriptor.Field(f => f.Name);
        descriptor.Field(f => f.FormName);
        descriptor.Field(f => f.Status);
        descriptor.Field(f => f.SortIndex);
        descriptor.Field(f => f.CreatedAt);
    }
}
