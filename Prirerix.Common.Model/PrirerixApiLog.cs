/*
 * Serializable entity recording one API call: the calling user id, start and end times, route,
 * query string, body, HTTP method, client and returned status code.
 */
using System;
using Prirerix.Common.Model.Base;

namespace Prirerix.Common.Model
{
    [Serializable]
    public class PrirerixApiLog : BaseEntity
    {
		public Guid Id { get; set; }
		public int LoginUserId { get; set; }
		public DateTime Timestamp { get; set; }
        public DateTime EndTime { get; set; }
		public string QueryString { get; set; }
		public string Route { get; set; }
        public string Body { get; set; }
		public string HttpMethod { get; set; }
		public string Client { get; set; }
		public int StatusCode { get; set; }
	}
}
