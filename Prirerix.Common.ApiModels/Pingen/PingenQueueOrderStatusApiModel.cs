/*
 * A Pingen queue order status, given as a numeric id and a name.
 */
namespace Prirerix.Common.ApiModels.Pingen
{
    public class PingenQueueOrderStatusApiModel
    {
        public int Id { get; set; }

        public string Name { get; set; }

        public PingenQueueOrderStatusApiModel() { }
    }
}
