/*
 * Maps TreeEntry onto the Tree table, with a language and a code for each entry.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Prirerix.Common.DataAccess.EntityFramework.Configurations.Interfaces;
using Prirerix.Common.Model;

namespace Prirerix.Common.DataAccess.EntityFramework.Configurations
{
	#region Class: TreeEntryConfiguration

	public class TreeEntryConfiguration : IEntityMappingConfiguration<TreeEntry>
	{
		public void Map(EntityTypeBuilder<TreeEntry> modelBuilder)
		{
			modelBuilder.HasKey(m => m.Id);

			// The key property Id is stored in the Tree_ID column rather than Id, so raw SQL
			// against the table sees it under that name.
			modelBuilder.Property(m => m.Id).HasColumnName("Tree_ID");
			modelBuilder.Property(m => m.Language).HasColumnName("Language");
			modelBuilder.Property(m => m.Code).HasColumnName("Code");
			modelBuilder.ToTable("Tree");
		}
	}

	#endregion
}
