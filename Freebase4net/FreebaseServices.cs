/*
 * Each factory reads the environment variable again, so a change to FREEBASE_API_KEY affects only
 * the services made after it, and services made earlier keep the key they were given.
 */
using System;

namespace Freebase4net
{
    /// <summary>
    /// Creates the services with the key from FREEBASE_API_KEY, or YOUR_API_KEY when it is unset.
    /// </summary>
    public static class FreebaseServices
    {
        private static string ApiKey
        {
            // The placeholder is not empty, so the services that skip an empty key still send it.
            get { return Environment.GetEnvironmentVariable("FREEBASE_API_KEY") ?? "YOUR_API_KEY"; }
        }

        public static MqlReadService CreateMqlReadService()
        {
            return new MqlReadService(ApiKey);
        }

        public static SearchService CreateSearchService()
        {
            return new SearchService(ApiKey);
        }

        public static TextService CreateTextService()
        {
            return new TextService(ApiKey);
        }

        public static TopicService CreateTopicService()
        {
            return new TopicService(ApiKey);
        }

        public static ImageService CreateImageService()
        {
            return new ImageService(ApiKey);
        }
    }
}
