/*
 * Defines the GraphQL object type for WxPage with exactly the seven fields listed, since binding
 * is explicit. The related wxApp field comes from WxPageExtensions, which resolves WxAppId through
 * a data loader.
 */
using Sysato.Module.Wechat.GraphQL.Domain;

namespace Sysato.Module.Wechat.GraphQL.Types;

/// <summary>
/// 微信小程序页面对象
/// </summary>
public class WxPageObjectType: HotChocolate.Types.ObjectType<WxPage>
{
    /// <inheritdoc />
    protected override void Configure(HotChocolate.Types.IObjectTypeDescriptor<WxPage> descriptor)
    {
        descriptor.BindFieldsExplicitly();
        descriptor.Field(f => f.Id);
        descriptor.Field(f => f.Label);
        descriptor.Field(f => f.Code);
        descriptor.Field(f => f.WxAppId);
        descriptor.Field(f => f.Setting);
        descriptor.Field(f => f.Status);
        descriptor.Field(f => f.CreatedAt);
    }
}
