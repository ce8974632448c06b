/*
 * The only request format, which MqlReadService and TopicService set.
 */
namespace Freebase4net.Rest
{
    public enum DataFormat
    {
        Json
    }
}
