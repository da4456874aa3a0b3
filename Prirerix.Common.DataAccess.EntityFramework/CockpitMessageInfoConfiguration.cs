/*
 * Maps CockpitMessageInfo onto tblCockpitMessageInfo, each row holding a Message for one
 * LanguageId and pointing to its parent CockpitMessage.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Prirerix.Common.DataAccess.EntityFramework.Configurations.Interfaces;
using Prirerix.Common.Model;

namespace Prirerix.Common.DataAccess.EntityFramework.Configurations;

internal class CockpitMessageInfoConfiguration : IEntityMappingConfiguration<CockpitMessageInfo>
{
    public void Map(EntityTypeBuilder<CockpitMessageInfo> modelBuilder)
    {
        modelBuilder.HasKey(m => m.Id);

        modelBuilder.Property(m => m.Id).HasColumnName("ID");
        modelBuilder.Property(m => m.CockpitMessageId).HasColumnName("CockpitMessageId");
        modelBuilder.Property(m => m.LanguageId).HasColumnName("LanguageId");
        modelBuilder.Property(m => m.Message).HasColumnName("Message");

        // Both ends have navigations, so CockpitMessage.CockpitMessageInfos and
        // CockpitMessageInfo.CockpitMessage describe one relationship through CockpitMessageId;
        // adding an info to a tracked message's collection lets EF set that key on save.
        modelBuilder.HasOne<CockpitMessage>(cmi => cmi.CockpitMessage)
            .WithMany(cm => cm.CockpitMessageInfos)
            .HasForeignKey(cmi => cmi.CockpitMessageId);

        modelBuilder.ToTable("tblCockpitMessageInfo");
    }
}
