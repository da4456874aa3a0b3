/*
 * Maps message content rows to tblMessageContent. Map renames the columns, ties each content row
 * to a CommunicationLog through CommunicationId, and exposes its attachments as the
 * MessageAttachments collection. The key is left to EF Core's convention on the property named Id.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Prirerix.Common.DataAccess.EntityFramework.Configurations.Interfaces;
using Prirerix.Common.Model;

namespace Prirerix.Common.DataAccess.EntityFramework.Configurations
{
    internal class MessageContentConfiguration : IEntityMappingConfiguration<MessageContent>
    {
        public void Map(EntityTypeBuilder<MessageContent> builder)
        {
            builder.Property(mc => mc.Id)
                .HasColumnName("ID");

            builder.Property(mc => mc.CommunicationId)
                .HasColumnName("CommunicationId");

            // BodyMessage is stored in the column MessageBody, whose words are in the reverse
            // order of the property name.
            builder.Property(mc => mc.BodyMessage)
                .HasColumnName("MessageBody");

            builder.Property(mc => mc.EmlFilePath)
                .HasColumnName("EmlFilePath");

            builder.Property(mc => mc.CreatedDate)
                .HasColumnName("CreatedDate");

            builder
                .HasOne(mc => mc.CommunicationLog)
                .WithMany(cl => cl.MessageContents)
                .HasForeignKey(mc => mc.CommunicationId);

            // This pair is also declared from the dependent side in
            // MessageAttachmentConfiguration, which EF Core merges into one relationship.
            builder
                .HasMany(mc => mc.MessageAttachments)
                .WithOne(ma => ma.MessageContent)
                .HasForeignKey(ma => ma.MessageContentId);

            builder.ToTable("tblMessageContent");
        }
    }
}
