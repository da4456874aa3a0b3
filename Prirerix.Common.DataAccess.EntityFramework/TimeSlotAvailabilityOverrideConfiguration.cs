/*
 * Maps TimeSlotAvailabilityOverride onto the table TimeSlotAvailabilityOverrides. A row is
 * identified by its time slot definition and event together, and it belongs to both parents
 * through their TimeSlotAvailabilityOverrides collections.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Prirerix.Common.Model;
using Prirerix.Common.DataAccess.EntityFramework.Configurations.Interfaces;

namespace Prirerix.Common.DataAccess.EntityFramework.Configurations
{
	/// <summary>
	/// Configuration of the TimeSlotAvailabilityOverride entity
	/// </summary>
	class TimeSlotAvailabilityOverrideConfiguration : IEntityMappingConfiguration<TimeSlotAvailabilityOverride>
	{
		/// <summary>
		/// Map model to ef entity
		/// </summary>
		/// <param name="modelBuilder">ef entity model builder</param>
		public void Map(EntityTypeBuilder<TimeSlotAvailabilityOverride> modelBuilder)
		{
            // With this composite key there can be at most one override per (TimeSlotDefinitionId,
            // EventId) pair, and EF Core refuses to track a second entity with the same pair.
            modelBuilder.HasKey(m => new { m.TimeSlotDefinitionId, m.EventId });
			modelBuilder.Property(m => m.TimeSlotDefinitionId).HasColumnName("TimeSlotDefinitionId");
			modelBuilder.Property(m => m.EventId).HasColumnName("EventId");
			modelBuilder.Property(m => m.NumberOfAvailableTickets).HasColumnName("NumberOfAvailableTickets");

            modelBuilder.HasOne(m => m.Event)
                .WithMany(e => e.TimeSlotAvailabilityOverrides)
                .HasForeignKey(m => m.EventId);
            // TimeSlotDefinitionConfiguration declares this relationship too, from the definition
            // side, with the same navigations and key.
            modelBuilder.HasOne(m => m.TimeSlotDefinition)
                .WithMany(tsd => tsd.TimeSlotAvailabilityOverrides)
                .HasForeignKey(m => m.TimeSlotDefinitionId);

			// Table
			modelBuilder.ToTable("TimeSlotAvailabilityOverrides");
		}
	}
}
