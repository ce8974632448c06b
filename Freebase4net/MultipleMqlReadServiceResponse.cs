/*
 * The replies of ReadMultiple, one for each query in the order given, with each read finished
 * before the next one starts.
 */
using System.Collections.Generic;

namespace Freebase4net
{
    public class MultipleMqlReadServiceResponse
    {
        public MultipleMqlReadServiceResponse()
        {
            Results = new List<MqlReadServiceResponse>();
        }

        public List<MqlReadServiceResponse> Results { get; set; }
    }
}
