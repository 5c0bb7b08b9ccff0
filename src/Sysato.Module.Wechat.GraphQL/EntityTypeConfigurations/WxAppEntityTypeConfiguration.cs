/*
 * Maps WxApp onto the wx_app table, giving each of its ten properties a snake_case column. EF Core
 * applies this configuration while building the model. A property added to WxApp without a line
 * here is not covered by this mapping.
 */
using System;
using Sysato.Module.Wechat.GraphQL.Domain;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;

namespace Sysato.Module.Wechat.GraphQL.EntityTypeConfigurations;

/// <summary>
/// 微信小程序
/// </summary>
public class WxAppEntityTypeConfiguration : IEntityTypeConfiguration<WxApp>
{
    /// <inheritdoc />
    public void Configure(EntityTypeBuilder<WxApp> builder)
    {
        builder.ToTable("wx_app");
        
        // EF Core's convention already treats a property named Id as the key; this line only sets
        // its column name.
        builder.Property(x => x.Id).HasColumnName("id");
        builder.Property(x => x.AppId).HasColumnName("app_id");
        builder.Property(x => x.AppSecret).HasColumnName("app_secret");
        builder.Property(x => x.JsapiTicket).HasColumnName("jsapi_ticket");
        builder.Property(x => x.Label).HasColumnName("label");
        builder.Property(x => x.Type).HasColumnName("type");
        builder.Property(x => x.TokenRefreshType).HasColumnName("token_refresh_type");
        builder.Property(x => x.TokenRefreshTime).HasColumnName("token_refresh_time");
        builder.Property(x => x.Status).HasColumnName("status");
        builder.Property(x => x.CreatedAt).HasColumnName("created_at");
    }
}
