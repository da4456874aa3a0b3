/*
 * Carries one invoice send option as an id and a description.
 */
namespace Prirerix.Common.ApiModels.InvoiceSendOption
{
    public class InvoiceSendOptionApiModel
    {
        public int Id { get; set; }
        public string Description { get; set; }
    }
}
