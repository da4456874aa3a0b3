/*
 * Maps the event calculation log entity onto tblEventCalculationLog and ties each log row to one
 * calculation through EventCalculationId.
 */
using Microsoft.EntityFrameworkCore;
using Prirerix.Common.DataAccess.EntityFramework.Configurations.Interfaces;
using Prirerix.Common.Model;

namespace Prirerix.Common.DataAccess.EntityFramework.Configurations
{
	internal class EventCalculationLogConfiguration : IEntityMappingConfiguration<EventCalculationLog>
	{
		public void Map(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder<EventCalculationLog> modelBuilder)
		{
			modelBuilder.HasKey(m => m.Id);
			modelBuilder.Property(m => m.EventCalculationId).HasColumnName("EventCalculationID");
			modelBuilder.Property(m => m.EventCalculationDate).HasColumnName("EventCalculationDate");
			modelBuilder.Property(m => m.EventCalculationType).HasColumnName("EventCalculationType");

			// Each log belongs to one OrganizerEventCalculate, which lists its logs in
			// EventCalculationLogs. EventCalculationId is the foreign key that links them.
			modelBuilder.HasOne(el => el.OrganizerEventCalculate)
				.WithMany(ec => ec.EventCalculationLogs)
				.HasForeignKey(el => el.EventCalculationId);

			modelBuilder.ToTable("tblEventCalculationLog");
		}
	}
}
