/*
 * Maps the API log entity onto the tblPrirerixApiLog table through the EF Core fluent builder,
 * with Id as the primary key and every listed property given an explicit column name.
 */
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Prirerix.Common.DataAccess.EntityFramework.Configurations.Interfaces;
using Prirerix.Common.Model;

namespace Prirerix.Common.DataAccess.EntityFramework.Configurations
{
    internal class PrirerixApiLogConfiguration : IEntityMappingConfiguration<PrirerixApiLog>
    {
        public void Map(EntityTypeBuilder<PrirerixApiLog> modelBuilder)
        {
            modelBuilder.HasKey(m => m.Id);
            // Explicit names fix each column, so renaming a property in the model leaves its
            // database column unchanged; Id and LoginUserId map to columns ending in upper-case
            // ID.
            modelBuilder.Property(m => m.Id).HasColumnName("ID");
            modelBuilder.Property(m => m.LoginUserId).HasColumnName("LoginUserID");
            modelBuilder.Property(m => m.Timestamp).HasColumnName("Timestamp");
            modelBuilder.Property(m => m.QueryString).HasColumnName("QueryString");
            modelBuilder.Property(m => m.Route).HasColumnName("Route");
            modelBuilder.Property(m => m.Body).HasColumnName("Body");
            modelBuilder.Property(m => m.HttpMethod).HasColumnName("HttpMethod");
            modelBuilder.Property(m => m.EndTime).HasColumnName("EndTime");
            modelBuilder.Property(m => m.Client).HasColumnName("Client");
            modelBuilder.Property(m => m.StatusCode).HasColumnName("StatusCode");

            modelBuilder.ToTable("tblPrirerixApiLog");
        }
    }
}
