/*
 * Holds the results of an MQL read in a list that starts empty, plus whether a cursor came back
 * and its value.
 */
using System.Collections.Generic;

namespace Freebase4net
{
    public class MqlReadServiceResponse : ResponseBase
    {
        public MqlReadServiceResponse()
        {
            Results = new List<dynamic>();
        }

        public List<dynamic> Results { get; set; }
        public bool HasCursor { get; set; }
        public string Cursor { get; set; }
    }
}
