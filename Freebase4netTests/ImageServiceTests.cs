/*
 * Exercises the image service's URL building, file saving, existence check and download for fixed
 * topic ids. The URL tests expect BaseString followed by query pairs that each end in "&" and are
 * ordered by name, so maxheight comes before maxwidth even though maxWidth is passed first. The
 * save tests expect SaveImageAsync to return false when the topic has no image, and also when
 * overrideFile is false and the target file already exists.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using Freebase4net;

namespace Freebase4net.Tests
{
    [TestClass]
    public class ImageServiceTests
    {
        private ImageService _imageService;
        private string _id;

        /// <summary>
        /// MSTest creates a new instance for every test method, so each test gets a fresh service
        /// and the same id.
        /// </summary>
        public ImageServiceTests()
        {
            _imageService = FreebaseServices.CreateImageService();
            _id = "/en/the_animal";
        }

        [TestMethod]
        public void GetImageUrl_Id()
        {
            string imageUrl = _imageService.GetImageUrl(id: _id);
            Assert.AreEqual(BaseString(), imageUrl);
        }

        [TestMethod]
        public void GetImageUrl_IdAndMaxWidth()
        {
            string maxWidth = "150";
            string imageUrl = _imageService.GetImageUrl(id:_id, maxWidth: maxWidth);
            Assert.AreEqual(string.Format("{0}{1}", BaseString(), "maxwidth=150&"), imageUrl);
        }

        [TestMethod]
        public void GetImageUrl_IdAndMaxWidthAndMaxHeight()
        {
            string maxWidth = "150";
            string maxHeight = "150";

            string imageUrl = _imageService.GetImageUrl(id: _id, maxWidth: maxWidth, maxHeight: maxHeight);
            Assert.AreEqual(string.Format("{0}{1}{2}", BaseString(), "maxheight=150&", "maxwidth=150&"), imageUrl);
        }

        [TestMethod]
        public void GetImageUrl_IdAndMaxWidthAndMaxHeightAndPad()
        {
            string maxWidth = "150";
            string maxHeight = "150";

            string imageUrl = _imageService.GetImageUrl(id: _id, maxWidth: maxWidth, maxHeight: maxHeight, pad: true);
            // A true pad is expected to appear as "pad=1&", after both size pairs.
            Assert.AreEqual(string.Format("{0}{1}{2}{3}", BaseString(), "maxheight=150&", "maxwidth=150&", "pad=1&"), imageUrl);
        }

        [TestMethod]
        public async Task SaveImage_IdAndFileName_ShouldReturnFalse()
        {            
            // The topic in _id has no image, so the save is expected to return false even with
            // overrideFile set.
            var result = await _imageService.SaveImageAsync(id: _id, fileName: "file.png", overrideFile: true);
            Assert.AreEqual(false, result);
        }
        [TestMethod]
        public async Task SaveImage_IfImageExist_ShouldReturnFalse()
        {
            var result = await _imageService.SaveImageAsync(id: _id, fileName: "file.png", overrideFile: false);
            // Without overrideFile an existing file is kept; this topic has no image either.
            Assert.AreEqual(false, result);
        }

        [TestMethod]
        public async Task SaveImage_TopicWithImage_WritesFileOnce()
        {
            // A random name in the temp folder means no file exists yet, so the first save must
            // write it.
            string fileName = Path.Combine(Path.GetTempPath(), $"{Guid.NewGuid()}.png");
            Assert.AreEqual(true, await _imageService.SaveImageAsync("/en/the_police", fileName, overrideFile: false));
            // Only the first four bytes are compared with a fixed signature, to confirm that image
            // bytes were written.
            CollectionAssert.AreEqual(new byte[] { 0x89, 0x50, 0x4E, 0x47 }, File.ReadAllBytes(fileName).Take(4).ToArray());

            // Replacing the content with a known marker lets the next calls show whether the file
            // was kept or overwritten.
            File.WriteAllText(fileName, "kept");
            Assert.AreEqual(false, await _imageService.SaveImageAsync("/en/the_police", fileName, overrideFile: false));
            Assert.AreEqual("kept", File.ReadAllText(fileName));
            Assert.AreEqual(true, await _imageService.SaveImageAsync("/en/the_police", fileName, overrideFile: true));
            Assert.AreNotEqual("kept", File.ReadAllText(fileName));
            File.Delete(fileName);
        }

        [TestMethod]
        public async Task CheckIfImageExist_Id_ShouldReturnFalse()
        {
            var result = await _imageService.CheckIfImageExistAsync(_id);
            Assert.AreEqual(false, result);
        }

        [TestMethod]
        public async Task DownloadImage_Id_ShouldNotNullStream()
        {
            var result = await _imageService.DownloadImageAsync(_id);
            Assert.IsNotNull(result);
        }

        private string BaseString()
        {
            // The id already begins with "/", so it is appended straight to the path:
            // "/en/the_animal" gives ".../image/en/the_animal?key=...&".
            return string.Format("https://usercontent.googleapis.com/freebase/v1/image{0}?key=YOUR_API_KEY&", _id);
        }
    }
}
