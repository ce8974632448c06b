namespace Freebase4net.Operators
{
    /// <summary>
    /// Writes "key" and its sign with the value, such as "length>":"300"; a string value is
    /// quoted, a number is not.
    /// </summary>
    public class ComparisonOperator : OperatorBase
    {
        private readonly string _sign;

        public ComparisonOperator(string sign, object value) : base(value)
        {
            _sign = sign;
        }

        public override string CreateJson(string key)
        {
            return JsonGenerationHelpers.FromPrimitive(key + _sign, Value, Value is string);
        }
    }
}
