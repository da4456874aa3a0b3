/*
 * Maps the NewsletterBlacklist model to the table tblNewsletterBlacklist, with Id as the primary
 * key stored in column ID and Email read from PersonEmail; the other properties use columns of the
 * same name.
 */
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Prirerix.Common.DataAccess.EntityFramework.Configurations.Interfaces;
using Prirerix.Common.Model;

namespace Prirerix.Common.DataAccess.EntityFramework.Configurations
{
    internal class NewsletterBlacklistConfiguration : IEntityMappingConfiguration<NewsletterBlacklist>
    {
        public void Map(EntityTypeBuilder<NewsletterBlacklist> modelBuilder)
        {
            // The key lets EF Core track, update and delete single blacklist rows.
            modelBuilder.HasKey(m => m.Id);
            modelBuilder.Property(m => m.Id).HasColumnName("ID");
            modelBuilder.Property(m => m.Email).HasColumnName("PersonEmail");
            modelBuilder.Property(m => m.NewsletterBlocked).HasColumnName("NewsletterBlocked");
            modelBuilder.Property(m => m.Date).HasColumnName("Date");
            modelBuilder.Property(m => m.NewsletterType).HasColumnName("NewsletterType");
            modelBuilder.ToTable("tblNewsletterBlacklist");
        }
    }
}
