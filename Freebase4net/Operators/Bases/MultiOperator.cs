/*
 * Combines several operators under one key, writing each one's JSON for that key, separated by a
 * comma and a newline.
 */
using System.Linq;
using System.Text;
using Freebase4net.Interfaces;

namespace Freebase4net.Operators.Bases
{
    public class MultiOperator : IOperator, ISpecialTuple
    {
        IOperator[] _operators;
        public MultiOperator(params IOperator[] operators)
        {
            _operators = operators;
        }

        public object Value { get { return _operators; } }

        public string CreateJson(string key)
        {
            StringBuilder sb = new StringBuilder();
            // Last() throws on an empty operator list; the check below compares instances by
            // reference to skip the separator after the last one.
            IOperator last = _operators.Last();
            foreach (var @operator in _operators)
            {
                sb.Append(@operator.CreateJson(key));
                if (last != @operator)
                {
                    sb.Append(",");
                    sb.AppendLine();
                }
            }

            return sb.ToString();
        }

        /// <summary>
        /// Always true, so FromOperator writes "key":null before the combined output.
        /// </summary>
        public bool IncludeKeyWithNull { get { return true; } }
    }
}
