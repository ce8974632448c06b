using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using Freebase4net.Rest;
using Newtonsoft.Json.Linq;

namespace Freebase4net
{
    /// <summary>
    /// The freebase MQL Read Service answers a query written in MQL, made from a dynamic object
    /// by MqlParser.
    /// </summary>
    public class MqlReadService : BaseService<MqlReadServiceResponse>
    {
        public MqlReadService(string apiKey) : base(apiKey)
        {
        }

        protected override string _baseUrl
        {
            get { return "https://www.googleapis.com/freebase/v1/mqlread"; }
        }

        protected override RestClient CreateRequest(dynamic query)
        {
            var request = new RestClient { BaseUrl = _baseUrl };
            request.AddParameter("query", new MqlParser(query).JsonString);
            if (!string.IsNullOrEmpty(_apiKey))
            {
                request.AddParameter("key", _apiKey);
            }
            request.RequestFormat = DataFormat.Json;
            return request;
        }

        /// <summary>
        /// On HTTP 200 the rows of "result" become Results; a string "cursor" asks for the next
        /// page, while false means that this was the last one.
        /// </summary>
        protected override MqlReadServiceResponse CreateResponse(RestResponseMessage response)
        {
            var readResponse = new MqlReadServiceResponse
            {
                ResultAsString = response.Content,
                Status = response.StatusCode
            };
            if (readResponse.Status == HttpStatusCode.OK)
            {
                JObject json = JObject.Parse(response.Content);
                readResponse.ResultAsObject = json;
                readResponse.Results.AddRange(json["result"]);
                JToken cursor = json["cursor"];
                readResponse.HasCursor = cursor != null && cursor.Type == JTokenType.String;
                readResponse.Cursor = readResponse.HasCursor ? (string)cursor : null;
            }

            return readResponse;
        }

        public MqlReadServiceResponse Read(dynamic query, int limit = 100, Cursor cursor = null)
        {
            return ReadInternal(query, GetParams(limit, cursor));
        }

        public async Task<MqlReadServiceResponse> ReadAsync(dynamic query, int limit = 100, Cursor cursor = null)
        {
            return await ReadInternalAsync(query, GetParams(limit, cursor));
        }

        /// <summary>
        /// Reads the queries one after another.
        /// </summary>
        public MultipleMqlReadServiceResponse ReadMultiple(params object[] queries)
        {
            var response = new MultipleMqlReadServiceResponse();
            foreach (object query in queries)
            {
                response.Results.Add(Read(query));
            }
            return response;
        }

        /// <summary>
        /// Starts every read at once and hands back the running tasks.
        /// </summary>
        public MultipleMqlReadServiceAsyncResponse ReadMultipleAsync(params object[] queries)
        {
            var response = new MultipleMqlReadServiceAsyncResponse();
            foreach (object query in queries)
            {
                response.Results.Add(ReadAsync(query));
            }
            return response;
        }

        /// <summary>
        /// Reads the queries in parallel and waits for all the replies.
        /// </summary>
        public List<MqlReadServiceResponse> ReadMultipleAsyncWithWait(params object[] queries)
        {
            List<Task<MqlReadServiceResponse>> tasks = ReadMultipleAsync(queries).Results;
            Task.WaitAll(tasks.ToArray());
            return tasks.Select(task => task.Result).ToList();
        }

        /// <summary>
        /// Each result gains Description, the article text of its id, and Image, the address of
        /// its image; the query must ask for the id.
        /// </summary>
        public async Task<MqlReadServiceResponse> ReadWithDescrAndImageAsync(dynamic query)
        {
            MqlReadServiceResponse response = await ReadAsync(query);
            var textService = new TextService(_apiKey);
            var imageService = new ImageService(_apiKey);
            foreach (dynamic result in response.Results)
            {
                string id = result.id;
                result.Description = (await textService.ReadAsync(id)).Result;
                result.Image = imageService.GetImageUrl(id);
            }
            return response;
        }

        /// <summary>
        /// Only a limit other than the service's default of 100 is sent; a cursor is sent whenever
        /// one is given, empty for the first page.
        /// </summary>
        private string[] GetParams(int limit, Cursor cursor)
        {
            var list = new List<string>();
            if (limit != 100)
            {
                list.Add($"limit,{limit}");
            }
            if (cursor != null)
            {
                list.Add($"cursor,{cursor.Value}");
            }
            return list.ToArray();
        }
    }
}
