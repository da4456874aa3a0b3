/*
 * Maps the Tag entity onto the tblTag table for Entity Framework Core: Map sets Id as the primary
 * key, gives each of the four properties an explicit column name and names the table, with no
 * relationships declared.
 */
using System.Data.SqlTypes;
using Prirerix.Common.DataAccess.EntityFramework.Configurations.Interfaces;
using Prirerix.Common.Model;
using Prirerix.Common.Model.Interfaces;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;


namespace Prirerix.Common.DataAccess.EntityFramework.Configurations
{
    internal class TagConfiguration : IEntityMappingConfiguration<Tag>
    {
        public void Map(EntityTypeBuilder<Tag> modelBuilder)
        {
            // PRIMARY KEY
            modelBuilder.HasKey(m => m.Id);

            // Properties
            modelBuilder.Property(m => m.Id).HasColumnName("Id");
            // HasColumnName overrides the naming convention, so these database names stay fixed if
            // the properties are renamed.
            modelBuilder.Property(m => m.OrganizerId).HasColumnName("OrganizerId");
            modelBuilder.Property(m => m.TagType).HasColumnName("TagType");
            modelBuilder.Property(m => m.TagName).HasColumnName("TagName");

            // Table & Column Mappings
            modelBuilder.ToTable("tblTag");
        }
    }
}
