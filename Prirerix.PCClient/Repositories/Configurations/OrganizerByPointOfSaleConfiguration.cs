/*
 * Maps OrganizerByPointOfSale, which links one Organizer through OrganizerId and one PointOfSale
 * through PointOfSaleId, with Organizer listing these rows as OrganizerByPointOfSales.
 */
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Prirerix.Common.DataAccess.EntityFramework.Configurations.Interfaces;
using Prirerix.PCClient.Models;

namespace Prirerix.PCClient.Repositories.Configurations;

public class OrganizerByPointOfSaleConfiguration : IEntityMappingConfiguration<OrganizerByPointOfSale>
{
    public void Map(EntityTypeBuilder<OrganizerByPointOfSale> builder)
    {
        builder.HasKey(m => m.Id);

        builder.HasOne(m => m.Organizer)
            .WithMany(o => o.OrganizerByPointOfSales)
            .HasForeignKey(ep => ep.OrganizerId);

        builder.HasOne(m => m.PointOfSale)
            .WithMany()
            .HasForeignKey(e => e.PointOfSaleId);
    }
}
