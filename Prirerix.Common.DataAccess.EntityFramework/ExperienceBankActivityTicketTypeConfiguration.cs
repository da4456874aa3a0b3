/*
 * Maps the link between an activity and a ticket-type group onto
 * tblExperienceBankActivityTicketType for EF Core, keyed by Id. Each row references one activity
 * and one ticket-type group, and the activity lists its links through
 * ExperienceBankActivityTicketTypes.
 */
using Prirerix.Common.DataAccess.EntityFramework.Configurations.Interfaces;
using Prirerix.Common.Model;

using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Prirerix.Common.DataAccess.EntityFramework.Configurations
{
    internal class ExperienceBankActivityTicketTypeConfiguration : IEntityMappingConfiguration<ExperienceBankActivityTicketType>
    {
        public void Map(EntityTypeBuilder<ExperienceBankActivityTicketType> modelBuilder)
        {
            // primary key
            modelBuilder.HasKey(m => m.Id);

            // properties
            modelBuilder.Property(m => m.Id).HasColumnName("Id");
            modelBuilder.Property(m => m.ActivityId).HasColumnName("ActivityId");
            modelBuilder.Property(m => m.TicketTypeGroupId).HasColumnName("TicketTypeGroupId");

            // relationships
            modelBuilder.HasOne(m => m.ExperienceBankActivity)
                        .WithMany(a => a.ExperienceBankActivityTicketTypes)
                        .HasForeignKey(m => m.ActivityId);

            // Because WithMany() takes no argument, this relationship runs one way: a ticket-type
            // group can own many of these rows but exposes no collection of them.
            modelBuilder.HasOne(m => m.TicketTypeGroup)
                        .WithMany()
                        .HasForeignKey(m => m.TicketTypeGroupId);

            // table mappings
            modelBuilder.ToTable("tblExperienceBankActivityTicketType");
        }
    }
}
