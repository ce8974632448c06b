/*
 * Builds an MQL query on an ExpandoObject and prints its JSON, then runs it as an MQL read,
 * followed by a search and a text read, each made through FreebaseServices. Every call blocks, so
 * each reply is printed before the next request goes out.
 */
using System;
using System.Dynamic;
using Freebase4net;

namespace Example
{
    /// <summary>
    /// Calls the service that FREEBASE_API_HOST names: an MQL read with a like operator, a search
    /// and an article text, and prints what comes back.
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            dynamic query = new ExpandoObject();
            // A null value asks the service to fill in the id, which the loop below prints.
            query.id = null;
            query.type = "/film/film";
            // The pattern is anchored at both ends with a * after "The ", so it asks for names
            // that start with "The ".
            query.name = FreebaseHelpers.Operators.CreateLikeOperator("^The *$");
            Console.WriteLine(new MqlParser(query).JsonString);

            MqlReadServiceResponse films = FreebaseServices.CreateMqlReadService().Read(query, limit: 5);
            Console.WriteLine($"MQL read: {films.Status}");
            foreach (dynamic film in films.Results)
            {
                Console.WriteLine($"  {film.id}  {film.name}");
            }

            SearchServiceResponse search = FreebaseServices.CreateSearchService().Read("tiger", limit: 5);
            Console.WriteLine($"Search \"tiger\": {search.Status}");
            foreach (SearchResult result in search.Results)
            {
                Console.WriteLine($"  {result.Score,6}  {result.Id}  {result.Name}  ({result.Notable?.Name})");
            }

            TextServiceResponse text = FreebaseServices.CreateTextService().Read("/en/the_police", TextFormat.Plain);
            Console.WriteLine($"Text of /en/the_police: {text.Status}");
            Console.WriteLine($"  {text.Result}");
        }
    }
}
