/*
 * Maps CrossSellingTicketType onto tblCrossSellingTicketType. Each row pairs a ticket type with
 * another ticket type recommended alongside it.
 */
using Prirerix.Common.DataAccess.EntityFramework.Configurations.Interfaces;
using Prirerix.Common.Model;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Prirerix.Common.DataAccess.EntityFramework.Configurations
{
    internal class CrossSellingTicketTypeConfiguration : IEntityMappingConfiguration<CrossSellingTicketType>
    {
        public void Map(EntityTypeBuilder<CrossSellingTicketType> modelBuilder)
        {
            modelBuilder.HasKey(m => m.Id);

            modelBuilder.Property(m => m.Id).HasColumnName("ID");
            modelBuilder.Property(m => m.TicketTypeId).HasColumnName("TicketTypeId");
            // The column is spelled RecomendedTicketTypeId, which differs from the property name,
            // so this string has to match the table exactly. Neither id is set up as a
            // relationship here.
            modelBuilder.Property(m => m.RecommendedTicketTypeId).HasColumnName("RecomendedTicketTypeId");

            modelBuilder.ToTable("tblCrossSellingTicketType");
        }
    }
}
