/*
 * Maps external codes for ticket types onto tblExternalTicketTypeCode for EF Core, keyed by Id,
 * with each row pointing at one ticket type.
 */
using Prirerix.Common.DataAccess.EntityFramework.Configurations.Interfaces;
using Prirerix.Common.Model;

using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Prirerix.Common.DataAccess.EntityFramework.Configurations
{
    internal class ExternalTicketTypeCodeConfiguration : IEntityMappingConfiguration<ExternalTicketTypeCode>
    {
        public void Map(EntityTypeBuilder<ExternalTicketTypeCode> modelBuilder)
        {
            // Keying by Id rather than TicketTypeId, together with the one-to-many link below,
            // lets one ticket type hold several codes.
            modelBuilder.HasKey(m => m.Id);

            // properties
            modelBuilder.Property(m => m.Id).HasColumnName("ID");
            modelBuilder.Property(m => m.TicketTypeId).HasColumnName("TicketTypeID");
            // The property ExternalCode is stored in a column named ExternalTicketTypeCode, so
            // queries depend on this mapping.
            modelBuilder.Property(m => m.ExternalCode).HasColumnName("ExternalTicketTypeCode");

            // relationships
            modelBuilder.HasOne(m => m.TicketType)
                        .WithMany()
                        .HasForeignKey(m => m.TicketTypeId);

            // table mappings
            modelBuilder.ToTable("tblExternalTicketTypeCode");
        }
    }
}
