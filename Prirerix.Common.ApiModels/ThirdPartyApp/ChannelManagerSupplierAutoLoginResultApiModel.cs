/*
 * Auto-login result payload; it carries only the URL string from the reply.
 */
using Newtonsoft.Json;
using System.Text.Json.Serialization;

namespace Prirerix.Common.ApiModels.ThirdPartyApp
{
    public class ChannelManagerSupplierAutoLoginResultApiModel
    {
        public string Url { get; set; }
    }
}
