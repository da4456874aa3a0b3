/*
 * Maps OrderForAutoCancel onto vwOrderForAutoCancel for Entity Framework Core, keyed by ticket,
 * with each property bound to an explicitly named column.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using System.Linq.Expressions;
using Prirerix.Common.DataAccess.EntityFramework.Configurations.Interfaces;
using Prirerix.Common.Model;

namespace Prirerix.Common.DataAccess.EntityFramework.Configurations
{
    internal class OrderForAutoCancelConfiguration : IEntityMappingConfiguration<OrderForAutoCancel>
    {
        public void Map(EntityTypeBuilder<OrderForAutoCancel> builder)
        {
            // TicketId is the key, so each row stands for one ticket and several rows can share
            // one OrderId.
            builder.HasKey(m => m.TicketId);
            builder.Property(m => m.TicketId).HasColumnName("TicketID");
            builder.Property(m => m.OrderId).HasColumnName("BestellungID");
            builder.Property(m => m.UniqueKey).HasColumnName("UniqueKey");
            // InvoiceNr is a plain column here, without the generated-value settings used for
            // Order.
            builder.Property(m => m.InvoiceNr).HasColumnName("Rechnungsnummer");
            builder.Property(m => m.Total).HasColumnName("Preis");
            builder.Property(m => m.EventId).HasColumnName("EventID");
            builder.Property(m => m.EventName).HasColumnName("EventName");
            builder.Property(m => m.TicketName).HasColumnName("TicketName");
            builder.Property(m => m.ExpiredDays).HasColumnName("ExpiredDays");

            builder.ToTable("vwOrderForAutoCancel");
        }
    }
}
