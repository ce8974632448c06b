/*
 * Builds the URL only when ExecuteAsync runs, so every AddParameter call must come first. The
 * whole reply comes back with its status, whatever that status is, since GetAsync does not throw
 * on error codes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace Freebase4net.Rest
{
    /// <summary>
    /// Sends one GET request to BaseUrl with its parameters. Every request of the library goes
    /// through here: when FREEBASE_API_HOST is set, it goes to that scheme, host and port instead,
    /// keeping path and query.
    /// </summary>
    public class RestClient
    {
        private static readonly HttpClient _httpClient = new HttpClient();
        private readonly List<KeyValuePair<string, string>> _parameters = new List<KeyValuePair<string, string>>();

        public string BaseUrl { get; set; }
        public DataFormat RequestFormat { get; set; }

        public void AddParameter(string name, string value)
        {
            _parameters.Add(new KeyValuePair<string, string>(name, value));
        }

        public async Task<RestResponseMessage> ExecuteAsync()
        {
            string url = BaseUrl;
            if (_parameters.Count > 0)
            {
                // Values are escaped but names are not, in the order they were added:
                // query={"a":1} and key=k give ?query=%7B%22a%22%3A1%7D&key=k.
                url += "?" + string.Join("&", _parameters.Select(p => $"{p.Key}={Uri.EscapeDataString(p.Value)}"));
            }

            var uri = new UriBuilder(url);
            string host = Environment.GetEnvironmentVariable("FREEBASE_API_HOST");
            if (!string.IsNullOrEmpty(host))
            {
                // A value that is not an absolute URI makes this throw.
                var target = new Uri(host);
                uri.Scheme = target.Scheme;
                uri.Host = target.Host;
                // Setting Scheme alone keeps the old port, so https's 443 would stay on an http
                // host.
                uri.Port = target.Port;
            }

            using (HttpResponseMessage response = await _httpClient.GetAsync(uri.Uri))
            {
                // One byte buffer feeds both RawBytes, for images, and the UTF-8 Content, for
                // JSON.
                byte[] body = await response.Content.ReadAsByteArrayAsync();
                return new RestResponseMessage
                {
                    StatusCode = response.StatusCode,
                    RawBytes = body,
                    Content = Encoding.UTF8.GetString(body)
                };
            }
        }
    }
}
