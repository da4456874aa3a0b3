/*
 * Pairs a numeric action type id with its name, one entry per action type.
 */
namespace Prirerix.Common.ApiModels.Webhook
{
    public class ActionTypeApiModel
    {
        public int Id { get; set; }
        public string Name { get; set; }
    }
}
