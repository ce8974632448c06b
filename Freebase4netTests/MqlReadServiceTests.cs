/*
 * Runs queries through an MQL read service and checks what comes back. Each query is a dynamic
 * ExpandoObject tree, with nested dictionaries for sub-queries, where a null value asks for that
 * field and a set value constrains the match. Each test sends its query through the service built
 * in the constructor, then checks the HTTP status, the result count or the cursor. The cursor
 * tests chain two reads, feeding the first response's cursor into the second.
 */
using Microsoft.VisualStudio.TestTools.UnitTesting;
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Net;

namespace Freebase4net.Tests
{
    [TestClass]
    public class MqlReadServiceTests
    {
        /// <summary>
        /// MSTest creates a new class instance for each test method, so every test gets its own
        /// service from the constructor.
        /// </summary>
        private MqlReadService _readService;

        public MqlReadServiceTests()
        {
            _readService = FreebaseServices.CreateMqlReadService();
        }

        [TestMethod]
        public void Read_ObjectWithLikeOperator_StatusCodeOk()
        {
            dynamic obj = new ExpandoObject();
            obj.type = "/music/artist";
            obj.name = FreebaseHelpers.Operators.CreateLikeOperator("^The Sco*$");
            // The cast to MqlReadServiceResponse exposes Results; Results[0].type is dynamic and
            // is cast to string so that AreEqual<string> binds.
            var response = (MqlReadServiceResponse)_readService.Read(obj);
            Assert.AreEqual<string>("/music/artist", (string)response.Results[0].type);
            Assert.AreEqual(HttpStatusCode.OK, response.Status);
        }

        [TestMethod]
        public void Read_DictionaryOfObjects_StatusCodeOk()
        {
            dynamic obj = new ExpandoObject();
            obj.type = "/music/artist";
            obj.name = "The Scorpions";
            // A dictionary value nests a sub-query under album: name null asks for album names,
            // and limit 2 caps how many albums come back.
            obj.album = new Dictionary<object, object>();
            obj.album.Add("name", null);
            obj.album.Add("limit", 2);
            obj.album.Add("genre", FreebaseHelpers.CreateArrayWithEmptyObject());
            var response = _readService.Read(obj);

            Assert.AreEqual(HttpStatusCode.OK, response.Status);
        }

        [TestMethod]
        public void Read_ComplexEmbeddedObject_StatusCodeOk()
        {
            dynamic obj = new ExpandoObject();
            obj.name = null;
            obj.id = null;
            obj.type = "/film/editor";
            // Nested dictionaries make a two-level sub-query: films of the editor, filtered by a
            // starring actor, with film name and id left null so they are returned.
            obj.film = new Dictionary<object, object>()
            {
                {"name", null},
                {"id", null},
                {"starring", new Dictionary<object, object>()
                    {
                        {"actor", "Theresa Russell"}
                    }
                }
            };
            var response = _readService.Read(obj);

            Assert.AreEqual(HttpStatusCode.OK, response.Status);
        }

        [TestMethod]
        public void ReadWithParams_LimitTo10Items_Returned10Items()
        {
            dynamic obj = new ExpandoObject();
            obj.type = "/music/artist";
            obj.name = FreebaseHelpers.Operators.CreateLikeOperator("^The*$");
            // The test expects exactly 10 rows, so the pattern must match at least 10 artists for
            // it to pass.
            var response = (MqlReadServiceResponse)_readService.Read(obj, limit: 10);
            Assert.AreEqual<int>(10, response.Results.Count);
        }

        [TestMethod]
        public void ReadWithParams_WithCursor_ReturnedCursorInResponse()
        {
            dynamic obj = new ExpandoObject();
            obj.type = "/music/artist";
            obj.name = FreebaseHelpers.Operators.CreateLikeOperator("^The*$");
            // Passing a new, empty Cursor requests paging, and HasCursor being true shows the
            // response holds a cursor for a further page.
            var response = (MqlReadServiceResponse)_readService.Read(obj, cursor: new Cursor());
            Assert.AreEqual(true, response.HasCursor);
        }

        [TestMethod]
        public void ReadWithParams_CursorPassedBack_ReturnsNextAndLastPage()
        {
            dynamic obj = new ExpandoObject();
            // id is asked for as null so that each page's first result carries an id to compare
            // across pages.
            obj.id = null;
            obj.type = "/music/artist";
            obj.name = FreebaseHelpers.Operators.CreateLikeOperator("^The*$");
            var first = (MqlReadServiceResponse)_readService.Read(obj, cursor: new Cursor());
            // A Cursor rebuilt from first.Cursor fetches the following page; the test expects that
            // page to be the last, so HasCursor is false afterwards.
            var next = (MqlReadServiceResponse)_readService.Read(obj, cursor: new Cursor(first.Cursor));

            Assert.AreNotEqual((string)first.Results[0].id, (string)next.Results[0].id);
            Assert.AreEqual(false, next.HasCursor);
        }

        [TestMethod]
        public void ReadMultiple_MultipleQueries_StatusCodeOk()
        {
            dynamic obj = new ExpandoObject();
            obj.name = "The Scorpions";
            obj.type = "/music/artist";

            dynamic obj2 = new ExpandoObject();
            obj2.name = "The Police";
            obj2.type = "/music/artist";

            // The queries are read one after another, and each result carries its own status.
            var responses = (MultipleMqlReadServiceResponse)_readService.ReadMultiple(obj, obj2);
            // foreach casts each element to MqlReadServiceResponse, and a non-OK status on any
            // single query fails the test.
            foreach (MqlReadServiceResponse result in responses.Results)
                Assert.AreEqual<HttpStatusCode>(HttpStatusCode.OK, result.Status);
        }
    }
}
