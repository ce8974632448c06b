/*
 * Reads the properties of one topic. The topic id is appended to the topic address, and the key
 * and any options that differ from their defaults are added as parameters through BaseService. On
 * HTTP 200 the body is parsed as a JSON object; any other status leaves ResultAsObject null and
 * keeps the raw body in ResultAsString. Read blocks on the same path that ReadAsync runs.
 */
using System.Collections.Generic;
using System.Net;
using System.Threading.Tasks;
using Freebase4net.Rest;
using Newtonsoft.Json.Linq;

namespace Freebase4net
{
    /// <summary>
    /// The freebase Topic Service returns the properties of a Topic ID.
    /// </summary>
    public class TopicService : BaseService<ResponseBase>
    {
        public TopicService(string apiKey) : base(apiKey)
        {
        }

        protected override string _baseUrl
        {
            get { return "https://www.googleapis.com/freebase/v1/topic"; }
        }

        protected override RestClient CreateRequest(dynamic query)
        {
            // The id goes straight after the base address with no separator, so it must begin with
            // "/": "/en/the_police" gives ".../topic/en/the_police".
            var request = new RestClient { BaseUrl = $"{_baseUrl}{query}" };
            if (!string.IsNullOrEmpty(_apiKey))
            {
                request.AddParameter("key", _apiKey);
            }
            request.RequestFormat = DataFormat.Json;
            return request;
        }

        protected override ResponseBase CreateResponse(RestResponseMessage response)
        {
            var topicResponse = new ResponseBase
            {
                ResultAsString = response.Content,
                Status = response.StatusCode
            };
            if (topicResponse.Status == HttpStatusCode.OK)
            {
                // Parse throws when an OK body is not a JSON object, and that exception comes out
                // of Read or ReadAsync.
                topicResponse.ResultAsObject = JObject.Parse(response.Content);
            }
            return topicResponse;
        }

        public ResponseBase Read(string id, int limit = 10, string language = "/lang/en", string filter = "")
        {
            return ReadInternal(id, GetParams(limit, language, filter));
        }

        public Task<ResponseBase> ReadAsync(string id, int limit = 10, string language = "/lang/en", string filter = "")
        {
            return ReadInternalAsync(id, GetParams(limit, language, filter));
        }

        /// <summary>
        /// Only values that differ from the service's defaults are sent: 10 values a property,
        /// English, and every property.
        /// </summary>
        private string[] GetParams(int limit, string language, string filter)
        {
            var list = new List<string>();
            // With the defaults, Read("/m/x") sends only the key; Read("/m/x", 5, "/lang/fr") also
            // adds limit 5 and lang /lang/fr.
            if (limit != 10)
            {
                list.Add($"limit,{limit}");
            }
            if (language != "/lang/en")
            {
                list.Add($"lang,{language}");
            }
            if (!string.IsNullOrEmpty(filter))
            {
                list.Add($"filter,{filter}");
            }
            return list.ToArray();
        }
    }
}
