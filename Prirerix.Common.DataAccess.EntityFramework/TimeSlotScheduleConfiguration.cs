/*
 * Maps TimeSlotSchedule onto the TimeSlotSchedules table, storing its durations, occupancy limit,
 * validity window, parallel and active flags in same-named columns. Each schedule sits between an
 * event group, which owns many schedules, and its time slot definitions, which each point back to
 * one schedule.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Prirerix.Common.DataAccess.EntityFramework.Configurations.Interfaces;
using Prirerix.Common.Model;

namespace Prirerix.Common.DataAccess.EntityFramework.Configurations
{
	#region Class: TimeSlotScheduleConfiguration

	internal	class TimeSlotScheduleConfiguration : IEntityMappingConfiguration<TimeSlotSchedule>
	{
		public void Map(EntityTypeBuilder<TimeSlotSchedule> modelBuilder)
		{
			modelBuilder.HasKey(m => m.Id);

			modelBuilder.Property(m => m.Id).HasColumnName("Id");
			modelBuilder.Property(m => m.EventGroupId).HasColumnName("EventGroupId");
			modelBuilder.Property(m => m.Name).HasColumnName("Name");
			modelBuilder.Property(m => m.TimeSlotDuration).HasColumnName("TimeSlotDuration");
			modelBuilder.Property(m => m.VisitDuration).HasColumnName("VisitDuration");
			modelBuilder.Property(m => m.MaximumOccupancyPerTimeslot).HasColumnName("MaximumOccupancyPerTimeslot");
			modelBuilder.Property(m => m.ValidFrom).HasColumnName("ValidFrom");
			modelBuilder.Property(m => m.ValidTo).HasColumnName("ValidTo");
			modelBuilder.Property(m => m.ParallelTimeSlot).HasColumnName("ParallelTimeSlot");
			modelBuilder.Property(m => m.IsActive).HasColumnName("IsActive");

			// EventGroupId is the foreign key of this many-to-one link, so each schedule row
			// refers to one event group through it.
			modelBuilder.HasOne(m => m.EventGroup).WithMany(eg => eg.TimeSlotSchedules).HasForeignKey(tss => tss.EventGroupId);
			// This is configured from the schedule side, and each time slot definition holds
			// TimeSlotScheduleId as its foreign key.
			modelBuilder.HasMany(m => m.TimeSlotDefinitions).WithOne(oh => oh.TimeSlotSchedule).HasForeignKey(oh => oh.TimeSlotScheduleId);
			modelBuilder.ToTable("TimeSlotSchedules");
		}
	}

	#endregion
}
