/*
 * An HTTP reply's status, with its body both as text and as raw bytes.
 */
using System.Net;

namespace Freebase4net.Rest
{
    public class RestResponseMessage
    {
        public HttpStatusCode StatusCode { get; set; }
        public string Content { get; set; }
        public byte[] RawBytes { get; set; }
    }
}
