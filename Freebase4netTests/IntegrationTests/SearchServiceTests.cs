/*
 * Runs the search service against the live endpoint through both the blocking Read and the
 * awaitable ReadAsync. The tests check status codes, result counts, culture-independent score
 * parsing and filter queries, using the query "tiger" set in the constructor except in the
 * empty-query case.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using Freebase4net;

namespace Freebase4net.Tests.IntegrationTests
{
    [TestClass]
    public class SearchServiceTests
    {
        private SearchService _searchService;
        private string _searchTerm;

        public SearchServiceTests()
        {
            _searchService = FreebaseServices.CreateSearchService();
            _searchTerm = "tiger";
        }

        [TestMethod]
        public void Read_SimpleQuery_StatusCodeOk()
        {
            var response = _searchService.Read(query: _searchTerm);
            Assert.AreEqual(HttpStatusCode.OK, response.Status);
        }

        [TestMethod]
        public async Task ReadAsync_SimpleQuery_StatusCodeOk()
        {
            var response = await _searchService.ReadAsync(query: _searchTerm);
            Assert.AreEqual(HttpStatusCode.OK, response.Status);
        }

        [TestMethod]
        public async Task ReadAsync_LimitWith5_StatusCodeOk()
        {
            var response = await _searchService.ReadAsync(query: _searchTerm, limit: 5);
            // The limit caps the result list, and this query has at least five matches, so exactly
            // five are expected.
            Assert.AreEqual(5, response.Results.Count);
        }
        [TestMethod]
        public void Read_LimitWith5_StatusCodeOk()
        {
            var response = _searchService.Read(query: _searchTerm, limit: 5);
            Assert.AreEqual(5, response.Results.Count);
        }

        [TestMethod]
        public void Read_UnderCommaDecimalCulture_FractionalScore()
        {
            CultureInfo culture = CultureInfo.CurrentCulture;
            // In de-DE the decimal separator is a comma, so the assertion only passes if scores
            // are parsed independently of the current culture.
            CultureInfo.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                var response = _searchService.Read(query: _searchTerm);
                Assert.AreEqual(33.3, response.Results.Single(r => r.Id == "/en/the_tiger_hunt").Score);
            }
            finally
            {
                // Restoring the culture in finally keeps the change from reaching later tests on
                // this thread, even if the assertion throws.
                CultureInfo.CurrentCulture = culture;
            }
        }

        [TestMethod]
        public void Read_NoQuery_NotOkAndNoResults()
        {
            var response = _searchService.Read(query: "");
            Assert.AreNotEqual(HttpStatusCode.OK, response.Status);
            // Count is read without a null check, so Results must be an empty list rather than
            // null.
            Assert.AreEqual(0, response.Results.Count);
        }

        [TestMethod]
        public async Task ReadAsync_FilterByTypeAndDomain_StatusCodeOk()
        {
            var response = await _searchService.ReadAsync(query: _searchTerm, filter: "(any type:/music/recording domain:/film)");
            Assert.AreEqual(HttpStatusCode.OK, response.Status);
        }
    }
}
