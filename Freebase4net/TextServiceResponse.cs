/*
 * A text reply; ReadWithDescrAndImageAsync copies Result into Description.
 */
namespace Freebase4net
{
    public class TextServiceResponse : ResponseBase
    {
        public string Result { get; set; }
    }
}
