/*
 * Pairing reply holding an access token plus TrmID and IFDSerialNum strings.
 */
namespace Prirerix.PCClient.Models
{
    public class PaytecPairResponse
    {
        public string AccessToken { get; set; }

        public string TrmID { get; set; }

        public string IFDSerialNum { get; set; }
    }
}
