#region

using Microsoft.EntityFrameworkCore;
using Prirerix.PCClient.Models.Base;
using Prirerix.PCClient.Repositories.DbContext;

#endregion

namespace Prirerix.PCClient.Repositories.Base
{
    /// <summary>
    /// Shared base for repositories: stages inserts, updates and deletes on one PcClientDbContext,
    /// and nothing reaches the database until Commit is called.
    /// </summary>
    public class PcClientRepository : IPcClientRepository
    {
        #region C'Tor

        /// <summary>
        /// Protected, so only derived repositories can be built; each supplies the context it
        /// shares.
        /// </summary>
        protected PcClientRepository(PcClientDbContext dbContext)
        {
            DbContext = dbContext;
        }

        #endregion

        #region Methods

        public void Delete<TEntity>(TEntity entity) where TEntity : BaseModel
        {
            // Any tracked instance of the same type with the same Id is detached first; otherwise
            // attaching this instance would clash with it in the change tracker.
            var contextEntry = DbContext.ChangeTracker
                .Entries<TEntity>().FirstOrDefault(x => x.Entity.Id == entity.Id);
            if (contextEntry != null)
                contextEntry.State = EntityState.Detached;

            // Remove then tracks the passed instance as Deleted, so it needs only a valid Id.
            DbContext.Remove(entity);
        }

        public void Update<TEntity>(TEntity entity) where TEntity : BaseModel
        {
            // The search is limited to TEntity entries, as in Delete and Insert, so an entity of
            // another type with the same Id keeps its staged changes.
            var contextEntry = DbContext.ChangeTracker
                .Entries<TEntity>().FirstOrDefault(x => x.Entity.Id == entity.Id);
            if (contextEntry != null)
                contextEntry.State = EntityState.Detached;

            // Marks every property as modified, so the whole row is written back on Commit.
            DbContext.Entry(entity).State = EntityState.Modified;
        }

        public void Insert<TEntity>(TEntity entity) where TEntity : BaseModel
        {
            // A detached duplicate is left out of SaveChanges, so the passed instance is the one
            // that gets saved. Id 0 is a new row whose key the database gives, so it has no duplicate.
            var contextEntry = entity.Id == 0 ? null : DbContext.ChangeTracker
                .Entries<TEntity>().FirstOrDefault(x => x.Entity.Id == entity.Id);
            if (contextEntry != null)
                contextEntry.State = EntityState.Detached;

            DbContext.Set<TEntity>().Add(entity);
        }

        /// <summary>
        /// Writes all staged changes in one SaveChanges call; exceptions from it reach the caller.
        /// </summary>
        public void Commit()
        {
            DbContext.SaveChanges();
        }

        /// <summary>
        /// Drops all tracked entities, so later reads return fresh instances and no staged changes
        /// remain.
        /// </summary>
        public void ClearTracker()
        {
            DbContext.ChangeTracker.Clear();
        }

        #endregion

        #region Fields

        protected readonly PcClientDbContext DbContext;

        #endregion
    }
}
