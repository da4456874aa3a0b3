/*
 * Maps EventGenre onto tblEventGenres, with genres forming a tree through ParentId and each genre
 * holding a collection of homepage events.
 */
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Prirerix.Common.DataAccess.EntityFramework.Configurations.Interfaces;
using Prirerix.Common.Model;

namespace Prirerix.Common.DataAccess.EntityFramework.Configurations
{
    internal class EventGenreConfiguration : IEntityMappingConfiguration<EventGenre>
    {
        public void Map(EntityTypeBuilder<EventGenre> modelBuilder)
        {
            // The key is Value, not Id, so Value must be unique, and ParentId in the Children
            // relationship below points at a parent's Value.
            modelBuilder.HasKey(m => m.Value);

            modelBuilder.Property(m => m.Id).HasColumnName("ID");
            modelBuilder.Property(m => m.Name).HasColumnName("Name");
            modelBuilder.Property(m => m.Value).HasColumnName("Value");
            modelBuilder.Property(m => m.ParentId).HasColumnName("ParentId");
            modelBuilder.Property(m => m.SortOrder).HasColumnName("SortOrder");
            modelBuilder.Property(m => m.FlagNavigation).HasColumnName("FlagNavigation");

            // No inverse navigation or foreign key is given, so Entity Framework Core works them
            // out by convention.
            modelBuilder.HasMany(eg => eg.HomepageEvents);

            modelBuilder.HasMany(eg => eg.Children)
                .WithOne()
                .HasForeignKey(eg => eg.ParentId);

            modelBuilder.ToTable("tblEventGenres");
        }
    }
}
