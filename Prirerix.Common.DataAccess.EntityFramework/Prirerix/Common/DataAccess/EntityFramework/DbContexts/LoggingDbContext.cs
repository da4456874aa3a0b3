/*
 * EF Core context for API log records: it exposes PrirerixApiLog rows and builds its model only
 * from PrirerixApiLogConfiguration through RegisterEntityMapping.
 */
using Microsoft.EntityFrameworkCore;
using Prirerix.Common.DataAccess.Abstract.Base;
using Prirerix.Common.DataAccess.EntityFramework.Configurations;
using Prirerix.Common.DataAccess.EntityFramework.Extensions;
using Prirerix.Common.Model;

namespace Prirerix.Common.DataAccess.EntityFramework.DbContexts
{
    public class LoggingDbContext : DbContext, IPrirerixDbContext
    {
        /// <summary>
        /// Options typed to this context let a container keep its configuration apart from that of
        /// other contexts.
        /// </summary>
        public LoggingDbContext(DbContextOptions<LoggingDbContext> options)
            : base(options)
        {
        }
        public DbSet<PrirerixApiLog> PrirerixApiLogs => this.Set<PrirerixApiLog>();

        protected override void OnModelCreating(ModelBuilder modelBuilder)
        {
            modelBuilder.RegisterEntityMapping<PrirerixApiLog, PrirerixApiLogConfiguration>();
        }
    }
}
