/*
 * Maps OrganizerContingent onto its table, using the organizer's id as the primary key, so each
 * organizer has at most one row of maximum counts.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Prirerix.Common.DataAccess.EntityFramework.Configurations.Interfaces;
using Prirerix.Common.Model;

namespace Prirerix.Common.DataAccess.EntityFramework.Configurations
{
    internal class OrganizerContingentConfiguration : IEntityMappingConfiguration<OrganizerContingent>
    {
        public void Map(EntityTypeBuilder<OrganizerContingent> builder)
        {
            builder.HasKey(m => m.OrganizerId);

            // ValueGeneratedNever stops EF from expecting a database-generated key. The caller
            // must set OrganizerId before adding the entity, and two entities with the same id
            // clash when saved.
            builder.Property(m => m.OrganizerId)
                .HasColumnName("OrganizerID")
                .ValueGeneratedNever();

            builder.Property(m => m.MaxNumEvents).HasColumnName("MaxNumEvents");
            builder.Property(m => m.MaxNumTicketTypes).HasColumnName("MaxNumTicketTypes");
            builder.Property(m => m.MaxNumPromotions).HasColumnName("MaxNumPromotions");
            builder.Property(m => m.MaxNumPromotionCodes).HasColumnName("MaxNumPromotionCodes");

            builder.ToTable("tblOrganizerContingent");
        }
    }
}
