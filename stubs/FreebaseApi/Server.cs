// Stands in for the Freebase API v1 service (the Google service that was shut down).
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Web;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace FreebaseApi
{
    /// <summary>
    /// Answers the mqlread, search, text, topic and image calls over the topics of data.json.
    /// </summary>
    public sealed class Server : IDisposable
    {
        private static readonly JArray _topics = LoadTopics();
        private static readonly byte[] _blankPng = Convert.FromBase64String(
            "iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAAAAAA6fptVAAAACklEQVR4nGP4DwABAQEAsTj2FAAAAABJRU5ErkJggg==");
        private readonly HttpListener _listener;

        public Server(int port)
        {
            _listener = new HttpListener();
            _listener.Prefixes.Add($"http://127.0.0.1:{port}/");
            _listener.Start();
            Task.Run(AcceptAsync);
        }

        public void Dispose()
        {
            _listener.Close();
        }

        private async Task AcceptAsync()
        {
            while (true)
            {
                HttpListenerContext context;
                try
                {
                    context = await _listener.GetContextAsync();
                }
                catch (Exception)
                {
                    return;
                }
                _ = HandleAsync(context);
            }
        }

        private static async Task HandleAsync(HttpListenerContext context)
        {
            await Task.Delay(50);
            HttpListenerResponse response = context.Response;
            try
            {
                string path = context.Request.Url.AbsolutePath;
                NameValueCollection args = HttpUtility.ParseQueryString(context.Request.Url.Query);
                byte[] body;
                // Every image request for a topic whose image flag is true gets the same fixed PNG
                // bytes, whatever the topic, where the real service returned that topic's own
                // picture.
                if (path.StartsWith("/freebase/v1/image/") && (bool?)Find(path.Substring(18))?["image"] == true)
                {
                    response.ContentType = "image/png";
                    body = _blankPng;
                }
                else
                {
                    JToken reply;
                    try
                    {
                        reply = Answer(path, args, response);
                    }
                    catch (Exception e)
                    {
                        reply = Error(response, 500, e.Message);
                    }
                    response.ContentType = "application/json";
                    body = Encoding.UTF8.GetBytes(reply.ToString(Formatting.None));
                }
                response.ContentLength64 = body.Length;
                await response.OutputStream.WriteAsync(body, 0, body.Length);
            }
            finally
            {
                response.Close();
            }
        }

        private static JToken Answer(string path, NameValueCollection args, HttpListenerResponse response)
        {
            if (path == "/freebase/v1/mqlread")
            {
                return MqlRead(args, response);
            }
            if (path == "/freebase/v1/search")
            {
                return Search(args, response);
            }
            if (path.StartsWith("/freebase/v1/text/"))
            {
                return Text(Find(path.Substring(17)), args, response);
            }
            if (path.StartsWith("/freebase/v1/topic/"))
            {
                return Topic(Find(path.Substring(18)), args, response);
            }
            return Error(response, 404, "Not Found");
        }

        private static JToken MqlRead(NameValueCollection args, HttpListenerResponse response)
        {
            List<JObject> matches;
            int limit;
            try
            {
                JObject query = JToken.Parse(args["query"] ?? "") is JArray array && array.Count == 1 ? array[0] as JObject : null;
                if (query == null)
                {
                    return Error(response, 400, "The query must be an array holding one object");
                }
                // The query runs only over the topics loaded from the embedded data.json, not over
                // the whole Freebase graph that the real service read.
                matches = Mql.Run(query, _topics.Children<JObject>());
                limit = query["limit"] != null ? (int)query["limit"] : Number(args["limit"], 100);
            }
            catch (Exception e)
            {
                return Error(response, 400, "Cannot read the query: " + e.Message);
            }
            string cursor = args["cursor"];
            int offset = Number(cursor, 0);
            var reply = new JObject { ["result"] = new JArray(matches.Skip(offset).Take(limit)) };
            if (cursor != null)
            {
                // The cursor here is just the next offset as a string, where the real service gave
                // an opaque cursor: offset 0 and limit 100 over 250 matches gives "100", and at
                // the end it becomes false.
                reply["cursor"] = offset + limit < matches.Count ? (offset + limit).ToString() : false;
            }
            return reply;
        }

        private static JToken Search(NameValueCollection args, HttpListenerResponse response)
        {
            string text = args["query"];
            if (string.IsNullOrEmpty(text))
            {
                return Error(response, 400, "Required parameter: query");
            }
            string[] words = Words(text);
            var found = new List<(JObject Topic, string[] Types, double Score)>();
            foreach (JObject topic in _topics.Children<JObject>())
            {
                string name = (string)topic["name"];
                string[] types = Mql.Values(topic["type"]).Select(t => (string)t).ToArray();
                string[] nameWords = Words(name);
                // Scores are the share of the name's words found in the query, not the real
                // service's relevance ranking: query "red apple" against name "Red Apple Tree"
                // matches 2 of 3 words, so 66.7.
                double score = args["exact"] == "true"
                    ? (string.Equals(name, text.Trim(), StringComparison.OrdinalIgnoreCase) ? 100 : 0)
                    : Math.Round(100.0 * words.Count(w => nameWords.Contains(w)) / Math.Max(nameWords.Length, 1), 1);
                if (score > 0 && Allowed(types, args))
                {
                    found.Add((topic, types, score));
                }
            }
            var result = found.OrderByDescending(f => f.Score)
                .Skip(Number(args["start"], 0))
                .Take(Number(args["limit"], 20))
                .Select(f => new JObject
                {
                    ["mid"] = f.Topic["mid"],
                    ["id"] = f.Topic["id"],
                    ["name"] = f.Topic["name"],
                    ["notable"] = new JObject { ["id"] = f.Types[0], ["name"] = TypeName(f.Types[0]) },
                    ["lang"] = "en",
                    ["score"] = f.Score
                });
            return new JObject { ["result"] = new JArray(result) };
        }

        /// <summary>
        /// Checks the type, domain and filter parameters; a filter is "(any ...)" or "(all ...)"
        /// over type:/x and domain:/y.
        /// </summary>
        private static bool Allowed(string[] types, NameValueCollection args)
        {
            var parts = new List<string>((args["filter"] ?? "").Trim('(', ')', ' ').Split(' ', StringSplitOptions.RemoveEmptyEntries));
            bool any = parts.Remove("any");
            parts.Remove("all");
            bool filter = any ? parts.Any(p => Holds(p, types)) : parts.All(p => Holds(p, types));
            return filter
                && (string.IsNullOrEmpty(args["type"]) || Holds("type:" + args["type"], types))
                && (string.IsNullOrEmpty(args["domain"]) || Holds("domain:" + args["domain"], types));
        }

        private static bool Holds(string constraint, string[] types)
        {
            if (constraint.StartsWith("type:"))
            {
                return types.Contains(constraint.Substring(5));
            }
            return constraint.StartsWith("domain:") && types.Any(t => "/" + t.Split('/')[1] == constraint.Substring(7));
        }

        private static JToken Text(JObject topic, NameValueCollection args, HttpListenerResponse response)
        {
            string text = (string)topic?["text"];
            if (text == null)
            {
                return Error(response, 404, "Not Found");
            }
            string format = args["format"] ?? "raw";
            if (format == "plain")
            {
                text = Regex.Replace(text, "<[^>]*>", "");
            }
            text = text.Substring(0, Math.Min(text.Length, Number(args["maxlength"], 200)));
            return new JObject { ["result"] = format == "html" ? "<p>" + text + "</p>" : text };
        }

        private static JToken Topic(JObject topic, NameValueCollection args, HttpListenerResponse response)
        {
            if (topic == null)
            {
                return Error(response, 404, "Not Found");
            }
            string firstType = (string)Mql.Values(topic["type"])[0];
            var properties = new JObject();
            foreach (var pair in topic)
            {
                string path = pair.Key switch
                {
                    "name" => "/type/object/name",
                    "type" => "/type/object/type",
                    "text" => "/common/topic/description",
                    "id" or "mid" or "image" => null,
                    _ => firstType + "/" + pair.Key
                };
                if (path == null || !path.StartsWith(args["filter"] ?? ""))
                {
                    continue;
                }
                var values = Mql.Values(pair.Value).Take(Number(args["limit"], 10))
                    .Select(v => new JObject { ["text"] = v is JObject o ? (string)o["name"] : (string)v, ["value"] = v });
                properties[path] = new JObject { ["values"] = new JArray(values) };
            }
            return new JObject { ["id"] = topic["id"], ["property"] = properties };
        }

        private static JObject Find(string id)
        {
            return _topics.Children<JObject>().FirstOrDefault(t => (string)t["id"] == id || (string)t["mid"] == id);
        }

        private static JObject Error(HttpListenerResponse response, int code, string message)
        {
            response.StatusCode = code;
            return new JObject { ["error"] = new JObject { ["code"] = code, ["message"] = message } };
        }

        private static int Number(string text, int fallback)
        {
            return int.TryParse(text, out int value) ? value : fallback;
        }

        private static string[] Words(string text)
        {
            return Regex.Matches(text.ToLowerInvariant(), @"\w+").Select(m => m.Value).ToArray();
        }

        private static string TypeName(string type)
        {
            string last = type.Substring(type.LastIndexOf('/') + 1).Replace('_', ' ');
            return char.ToUpperInvariant(last[0]) + last.Substring(1);
        }

        private static JArray LoadTopics()
        {
            using (Stream stream = typeof(Server).Assembly.GetManifestResourceStream("FreebaseApi.data.json"))
            using (var reader = new StreamReader(stream))
            {
                return JArray.Parse(reader.ReadToEnd());
            }
        }
    }
}
