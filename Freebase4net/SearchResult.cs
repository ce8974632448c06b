/*
 * One search hit, whose fields Program prints; Notable is an embedded pair of id and name that can
 * be null, so Program reads it with ?.
 */
namespace Freebase4net
{
    public class SearchResult
    {
        public string Id { get; set; }
        public string MID { get; set; }
        public string Name { get; set; }
        public double Score { get; set; }
        public string Language { get; set; }
        public NotableEmbedded Notable { get; set; }

        public class NotableEmbedded
        {
            public string Id { get; set; }
            public string Name { get; set; }
        }
    }
}
