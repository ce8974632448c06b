namespace Freebase4net
{
    /// <summary>
    /// A new Cursor asks for the first page of a read; one made from the Cursor of a reply asks
    /// for the page after it.
    /// </summary>
    public class Cursor
    {
        public Cursor(string value = "")
        {
            Value = value;
        }

        public string Value { get; private set; }
    }
}
