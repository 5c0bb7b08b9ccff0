/*
 * Defines the GraphQL object type for WxApp. BindFieldsExplicitly keeps HotChocolate from exposing
 * properties on its own, so the schema holds only the ten fields listed here. A new entity
 * property stays out of the schema until a Field line is added.
 */
using Sysato.Module.Wechat.GraphQL.Domain;

namespace Sysato.Module.Wechat.GraphQL.Types;

/// <summary>
/// 微信小程序对象
/// </summary>
public class WxAppObjectType: HotChocolate.Types.ObjectType<WxApp>
{
    /// <inheritdoc />
    protected override void Configure(HotChocolate.Types.IObjectTypeDescriptor<WxApp> descriptor)
    {
        descriptor.BindFieldsExplicitly();
        descriptor.Field(f => f.Id);
        descriptor.Field(f => f.AppId);
        descriptor.Field(f => f.AppSecret);
        descriptor.Field(f => f.JsapiTicket);
        descriptor.Field(f => f.Label);
        descriptor.Field(f => f.Type);
        descriptor.Field(f => f.TokenRefreshType);
        descriptor.Field(f => f.TokenRefreshTime);
        descriptor.Field(f => f.Status);
        descriptor.Field(f => f.CreatedAt);
    }
}
