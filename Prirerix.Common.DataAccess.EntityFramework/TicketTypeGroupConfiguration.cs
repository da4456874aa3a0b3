/*
 * Maps TicketTypeGroup onto the table tblTicketTypeGroup through EF Core's fluent API. It sets Id
 * as the key, names the columns explicitly and links each group to its organizer and to its
 * TicketTypeGroupTicketType join rows. The join-row relationship is also declared from the other
 * side in TicketTypeGroupTicketTypeConfiguration, so both declarations must stay consistent.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Prirerix.Common.Model;
using Prirerix.Common.DataAccess.EntityFramework.Configurations.Interfaces;

namespace Prirerix.Common.DataAccess.EntityFramework.Configurations
{
	/// <summary>
	/// Configuration of the TicketTypeGroup entity
	/// </summary>
	public class TicketTypeGroupConfiguration : IEntityMappingConfiguration<TicketTypeGroup>
	{
		/// <summary>
		/// Map model to ef entity
		/// </summary>
		/// <param name="builder">ef entity builder</param>
		public void Map(EntityTypeBuilder<TicketTypeGroup> builder)
		{
			// Primary key
			builder.HasKey(m => m.Id);

			// The column names differ from the property names only in casing ("ID",
			// "OrganizerID"), so they are spelled out to match the table exactly.
			builder.Property(m => m.Id).HasColumnName("ID");
			builder.Property(m => m.OrganizerId).HasColumnName("OrganizerID");
			builder.Property(m => m.CreatedDate).HasColumnName("CreatedDate");

			// The empty WithMany() means Organizer has no collection of groups; the link can be
			// followed only from the group side.
			builder.HasOne(eg => eg.Organizer)
				.WithMany()
				.HasForeignKey(ttg => ttg.OrganizerId);

			// This navigation pair and foreign key must match the ones
			// TicketTypeGroupTicketTypeConfiguration uses.
			builder.HasMany(eg => eg.TicketTypeGroupTicketTypes)
				.WithOne(ttgtt => ttgtt.TicketTypeGroup)
				.HasForeignKey(ttgtt => ttgtt.TicketTypeGroupId);

			// Table
			builder.ToTable("tblTicketTypeGroup");
		}
	}
}
