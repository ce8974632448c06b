/*
 * Integration tests for the asynchronous MQL read service, each building a query as a dynamic
 * ExpandoObject whose properties, or nested Dictionary<object, object> values, become the query's
 * fields. Most tests await a ReadAsync variant and assert on the HTTP status, result count,
 * description or cursor of the response, so outcomes depend on the data the service returns. Two
 * tests instead send two queries together and check each answer, either by waiting on the returned
 * tasks themselves or by taking an already-awaited list.
 */
using Freebase4net.Interfaces;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using System.Collections.Generic;
using System.Dynamic;
using System.Net;
using System.Threading.Tasks;

namespace Freebase4net.Tests
{
    [TestClass]
    public class MqlReadServiceAsyncTests
    {
        private MqlReadService _readService;

        /// <summary>
        /// MSTest builds a new instance for every test method, so each test gets its own service
        /// from the factory and shares no state with the others.
        /// </summary>
        public MqlReadServiceAsyncTests()
        {
            _readService = FreebaseServices.CreateMqlReadService();
        }

        [TestMethod]
        public async Task ReadAsync_ObjectWithLikeOperator_StatusCodeOk()
        {
            dynamic query = new ExpandoObject();
            // In MQL a null field asks the service to fill in that value, so the response carries
            // each match's id.
            query.id = null;
            query.type = "/film/film";
            query.name = FreebaseHelpers.Operators.CreateLikeOperator("^The *$");

            MqlReadServiceResponse response = await _readService.ReadAsync(query);

            // Results are dynamic, so the cast to string is needed for Assert.AreEqual to compare
            // strings rather than objects.
            Assert.AreEqual("/film/film", (string)response.Results[0].type);
            Assert.AreEqual(HttpStatusCode.OK, response.Status);
        }

        [TestMethod]
        public async Task ReadAsync_DictionaryOfObjects_StatusCodeOk()
        {
            dynamic query = new ExpandoObject();
            query.type = "/music/artist";
            query.name = "The Scorpions";
            // A Dictionary<object, object> serves as a nested MQL object, since keys added with
            // Add become its fields.
            query.album = new Dictionary<object, object>();

            query.album.Add("name", null);
            query.album.Add("limit", 2);
            query.album.Add("genre", FreebaseHelpers.CreateArrayWithEmptyObject());

            var response = await _readService.ReadAsync(query);

            Assert.AreEqual(HttpStatusCode.OK, response.Status);
        }

        [TestMethod]
        public async Task ReadAsync_ComplexEmbeddedObject_StatusCodeOk()
        {
            dynamic query = new ExpandoObject();
            query.name = null;
            query.id = null;
            query.type = "/film/editor";
            // The collection initializer nests two levels: editors whose films star the given
            // actor, with each film's name and id left null to be filled in.
            query.film = new Dictionary<object, object>
            {
                { "name", null },
                { "id", null },
                { "starring", new Dictionary<object, object> { { "actor", "Theresa Russell" } } }
            };

            var response = await _readService.ReadAsync(query);

            Assert.AreEqual(HttpStatusCode.OK, response.Status);
        }

        [TestMethod]
        public async Task ReadWithParamsAsync_LimitTo10Items_Returned10Items()
        {
            dynamic query = new ExpandoObject();
            query.type = "/music/artist";
            query.name = FreebaseHelpers.Operators.CreateLikeOperator("^The*$");

            MqlReadServiceResponse response = await _readService.ReadAsync(query, limit: 10);
            // Passes only if the service has at least ten matching artists, since the limit caps
            // the count but does not pad it.
            Assert.AreEqual(10, response.Results.Count);
        }

        [TestMethod]
        public void ReadMultipleAsync_MultipleQueriesWithTasksAsResponse_StatusCodeOk()
        {
            dynamic query1 = new ExpandoObject();
            query1.name = "The Scorpions";
            query1.type = "/music/artist";

            dynamic query2 = new ExpandoObject();
            query2.name = "The Police";
            query2.type = "/music/artist";

            MultipleMqlReadServiceAsyncResponse asyncResponse = _readService.ReadMultipleAsync(query1, query2);
            // WaitAll blocks until both requests finish, so the loop reads completed results and
            // any request failure is thrown here as an AggregateException.
            Task.WaitAll(asyncResponse.Results.ToArray());

            foreach (Task<MqlReadServiceResponse> result in asyncResponse.Results)
            {
                Assert.AreEqual(HttpStatusCode.OK, result.Result.Status);
            }
        }

        [TestMethod]
        public void ReadMultipleAsync_MultipleQueriesWithReadyResults_StatusCodeOk()
        {
            dynamic query1 = new ExpandoObject();
            query1.name = "The Scorpions";
            query1.type = "/music/artist";

            dynamic query2 = new ExpandoObject();
            query2.name = "The Police";
            query2.type = "/music/artist";

            // Unlike the test above, this variant waits internally and hands back plain responses,
            // so no task handling is needed.
            List<MqlReadServiceResponse> results = _readService.ReadMultipleAsyncWithWait(query1, query2);

            foreach (var result in results)
            {
                Assert.AreEqual(HttpStatusCode.OK, result.Status);
            }
        }

        [TestMethod]
        public async Task ReadAsync_IncludingDescriptionAndImage_StatusCodeOk()
        {
            dynamic query = new ExpandoObject();
            query.id = null;
            query.name = "The Police";
            query.type = "/music/artist";

            MqlReadServiceResponse response = await _readService.ReadWithDescrAndImageAsync(query);

            // The check passes only when the first result's Description is neither null nor empty.
            Assert.AreEqual(true, !string.IsNullOrEmpty((string)response.Results[0].Description));
        }

        [TestMethod]
        public async Task ReadWithParamsAsync_WithCursor_ReturnedCursorInResponse()
        {
            dynamic query = new ExpandoObject();
            query.type = "/music/artist";
            query.name = FreebaseHelpers.Operators.CreateLikeOperator("^*$");

            // Passing a fresh Cursor requests paged results, and HasCursor being true shows the
            // response brought back a cursor for a further page.
            MqlReadServiceResponse response = await _readService.ReadAsync(query, cursor: new Cursor());

            Assert.AreEqual(true, response.HasCursor);
        }
    }
}
