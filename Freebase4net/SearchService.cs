using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using Freebase4net.Rest;
using Newtonsoft.Json.Linq;

namespace Freebase4net
{
    public class SearchService : BaseService<SearchServiceResponse>
    {
        public SearchService(string apiKey) : base(apiKey)
        {
        }

        protected override string _baseUrl
        {
            get { return @"https://www.googleapis.com/freebase/v1/search"; }
        }

        protected override RestClient CreateRequest(dynamic query)
        {
            var restRequest = new RestClient { BaseUrl = $"{_baseUrl}" };
            // The query must be a string; another runtime type throws at this cast. Null or empty
            // omits the query parameter entirely.
            string searchText = (string)query;
             
            if (!string.IsNullOrEmpty(searchText))
            {
                restRequest.AddParameter("query",searchText);
            }
            if (!string.IsNullOrEmpty(_apiKey)) { restRequest.AddParameter("key",_apiKey); }
            restRequest.RequestFormat = DataFormat.Json;
            return restRequest;
        }

        /// <summary>
        /// The body is parsed only on HTTP 200; any other status returns the raw text with empty
        /// Results.
        /// </summary>
        protected override SearchServiceResponse CreateResponse(RestResponseMessage response)
        {
            SearchServiceResponse searchServiceResponse = new SearchServiceResponse
            {
                ResultAsString = response.Content,
                Status = response.StatusCode
            };
            if (searchServiceResponse.Status == HttpStatusCode.OK)
            {
                JObject resultAsObject = JObject.Parse(response.Content);
                searchServiceResponse.ResultAsObject = resultAsObject;
                // This throws if "result" is missing or is not an array.
                JArray entities = (JArray)resultAsObject["result"];
                foreach (JToken entity in entities)
                {
                    SearchResult result = new SearchResult
                    {
                        Id = (string)entity["id"],
                        MID = (string)entity["mid"],
                        Name = (string)entity["name"],
                        Score = double.Parse((string)entity["score"], CultureInfo.InvariantCulture),
                        Language = (string)entity["lang"]
                    };
                    // Notable is optional; without it, result.Notable keeps its default.
                    if (entity["notable"] != null)
                    {
                        result.Notable = new SearchResult.NotableEmbedded
                        {
                            Id = (string)entity["notable"]["id"],
                            Name = (string)entity["notable"]["name"]
                        };
                    }

                    searchServiceResponse.Results.Add(result);
                }
            }

            return searchServiceResponse;
        }

        public SearchServiceResponse Read(string query,
            string callback = "", string domain = "", bool exact = false, string filter = "", string format = "",
            bool encode = false, bool indent = false, int limit = 20, string rmql_output = "", bool prefixed = false,
            int start = 0, string type = "", string language = "")
        {
            return ReadInternal(query, GetParameters(callback, domain, exact, filter, format, encode, indent, limit,
   rmql_output, prefixed, start, type, language));
        }
        public Task<SearchServiceResponse> ReadAsync(string query,
            string callback = "", string domain = "", bool exact = false, string filter = "", string format = "",
            bool encode = false, bool indent = false, int limit = 20, string rmql_output = "", bool prefixed = false,
            int start = 0, string type = "", string language = "")
        {
            return ReadInternalAsync(query, GetParameters(callback, domain, exact, filter, format, encode, indent, limit,
   rmql_output, prefixed, start, type, language));
        }

        /// <summary>
        /// Each entry is "name,value"; the split on the first comma is presumably done by
        /// ReadInternal, so a callback, domain or similar value containing commas may be cut there.
        /// Defaults such as limit 20 or start 0 are left out so the service applies its own.
        /// </summary>
        private string[] GetParameters(string callback,
            string domain, bool exact, string filter, string format,
            bool encode, bool indent, int limit, string rmql_output,
            bool prefixed, int start, string type, string language)
        {
            List<string> addParameter = new List<string>();
            if (!string.IsNullOrEmpty(callback))
            {
                addParameter.Add($"callback,{callback}");
            }
            if (!string.IsNullOrEmpty(domain))
            {
                addParameter.Add($"domain,{domain}");
            }
            if (!string.IsNullOrEmpty(filter))
            {
                addParameter.Add($"filter,{filter}");
            }
            if (!string.IsNullOrEmpty(format))
            {
                addParameter.Add($"format,{format}");
            }
            if (!string.IsNullOrEmpty(rmql_output))
            {
                addParameter.Add($"rmql_output,{rmql_output}");
            }
            if (!string.IsNullOrEmpty(type))
            {
                addParameter.Add($"type,{type}");
            }
            if (!string.IsNullOrEmpty(language))
            {
                // The service's parameter name is lang, not language.
                addParameter.Add($"lang,{language}");
            }
            if (limit != 20)
            {
                addParameter.Add($"limit,{limit}");
            }
            if (start != 0)
            {
                addParameter.Add($"start,{start}");
            }
            if (exact)
            {
                // bool.ToString gives "True"; the service expects lowercase "true".
                addParameter.Add($"exact,{exact.ToString().ToLower()}");
            }
            if (encode)
            {
                addParameter.Add($"encode,{encode.ToString().ToLower()}");
            }
            if (indent)
            {
                addParameter.Add($"indent,{indent.ToString().ToLower()}");
            }
            if (prefixed)
            {
                addParameter.Add($"prefixed,{prefixed.ToString().ToLower()}");
            }
            return addParameter.ToArray();
        }
    }
}
