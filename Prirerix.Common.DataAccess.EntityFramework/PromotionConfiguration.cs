/*
 * Tells Entity Framework Core how the Promotion entity is stored: the table and column each
 * property reads and writes, its single-column primary key, and its links to Event, Organizer and
 * PromotionCodes. The link from Promotion to its point-of-sale rows is set up from the other side,
 * in PromotionPointOfSaleConfiguration.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Prirerix.Common.DataAccess.EntityFramework.Configurations.Interfaces;
using Prirerix.Common.Model;

namespace Prirerix.Common.DataAccess.EntityFramework.Configurations;

internal class PromotionConfiguration : IEntityMappingConfiguration<Promotion>
{
    public void Map(EntityTypeBuilder<Promotion> modelBuilder)
    {
        // Id is the only key. Its column is "ID" rather than the property name, and EF Core would
        // otherwise use the property name, so every property whose column name differs needs its
        // HasColumnName call or queries will name a column that does not exist.
        modelBuilder.HasKey(p => p.Id);
        modelBuilder.Property(p => p.Id).HasColumnName("ID");
        // OrganizerId is read from the column "UserID". The Organizer relationship below uses this
        // same property as its foreign key, so both follow any change to it.
        modelBuilder.Property(p => p.OrganizerId).HasColumnName("UserID");
        modelBuilder.Property(p => p.EventId).HasColumnName("EventId");

        modelBuilder.Property(p => p.TicketTypeId).HasColumnName("VeranstalterTicketId");
        modelBuilder.Property(p => p.Price).HasColumnName("Price");
        modelBuilder.Property(p => p.IsDiscount).HasColumnName("IsDiscount");
        modelBuilder.Property(p => p.IsDiscountInPercentage).HasColumnName("DiscountInPer");
        modelBuilder.Property(p => p.Discount).HasColumnName("Discount");
        modelBuilder.Property(p => p.MaxDiscountedTicketsPerOrder).HasColumnName("MaxDiscountedTickets");
        modelBuilder.Property(p => p.PromotionAcceptedText).HasColumnName("PromotionAcceptedText");
        modelBuilder.Property(p => p.IsUnlockTicketType).HasColumnName("UnlockVeranstalterTicket");
        modelBuilder.Property(p => p.TotalPromoTickets).HasColumnName("TotalPromoTickets");
        modelBuilder.Property(p => p.EventGroupId).HasColumnName("EventGroupID");
        modelBuilder.Property(p => p.TicketTypesGroup).HasColumnName("VeranstalterTicketGroup");
        modelBuilder.Property(p => p.UnlockTicketTypeGroup).HasColumnName("UnlockVeranstalterTicketGroup");
        modelBuilder.Property(p => p.Description).HasColumnName("Description");
        modelBuilder.Property(p => p.DateCreated).HasColumnName("Created");
        modelBuilder.Property(p => p.DateModified).HasColumnName("DateModified");
        modelBuilder.Property(p => p.Start).HasColumnName("Start");
        modelBuilder.Property(p => p.Stop).HasColumnName("Stop");
        modelBuilder.Property(p => p.IsUserDefined).HasColumnName("IsUserDefined");

        modelBuilder.Property(p => p.OrderLevel).HasColumnName("OrderLevel");
        // The property MaxNumberOfTicketsPerEvent is stored in the column
        // "MaxNumberOfTicketsPerDay". The string, not the property name, decides which column is
        // read.
        modelBuilder.Property(p => p.MaxNumberOfTicketsPerEvent).HasColumnName("MaxNumberOfTicketsPerDay");
        modelBuilder.Property(p => p.IsVoucher).HasColumnName("IsVoucher");
        modelBuilder.Property(p => p.FolderId).HasColumnName("FolderId");
        modelBuilder.Property(p => p.UsageLimit).HasColumnName("UsageLimit");
        modelBuilder.Property(p => p.CreatedBy).HasColumnName("CreatedBy");
        modelBuilder.Property(p => p.ModifiedBy).HasColumnName("ModifiedBy");

        // Each Promotion points to at most one Event through EventId, and Event.Promotions
        // collects the promotions that point to it.
        modelBuilder.HasOne(p => p.Event).WithMany(e => e.Promotions).HasForeignKey(p => p.EventId);

        // The foreign key sits on the code row: each code's PromotionId names the Promotion it
        // belongs to.
        modelBuilder.HasMany(p => p.PromotionCodes).WithOne(pc => pc.Promotion)
            .HasForeignKey(pc => pc.PromotionId);

        // WithMany() with no lambda gives the organizer type no collection of promotions, so this
        // link can only be followed from Promotion.
        modelBuilder.HasOne(p => p.Organizer).WithMany().HasForeignKey(p => p.OrganizerId);

        // The table name does not match the entity name, so EF Core's default table name would
        // miss it and this call is needed.
        modelBuilder.ToTable("tblPromotioncode");
    }
}
