/*
 * Maps CountryVatRate onto tblLandVATRate. Each row holds a rate, the country it belongs to and
 * the date it applies from.
 */
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Prirerix.Common.DataAccess.EntityFramework.Configurations.Interfaces;
using Prirerix.Common.Model;

namespace Prirerix.Common.DataAccess.EntityFramework.Configurations
{
	public class CountryVatRateConfiguration : IEntityMappingConfiguration<CountryVatRate>
	{
		public void Map(EntityTypeBuilder<CountryVatRate> builder)
		{
			builder.HasKey(m => m.Id);

			builder.Property(m => m.Id).HasColumnName("ID");
			// CountryId is stored in the LandId column. No relationship to Country is configured
			// in this method.
			builder.Property(m => m.CountryId).HasColumnName("LandId");
			builder.Property(m => m.VatRate).HasColumnName("VATRate");
			builder.Property(m => m.StartingFrom).HasColumnName("StartingFrom");

			builder.ToTable("tblLandVATRate");
		}
	}
}
