using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Prirerix.Common.Model;
using Prirerix.Common.DataAccess.EntityFramework.Configurations.Interfaces;

namespace Prirerix.Common.DataAccess.EntityFramework.Configurations
{
	/// <summary>
	/// Configuration of the TicketTypePriceOverride entity
	/// </summary>
	public class TicketTypePriceOverrideConfiguration : IEntityMappingConfiguration<TicketTypePriceOverride>
	{
		/// <summary>
		/// Map model to ef entity
		/// </summary>
		/// <param name="builder">ef entity builder</param>
		public void Map(EntityTypeBuilder<TicketTypePriceOverride> builder)
		{
			// No relationship to the ticket type is configured here; TicketTypeId is mapped only
			// as a plain column.
			builder.HasKey(m => m.Id);
			builder.Property(m => m.Id).HasColumnName("Id");
			builder.Property(m => m.TicketTypeId).HasColumnName("TicketTypeId");
			// Several overrides per ticket type can exist, told apart by MinTicketCount; nothing
			// here makes that pair unique.
			builder.Property(m => m.MinTicketCount).HasColumnName("MinTicketCount");
			builder.Property(m => m.Price).HasColumnName("Price");

			// Table
			builder.ToTable("tblTicketTypePriceOverride");
		}
	}
}
