/*
 * Maps WxPage onto the wx_page table with one snake_case column per property. The wx_app_id column
 * holds the WxAppId value that WxPageExtensions passes to the WxApp data loader. This
 * configuration declares no relationship for that column.
 */
using Sysato.Module.Wechat.GraphQL.Domain;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;

namespace Sysato.Module.Wechat.GraphQL.EntityTypeConfigurations;

/// <summary>
/// 微信小程序页面
/// </summary>
public class WxPageEntityTypeConfiguration : IEntityTypeConfiguration<WxPage>
{
    /// <inheritdoc />
    public void Configure(EntityTypeBuilder<WxPage> builder)
    {
        builder.ToTable("wx_page");
        
        builder.Property(x => x.Id).HasColumnName("id");
        builder.Property(x => x.Label).HasColumnName("label");
        builder.Property(x => x.Code).HasColumnName("code");
        builder.Property(x => x.WxAppId).HasColumnName("wx_app_id");
        builder.Property(x => x.Setting).HasColumnName("setting");
        builder.Property(x => x.Status).HasColumnName("status");
        builder.Property(x => x.CreatedAt).HasColumnName("created_at");
    }
}
