using System.IO;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using Freebase4net.Rest;

namespace Freebase4net
{
    /// <summary>
    /// The freebase Image Service returns the image of a Topic ID.
    /// </summary>
    public class ImageService
    {
        private const string _baseUrl = "https://usercontent.googleapis.com/freebase/v1/image";
        private readonly string _apiKey;

        public ImageService(string apiKey)
        {
            _apiKey = apiKey;
        }

        /// <summary>
        /// The image's address; every parameter, the last one too, ends with "&amp;".
        /// </summary>
        public string GetImageUrl(string id, string maxWidth = null, string maxHeight = null, bool pad = false)
        {
            var url = new StringBuilder($"{_baseUrl}{id}?key={_apiKey}&");
            if (!string.IsNullOrEmpty(maxHeight))
            {
                url.Append($"maxheight={maxHeight}&");
            }
            if (!string.IsNullOrEmpty(maxWidth))
            {
                url.Append($"maxwidth={maxWidth}&");
            }
            if (pad)
            {
                url.Append("pad=1&");
            }
            return url.ToString();
        }

        /// <summary>
        /// The body of the reply, which is an error text when the topic has no image.
        /// </summary>
        public async Task<Stream> DownloadImageAsync(string id)
        {
            RestResponseMessage response = await GetImageAsync(id);
            return new MemoryStream(response.RawBytes);
        }

        public async Task<bool> CheckIfImageExistAsync(string id)
        {
            RestResponseMessage response = await GetImageAsync(id);
            return response.StatusCode == HttpStatusCode.OK;
        }

        /// <summary>
        /// Writes the image to fileName. False when the file exists and overrideFile is false,
        /// or when the topic has no image.
        /// </summary>
        public async Task<bool> SaveImageAsync(string id, string fileName, bool overrideFile)
        {
            if (File.Exists(fileName) && !overrideFile)
            {
                return false;
            }

            RestResponseMessage response = await GetImageAsync(id);
            if (response.StatusCode != HttpStatusCode.OK)
            {
                return false;
            }

            File.WriteAllBytes(fileName, response.RawBytes);
            return true;
        }

        private Task<RestResponseMessage> GetImageAsync(string id)
        {
            return new RestClient { BaseUrl = GetImageUrl(id) }.ExecuteAsync();
        }
    }
}
