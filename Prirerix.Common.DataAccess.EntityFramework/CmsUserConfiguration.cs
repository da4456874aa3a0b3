/*
 * Maps CmsUser onto tblCmsUser, keyed by column ID.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Prirerix.Common.DataAccess.EntityFramework.Configurations.Interfaces;
using Prirerix.Common.Model;

namespace Prirerix.Common.DataAccess.EntityFramework.Configurations;

internal class CmsUserConfiguration : IEntityMappingConfiguration<CmsUser>
{
    public void Map(EntityTypeBuilder<CmsUser> modelBuilder)
    {
        modelBuilder.HasKey(m => m.Id);

        modelBuilder.Property(m => m.Id).HasColumnName("ID");
        // Several property names differ from their columns: LastName is stored in Name, FirstName
        // in VorName, Username in Benutzername and Password in Passwort, so queries on these
        // properties read and write those columns.
        modelBuilder.Property(m => m.LastName).HasColumnName("Name");
        modelBuilder.Property(m => m.FirstName).HasColumnName("VorName");
        modelBuilder.Property(m => m.Username).HasColumnName("Benutzername");
        modelBuilder.Property(m => m.Password).HasColumnName("Passwort");
        modelBuilder.Property(m => m.Email).HasColumnName("Email");

        modelBuilder.ToTable("tblCmsUser");
    }
}
