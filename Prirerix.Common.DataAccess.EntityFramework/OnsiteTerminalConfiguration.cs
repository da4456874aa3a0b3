/*
 * Maps the onsite terminal entity onto table tblOnsiteTerminal, keyed by Id, with both properties
 * stored under same-named columns.
 */
using Prirerix.Common.DataAccess.EntityFramework.Configurations.Interfaces;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Prirerix.Common.Model;

namespace Prirerix.Common.DataAccess.EntityFramework.Configurations;

internal class OnsiteTerminalConfiguration : IEntityMappingConfiguration<OnsiteTerminal>
{
    public void Map(EntityTypeBuilder<OnsiteTerminal> modelBuilder)
    {
        // Id, not TerminalId, is the key, so TerminalId is not made unique here.
        modelBuilder.HasKey(m => m.Id);

        modelBuilder.Property(m => m.Id).HasColumnName("Id");
        modelBuilder.Property(m => m.TerminalId).HasColumnName("TerminalId");

        modelBuilder.ToTable("tblOnsiteTerminal");
    }
}
