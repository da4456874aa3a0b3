/*
 * Maps the CommunicationLog entity onto the tblCommunicationLog table and gives each property its
 * column name. It also sets up three relationships: each log belongs to one Event, and each log
 * has many scheduled custom email links and many message contents. Map only records settings on
 * the builder it is given. EF Core gathers these settings into one model before use, so the order
 * of the calls inside Map does not change the result.
 */
using Prirerix.Common.DataAccess.EntityFramework.Configurations.Interfaces;
using Prirerix.Common.Model;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Prirerix.Common.DataAccess.EntityFramework.Configurations
{
    internal class CommunicationLogConfiguration : IEntityMappingConfiguration<CommunicationLog>
    {
        public void Map(EntityTypeBuilder<CommunicationLog> builder)
        {
            // There is no HasKey call here, so the key comes from EF Core conventions or from
            // attributes on the model. Id is stored in the ID column.
            builder.Property(cl => cl.Id).HasColumnName("ID");
            builder.Property(cl => cl.MailFrom).HasColumnName("MailFrom");
            builder.Property(cl => cl.MailTo).HasColumnName("MailTo");
            builder.Property(cl => cl.MailSubject).HasColumnName("MailSubject");
            builder.Property(cl => cl.TypeOfEmail).HasColumnName("TypeOfEmail");
            // The table name applies to the whole entity, even though this call sits between the
            // property mappings.
            builder.ToTable("tblCommunicationLog");
            builder.Property(cl => cl.MailCc).HasColumnName("MailCC");
            builder.Property(cl => cl.MailBcc).HasColumnName("MailBCC");
            builder.Property(cl => cl.MailReplyTo).HasColumnName("ReplyTo");
            builder.Property(cl => cl.IsMailSent).HasColumnName("IsMailSent");
            builder.Property(cl => cl.CreatedDate).HasColumnName("CreatedDate");
            builder.Property(cl => cl.MailSentDate).HasColumnName("MailSentDate");
            builder.Property(cl => cl.LastTriedMailSendDate).HasColumnName("LastTriedMailSendDate");
            // EventId is the foreign key to Event and is stored in the EventID column mapped
            // further down. The Event side reaches these logs through CommunicationLogs.
            builder.HasOne(cl => cl.Event).WithMany(e => e.CommunicationLogs).HasForeignKey(m => m.EventId);
            builder.HasMany(cl => cl.ScheduledCustomEmailCommunicationLogs).WithOne(scecl => scecl.CommunicationLog).HasForeignKey(m => m.CommunicationLogId);
            // Message contents point back through their CommunicationId property, not a property
            // named CommunicationLogId, so a rename on either side has to be mirrored here.
            builder.HasMany(cl => cl.MessageContents).WithOne(mc => mc.CommunicationLog).HasForeignKey(mc => mc.CommunicationId);
            builder.Property(cl => cl.Priority).HasColumnName("Priority");
            builder.Property(cl => cl.InvoiceNumber).HasColumnName("InvoiceNumber");
            builder.Property(cl => cl.EventId).HasColumnName("EventID");
            builder.Property(cl => cl.ChannelType).HasColumnName("ChannelType");
            builder.Property(cl => cl.XmlData).HasColumnName("XmlData");
            builder.Property(cl => cl.DesignatedServer).HasColumnName("DesignatedServer");
            builder.Property(cl => cl.SendAsHtml).HasColumnName("SendAsHTML");
            builder.Property(cl => cl.LanguageId).HasColumnName("LanguageID");
            builder.Property(cl => cl.SenderName).HasColumnName("SenderName");
            builder.Property(cl => cl.OrganizerSmtpSettingsId).HasColumnName("OrganizerSmtpSettingsId");
            builder.Property(cl => cl.Attempt).HasColumnName("Attempt");
        }
    }
}
