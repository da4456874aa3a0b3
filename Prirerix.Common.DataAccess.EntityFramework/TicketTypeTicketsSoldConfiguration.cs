using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Prirerix.Common.Model;
using Prirerix.Common.DataAccess.EntityFramework.Configurations.Interfaces;

namespace Prirerix.Common.DataAccess.EntityFramework.Configurations
{
	/// <summary>
	/// Configuration of the TicketTypeTicketsSold entity
	/// </summary>
	class TicketTypeTicketsSoldConfiguration : IEntityMappingConfiguration<TicketTypeTicketsSold>
	{
		/// <summary>
		/// Map model to ef entity
		/// </summary>
		/// <param name="modelBuilder">ef entity model builder</param>
		public void Map(EntityTypeBuilder<TicketTypeTicketsSold> modelBuilder)
		{
            // Primary key
            modelBuilder.HasKey(m => m.TicketTypeId);

			// The ticket type ID is also the key, so there is at most one sold-count row per
			// ticket type.
			modelBuilder.Property(m => m.TicketTypeId).HasColumnName("TicketTypeID");
			// TicketsBooked is stored in the column "TicketsSold".
			modelBuilder.Property(m => m.TicketsBooked).HasColumnName("TicketsSold");

            // Mapped as many without a back-collection even though the key allows only one row per
            // ticket type.
            modelBuilder.HasOne(m => m.TicketType).WithMany().HasForeignKey(m => m.TicketTypeId);

			// Table
			modelBuilder.ToTable("tblTicketTypeTicketsSold");
		}
	}
}
