/*
 * The reply fields shared by the services; in the MQL read and topic replies, ResultAsObject is
 * set only on HTTP 200.
 */
using System.Net;
using Newtonsoft.Json.Linq;

namespace Freebase4net
{
    public class ResponseBase
    {
        public HttpStatusCode Status { get; set; }
        public string ResultAsString { get; set; }
        public JObject ResultAsObject { get; set; }
    }
}
