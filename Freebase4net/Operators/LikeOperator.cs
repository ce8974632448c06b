namespace Freebase4net.Operators
{
    /// <summary>
    /// Matches a pattern: ^ anchors the start, $ the end and * stands for any characters.
    /// </summary>
    public class LikeOperator : ComparisonOperator
    {
        public LikeOperator(string value) : base("~=", value)
        {
        }
    }
}
