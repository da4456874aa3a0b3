/*
 * Supplier result payload; the supplier id is kept as a string.
 */
using Newtonsoft.Json;
using System.Text.Json.Serialization;

namespace Prirerix.Common.ApiModels.ThirdPartyApp
{
    public class ChannelManagerSupplierResultApiModel
    {
        public string SupplierId { get; set; }
    }
}
