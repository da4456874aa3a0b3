/*
 * Maps WebhookEventAction onto tblWebhookEventAction. Each row ties a webhook to an event and an
 * action, and holds the URL to notify, a secret key, an IsDeleted flag and a creation date.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using System;
using Prirerix.Common.Model;

namespace Prirerix.Common.DataAccess.EntityFramework.Configurations
{
	#region Class: WebhookEventActionConfiguration

	public class WebhookEventActionConfiguration : Interfaces.IEntityMappingConfiguration<WebhookEventAction>
	{
		public void Map(EntityTypeBuilder<WebhookEventAction> builder)
		{
			builder.HasKey(m => m.Id);
			builder.Property(m => m.Id).HasColumnName("ID");
			builder.Property(m => m.WebhookId).HasColumnName("WebhookID");
			builder.Property(m => m.EventId).HasColumnName("EventID");
			builder.Property(m => m.ActionId).HasColumnName("ActionID");
			builder.Property(m => m.NotificationUrl).HasColumnName("NotificationUrl");
			builder.Property(m => m.SecretKey).HasColumnName("Secretkey");
			builder.Property(m => m.IsDeleted).HasColumnName("IsDeleted");
			builder.Property(m => m.CreatedDate).HasColumnName("CreatedDate");

			builder.HasOne(wea => wea.WebHook).WithMany(wh => wh.EventActions).HasForeignKey(wea => wea.WebhookId);
			// This is a one-to-one link to an event. The generic HasForeignKey<WebhookEventAction>
			// names this entity as the dependent side holding EventId, which EF Core cannot infer
			// on its own for one-to-one relationships.
			builder.HasOne(wea => wea.Event).WithOne(e => e.Action).HasForeignKey<WebhookEventAction>(wea => wea.EventId);
			builder.ToTable("tblWebhookEventAction");
		}
	}

	#endregion
}
