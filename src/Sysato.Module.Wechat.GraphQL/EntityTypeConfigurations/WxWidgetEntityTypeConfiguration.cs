/*
 * Maps WxWidget onto wx_widget in the same way, naming each property the class declares plus the
 * inherited Id and CreatedAt; FormName becomes form_name.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Sysato.Module.Wechat.GraphQL.Domain;

namespace Sysato.Module.Wechat.GraphQL.EntityTypeConfigurations;

public class WxWidgetEntityTypeConfiguration : IEntityTypeConfiguration<WxWidget>
{
    public void Configure(EntityTypeBuilder<WxWidget> builder)
    {
        builder.ToTable("wx_widget");

        builder.Property(x => x.Id).HasColumnName("id");
        builder.Property(x => x.Label).HasColumnName("label");
        // WxWidgetByNameDataLoader filters on this name column, and duplicate values in it make
        // that loader's batch throw.
        builder.Property(x => x.Name).HasColumnName("name");
        builder.Property(x => x.FormName).HasColumnName("form_name");
        builder.Property(x => x.Status).HasColumnName("status");
        builder.Property(x => x.SortIndex).HasColumnName("sort_index");
        builder.Property(x => x.CreatedAt).HasColumnName("created_at");
    }
}
