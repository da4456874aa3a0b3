/*
 * Maps ScheduledCustomEmail to tblScheduledCustomEmail: the email type, the recipient, the period,
 * the date, an active flag and the login user it references. Its link rows to communication logs
 * are declared here and also in the link entity's own mapping.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Prirerix.Common.DataAccess.EntityFramework.Configurations.Interfaces;
using Prirerix.Common.Model;

namespace Prirerix.Common.DataAccess.EntityFramework.Configurations
{
    public class ScheduledCustomEmailConfiguration : IEntityMappingConfiguration<ScheduledCustomEmail>
    {
        public void Map(EntityTypeBuilder<ScheduledCustomEmail> builder)
        {
            builder.HasKey(m => m.Id);
            builder.Property(m => m.Id).HasColumnName("ID");
            builder.Property(m => m.TypeOfEmail).HasColumnName("TypeOfEmail");
            builder.Property(m => m.MailTo).HasColumnName("MailTo");
            builder.Property(m => m.Period).HasColumnName("Period");
            builder.Property(m => m.LoginUserId).HasColumnName("LoginUserID");
            builder.Property(m => m.Date).HasColumnName("Date");
            builder.Property(m => m.Active).HasColumnName("Active");
            // Mirrors the relationship in ScheduledCustomEmailCommunicationLogConfiguration; both
            // declarations must keep ScheduledCustomEmailId as the foreign key.
            builder
                .HasMany(m => m.ScheduledCustomEmailCommunicationLogs)
                .WithOne(scecl => scecl.ScheduledCustomEmail)
                .HasForeignKey(scecl => scecl.ScheduledCustomEmailId);
            // WithMany() without an argument means the login user type has no collection of
            // scheduled emails.
            builder
                .HasOne(m => m.LoginUser)
                .WithMany()
                .HasForeignKey(sce => sce.LoginUserId);
            builder.ToTable("tblScheduledCustomEmail");
        }
    }
}
