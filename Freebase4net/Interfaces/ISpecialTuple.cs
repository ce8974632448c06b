namespace Freebase4net.Interfaces
{
    /// <summary>
    /// A value that writes its own "key":... JSON.
    /// </summary>
    public interface ISpecialTuple
    {
        string CreateJson(string key);
    }
}
