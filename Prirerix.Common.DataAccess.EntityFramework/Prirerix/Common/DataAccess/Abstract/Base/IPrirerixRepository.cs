/*
 * Declares a repository contract whose methods are generic over any BaseEntity type: select,
 * insert, update, delete, raw SQL, and a Commit that returns an int.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using Prirerix.Common.Model.Base;

namespace Prirerix.Common.DataAccess.Abstract.Base
{
    public interface IPrirerixRepository
    {
        /// <summary>
        /// The predicate defaults to null; how null is treated is up to the implementation.
        /// </summary>
        IEnumerable<TEntity> Select<TEntity>(TEntity entity, Expression<Func<TEntity, bool>> predicate = null) where TEntity : BaseEntity;

        void Delete<TEntity>(TEntity entity) where TEntity : BaseEntity;

        void Update<TEntity>(TEntity entity) where TEntity : BaseEntity;

        void Insert<TEntity>(TEntity entity) where TEntity : BaseEntity;

        IEnumerable<TEntity> ExecuteSqlScript<TEntity>(string sqlCommand, params object[] sqlParams) where TEntity : BaseEntity;

        int Commit();
    }
}
