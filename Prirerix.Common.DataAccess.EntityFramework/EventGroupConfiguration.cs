/*
 * Maps EventGroup onto tblEventGroup and sets up its three relationships: each group belongs to
 * one organizer, links to events through EventGroupEvent rows, and has a collection of time slot
 * schedules. The EventGroupEvents relationship is also declared from the other end in
 * EventGroupEventConfiguration, so the two declarations must stay in step.
 */
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using System.Reflection.Emit;
using Prirerix.Common.DataAccess.EntityFramework.Configurations.Interfaces;
using Prirerix.Common.Model;

namespace Prirerix.Common.DataAccess.EntityFramework.Configurations
{
    public class EventGroupConfiguration : IEntityMappingConfiguration<EventGroup>
    {
        public void Map(EntityTypeBuilder<EventGroup> builder)
        {
            builder.HasKey(m => m.Id);

            builder.Property(m => m.Id).HasColumnName("ID");
            // OrganizerId is stored in a column whose name differs from the property, and it is
            // the foreign key used for the Organizer relationship below.
            builder.Property(m => m.OrganizerId).HasColumnName("VeranstalterID");
            builder.Property(m => m.GroupName).HasColumnName("GroupName");
            builder.Property(m => m.CreatedDate).HasColumnName("CreatedDate");
            builder.Property(m => m.BannerImagePath).HasColumnName("BannerImagePath");
            builder.Property(m => m.AdditionalText).HasColumnName("AdditionalText");
            builder.Property(m => m.TenantId).HasColumnName("TenantId");
            builder.Property(m => m.GoogleAnalytics4Tracker).HasColumnName("GoogleAnalytics4Tracker");
            builder.Property(m => m.FacebookPixelId).HasColumnName("FacebookPixelId");
            builder.Property(m => m.FacebookPixelAccessToken).HasColumnName("FacebookPixelAccessToken");
            builder.Property(m => m.ModifiedDate).HasColumnName("ModifiedDate");
            builder.Property(m => m.ModifiedBy).HasColumnName("ModifiedBy");

            builder.HasOne(eg => eg.Organizer)
                .WithMany(o => o.EventGroups)
                .HasForeignKey(eg => eg.OrganizerId);

            // The same navigations and foreign key appear in EventGroupEventConfiguration, so
            // changing the navigations or key on one side only makes the two declarations
            // disagree.
            builder.HasMany(eg => eg.EventGroupEvents)
                .WithOne(ege => ege.EventGroup)
                .HasForeignKey(eg => eg.EventGroupId);

            builder.HasMany(eg => eg.TimeSlotSchedules)
                .WithOne(tss => tss.EventGroup)
                .HasForeignKey(tss => tss.EventGroupId);

            builder.ToTable("tblEventGroup");
        }
    }
}
