/*
 * Maps Webhook onto tblWebhook, storing the organizer and creation date of each webhook.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Prirerix.Common.Model;

namespace Prirerix.Common.DataAccess.EntityFramework.Configurations
{
	#region Class: WebhookConfiguration

	public class WebhookConfiguration : Interfaces.IEntityMappingConfiguration<Webhook>
	{
		public void Map(EntityTypeBuilder<Webhook> builder)
		{
			builder.HasKey(m => m.Id);
			builder.Property(m => m.Id).HasColumnName("ID");
			builder.Property(m => m.OrganizerId).HasColumnName("OrganizerID");
			builder.Property(m => m.CreatedDate).HasColumnName("CreatedDate");

			// One webhook owns many event actions through WebhookId.
			// WebhookEventActionConfiguration describes the same link from the other end, so both
			// descriptions have to agree whenever either one changes.
			builder.HasMany(wh => wh.EventActions).WithOne(whea => whea.WebHook).HasForeignKey(whea => whea.WebhookId);
			builder.ToTable("tblWebhook");
		}
	}
	#endregion
}
