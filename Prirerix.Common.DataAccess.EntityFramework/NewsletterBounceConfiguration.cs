/*
 * Maps the NewsletterBounce model to the table tblNewsletterBounces, keyed by Id in column ID,
 * with Email and Reason read from the Mail and Grund columns.
 */
using Prirerix.Common.DataAccess.EntityFramework.Configurations.Interfaces;
using Prirerix.Common.Model;

namespace Prirerix.Common.DataAccess.EntityFramework.Configurations;

public class NewsletterBounceConfiguration : IEntityMappingConfiguration<NewsletterBounce>
{
    /// <summary>
    /// The builder type is written out in full because this file has no using directive for its
    /// namespace.
    /// </summary>
    public void Map(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder<NewsletterBounce> builder)
    {
        builder.HasKey(m => m.Id);
        builder.Property(m => m.Id).HasColumnName("ID");
        builder.Property(m => m.Email).HasColumnName("Mail");
        builder.Property(m => m.Reason).HasColumnName("Grund");
        builder.Property(m => m.Count).HasColumnName("Count");
        builder.Property(m => m.Occurrence).HasColumnName("Occurrence");
        builder.ToTable("tblNewsletterBounces");
    }
}
