/*
 * Maps LoginUserRight rows in tblLoginUserRights. Each row links a login user, an organizer, an
 * event and a right through four foreign keys. Map sets Id as the key, renames the columns, and
 * wires each key to its principal's LoginUserRights collection.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Prirerix.Common.DataAccess.EntityFramework.Configurations.Interfaces;
using Prirerix.Common.Model;

namespace Prirerix.Common.DataAccess.EntityFramework.Configurations
{
    internal class LoginUserRightConfiguration : IEntityMappingConfiguration<LoginUserRight>
    {
        public void Map(EntityTypeBuilder<LoginUserRight> builder)
        {
            // Primary Key
            builder.HasKey(m => m.Id);

            builder.Property(m => m.Id)
                .HasColumnName("ID");

            builder.Property(m => m.LoginUserId)
                .HasColumnName("LoginUserID");
            
            // OrganizerId is stored as VeranstalterID, and RightId below is stored as RightsID, so
            // raw SQL must use those column names.
            builder.Property(m => m.OrganizerId)
                .HasColumnName("VeranstalterID");

            builder.Property(m => m.EventId)
                .HasColumnName("EventID");
            
            builder.Property(m => m.RightId)
                .HasColumnName("RightsID");
            
            // This repeats the LoginUser to LoginUserRights pair already declared in
            // LoginUserConfiguration. EF Core merges the two, so a change to the navigation or key
            // must be made in both places.
            builder
                .HasOne(m => m.LoginUser)
                .WithMany(lu => lu.LoginUserRights)
                .HasForeignKey(m => m.LoginUserId);
            
            builder
                .HasOne(m => m.Organizer)
                .WithMany(o => o.LoginUserRights)
                .HasForeignKey(m => m.OrganizerId);
            
            builder
                .HasOne(m => m.Event)
                .WithMany(e => e.LoginUserRights)
                .HasForeignKey(m => m.EventId);

            builder
                .HasOne(m => m.Right)
                .WithMany(r => r.LoginUserRights)
                .HasForeignKey(m => m.RightId);

            builder.ToTable("tblLoginUserRights");
        }
    }
}
