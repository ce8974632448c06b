/*
 * Builds the values that go into a dynamic query object before MqlParser turns it into JSON: an
 * ArrayWithEmptyObject, and the operator objects, each of which writes its own key, sign and
 * value. Each factory only calls a constructor, so every call returns a new object.
 */
using Freebase4net.Interfaces;
using Freebase4net.Operators;
using Freebase4net.Operators.Bases;

namespace Freebase4net
{
    /// <summary>
    /// Values to put into a query.
    /// </summary>
    public static class FreebaseHelpers
    {
        public static ArrayWithEmptyObject CreateArrayWithEmptyObject()
        {
            return new ArrayWithEmptyObject();
        }

        public static class Operators
        {
            public static LikeOperator CreateLikeOperator(string pattern)
            {
                return new LikeOperator(pattern);
            }

            public static OneOfOperator CreateOneOfOperator(params string[] values)
            {
                return new OneOfOperator(values);
            }

            /// <summary>
            /// Each value gets its own pair, and from the second value on the key gets a label:
            /// three values on "name" give "name!=", "a:name!=" and "b:name!=".
            /// </summary>
            public static ButNotOperator CreateButNotOperator(params string[] values)
            {
                return new ButNotOperator(values);
            }

            /// <summary>
            /// The first value goes on the key itself and the second on "and:" plus the key, and
            /// each is quoted only when it is a string, so ("x", 5) on "name" gives "name":"x" and
            /// "and:name":5.
            /// </summary>
            public static AndOperator CreateAndOperator(object first, object second)
            {
                return new AndOperator(first, second);
            }

            public static MultiOperator CreateMultiOparator(params IOperator[] operators)
            {
                return new MultiOperator(operators);
            }

            /// <summary>
            /// The four comparison factories differ only in the sign appended to the key, so 300 on
            /// "length" gives "length&gt;" with an unquoted number.
            /// </summary>
            public static ComparisonOperator CreateGreaterThenOperator(object value)
            {
                return new ComparisonOperator(">", value);
            }

            public static ComparisonOperator CreateLessThenOperator(object value)
            {
                return new ComparisonOperator("<", value);
            }

            public static ComparisonOperator CreateGreaterThenOrEqualOperator(object value)
            {
                return new ComparisonOperator(">=", value);
            }

            public static ComparisonOperator CreateLessThenOrEqualOperator(object value)
            {
                return new ComparisonOperator("<=", value);
            }
        }
    }
}
