/*
 * Times the MQL read service's asynchronous calls against its blocking ones for a batch of 40
 * identical queries, and asserts that the asynchronous run is faster. Both tests use the service
 * built in the constructor. Each test times the asynchronous run first, then times the blocking
 * run with a fresh stopwatch.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.Dynamic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Freebase4net.Interfaces;
using Freebase4net.Operators.Bases;
using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace Freebase4net.Tests
{
    [TestClass]
    public class MqlReadServicePerfomanceTests
    {
        private MqlReadService _readService;

        /// <summary>
        /// MSTest creates a new instance for each test method, so each test gets its own service.
        /// </summary>
        public MqlReadServicePerfomanceTests()
        {
            _readService = FreebaseServices.CreateMqlReadService();
        }

        [TestMethod]
        public void ReadAsync_MultipleQueries_Perfomance()
        {
            const int queriesNumber = 40;
            var queries = new List<object>(queriesNumber);

            for (int i = 0; i < queriesNumber; i++)
            {
                dynamic query = new ExpandoObject();
                query.name = "The Scorpions";
                query.type = "/music/artist";
                queries.Add(query);
            }

            var stopwatch = new Stopwatch();
            stopwatch.Start();
            var response = _readService.ReadMultipleAsync(queries.ToArray());
            // Waiting on every task in Results makes the timing cover the completion of all
            // queries; without it, asyncTime would measure only their dispatch.
            Task.WaitAll(response.Results.ToArray());
            stopwatch.Stop();
            var asyncTime = stopwatch.ElapsedMilliseconds;

            stopwatch = new Stopwatch();
            stopwatch.Start();
            _readService.ReadMultiple(queries.ToArray());
            stopwatch.Stop();

            var syncTime = stopwatch.ElapsedMilliseconds;

            // The comparison is strict, so equal timings fail the test.
            Assert.AreEqual(true, asyncTime < syncTime);
        }

        [TestMethod]
        public void SpeedTest_AsyncVsSync()
        {
            var stopwatch = new Stopwatch();
            dynamic query = new ExpandoObject();
            query.type = FreebaseHelpers.Operators.CreateOneOfOperator(
                "/music/recording",
                "/film/film",
                "/boo/book"
                );
            query.name = FreebaseHelpers.Operators.CreateLikeOperator("^the scor*$");
            // A null field in an MQL query asks for that field's value in the result.
            query.id = null;

            var queriesNumber = 40;

            /*First run with Async*/

            stopwatch.Start();
            var tasks = new List<Task<MqlReadServiceResponse>>(queriesNumber);

            for (int i = 0; i < queriesNumber; i++)
            {
                // The same query object is reused for all 40 requests in both runs.
                tasks.Add(_readService.ReadAsync(query));
            }
            Task.WaitAll(tasks.ToArray());
            stopwatch.Stop();
            var asyncTime = stopwatch.ElapsedMilliseconds;

            // The pause falls after the first stopwatch stops, so it adds to neither timing.
            Thread.Sleep(2000);

            /* Second run in synchronous*/
            stopwatch = new Stopwatch();
            stopwatch.Start();

            for (int i = 0; i < queriesNumber; i++)
            {
                // Each Read blocks until it returns, so syncTime adds up 40 sequential calls,
                // while the async run lets them overlap.
                _readService.Read(query);
            }
            stopwatch.Stop();
            var syncTime = stopwatch.ElapsedMilliseconds;

            Assert.AreEqual(true, asyncTime < syncTime);
        }
    }
}
