/*
 * Maps IpAddress onto tblIpAddress, where each row holds a begin and end address in both text and
 * numeric form, plus a country code and name.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Prirerix.Common.DataAccess.EntityFramework.Configurations
{
    public class IpAddressConfiguration : Interfaces.IEntityMappingConfiguration<Model.IpAddress>
    {
        public void Map(EntityTypeBuilder<Model.IpAddress> modelBuilder)
        {
            // Primary Key
            modelBuilder.HasKey(m => m.BeginIpNum);

            // Properties
            modelBuilder.Property(m => m.BeginIp).HasColumnName("beginIp");
            modelBuilder.Property(m => m.EndIp).HasColumnName("endIp");
            // BeginIpNum is also the primary key, so two rows with the same start number cannot
            // both be tracked or stored.
            modelBuilder.Property(m => m.BeginIpNum).HasColumnName("beginIpNum");
            modelBuilder.Property(m => m.EndIpNum).HasColumnName("endIpNum");
            modelBuilder.Property(m => m.CountryCode).HasColumnName("countryCode");
            modelBuilder.Property(m => m.CountryName).HasColumnName("countryName");

            modelBuilder.ToTable("tblIpAddress");
        }
    }
}
