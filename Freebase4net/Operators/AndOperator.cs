using System;

namespace Freebase4net.Operators
{
    /// <summary>
    /// Both values must hold: the first goes on the key, the second on "and:key".
    /// </summary>
    public class AndOperator : OperatorBase
    {
        private readonly object _second;

        public AndOperator(object first, object second) : base(first)
        {
            _second = second;
        }

        public override string CreateJson(string key)
        {
            return JsonGenerationHelpers.FromPrimitive(key, Value, Value is string) + "," + Environment.NewLine +
                   JsonGenerationHelpers.FromPrimitive("and:" + key, _second, _second is string);
        }

        public override bool IncludeKeyWithNull { get { return false; } }
    }
}
