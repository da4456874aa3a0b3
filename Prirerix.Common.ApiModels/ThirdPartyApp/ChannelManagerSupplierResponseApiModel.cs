/*
 * Supplier reply envelope with both Result and Error slots, either of which stays null when
 * absent; Id is a plain int, so a missing id reads as 0.
 */
using Newtonsoft.Json;
using System.Text.Json.Serialization;

namespace Prirerix.Common.ApiModels.ThirdPartyApp
{
    public class ChannelManagerSupplierResponseApiModel
    {
        public string Jsonrpc { get; set; }
        public ChannelManagerSupplierResultApiModel Result { get; set; }
        public ChannelManagerSupplierErrorApiModel Error { get; set; }
        public int Id  { get; set; }
    }
}
