using System.Collections.Generic;
using System.Threading.Tasks;

namespace Freebase4net
{
    /// <summary>
    /// One running read a query, in the order of the queries.
    /// </summary>
    public class MultipleMqlReadServiceAsyncResponse
    {
        public MultipleMqlReadServiceAsyncResponse()
        {
            Results = new List<Task<MqlReadServiceResponse>>();
        }

        public List<Task<MqlReadServiceResponse>> Results { get; set; }
    }
}
