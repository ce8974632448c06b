/*
 * Fetches article text for a topic from the Freebase text endpoint and wraps the JSON reply in a
 * TextServiceResponse. Read and ReadAsync turn their optional settings into "name,value" strings
 * and hand them, along with the query, to the base class's ReadInternal or ReadInternalAsync. That
 * base class drives the overridden CreateRequest, which builds the URL and API key parameter, and
 * CreateResponse, which parses the reply.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using Freebase4net.Rest;
using Newtonsoft.Json.Linq;

namespace Freebase4net
{
    /// <summary>
    /// The freebase Text Service is used to fetch the article text for a specific Topic ID.
    /// </summary>
    public class TextService : BaseService<TextServiceResponse>
    {
        #region Protected Methods

        /// <summary>
        /// Baseurl for the text service
        /// </summary>
        protected override string _baseUrl
        {
            get
            {
                return "https://www.googleapis.com/freebase/v1/text";
            }
        }

        #endregion

        #region Constructor
        public TextService(string apiKey) : base(apiKey)
        {
            _apiKey = apiKey;
        }

        #endregion



        #region Protected Methods

        /// <summary>
        /// Create response object
        /// </summary>
        protected override TextServiceResponse CreateResponse(RestResponseMessage response)
        {
            // The raw body and status code are kept for every response, so callers can still read
            // the body of a failed call.
            var textServiceResponse = new TextServiceResponse
            {
                ResultAsString = response.Content,
                Status = response.StatusCode
            };

            // Only an OK reply is parsed as JSON, so on any other status Result and ResultAsObject
            // are left unset.
            if (textServiceResponse.Status == HttpStatusCode.OK)
            {
                var json = JObject.Parse(response.Content);
                // The cast yields null when the JSON has no "result" property.
                textServiceResponse.Result = (string)json["result"];
                textServiceResponse.ResultAsObject = json;
            }

            return textServiceResponse;
        }

        /// <summary>
        /// Create http request
        /// </summary>
        protected override RestClient CreateRequest(dynamic query)
        {
            // The query is appended straight after the base URL with no separator, so a topic ID
            // such as "/en/foo" gives ".../v1/text/en/foo".
            var request = new RestClient
            {
                BaseUrl = string.Format("{0}{1}", _baseUrl, query)
            };

            // The key parameter is sent only when a non-empty API key was given.
            if (!string.IsNullOrEmpty(_apiKey))
            {
                request.AddParameter("key", _apiKey);
            }

            request.RequestFormat = DataFormat.Json;

            return request;
        }

        #endregion


        #region Public Methods

        /// <summary>
        /// Fetches resource by query
        /// </summary>
        public TextServiceResponse Read(dynamic query,
            TextFormat responseFormat = TextFormat.Raw, string language = "/lang/en", int maxLength = 200)
        {
            return ReadInternal(query, GetParams(responseFormat, language, maxLength).ToArray());
        }

        /// <summary>
        /// Fetches resource by query
        /// </summary>
        public async Task<TextServiceResponse> ReadAsync(dynamic query,
            TextFormat responseFormat = TextFormat.Raw, string language = "/lang/en", int maxLength = 200)
        {
            return await ReadInternalAsync(query, GetParams(responseFormat, language, maxLength).ToArray());
        }

        /// <summary>
        /// Emits only settings that differ from the defaults, so default arguments give an empty
        /// list and maxLength 500 gives just "maxlength,500".
        /// </summary>
        List<string> GetParams(TextFormat responseFormat, string language, int maxLength)
        {
            var list = new List<string>();
            if (responseFormat != TextFormat.Raw)
            {
                list.Add(string.Format("format,{0}", ServicesHelpers.GetTextFormat(responseFormat)));
            }
            if (language != "/lang/en")
            {
                list.Add(string.Format("lang,{0}", language));
            }
            if (maxLength != 200)
            {
                list.Add(string.Format("maxlength,{0}", maxLength));
            }
            return list;
        }

        #endregion




    }

}
