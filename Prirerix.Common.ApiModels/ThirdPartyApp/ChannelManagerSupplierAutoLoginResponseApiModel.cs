/*
 * JSON-RPC style auto-login reply: protocol version string, a result holding the URL, and a
 * nullable request id.
 */
using Newtonsoft.Json;
using System.Text.Json.Serialization;

namespace Prirerix.Common.ApiModels.ThirdPartyApp
{
    public class ChannelManagerSupplierAutoLoginResponseApiModel
    {
        public string Jsonrpc { get; set; }
        public ChannelManagerSupplierAutoLoginResultApiModel Result { get; set; }
        public int? Id { get; set; }
    }
}
