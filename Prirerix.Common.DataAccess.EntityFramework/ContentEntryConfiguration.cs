/*
 * Maps ContentEntry onto the Content table. Id is the key and is stored in Content_ID. The tree
 * reference and the approved content are each stored under a column whose name differs from the
 * property's name.
 */
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Prirerix.Common.DataAccess.EntityFramework.Configurations.Interfaces;
using Prirerix.Common.Model;

namespace Prirerix.Common.DataAccess.EntityFramework.Configurations
{
	public class ContentEntryConfiguration : IEntityMappingConfiguration<ContentEntry>
	{
		public void Map(EntityTypeBuilder<ContentEntry> modelBuilder)
		{
			modelBuilder.HasKey(m => m.Id);

			modelBuilder.Property(m => m.Id).HasColumnName("Content_ID");
			modelBuilder.Property(m => m.TreeId).HasColumnName("Tree_ID");
			modelBuilder.Property(m => m.ContentApprovedXml).HasColumnName("Content_Approved");

			modelBuilder.ToTable("Content");
		}
	}
}
