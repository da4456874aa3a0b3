/*
 * Maps Tenant onto the tblTenant table for Entity Framework Core. Map marks Id as the key, stored
 * in a column named "ID", and names the Name, Code and free-mode flag columns. It then declares a
 * one-to-many link from a tenant to its LoginUserTenants rows.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Prirerix.Common.DataAccess.EntityFramework.Configurations.Interfaces;
using Prirerix.Common.Model;
using Prirerix.Common.Model.Interfaces;

namespace Prirerix.Common.DataAccess.EntityFramework.Configurations
{
    internal class TenantConfiguration : IEntityMappingConfiguration<Tenant>
    {
        /// <summary>
        /// Object Relational Mapping
        /// </summary>
        public void Map(EntityTypeBuilder<Tenant> modelBuilder)
        {
            // PRIMARY KEY
            modelBuilder.HasKey(m => m.Id);

            // Properties
            modelBuilder.Property(m => m.Id).HasColumnName("ID");
            modelBuilder.Property(m => m.Name).HasColumnName("Name");
            modelBuilder.Property(m => m.Code).HasColumnName("Code");
            // In the relationship that follows, LoginUserTenant is the dependent side: its
            // TenantId holds the owning tenant's Id. Tenant.LoginUserTenants and
            // LoginUserTenant.Tenant are the two navigations of this one relationship.
            modelBuilder.Property(m => m.ApplyFreeModeEventInEventCalc).HasColumnName("ApplyFreeModeEventInEventCalc");
            // Relationships
            modelBuilder.HasMany(m => m.LoginUserTenants)
                .WithOne(t => t.Tenant)
                .HasForeignKey(e => e.TenantId);
            
            // Table & Column Mappings
            modelBuilder.ToTable("tblTenant");
        }
    }
}
