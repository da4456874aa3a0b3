/*
 * Maps TicketTypeInfo with a caller-supplied key and one parent ticket type, and removes six
 * custom-text properties from the EF model.
 */
using Prirerix.Common.DataAccess.EntityFramework.Configurations.Interfaces;
using Prirerix.PCClient.Models;

namespace Prirerix.PCClient.Repositories.Configurations
{
    public class TicketTypeInfoConfiguration : IEntityMappingConfiguration<TicketTypeInfo>
    {
        public void Map(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder<TicketTypeInfo> builder)
        {            
            builder.HasKey(m => m.Id);
            // As with Ticket, a new TicketTypeInfo needs its Id set before it is saved.
            builder.Property(m => m.Id).ValueGeneratedNever();

            builder.HasOne(ti => ti.TicketType)
                .WithMany(tt => tt.TicketTypeInfos)
                .HasForeignKey(ti => ti.TicketTypeId);

            // Columns dropped by migration RemoveTicketTypeInfoCustomTexts.
            builder.Ignore(ti => ti.CustomText1);
            builder.Ignore(ti => ti.CustomText2);
            builder.Ignore(ti => ti.CustomText3);
            builder.Ignore(ti => ti.CustomText4);
            // Ignored properties remain on the class, so values set on them are never saved to or
            // loaded from the database.
            builder.Ignore(ti => ti.CustomText1Mandatory);
            builder.Ignore(ti => ti.CustomText2Mandatory);
        }
    }
}
