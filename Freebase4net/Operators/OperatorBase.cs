/*
 * Stores each operator's value, and by default asks for "key":null ahead of the operator's own
 * pairs, which AndOperator turns off.
 */
using Freebase4net.Interfaces;

namespace Freebase4net.Operators
{
    public abstract class OperatorBase : IOperator, ISpecialTuple
    {
        protected OperatorBase(object value)
        {
            Value = value;
        }

        public object Value { get; private set; }

        public abstract string CreateJson(string key);

        public virtual bool IncludeKeyWithNull { get { return true; } }
    }
}
