/*
 * Maps the EventDbCode entity for Entity Framework Core onto the tblEventDBCode table, keyed on
 * Id, with every property bound to an explicit column name.
 */
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Prirerix.Common.DataAccess.EntityFramework.Configurations.Interfaces;
using Prirerix.Common.Model;

namespace Prirerix.Common.DataAccess.EntityFramework.Configurations
{
    internal class EventDbCodeConfiguration : IEntityMappingConfiguration<EventDbCode>
    {
        public void Map(EntityTypeBuilder<EventDbCode> builder)
        {
            builder.HasKey(m => m.Id);

            builder.Property(m => m.Id).HasColumnName("ID");
            builder.Property(m => m.EventId).HasColumnName("EventID");
            // TicketTypeId and OrganizerId are stored under column names unlike their property
            // names, so renaming either property leaves the database column unchanged.
            builder.Property(m => m.TicketTypeId).HasColumnName("VeranstalterticketID");
            builder.Property(m => m.OrganizerId).HasColumnName("VeranstalterID");
            builder.Property(m => m.Used).HasColumnName("Used");
            builder.Property(m => m.InvitationCode).HasColumnName("Invitationcode");

            builder.ToTable("tblEventDBCode");
        }
    }
}
