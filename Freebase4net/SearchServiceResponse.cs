/*
 * Results starts as an empty list, so a reply with no hits can still be looped over.
 */
using System.Collections.Generic;

namespace Freebase4net
{
    public class SearchServiceResponse : ResponseBase
    {
        public SearchServiceResponse()
        {
            Results = new List<SearchResult>();
        }

        public List<SearchResult> Results { get; set; }
    }
}
