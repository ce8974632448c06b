namespace Freebase4net
{
    public static class ServicesHelpers
    {
        /// <summary>
        /// The value of the text service's format parameter: raw, plain or html.
        /// </summary>
        public static string GetTextFormat(TextFormat format)
        {
            return format.ToString().ToLowerInvariant();
        }
    }
}
