using System;

namespace Freebase4net
{
    /// <summary>
    /// An operator was given an argument of a type that it does not take.
    /// </summary>
    public class OperatorArgumentException : Exception
    {
        private readonly string _type;

        public OperatorArgumentException(string type)
        {
            _type = type;
        }

        public override string Message
        {
            get { return $"The operator does not take an argument of type {_type}."; }
        }
    }
}
