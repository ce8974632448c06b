/*
 * Runs MSTest checks that a topic service from FreebaseServices returns HTTP OK for a fixed topic
 * id, once synchronously and once through the awaited async call with the same arguments.
 */
using System;
using System.Net;
using System.Threading.Tasks;
using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace Freebase4net.Tests
{
    [TestClass]
    public class TopicServiceTests
    {
        TopicService _topicService;
        string _id;
        
        public TopicServiceTests()
        {
            _topicService = FreebaseServices.CreateTopicService();
            _id = "/en/the_animal";
        }

        [TestMethod]
        public void Read_Id()
        {
            // Passes 10, the English language id and an empty string as the remaining arguments.
            var response = _topicService.Read(_id, 10, "/lang/en", "");
            Assert.AreEqual(HttpStatusCode.OK, response.Status);
        }
        [TestMethod]
        public async Task ReadAsync_Id()
        {
            var response = await _topicService.ReadAsync(_id, 10, "/lang/en", "");
            Assert.AreEqual(HttpStatusCode.OK, response.Status);
        }
    }
}
