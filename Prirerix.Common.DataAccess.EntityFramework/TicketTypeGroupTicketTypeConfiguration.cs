/*
 * Maps the TicketTypeGroupTicketType join entity, which links ticket types to ticket type groups,
 * onto tblTicketTypeGroupTicketType. Each row has its own surrogate Id key and two foreign keys,
 * one per side, each tied to a collection navigation on the parent. Nothing in this mapping makes
 * a (TicketTypeId, TicketTypeGroupId) pair unique, so that rule, if needed, lives in the database
 * or in calling code.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Prirerix.Common.Model;
using Prirerix.Common.DataAccess.EntityFramework.Configurations.Interfaces;

namespace Prirerix.Common.DataAccess.EntityFramework.Configurations
{
	/// <summary>
	/// Configuration of the TicketTypeGroupTicketType entity
	/// </summary>
	public class TicketTypeGroupTicketTypeConfiguration : IEntityMappingConfiguration<TicketTypeGroupTicketType>
	{
		/// <summary>
		/// Map model to ef entity
		/// </summary>
		/// <param name="builder">ef entity builder</param>
		public void Map(EntityTypeBuilder<TicketTypeGroupTicketType> builder)
		{
			// Primary key
			builder.HasKey(m => m.Id);

			builder.Property(m => m.Id).HasColumnName("ID");
			builder.Property(m => m.TicketTypeId).HasColumnName("TicketTypeId");
			builder.Property(m => m.TicketTypeGroupId).HasColumnName("TicketTypeGroupId");

			// Naming TicketType.TicketTypeGroupTicketTypes here lets EF Core fill both ends of the
			// link when rows are loaded or fixed up.
			builder.HasOne(m => m.TicketType)
				.WithMany(tt => tt.TicketTypeGroupTicketTypes)
				.HasForeignKey(m => m.TicketTypeId);

			// This is the same relationship that TicketTypeGroupConfiguration declares with
			// HasMany, so the navigations and the foreign key must stay identical in both places
			// for EF Core to treat them as one.
			builder.HasOne(m => m.TicketTypeGroup)
				.WithMany(ttg => ttg.TicketTypeGroupTicketTypes)
				.HasForeignKey(m => m.TicketTypeGroupId);

			// Table
			builder.ToTable("tblTicketTypeGroupTicketType");
		}
	}
}
