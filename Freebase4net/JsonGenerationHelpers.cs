/*
 * Turns dictionary entries into JSON text of the form "key":value. FromDictionary walks each entry
 * and dispatches on the value's runtime type through TypeSwitch. Primitives go to FromPrimitive,
 * special tuples to FromSpecialTuple (and from there to FromOperator), and collections to
 * FromEnumerable or back into FromDictionary. Each builder appends a comma after every item and
 * strips the last one.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using Freebase4net.Interfaces;

namespace Freebase4net
{
    public static class JsonGenerationHelpers
    {
        /// <summary>
        /// A null value always becomes JSON null, whatever IsString says; quoted strings are
        /// written as is, so embedded quotes or backslashes pass through unescaped. Numbers are
        /// written in the invariant culture.
        /// </summary>
        public static string FromPrimitive(string key, object value, bool IsString)
        {
            if (value == null)
            {
                return $"\"{key}\":null";
            }

            return IsString ? $"\"{key}\":\"{value}\"" : FormattableString.Invariant($"\"{key}\":{value}");
        }

        /// <summary>
        /// Example: for key "x" and an operator with IncludeKeyWithNull set, the output is
        /// "x":null, a comma and a newline, then whatever the operator writes for "x".
        /// </summary>
        public static string FromOperator(string key, IOperator value)
        {
            StringBuilder sb = new StringBuilder();
            if (value.IncludeKeyWithNull)
            {
                sb.Append(FromPrimitive(key, null, false));
                sb.Append(",");
                sb.AppendLine();
            }
            sb.Append(value.CreateJson(key));
            return sb.ToString();
        }

        /// <summary>
        /// Null items are skipped. Each item is written as a quoted string inside "[", and the
        /// trailing comma is removed at the end.
        /// </summary>
        public static string FromEnumerable(IEnumerable<object> enumerable)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("[");
            bool isEmpty = true;
            foreach (var o in enumerable)
            {
                if (o != null)
                {
                    isEmpty = false;
                    sb.AppendLine();
                    // Every item is quoted through its ToString, so numbers come out as strings
                    // too.
                    sb.AppendFormat("\t\"{0}\",", o);
                }
            }

            // Only items that were written clear isEmpty; if every item was null, the output is
            // the empty array "[]".
            if (!isEmpty)
            {
                // Removes the comma after the last item. Example: items "a" and "b" give "[",
                // newline, tab, "a" with a comma, newline, tab, "b", then a tab and "]".
                sb.Remove(sb.ToString().Length - 1, 1);
                sb.Append("\t]");
            }
            else
            {
                sb.Append("]");
            }

            return sb.ToString();
        }

        /// <summary>
        /// Writes each entry as "key":value. With includeBracket the whole map is wrapped as
        /// [{...}], otherwise as {...}.
        /// </summary>
        public static string FromDictionary(Dictionary<object, object> properties, bool addTab, bool includeBracket=true)
        {
            StringBuilder result = new StringBuilder();
            
            if (includeBracket)
            {
                result.Append("[");
            }
            result.Append("{");
            foreach (KeyValuePair<object, object> keyValuePair in properties)
            {
                // Keys are read with as string, so a key of another type is null here and is
                // written as an empty name.
                string key = keyValuePair.Key as string;
                object value = keyValuePair.Value;
                result.AppendLine();
                if (addTab)
                {
                    result.Append("\t");
                }

                // A null value, or the string.Empty instance itself (compared by reference), is
                // written as JSON null without type dispatch.
                if (value == null || value == (object)string.Empty)
                {
                    result.AppendFormat("\"{0}\":null", key);
                }
                else
                {
                    TypeSwitch.Do(value,
                        TypeSwitch.Case<int>(() =>
                        {
                            result.Append(FromPrimitive(key, value, false));
                        }),

                        TypeSwitch.Case<float>(() =>
                        {
                            result.Append(FromPrimitive(key, value, false));
                        }),

                        TypeSwitch.Case<double>(() =>
                        {
                            result.Append(FromPrimitive(key, value, false));
                        }),

                        TypeSwitch.Case<bool>(() =>
                        {
                            // Example: true gives "True" from ToString, lowered to "true" and
                            // passed unquoted, so the entry reads "key":true.
                            result.Append(FromPrimitive(key, value.ToString().ToLower(), false));
                        }),

                        TypeSwitch.Case<string>(() =>
                        {
                            result.Append(FromPrimitive(key, value, true));
                        }),

                        TypeSwitch.Case<ISpecialTuple>(() =>
                        {
                            result.Append(FromSpecialTuple(key,value as ISpecialTuple));
                        }),

                        TypeSwitch.Default(() =>
                        {
                            // Types not matched above have their key written here, and a second
                            // dispatch writes only the value.
                            result.AppendFormat("\"{0}\":", key);
                            TypeSwitch.Do(value,
                                TypeSwitch.Case<IEnumerable<object>>(() =>
                                {
                                    result.Append(FromEnumerable(value as IEnumerable<object>));
                                }),
                                TypeSwitch.Case<Dictionary<object, object>>(() =>
                                {
                                    // Nested maps recurse with tabs on and the bracket default, so
                                    // they appear as an array holding one object, [{...}].
                                    result.Append(FromDictionary(value as Dictionary<object, object>, true));
                                }),
                                TypeSwitch.Default(() =>
                                {
                                    // Any other value is written unquoted in its invariant-culture
                                    // string form.
                                    result.Append(Convert.ToString(value, CultureInfo.InvariantCulture));
                                }));
                        }));
                }
                result.Append(",");
            }
            // Drops the comma after the last entry; an empty map has none.
            if (properties.Count > 0)
            {
                result.Remove(result.ToString().Length - 1, 1);
            }
            // The closing brace goes on its own line, tabbed when addTab is set, and "]" closes
            // only if "[" was opened.
            result.AppendLine();
            if (addTab)
            {
                result.Append("\t");
            }
            result.Append("}");
            if (includeBracket)
            {
                result.Append("]");
            }

            return result.ToString();
        }

        private static string FromSpecialTuple(string key, ISpecialTuple value)
        {
            string result = string.Empty;
            TypeSwitch.Do(value,
                TypeSwitch.Case<IOperator>(() =>
                {
                    // Operators go through FromOperator so that their IncludeKeyWithNull prefix
                    // applies; other tuples write their own JSON for the key.
                    result = FromOperator(key, value as IOperator);
                }),
                TypeSwitch.Default(() =>
                {
                    result = value.CreateJson(key);
                }));
            return result;
        }
    }
}
