/*
 * Error object of a channel-manager supplier reply: a string code and a message.
 */
using Newtonsoft.Json;
using System.Text.Json.Serialization;

namespace Prirerix.Common.ApiModels.ThirdPartyApp
{
    public class ChannelManagerSupplierErrorApiModel
    {
        public string Code { get; set; }
        public string Message { get; set; }
    }
}
