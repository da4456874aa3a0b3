/*
 * Pairs a ticket type with another ticket type recommended alongside it.
 */
using Prirerix.Common.Model.Base;

namespace Prirerix.Common.Model;

[System.Serializable]
public class CrossSellingTicketType : BaseEntity
{
    public int Id { get; set; }
    public int TicketTypeId { get; set; }
    public int RecommendedTicketTypeId { get; set; }
}
