/*
 * Builds requests to the Freebase search endpoint and turns its replies into typed results. Read
 * and ReadAsync pack their optional arguments into "name,value" strings with GetParameters and
 * hand them, along with the query text, to the base class's ReadInternal or ReadInternalAsync.
 * CreateRequest creates the REST client with the query text and API key. CreateResponse fills a
 * SearchServiceResponse from an HTTP 200 body whose "result" array becomes Results.
 */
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
            // A fresh client is built on every call, so parameters from one request never carry
            // into the next.
            var restRequest = new RestClient { BaseUrl = _baseUrl };
            // The query must be a string; another runtime type throws at this cast. Null or empty
            // omits the query parameter entirely.
            string searchText = (string)query;
             
            if (!string.IsNullOrEmpty(searchText))
            {
                restRequest.AddParameter("query",searchText);
            }
            // Without an API key the request is still built and sent, just with no key parameter.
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
                // JObject.Parse throws if a 200 body is not a JSON object, so a malformed success
                // reply surfaces as an exception.
                JObject resultAsObject = JObject.Parse(response.Content);
                searchServiceResponse.ResultAsObject = resultAsObject;
                // This throws if "result" is missing or is not an array.
                JArray entities = (JArray)resultAsObject["result"];
                foreach (JToken entity in entities)
                {
                    // Missing id, mid, name or lang become null strings, but score is parsed with
                    // double.Parse, so a missing score throws; a score of "12.5" parses to 12.5 in
                    // any culture.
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
                        // If notable is present but has no id or name, those properties are null.
                        result.Notable = new SearchResult.NotableEmbedded
                        {
                            Id = (string)entity["notable"]["id"],
                            Name = (string)entity["notable"]["name"]
                        };
                    }

                    // Results keep the order of the service's result array.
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
            // Only non-default arguments reach the request, because GetParameters drops any value
            // that equals its default here.
            return ReadInternal(query, GetParameters(callback, domain, exact, filter, format, encode, indent, limit,
   rmql_output, prefixed, start, type, language));
        }
        /// <summary>
        /// Takes the same arguments as Read and builds the same parameter list, handing it to the
        /// asynchronous base call.
        /// </summary>
        public Task<SearchServiceResponse> ReadAsync(string query,
            string callback = "", string domain = "", bool exact = false, string filter = "", string format = "",
            bool encode = false, bool indent = false, int limit = 20, string rmql_output = "", bool prefixed = false,
            int start = 0, string type = "", string language = "")
        {
            return ReadInternalAsync(query, GetParameters(callback, domain, exact, filter, format, encode, indent, limit,
   rmql_output, prefixed, start, type, language));
        }

        /// <summary>
        /// Each entry is "name,value", which ReadInternal splits at the first comma only, so a
        /// value may hold commas.
        /// Defaults such as limit 20 or start 0 are left out so the service applies its own.
        /// </summary>
        private string[] GetParameters(string callback,
            string domain, bool exact, string filter, string format,
            bool encode, bool indent, int limit, string rmql_output,
            bool prefixed, int start, string type, string language)
        {
            // Entries are added in a fixed order: string options first, then limit and start, then
            // the boolean flags.
            List<string> parameters = new List<string>();
            if (!string.IsNullOrEmpty(callback))
            {
                parameters.Add($"callback,{callback}");
            }
            if (!string.IsNullOrEmpty(domain))
            {
                parameters.Add($"domain,{domain}");
            }
            if (!string.IsNullOrEmpty(filter))
            {
                parameters.Add($"filter,{filter}");
            }
            if (!string.IsNullOrEmpty(format))
            {
                parameters.Add($"format,{format}");
            }
            if (!string.IsNullOrEmpty(rmql_output))
            {
                parameters.Add($"rmql_output,{rmql_output}");
            }
            if (!string.IsNullOrEmpty(type))
            {
                parameters.Add($"type,{type}");
            }
            if (!string.IsNullOrEmpty(language))
            {
                // The service's parameter name is lang, not language.
                parameters.Add($"lang,{language}");
            }
            // Passing limit 20 explicitly adds nothing, the same as leaving it out; limit 10 adds
            // "limit,10".
            if (limit != 20)
            {
                parameters.Add($"limit,{limit}");
            }
            // Only start 0 is left out; any other value, negative numbers included, is added as
            // is.
            if (start != 0)
            {
                parameters.Add($"start,{start}");
            }
            if (exact)
            {
                // bool.ToString gives "True"; the service expects lowercase "true".
                parameters.Add($"exact,{exact.ToString().ToLower()}");
            }
            // A false flag adds no entry at all, instead of an explicit "false".
            if (encode)
            {
                parameters.Add($"encode,{encode.ToString().ToLower()}");
            }
            if (indent)
            {
                parameters.Add($"indent,{indent.ToString().ToLower()}");
            }
            if (prefixed)
            {
                parameters.Add($"prefixed,{prefixed.ToString().ToLower()}");
            }
            // With every argument at its default the array is empty, so only the query and key set
            // in CreateRequest are sent.
            return parameters.ToArray();
        }
    }
}
