/*
 * Base for repositories that run generic CRUD against a PrirerixDbContext. Insert, Update and
 * Delete only change what the context tracks, and nothing reaches the database until Commit calls
 * SaveChanges, so callers must commit on the same instance. Select loads its results into memory,
 * while ExecuteSqlScript returns a query that runs only when enumerated.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using Microsoft.EntityFrameworkCore;
using Prirerix.Common.DataAccess.Abstract.Base;
using Prirerix.Common.DataAccess.EntityFramework.DbContexts;
using Prirerix.Common.Model.Base;

namespace Prirerix.Common.DataAccess.EntityFramework.Repository
{
    public abstract class PrirerixRepository : IPrirerixRepository
    {
        protected readonly PrirerixDbContext DbContext;

        protected PrirerixRepository(IPrirerixDbContext dbContext)
        {
            // Throws InvalidCastException if the context passed in isn't a PrirerixDbContext.
            this.DbContext = (PrirerixDbContext)dbContext;
            // The timeout is in seconds, so 15000 lets each command run a little over four hours.
            this.DbContext.Database.SetCommandTimeout(15000);
        }

        public IEnumerable<TEntity> Select<TEntity>(TEntity entity, Expression<Func<TEntity, bool>> predicate = null) where TEntity : BaseEntity
        {
            // With no predicate the whole table is loaded; otherwise the filter is translated to
            // SQL, and ToList runs it.
            return predicate is null ? this.DbContext.Set<TEntity>().ToList() : this.DbContext.Set<TEntity>().Where(predicate).ToList();
        }

        public void Delete<TEntity>(TEntity entity) where TEntity : BaseEntity
        {
            this.DbContext.Set<TEntity>().Remove(entity);
        }

        public void Update<TEntity>(TEntity entity) where TEntity : BaseEntity
        {
            // Begins tracking the graph reachable from the entity, marking entities whose keys are
            // set as modified.
            this.DbContext.Update(entity);
        }

        public void Insert<TEntity>(TEntity entity) where TEntity : BaseEntity
        {
            this.DbContext.Set<TEntity>().Add(entity);
        }

        public IEnumerable<TEntity> ExecuteSqlScript<TEntity>(string sqlCommand, params object[] sqlParams) where TEntity : BaseEntity
        {
            // Placeholders such as {0} in the command are filled from sqlParams as database
            // parameters; the query is deferred, so the context must still be alive when it is
            // enumerated.
            return this.DbContext.Set<TEntity>().FromSqlRaw(sqlCommand, sqlParams);
        }

        public int Commit()
        {
            // Returns the number of state entries written to the database.
            return this.DbContext.SaveChanges();
        }
    }
}
