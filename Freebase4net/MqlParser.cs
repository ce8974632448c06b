/*
 * Copies the members of a dynamic query into a dictionary and renders it once, at construction, as
 * MQL JSON exposed through JsonString.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Freebase4net
{
    public class MqlParser
    {
        private readonly StringBuilder _sb;
        private Dictionary<object, object> _query;
        public string JsonString
        {
            get { return _sb.ToString(); }
            private set { value = string.Empty; }
        }

        public MqlParser(dynamic query)
        {
            _query = new Dictionary<object, object>();
            FillPreperties(query);
            // The builder must exist before GenerateMqlString appends to it.
            _sb = new StringBuilder();
            GenerateMqlString();
        }

        private void FillPreperties(dynamic query)
        {
            IDictionary<string, object> properties = query;
            foreach (var keyValuePair in properties)
            {
                _query.Add(keyValuePair.Key, keyValuePair.Value);
            }
        }

        private void GenerateMqlString()
        {
            // With addTab false and brackets on, the query becomes [{...}] with untabbed entries,
            // and line breaks become CRLF.
            _sb.Append(JsonGenerationHelpers.FromDictionary(_query, addTab:false).Replace(System.Environment.NewLine, "\r\n"));
            JsonString = _sb.ToString();
        }
    }
}
