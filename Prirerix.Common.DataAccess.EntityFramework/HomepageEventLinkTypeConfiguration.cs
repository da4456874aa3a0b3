/*
 * Maps HomepageEventLinkType onto tblHomepageEventsLinkTypes, with Id as the key and Code, Title
 * and SortOrder as columns of the same name. The HomepageEvents collection is only named here, and
 * its foreign key and required flag are set in the HomepageEvent mapping, which names this same
 * collection as its inverse.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Prirerix.Common.DataAccess.EntityFramework.Configurations
{
    class HomepageEventLinkTypeConfiguration : Interfaces.IEntityMappingConfiguration<Prirerix.Common.Model.HomepageEventLinkType>
    {
        public void Map(EntityTypeBuilder<Prirerix.Common.Model.HomepageEventLinkType> modelBuilder)
        {
            // Primary Key
            modelBuilder.HasKey(m => m.Id);

            // Properties
            modelBuilder.Property(m => m.Id).HasColumnName("ID");
            modelBuilder.Property(m => m.Code).HasColumnName("Code");
            modelBuilder.Property(m => m.Title).HasColumnName("Title");
            modelBuilder.Property(m => m.SortOrder).HasColumnName("SortOrder");

            // Relationships
            modelBuilder.HasMany(e => e.HomepageEvents);

            modelBuilder.ToTable("tblHomepageEventsLinkTypes");
        }
    }
}
