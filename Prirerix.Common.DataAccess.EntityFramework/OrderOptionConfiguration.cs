/*
 * Maps the OrderOption entity onto the tblOrderOption table for Entity Framework Core. Map sets
 * the primary key, binds each property to an explicitly named column and ties every option row to
 * exactly one order through OrderId.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Prirerix.Common.DataAccess.EntityFramework.Configurations.Interfaces;
using Prirerix.Common.Model;

namespace Prirerix.Common.DataAccess.EntityFramework.Configurations
{
    class OrderOptionConfiguration : IEntityMappingConfiguration<OrderOption>
    {
        public void Map(EntityTypeBuilder<OrderOption> modelBuilder)
        {
            // Id is the primary key, and its column is spelled ID on the next line, so that
            // explicit name matters. Every other property below has exactly the same name as its
            // column.
            modelBuilder.HasKey(m => m.Id);
            modelBuilder.Property(m => m.Id).HasColumnName("ID");
            modelBuilder.Property(m => m.OrderId).HasColumnName("OrderId");
            // Option1 through Option25 are stored as separate flat columns, so adding another
            // option means a new model property, a new line here and a matching table column.
            modelBuilder.Property(m => m.Option1).HasColumnName("Option1");
            modelBuilder.Property(m => m.Option2).HasColumnName("Option2");
            modelBuilder.Property(m => m.Option3).HasColumnName("Option3");
            modelBuilder.Property(m => m.Option4).HasColumnName("Option4");
            modelBuilder.Property(m => m.Option5).HasColumnName("Option5");
            modelBuilder.Property(m => m.Option6).HasColumnName("Option6");
            modelBuilder.Property(m => m.Option7).HasColumnName("Option7");
            modelBuilder.Property(m => m.Option8).HasColumnName("Option8");
            modelBuilder.Property(m => m.Option9).HasColumnName("Option9");
            modelBuilder.Property(m => m.Option10).HasColumnName("Option10");
            modelBuilder.Property(m => m.Option11).HasColumnName("Option11");
            modelBuilder.Property(m => m.Option12).HasColumnName("Option12");
            modelBuilder.Property(m => m.Option13).HasColumnName("Option13");
            modelBuilder.Property(m => m.Option14).HasColumnName("Option14");
            modelBuilder.Property(m => m.Option15).HasColumnName("Option15");
            modelBuilder.Property(m => m.Option16).HasColumnName("Option16");
            modelBuilder.Property(m => m.Option17).HasColumnName("Option17");
            modelBuilder.Property(m => m.Option18).HasColumnName("Option18");
            modelBuilder.Property(m => m.Option19).HasColumnName("Option19");
            modelBuilder.Property(m => m.Option20).HasColumnName("Option20");
            modelBuilder.Property(m => m.Option21).HasColumnName("Option21");
            modelBuilder.Property(m => m.Option22).HasColumnName("Option22");
            modelBuilder.Property(m => m.Option23).HasColumnName("Option23");
            modelBuilder.Property(m => m.Option24).HasColumnName("Option24");
            modelBuilder.Property(m => m.Option25).HasColumnName("Option25");
            modelBuilder.Property(m => m.ModifiedBy).HasColumnName("ModifiedBy");
            modelBuilder.Property(m => m.ModifiedDate).HasColumnName("ModifiedDate");

            // This is a one-to-one relationship. The generic HasForeignKey<OrderOption> makes this
            // entity the dependent side that holds OrderId, and Order.OrderOption is the inverse
            // navigation. EF Core indexes a one-to-one foreign key as unique by convention, so an
            // order can have at most one option row.
            modelBuilder.HasOne(m => m.Order)
                .WithOne(o => o.OrderOption)
                .HasForeignKey<OrderOption>(a => a.OrderId);

            modelBuilder.ToTable("tblOrderOption");
        }
    }
}
