using System.Threading.Tasks;
using Freebase4net.Rest;

namespace Freebase4net
{
    /// <summary>
    /// Common part of the services: each builds its request from the query and reads its own
    /// reply, while this class adds the extra parameters and sends the request.
    /// </summary>
    public abstract class BaseService<T> where T : ResponseBase
    {
        protected string _apiKey;

        protected BaseService(string apiKey)
        {
            _apiKey = apiKey;
        }

        protected abstract string _baseUrl { get; }

        protected abstract RestClient CreateRequest(dynamic query);

        protected abstract T CreateResponse(RestResponseMessage response);

        protected T ReadInternal(dynamic query, params string[] parameters)
        {
            Task<T> task = ReadInternalAsync(query, parameters);
            return task.GetAwaiter().GetResult();
        }

        /// <summary>
        /// Each parameter is a "name,value" pair, split at the first comma only, so the value
        /// may hold commas.
        /// </summary>
        protected async Task<T> ReadInternalAsync(dynamic query, params string[] parameters)
        {
            RestClient request = CreateRequest(query);
            foreach (string parameter in parameters)
            {
                int comma = parameter.IndexOf(',');
                request.AddParameter(parameter.Substring(0, comma), parameter.Substring(comma + 1));
            }

            return CreateResponse(await request.ExecuteAsync());
        }
    }
}
