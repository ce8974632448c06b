using System;
using System.Linq;

namespace Freebase4net.Operators
{
    /// <summary>
    /// Writes "key!=":value for each value; from the second on the key gets a label ("a:",
    /// "b:", ...) so that it does not repeat.
    /// </summary>
    public class ButNotOperator : OperatorBase
    {
        public ButNotOperator(params string[] values) : base(values)
        {
        }

        public override string CreateJson(string key)
        {
            return string.Join("," + Environment.NewLine, ((string[])Value).Select((value, i) =>
                JsonGenerationHelpers.FromPrimitive((i == 0 ? "" : (char)('a' + i - 1) + ":") + key + "!=", value, true)));
        }
    }
}
