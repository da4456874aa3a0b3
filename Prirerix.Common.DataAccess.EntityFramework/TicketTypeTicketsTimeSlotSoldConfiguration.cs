using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Prirerix.Common.Model;
using Prirerix.Common.DataAccess.EntityFramework.Configurations.Interfaces;

namespace Prirerix.Common.DataAccess.EntityFramework.Configurations
{
	/// <summary>
	/// Configuration of the TicketTypeTicketsTimeSlotSold entity
	/// </summary>
	class TicketTypeTicketsTimeSlotSoldConfiguration : IEntityMappingConfiguration<TicketTypeTicketsTimeSlotSold>
	{
		/// <summary>
		/// Map model to ef entity
		/// </summary>
		/// <param name="modelBuilder">ef entity model builder</param>
		public void Map(EntityTypeBuilder<TicketTypeTicketsTimeSlotSold> modelBuilder)
		{
            // Primary key
            modelBuilder.HasKey(m => m.Id);

			// Unlike the plain sold count, this table has its own ID, so one ticket type can have
			// many rows.
			modelBuilder.Property(m => m.Id).HasColumnName("ID");
			modelBuilder.Property(m => m.TicketTypeId).HasColumnName("TicketTypeID");
			modelBuilder.Property(m => m.TicketsSold).HasColumnName("TicketsSold");

            // No back-collection on TicketType; reach these rows by querying on TicketTypeId.
            modelBuilder.HasOne(m => m.TicketType).WithMany().HasForeignKey(m => m.TicketTypeId);

			// Table
			modelBuilder.ToTable("tblTicketTypeTicketsTimeSlotSold");
		}
	}
}
