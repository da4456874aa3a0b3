/*
 * Extension that applies an IEntityMappingConfiguration class to one entity in the model and
 * returns the builder so registrations can be chained.
 */
using Prirerix.Common.DataAccess.EntityFramework.Configurations.Interfaces;
using Microsoft.EntityFrameworkCore;


namespace Prirerix.Common.DataAccess.EntityFramework.Extensions
{
    public static class ModelBuilderExtensions
    {
        public static ModelBuilder RegisterEntityMapping<TEntity, TMapping>(this ModelBuilder builder)
            where TEntity : class
            where TMapping : IEntityMappingConfiguration<TEntity>
        {
            // TMapping has no new() constraint, so a type without a public parameterless
            // constructor fails here at run time, not at compile time.
            var mappingInstance = (IEntityMappingConfiguration<TEntity>)System.Activator.CreateInstance(typeof(TMapping));
            mappingInstance!.Map(builder.Entity<TEntity>());
            return builder;
        }
    }
}
