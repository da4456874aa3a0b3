/*
 * Maps the HomepageEvent entity onto the tblHomepageEvents table for Entity Framework Core. Map
 * receives the entity's type builder and sets Id as the key. It binds each property to a column
 * with the same name. It then declares three many-to-one links, to Region, HomepageEventLinkType
 * and EventGenre, and each target has a HomepageEvents collection pointing back. The Region and
 * link type links are marked required, so a saved event must carry both FK_Region and
 * FK_HomepageEventsLinkType.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Prirerix.Common.DataAccess.EntityFramework.Configurations
{
    class HomepageEventConfiguration : Interfaces.IEntityMappingConfiguration<Prirerix.Common.Model.HomepageEvent>
    {
        public void Map(EntityTypeBuilder<Prirerix.Common.Model.HomepageEvent> modelBuilder)
        {
            // Primary Key
            modelBuilder.HasKey(m => m.Id);

            // Properties
            modelBuilder.Property(m => m.Id).HasColumnName("ID");
            // Each column name is written out as a string, so renaming a property leaves its
            // column name unchanged, and these strings must match the table's actual columns.
            modelBuilder.Property(m => m.EventTitle).HasColumnName("EventTitle");
            modelBuilder.Property(m => m.EventDate).HasColumnName("EventDate");
            modelBuilder.Property(m => m.EventLocation).HasColumnName("EventLocation");
            modelBuilder.Property(m => m.SortOrder).HasColumnName("SortOrder");
            modelBuilder.Property(m => m.FK_HomepageEventsLinkType).HasColumnName("FK_HomepageEventsLinkType");
            modelBuilder.Property(m => m.Link).HasColumnName("Link");
            modelBuilder.Property(m => m.FlagShowInShop).HasColumnName("FlagShowInShop");
            modelBuilder.Property(m => m.ShowFrom).HasColumnName("ShowFrom");
            modelBuilder.Property(m => m.ShowTo).HasColumnName("ShowTo");
            modelBuilder.Property(m => m.FK_Language).HasColumnName("FK_Language");
            modelBuilder.Property(m => m.FK_Region).HasColumnName("FK_Region");
            modelBuilder.Property(m => m.FK_EventGenre_Value).HasColumnName("FK_EventGenre_Value");
            modelBuilder.Property(m => m.DateCreated).HasColumnName("DateCreated");
            modelBuilder.Property(m => m.DateModified).HasColumnName("DateModified");
            modelBuilder.Property(m => m.FK_CmsUser_Created).HasColumnName("FK_CmsUser_Created");
            modelBuilder.Property(m => m.FK_CmsUser_Modified).HasColumnName("FK_CmsUser_Modified");

            // Relationships
            modelBuilder.HasOne(e => e.Region)
                .WithMany(e => e.HomepageEvents)
                .HasForeignKey(e => e.FK_Region)
                .IsRequired(true);

            modelBuilder.HasOne(e => e.HomepageEventLinkType)
                .WithMany(e => e.HomepageEvents)
                .HasForeignKey(e => e.FK_HomepageEventsLinkType)
                .IsRequired(true);

            // Unlike the two links above, this one has no IsRequired call, so whether an event may
            // lack a genre depends on whether FK_EventGenre_Value is a nullable type.
            modelBuilder.HasOne(e => e.EventGenre)
                .WithMany(e => e.HomepageEvents)
                .HasForeignKey(e => e.FK_EventGenre_Value);

            modelBuilder.ToTable("tblHomepageEvents");
        }
    }
}
