using System.Linq;

namespace Freebase4net.Operators
{
    /// <summary>
    /// Writes "key|=":["a", "b"], matching any of the values.
    /// </summary>
    public class OneOfOperator : OperatorBase
    {
        public OneOfOperator(params string[] values) : base(values)
        {
        }

        public override string CreateJson(string key)
        {
            return $"\"{key}|=\":[{string.Join(", ", ((string[])Value).Select(v => $"\"{v}\""))}]";
        }
    }
}
