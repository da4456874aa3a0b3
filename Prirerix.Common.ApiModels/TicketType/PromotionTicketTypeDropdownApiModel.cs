/*
 * Id and name pair that fills a promotion ticket type dropdown.
 */
namespace Prirerix.Common.ApiModels.TicketType
{
    public class PromotionTicketTypeDropdownApiModel
    {
        public int Id { get; set; }
        public string Name { get; set; }
    }
}
