namespace Freebase4net.Interfaces
{
    /// <summary>
    /// An MQL operator on one key, such as "name~=".
    /// </summary>
    public interface IOperator
    {
        object Value { get; }
        string CreateJson(string key);

        /// <summary>
        /// Whether "key":null is written ahead of the operator's own pairs.
        /// </summary>
        bool IncludeKeyWithNull { get; }
    }
}
