using Microsoft.EntityFrameworkCore;
using Prirerix.Common.Model;
using Prirerix.Common.DataAccess.EntityFramework.Configurations.Interfaces;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Prirerix.Common.DataAccess.EntityFramework.Configurations
{
	/// <summary>
	/// Configuration of the TicketUniqueKey entity
	/// </summary>
	class TicketUniqueKeyConfiguration : IEntityMappingConfiguration<TicketUniqueKey>
	{
		/// <summary>
		/// Map model to ef entity
		/// </summary>
		/// <param name="modelBuilder">ef entity model builder</param>
		public void Map(EntityTypeBuilder<TicketUniqueKey> modelBuilder)
		{
            // Keyless: EF never tracks or saves these rows, and with no table mapped they can only
            // come from a query's result set.
            modelBuilder.HasNoKey();
			// Result columns must be named "rn" and "i" exactly for the values to bind.
			modelBuilder.Property(m => m.UniqueKey).HasColumnName("rn");
			modelBuilder.Property(m => m.Index).HasColumnName("i");
		}
	}
}
