/*
 * Maps TimeSlotDefinition onto the table TimeSlotDefinitions. Each definition belongs to one
 * TimeSlotSchedule and has two child collections: availability overrides and
 * TimeSlotDefinitionTicketType rows, both keyed by TimeSlotDefinitionId.
 */
using Microsoft.EntityFrameworkCore;
using Prirerix.Common.Model;
using Prirerix.Common.DataAccess.EntityFramework.Configurations.Interfaces;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Prirerix.Common.DataAccess.EntityFramework.Configurations
{
	/// <summary>
	/// Configuration of the TimeSlotDefinition entity
	/// </summary>
	class TimeSlotDefinitionConfiguration : IEntityMappingConfiguration<TimeSlotDefinition>
	{
		/// <summary>
		/// Map model to ef entity
		/// </summary>
		/// <param name="modelBuilder">ef entity model builder</param>
		public void Map(EntityTypeBuilder<TimeSlotDefinition> modelBuilder)
		{
            // Primary key
            modelBuilder.HasKey(m => m.Id);

			// Column names match the property names, but they are given explicitly, as in the
			// other mappings.
			modelBuilder.Property(m => m.Id).HasColumnName("Id");
			modelBuilder.Property(m => m.TimeSlotScheduleId).HasColumnName("TimeSlotScheduleId");
			modelBuilder.Property(m => m.Weekday).HasColumnName("Weekday");
			modelBuilder.Property(m => m.FromTime).HasColumnName("FromTime");
			modelBuilder.Property(m => m.ToTime).HasColumnName("ToTime");
			// Each TimeSlotAvailabilityOverride row, keyed per event, carries its own
			// NumberOfAvailableTickets alongside this one.
			modelBuilder.Property(m => m.NumberOfAvailableTickets).HasColumnName("NumberOfAvailableTickets");

            // A schedule holds many definitions through TimeSlotSchedule.TimeSlotDefinitions.
            modelBuilder.HasOne(m => m.TimeSlotSchedule)
                .WithMany(tss => tss.TimeSlotDefinitions)
                .HasForeignKey(oh => oh.TimeSlotScheduleId);

            // This repeats the relationship from TimeSlotAvailabilityOverrideConfiguration; both
            // must keep the same navigations and foreign key.
            modelBuilder.HasMany(m => m.TimeSlotAvailabilityOverrides)
                .WithOne(tsao => tsao.TimeSlotDefinition)
                .HasForeignKey(tsao => tsao.TimeSlotDefinitionId);

            // Each TimeSlotDefinitionTicketType row points back to its definition through
            // TimeSlotDefinitionId.
            modelBuilder.HasMany(m => m.TimeSlotDefinitionTicketTypes)
                .WithOne(tsdtt => tsdtt.TimeSlotDefinition)
                .HasForeignKey(tsdtt => tsdtt.TimeSlotDefinitionId);

			// Table
			modelBuilder.ToTable("TimeSlotDefinitions");
		}
	}
}
