/*
 * Maps OrganizerInfo onto tblVeranstalterInfoByLanguage. Each row stores an OrganizerDescription
 * for a LanguageID and is tied to one Organizer.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Prirerix.Common.DataAccess.EntityFramework.Configurations.Interfaces;
using Prirerix.Common.Model;

namespace Prirerix.Common.DataAccess.EntityFramework.Configurations
{
    internal class OrganizerInfoConfiguration : IEntityMappingConfiguration<OrganizerInfo>
    {
        public void Map(EntityTypeBuilder<OrganizerInfo> modelBuilder)
        {
            modelBuilder.HasKey(m => m.Id);
            modelBuilder.Property(m => m.Id).HasColumnName("ID");
            // The OrganizerId property reads and writes the VeranstalterInfoID column. The
            // relationship below uses that property as its foreign key, so this column is what
            // joins the row to its Organizer.
            modelBuilder.Property(m => m.OrganizerId).HasColumnName("VeranstalterInfoID");
            modelBuilder.Property(m => m.LanguageId).HasColumnName("LanguageID");
            modelBuilder.Property(m => m.OrganizerDescription).HasColumnName("OrganizerDescription");

            modelBuilder.HasOne(oi => oi.Organizer)
                        .WithMany(o => o.OrganizerInfos)
                        .HasForeignKey(oi => oi.OrganizerId);

            modelBuilder.ToTable("tblVeranstalterInfoByLanguage");
        }
    }
}
