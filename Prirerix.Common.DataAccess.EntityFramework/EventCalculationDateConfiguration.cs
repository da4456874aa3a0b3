/*
 * Maps EventCalculationDate onto tblEventCalculationDates, storing one CalculationDate for each
 * row's EventId.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Prirerix.Common.DataAccess.EntityFramework.Configurations.Interfaces;
using Prirerix.Common.Model;

namespace Prirerix.Common.DataAccess.EntityFramework.Configurations
{
    internal class EventCalculationDateConfiguration : IEntityMappingConfiguration<EventCalculationDate>
    {
        public void Map(EntityTypeBuilder<EventCalculationDate> modelBuilder)
        {
            // Id is the key but gets no HasColumnName, so EF Core uses its conventional column
            // name for it, which is Id.
            modelBuilder.HasKey(m => m.Id);
            modelBuilder.Property(m => m.EventId).HasColumnName("EventID");
            // CalculationDate is stored in the EventCalculationDate column, not in a column named
            // after the property.
            modelBuilder.Property(m => m.CalculationDate).HasColumnName("EventCalculationDate");

            modelBuilder.ToTable("tblEventCalculationDates");
        }
    }
}
