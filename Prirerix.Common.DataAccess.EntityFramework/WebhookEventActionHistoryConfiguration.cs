/*
 * Maps WebhookEventActionHistory onto tblWebhookEventActionHistory, with one row per recorded
 * request for an event action. Each row keeps the request and response bodies, the status code,
 * its timestamp and last-tried time, the attempt count, the source URL and a test flag.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Prirerix.Common.Model;

namespace Prirerix.Common.DataAccess.EntityFramework.Configurations
{
	#region Class: WebhookEventActionHistoryConfiguration

	public class WebhookEventActionHistoryConfiguration : Interfaces.IEntityMappingConfiguration<WebhookEventActionHistory>
	{
		public void Map(EntityTypeBuilder<WebhookEventActionHistory> builder)
		{
			builder.HasKey(m => m.Id);
			builder.Property(m => m.Id).HasColumnName("ID");
			builder.Property(m => m.WebhookEventActionId).HasColumnName("WebhookEventActionID");
			builder.Property(m => m.StatusCode).HasColumnName("StatusCode");
			builder.Property(m => m.RequestBody).HasColumnName("RequestBody");
			builder.Property(m => m.ResponseBody).HasColumnName("ResponseBody");
			builder.Property(m => m.Timestamp).HasColumnName("Timestamp");
			builder.Property(m => m.LastTried).HasColumnName("LastTried");
			builder.Property(m => m.SourceUrl).HasColumnName("SourceUrl");
			builder.Property(m => m.Attempts).HasColumnName("Attempts");
			builder.Property(m => m.Test).HasColumnName("Test");

			// One event action has many history rows, joined on WebhookEventActionId, and the
			// event action's EventActionHistory collection exposes them from the other end.
			builder.HasOne(wea => wea.WebHookEventAction).WithMany(wh => wh.EventActionHistory).HasForeignKey(wea => wea.WebhookEventActionId);
			builder.ToTable("tblWebhookEventActionHistory");
		}
	}

	#endregion
}
