/*
 * Ticket template entries with id, name and description, and a wrapper holding them as a list.
 */
namespace Prirerix.Common.ApiModels.TicketTemplate
{
    public class TicketTemplateApiModel
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
    }

    public class TicketTemplatesApiModel
    {
        public System.Collections.Generic.IList<TicketTemplateApiModel> TicketTemplates { get; set; }
    }
}
