/*
 * Runs MSTest checks on a text service from FreebaseServices, reading a fixed topic id and
 * asserting on each response's HTTP status and text. MSTest builds a fresh instance per test, so
 * the service and id set in the constructor carry no state between tests.
 */
using System;
using System.Net;
using System.Threading.Tasks;
using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace Freebase4net.Tests
{
    [TestClass]
    public class TextServiceTests
    {
        TextService _textService;
        string _id;
        
        public TextServiceTests()
        {
            _textService = FreebaseServices.CreateTextService();
            _id = "/en/the_animal";
        }

        [TestMethod]
        public void Read_Id_StatusCodeOk()
        {
            var response = _textService.Read(_id, TextFormat.Plain, "/lang/en", 200);
            Assert.AreEqual(HttpStatusCode.OK, response.Status);
        }
        [TestMethod]
        public async Task ReadAsync_Id_StatusCodeOk()
        {
            var response = await _textService.ReadAsync(_id, TextFormat.Plain, "/lang/en", 200);
            Assert.AreEqual(HttpStatusCode.OK, response.Status);
        }

        [TestMethod]
        public void Read_UnknownId_NotFoundWithBody()
        {
            // An unknown id must give NotFound with a null Result, while ResultAsString still
            // holds the non-empty response body.
            var response = _textService.Read("/en/no_such_topic");
            Assert.AreEqual(HttpStatusCode.NotFound, response.Status);
            Assert.IsNull(response.Result);
            Assert.IsFalse(string.IsNullOrEmpty(response.ResultAsString));
        }

        [TestMethod]
        public void Read_MaxLengthBelowDefault_TextCut()
        {
            // Only maxLength is named, so the other arguments keep their defaults, and a limit of
            // 50 must cap Result at 50 characters or fewer.
            var response = _textService.Read(_id, maxLength: 50);
            Assert.IsTrue(response.Result.Length <= 50);
        }
    }
}
