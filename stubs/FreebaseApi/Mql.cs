// Stands in for the Freebase API v1 service (the Google service that was shut down): reads MQL.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using Newtonsoft.Json.Linq;

namespace FreebaseApi
{
    /// <summary>
    /// Matches one MQL query object against objects (topics, or the objects a topic holds).
    /// </summary>
    internal static class Mql
    {
        private static readonly string[] _operators = { "~=", "|=", "!=", "<=", ">=", "<", ">" };

        public static List<JObject> Run(JObject query, IEnumerable<JObject> items)
        {
            var results = new List<JObject>();
            foreach (JObject item in items)
            {
                JObject reply = Match(query, item);
                if (reply != null)
                {
                    results.Add(reply);
                }
            }
            return results;
        }

        /// <summary>
        /// Returns the reply object when the item meets every constraint, else null.
        /// </summary>
        private static JObject Match(JObject query, JObject item)
        {
            var reply = new JObject();
            foreach (var pair in query)
            {
                if (pair.Key == "limit")
                {
                    continue;
                }
                string op = _operators.FirstOrDefault(o => pair.Key.EndsWith(o)) ?? "";
                string property = pair.Key.Substring(0, pair.Key.Length - op.Length);
                property = property.Substring(property.IndexOf(':') + 1);
                List<JToken> values = Values(item[property]);
                JToken wanted = pair.Value;

                if (op == "!=")
                {
                    if (values.Any(v => Same(v, wanted)))
                    {
                        return null;
                    }
                }
                else if (op != "")
                {
                    if (!values.Any(v => Test(op, v, wanted)))
                    {
                        return null;
                    }
                }
                else if (wanted.Type == JTokenType.Null)
                {
                    // When the item holds several values, this stub answers with the first one,
                    // unlike Freebase MQL, which failed a read whose single-valued key matched
                    // more than one value with a "unique query may have at most one result" error
                    // and needed [] to return them all.
                    reply[pair.Key] = values.FirstOrDefault() ?? JValue.CreateNull();
                }
                else if (wanted is JArray || wanted is JObject)
                {
                    JObject sub = wanted as JObject ?? wanted.FirstOrDefault() as JObject ?? new JObject();
                    List<JToken> found = values;
                    if (sub.Count > 0)
                    {
                        found = Run(sub, values.Select(v => v as JObject ?? new JObject { ["name"] = v })).ToList<JToken>();
                        if (found.Count == 0)
                        {
                            return null;
                        }
                        if (sub["limit"] != null)
                        {
                            found = found.Take((int)sub["limit"]).ToList();
                        }
                    }
                    reply[pair.Key] = wanted is JArray ? new JArray(found) : found.FirstOrDefault() ?? JValue.CreateNull();
                }
                else
                {
                    if (!values.Any(v => Same(v, wanted)))
                    {
                        return null;
                    }
                    reply[pair.Key] = wanted;
                }
            }
            return reply;
        }

        public static List<JToken> Values(JToken stored)
        {
            if (stored == null || stored.Type == JTokenType.Null)
            {
                return new List<JToken>();
            }
            return stored is JArray array ? array.ToList() : new List<JToken> { stored };
        }

        private static string Text(JToken token)
        {
            return token is JObject obj ? (string)obj["name"] : token is JValue value ? Convert.ToString(value.Value, CultureInfo.InvariantCulture) : token.ToString();
        }

        private static bool Same(JToken stored, JToken wanted)
        {
            return Text(stored) == Text(wanted);
        }

        private static bool Test(string op, JToken stored, JToken wanted)
        {
            string text = Text(stored) ?? "";
            string bound = Text(wanted) ?? "";
            switch (op)
            {
                case "~=":
                    return Like(bound, text);
                case "|=":
                    return wanted is JArray choices && choices.Any(c => Same(stored, c));
            }
            int compare = double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out double a)
                && double.TryParse(bound, NumberStyles.Float, CultureInfo.InvariantCulture, out double b)
                ? a.CompareTo(b)
                : string.CompareOrdinal(text, bound);
            switch (op)
            {
                case "<":
                    return compare < 0;
                case ">":
                    return compare > 0;
                case "<=":
                    return compare <= 0;
                default:
                    return compare >= 0;
            }
        }

        /// <summary>
        /// ^ anchors the start, $ the end, * is any run of characters; case is ignored.
        /// </summary>
        private static bool Like(string pattern, string text)
        {
            bool start = pattern.StartsWith("^");
            bool end = pattern.EndsWith("$") && pattern.Length > (start ? 1 : 0);
            string body = pattern.Substring(start ? 1 : 0, pattern.Length - (start ? 1 : 0) - (end ? 1 : 0));
            string regex = string.Join(".*", body.Split('*').Select(Regex.Escape));
            // An unanchored pattern matches anywhere in the text here, even inside a word, unlike
            // Freebase MQL, which matched ~= patterns against whole words.
            return Regex.IsMatch(text, (start ? "^" : "") + regex + (end ? "$" : ""), RegexOptions.IgnoreCase | RegexOptions.Singleline);
        }
    }
}
