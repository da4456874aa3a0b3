/*
 * Maps ThirdPartyApplicationLog onto tblThirdPartyApplicationLog for Entity Framework Core. Map
 * sets Id as the key and fixes ten column names. It then declares two many-to-one links, one to
 * Order through OrderId and one to ScanLog through ScanLogId. Each parent exposes its logs back as
 * ThirdPartyApplicationLogs.
 */
using System;
using System.Linq;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Prirerix.Common.DataAccess.EntityFramework.Configurations.Interfaces;
using Prirerix.Common.Model;
using Prirerix.Common.Model.Interfaces;

namespace Prirerix.Common.DataAccess.EntityFramework.Configurations
{
    internal class ThirdPartyApplicationLogConfiguration : IEntityMappingConfiguration<ThirdPartyApplicationLog>
    {
        /// <summary>
        /// Object Relational Mapping
        /// </summary>
        public void Map(EntityTypeBuilder<ThirdPartyApplicationLog> modelBuilder)
        {
            // PRIMARY KEY
            modelBuilder.HasKey(m => m.Id);


            // Properties
            modelBuilder.Property(m => m.Id).HasColumnName("ID");
            modelBuilder.Property(m => m.InvoiceNumber).HasColumnName("InvoiceNumber");
            // OrderID here and ScanLogId below are also the foreign keys of the two relationships,
            // so these column names are the ones the joins use.
            modelBuilder.Property(m => m.OrderId).HasColumnName("OrderID");
            modelBuilder.Property(m => m.ApplicationId).HasColumnName("ApplicationID");
            modelBuilder.Property(m => m.DateCreated).HasColumnName("DateCreated");
            modelBuilder.Property(m => m.ObjectType).HasColumnName("ObjectType");
            modelBuilder.Property(m => m.ActionType).HasColumnName("ActionType");
            modelBuilder.Property(m => m.Status).HasColumnName("Status");
            modelBuilder.Property(m => m.ScanLogId).HasColumnName("ScanLogId");
            modelBuilder.Property(m => m.Message).HasColumnName("Message");

            // Relationships          
            modelBuilder.HasOne<Order>(tpal => tpal.Order)
                .WithMany(o => o.ThirdPartyApplicationLogs)
                .HasForeignKey(tpal => tpal.OrderId);

            // Whether each log must point to a scan log follows from the type of ScanLogId: a
            // nullable type makes this relationship optional, and a non-nullable one makes it
            // required.
            modelBuilder.HasOne<ScanLog>(tpal => tpal.ScanLog)
                .WithMany(sl => sl.ThirdPartyApplicationLogs)
                .HasForeignKey(tpal => tpal.ScanLogId); 

            // Table & Column Mappings
            modelBuilder.ToTable("tblThirdPartyApplicationLog");

        }
    }
}
