/*
 * Maps WxPageWidget onto the wx_page_widget table with snake_case column names, which EF Core
 * applies when it builds the model; Id and CreatedAt are inherited from the base type.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Sysato.Module.Wechat.GraphQL.Domain;

namespace Sysato.Module.Wechat.GraphQL.EntityTypeConfigurations;

public class WxPageWidgetEntityTypeConfiguration : IEntityTypeConfiguration<WxPageWidget>
{
    public void Configure(EntityTypeBuilder<WxPageWidget> builder)
    {
        builder.ToTable("wx_page_widget");

        // Each column must exist under exactly this name, or the loaders' queries fail at run
        // time, and any property not listed here keeps EF's default column name.
        builder.Property(x => x.Id).HasColumnName("id");
        builder.Property(x => x.Label).HasColumnName("label");
        builder.Property(x => x.Name).HasColumnName("name");
        builder.Property(x => x.WxPageId).HasColumnName("wx_page_id");
        builder.Property(x => x.WidgetName).HasColumnName("widget_name");
        builder.Property(x => x.WidgetSetting).HasColumnName("widget_setting");
        builder.Property(x => x.ContainerSetting).HasColumnName("container_setting");
        builder.Property(x => x.Status).HasColumnName("status");
        builder.Property(x => x.SortIndex).HasColumnName("sort_index");
        builder.Property(x => x.CreatedAt).HasColumnName("created_at");
    }
}
