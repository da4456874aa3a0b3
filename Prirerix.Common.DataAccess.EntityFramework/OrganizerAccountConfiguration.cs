/*
 * Maps OrganizerAccount onto tblOrganizerAccount, keyed by Id and linked many-to-one to its
 * organizer through OrganizerId.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Prirerix.Common.DataAccess.EntityFramework.Configurations.Interfaces;
using Prirerix.Common.Model;

namespace Prirerix.Common.DataAccess.EntityFramework.Configurations
{
	class OrganizerAccountConfiguration : IEntityMappingConfiguration<OrganizerAccount>
	{
		public void Map(EntityTypeBuilder<OrganizerAccount> modelBuilder)
		{
			modelBuilder.HasKey(m => m.Id);
			modelBuilder.Property(m => m.Id).HasColumnName("ID");
			modelBuilder.Property(m => m.OrganizerId).HasColumnName("VeranstalterInfoID");
			modelBuilder.Property(m => m.Currency).HasColumnName("Currency");

			// WithMany() has no argument because the organizer side has no collection of accounts,
			// so the relationship can be navigated only from the account.
			modelBuilder.HasOne(oa => oa.Organizer)
				.WithMany()
				.HasForeignKey(oa => oa.OrganizerId);

			modelBuilder.ToTable("tblOrganizerAccount");
		}
	}
}
