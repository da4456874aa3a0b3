/*
 * Maps attachments to tblMessageAttachments, storing a file name, file data and extension per row.
 * Each attachment is linked to its MessageContent through MessageContentId. The key is left to EF
 * Core's convention on the property named Id.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Prirerix.Common.DataAccess.EntityFramework.Configurations.Interfaces;
using Prirerix.Common.Model;

namespace Prirerix.Common.DataAccess.EntityFramework.Configurations
{
    internal class MessageAttachmentConfiguration : IEntityMappingConfiguration<MessageAttachment>
    {
        public void Map(EntityTypeBuilder<MessageAttachment> builder)
        {
            builder.Property(ma => ma.Id)
                .HasColumnName("ID");

            builder.Property(ma => ma.MessageContentId)
                .HasColumnName("MessageContentId");

            builder.Property(ma => ma.FileName)
                .HasColumnName("FileName");

            builder.Property(ma => ma.FileData)
                .HasColumnName("FileData");

            builder.Property(ma => ma.Extension)
                .HasColumnName("Extension");

            // MessageContentConfiguration declares this same relationship from the principal side,
            // so both must keep the same navigations and foreign key.
            builder
                .HasOne(ma => ma.MessageContent)
                .WithMany(mc => mc.MessageAttachments)
                .HasForeignKey(ma => ma.MessageContentId);

            builder.ToTable("tblMessageAttachments");
        }
    }
}
