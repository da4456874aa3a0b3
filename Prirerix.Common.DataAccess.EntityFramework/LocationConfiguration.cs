/*
 * Maps Location onto tblLocation, with Id as the key and each scalar property bound to a column of
 * the same name. A location belongs to one Country through CountryId and has three collections,
 * Events, LocationInfos and LocationToLocationTypes. Each item in those collections points back to
 * its location through its own LocationId.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Prirerix.Common.Model;

namespace Prirerix.Common.DataAccess.EntityFramework.Configurations
{
    class LocationConfiguration : Interfaces.IEntityMappingConfiguration<Model.Location>
    {
        public void Map(EntityTypeBuilder<Model.Location> modelBuilder)
        {
            // Primary Key
            modelBuilder.HasKey(m => m.Id);

            // Properties
            modelBuilder.Property(m => m.Id).HasColumnName("ID");
            modelBuilder.Property(m => m.IsActive).HasColumnName("IsActive");
            modelBuilder.Property(m => m.CountryId).HasColumnName("CountryId");
            modelBuilder.Property(m => m.Latitude).HasColumnName("Latitude");
            modelBuilder.Property(m => m.Longitude).HasColumnName("Longitude");
            modelBuilder.Property(m => m.Phone).HasColumnName("Phone");
            modelBuilder.Property(m => m.StandardLanguageId).HasColumnName("StandardLanguageId");
            modelBuilder.Property(m => m.Email).HasColumnName("Email");
            // OrganizerId is stored as a plain column only, and no Organizer link is declared for
            // it here.
            modelBuilder.Property(m => m.OrganizerId).HasColumnName("OrganizerId");
            modelBuilder.Property(m => m.DateCreated).HasColumnName("DateCreated");
            modelBuilder.Property(m => m.DateEdited).HasColumnName("DateEdited");

            // Relationships
            modelBuilder.HasOne(m => m.Country)
                .WithMany(c => c.Locations)
                .HasForeignKey(m => m.CountryId);

            // None of the four links calls IsRequired, so whether a Location needs a Country, or
            // an Event needs a Location, depends on whether the foreign key property is nullable.
            modelBuilder.HasMany(m => m.Events)
                .WithOne(e => e.Location)
                .HasForeignKey(e => e.LocationId);

            modelBuilder.HasMany(m => m.LocationInfos)
                .WithOne(li => li.Location)
                .HasForeignKey(li => li.LocationId);

            modelBuilder.HasMany(m => m.LocationToLocationTypes)
                .WithOne(ltly => ltly.Location)
                .HasForeignKey(ltly => ltly.LocationId);

            modelBuilder.ToTable("tblLocation");
        }
    }
}
