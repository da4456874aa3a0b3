/*
 * Maps date ranges that are tied to an activity by ActivityId onto
 * tblExperiencebankActivityExclude for EF Core, keyed by Id.
 */
using Prirerix.Common.DataAccess.EntityFramework.Configurations.Interfaces;
using Prirerix.Common.Model;

using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Prirerix.Common.DataAccess.EntityFramework.Configurations
{
    internal class ExperienceBankActivityExcludeConfiguration : IEntityMappingConfiguration<ExperienceBankActivityExclude>
    {
        public void Map(EntityTypeBuilder<ExperienceBankActivityExclude> modelBuilder)
        {
            // primary key
            modelBuilder.HasKey(m => m.Id);

            // properties
            modelBuilder.Property(m => m.Id).HasColumnName("Id");
            // ActivityId is a plain column here: Map sets up no relationship or navigation to the
            // activity.
            modelBuilder.Property(m => m.ActivityId).HasColumnName("ActivityId");
            modelBuilder.Property(m => m.FromDate).HasColumnName("FromDate");
            modelBuilder.Property(m => m.ToDate).HasColumnName("ToDate");

            // table mappings
            modelBuilder.ToTable("tblExperiencebankActivityExclude");
        }
    }
}
