/*
 * Maps the OrganizerAppLog entity onto the tblOrganizerAppLog table for Entity Framework Core,
 * with Id as the primary key and every mapped column named explicitly.
 */
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Prirerix.Common.DataAccess.EntityFramework.Configurations.Interfaces;
using Prirerix.Common.Model;
using System.Linq.Expressions;
using Microsoft.EntityFrameworkCore;


namespace Prirerix.Common.DataAccess.EntityFramework.Configurations
{
    /// <summary>
    /// configurations for the OrganizerAppLog entity
    /// </summary>
    internal class OrganizerAppLogConfiguration : IEntityMappingConfiguration<OrganizerAppLog>
    {
        /// <summary>
        /// configurations to map the entity
        /// </summary>
        /// <param name="modelBuilder"></param>
        public void Map(EntityTypeBuilder<OrganizerAppLog> modelBuilder)
        {
            modelBuilder.HasKey(m => m.Id);
            // Pinning each column name keeps the database column fixed even if the C# property is
            // later renamed.
            modelBuilder.Property(m => m.Id).HasColumnName("Id");
            modelBuilder.Property(m => m.OrganizerAppId).HasColumnName("OrganizerAppId");
            modelBuilder.Property(m => m.Date).HasColumnName("Date");
            modelBuilder.Property(m => m.Status).HasColumnName("Status");
            modelBuilder.Property(m => m.Message).HasColumnName("Message");
            // The table name is set explicitly instead of being derived from the class or DbSet
            // name.
            modelBuilder.ToTable("tblOrganizerAppLog");
        }
    }
}
