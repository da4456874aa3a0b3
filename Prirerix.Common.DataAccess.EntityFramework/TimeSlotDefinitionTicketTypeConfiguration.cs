/*
 * Maps the join entity that links time slot definitions to ticket types onto the
 * TimeSlotDefinitionTicketTypes table, with a MaxTicketsSold value for each pair. Map receives the
 * entity's builder while the model is built and sets the key, the columns and both relationships.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Prirerix.Common.DataAccess.EntityFramework.Configurations.Interfaces;
using Prirerix.Common.Model;

namespace Prirerix.Common.DataAccess.EntityFramework.Configurations
{
	#region Class: TimeSlotDefinitionTicketTypeConfiguration

	internal class TimeSlotDefinitionTicketTypeConfiguration :
		IEntityMappingConfiguration<TimeSlotDefinitionTicketType>
	{
		public void Map(EntityTypeBuilder<TimeSlotDefinitionTicketType> builder)
		{
			// The composite key allows one row per definition and ticket type pair, so the same
			// pair cannot be stored twice.
			builder.HasKey(tsdtt => new { tsdtt.TimeSlotDefinitionId, tsdtt.TicketTypeId });
			builder.Property(tsdtt => tsdtt.TicketTypeId).HasColumnName("TicketTypeId");
			builder.Property(tsdtt => tsdtt.TimeSlotDefinitionId).HasColumnName("TimeSlotDefinitionId");
			builder.Property(tsdtt => tsdtt.MaxTicketsSold).HasColumnName("MaxTicketsSold");
			builder.HasOne(tsdtt => tsdtt.TicketType).WithMany(tt => tt.TimeSlotDefinitionTicketTypes).HasForeignKey(tsdtt => tsdtt.TicketTypeId);
			builder.HasOne(tsdtt => tsdtt.TimeSlotDefinition).WithMany(tsd => tsd.TimeSlotDefinitionTicketTypes).HasForeignKey(tsdtt=>tsdtt.TimeSlotDefinitionId);
			builder.ToTable("TimeSlotDefinitionTicketTypes");
		}
	}

	#endregion
}
