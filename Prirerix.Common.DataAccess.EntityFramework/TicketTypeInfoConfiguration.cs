/*
 * Maps TicketTypeInfo onto the table tblVeranstalterTicketInfo. Several properties are stored
 * under columns with different names: TicketTypeId as VeranstalterTicketId, LanguageId as
 * SpracheId, Presentation as Vorlage and ModifiedDate as Modified. Each row is then tied to one
 * ticket type, whose TicketTypeInfos collection holds all its info rows.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Prirerix.Common.Model;
using Prirerix.Common.DataAccess.EntityFramework.Configurations.Interfaces;

namespace Prirerix.Common.DataAccess.EntityFramework.Configurations
{
	public class TicketTypeInfoConfiguration : IEntityMappingConfiguration<TicketTypeInfo>
	{
		/// <summary>
		/// Only configures the model; it is run while EF Core builds the model, not on each query.
		/// </summary>
		public void Map(EntityTypeBuilder<TicketTypeInfo> builder)
		{
			// Primary key
			builder.HasKey(m => m.Id);

			builder.Property(m => m.Id).HasColumnName("ID");
			// Raw SQL against this table must use VeranstalterTicketId, not the property name.
			builder.Property(m => m.TicketTypeId).HasColumnName("VeranstalterTicketId");
			builder.Property(m => m.LanguageId).HasColumnName("SpracheId");
			builder.Property(m => m.Name).HasColumnName("Name");
			builder.Property(m => m.Presentation).HasColumnName("Vorlage");
			// Deleted is mapped as an ordinary column; this mapping adds no query filter, so rows
			// with it set are still returned unless a query filters them.
			builder.Property(m => m.Deleted).HasColumnName("Deleted");
			builder.Property(m => m.Customtext1).HasColumnName("Customtext1");
			builder.Property(m => m.Customtext2).HasColumnName("Customtext2");
			builder.Property(m => m.Customtext3).HasColumnName("Customtext3");
			builder.Property(m => m.Customtext4).HasColumnName("Customtext4");
			builder.Property(m => m.Customtext1Mandatory).HasColumnName("Customtext1Mandatory");
			builder.Property(m => m.Customtext2Mandatory).HasColumnName("Customtext2Mandatory");
			builder.Property(m => m.Description).HasColumnName("Description");
			builder.Property(m => m.SenderName).HasColumnName("SenderName");
			builder.Property(m => m.EmailSubject).HasColumnName("EmailSubject");
			builder.Property(m => m.ModifiedDate).HasColumnName("Modified");
			builder.Property(m => m.Image).HasColumnName("Image");
			builder.Property(m => m.AlternateImageUrl).HasColumnName("AlternateImageURL");
			builder.Property(m => m.AdditionalFile).HasColumnName("AdditionalFile");

			// The foreign key is the renamed TicketTypeId column above.
			builder.HasOne(ti => ti.TicketType)
				.WithMany(tt => tt.TicketTypeInfos)
				.HasForeignKey(ti => ti.TicketTypeId);

			// Table
			builder.ToTable("tblVeranstalterTicketInfo");
		}
	}
}
