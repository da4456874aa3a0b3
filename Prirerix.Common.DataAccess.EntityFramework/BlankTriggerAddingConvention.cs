/*
 * Marks each table-mapped entity type in the finished EF Core model as having a database trigger,
 * unless one of its declared triggers already names that table. This lets EF build its save
 * commands as it does for tables with triggers. It runs once, during model finalizing, and covers
 * both the main table and each table that entity splitting adds.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore.Metadata.Conventions;
using Microsoft.EntityFrameworkCore.Metadata.Conventions.Infrastructure;
using System.Linq;

public class BlankTriggerAddingConvention : IModelFinalizingConvention
{
    public virtual void ProcessModelFinalizing(IConventionModelBuilder modelBuilder, IConventionContext < IConventionModelBuilder > context)

    {
        foreach (IConventionEntityType entityType in modelBuilder.Metadata.GetEntityTypes())
        {
            // Null when the entity type is not mapped to a table, and then only its mapping
            // fragments are considered.
            var table = StoreObjectIdentifier.Create(entityType, StoreObjectType.Table);

            if (table is not null && entityType.GetDeclaredTriggers().All(t => t.GetDatabaseName(table.Value) is null))

            {
                // The trigger is named after its table, so tblPosChargeGroup gets
                // tblPosChargeGroup_Trigger; false records it as convention-level configuration
                // rather than data annotation.
                entityType.Builder.HasTrigger(table.Value.Name + "_Trigger", false);
            }

            foreach (IConventionEntityTypeMappingFragment fragment in entityType.GetMappingFragments(StoreObjectType.Table))

            {
                if (entityType.GetDeclaredTriggers().All(t => t.GetDatabaseName(fragment.StoreObject) is null))
                {
                    entityType.Builder.HasTrigger(fragment.StoreObject.Name + "_Trigger", false);
                }
            }
        }
    }
}
