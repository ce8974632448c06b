/*
 * Tests that MqlParser turns a dynamic ExpandoObject query into JSON text wrapped in a one-element
 * array. Each test builds a query, passes it to the constructor and compares JsonString character
 * for character, so any change to CRLF line breaks, tab indentation or key order breaks the test.
 * The cases cover plain scalars, lists, nested dictionaries, operator objects, a comma-decimal
 * culture and parsers built on several threads at once.
 */
using Freebase4net.Interfaces;
using Freebase4net.Operators;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;

namespace Freebase4net.Tests
{
    [TestClass]
    public class MqlParserTests
    {
        [TestMethod]
        public void NewMqlParser_ObjectWithSImpleTypes()
        {
            dynamic q = new ExpandoObject();
            q.type = "/music/artist";
            q.Int = 1;
            q.Double = 1d;
            q.Float = 1f;
            q.Bool = true;
            var parser = new MqlParser(q);

            // Booleans come out as JSON true, and 1d and 1f print as 1. The expected text pins
            // this formatting exactly.
            Assert.AreEqual("[{\r\n\"type\":\"/music/artist\",\r\n\"Int\":1,\r\n\"Double\":1,\r\n\"Float\":1,\r\n\"Bool\":true\r\n}]", parser.JsonString);
        }

        [TestMethod]
        public void NewMqlParser_OtherNumbersAndListsUnderCommaDecimalCulture()
        {
            // The current culture is saved so the finally block can put it back even when an
            // assertion throws; otherwise de-DE would leak into later tests on this thread.
            CultureInfo culture = CultureInfo.CurrentCulture;
            // de-DE writes 1.5 as "1,5", so the expected "1.5" and "2.5" show that numbers are
            // written the same way whatever the culture is.
            CultureInfo.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                dynamic q = new ExpandoObject();
                q.Double = 1.5d;
                q.Long = 2L;
                q.Decimal = 2.5m;
                // Both an empty list and a list holding only null come out as [], so null list
                // items are dropped rather than written as null.
                q.Empty = new List<object>();
                q.Nulls = new List<object> { null };
                // A string array is written as an array with each item on its own tab-indented
                // line, unlike the inline items of the one-of operator.
                q.type = new[] { "/music/artist", "/film/actor" };
                var parser = new MqlParser(q);

                Assert.AreEqual("[{\r\n\"Double\":1.5,\r\n\"Long\":2,\r\n\"Decimal\":2.5,\r\n\"Empty\":[],\r\n\"Nulls\":[],\r\n\"type\":[\r\n\t\"/music/artist\",\r\n\t\"/film/actor\"\t]\r\n}]", parser.JsonString);
            }
            finally
            {
                CultureInfo.CurrentCulture = culture;
            }
        }

        [TestMethod]
        public void NewMqlParser_ParsersBuiltOnSeveralThreads_KeepTheirOwnQuery()
        {
            // Four long-running tasks each build 2000 parsers. Task.WaitAll rethrows a failed
            // Assert from inside a task as an AggregateException, so a mismatch still fails the
            // test.
            Task.WaitAll(Enumerable.Range(0, 4).Select(thread => Task.Factory.StartNew(() =>
            {
                for (int i = 0; i < 2000; i++)
                {
                    dynamic q = new ExpandoObject();
                    q.id = null;
                    // The thread and loop index make every expected string unique, so output mixed
                    // up between parsers built at the same time would fail the assertion.
                    q.name = $"Name {thread}.{i}";
                    // The doubled braces are interpolation escapes for the literal { and } in the
                    // JSON.
                    Assert.AreEqual($"[{{\r\n\"id\":null,\r\n\"name\":\"Name {thread}.{i}\"\r\n}}]", new MqlParser(q).JsonString);
                }
            }, TaskCreationOptions.LongRunning)).ToArray());
        }


        [TestMethod]
        public void NewMqlParser_DictionaryOfObjectsAndArrayWithEmptyObject()
        {
            dynamic q = new ExpandoObject();
            q.name = "The Scorpions";
            // A Dictionary value is written as a one-element array holding an object, and its
            // entries are indented one tab.
            q.album = new Dictionary<object, object>();
            q.album.Add("name", null);
            q.album.Add("limit", 2);
            // The expected text shows this helper's value written as [{}].
            q.album.Add("genre", FreebaseHelpers.CreateArrayWithEmptyObject());
           
            var parser = new MqlParser(q);

            Assert.AreEqual("[{\r\n\"name\":\"The Scorpions\",\r\n\"album\":[{\r\n\t\"name\":null,\r\n\t\"limit\":2,\r\n\t\"genre\":[{}]\r\n\t}]\r\n}]", parser.JsonString);
        }


        [TestMethod]
        public void NewMqlParser_MultipleDictionaries()
        {
            dynamic q = new ExpandoObject();
            q.name = null;
            q.id = null;
            q.type = "/film/director";
            // ExpandoObject implements IDictionary<string, object>, which allows a key such as
            // "a:film" that is not a valid C# member name.
            IDictionary<string, object> dict = q;
            dict.Add("a:film", new Dictionary<object, object>() { { "name", null }, { "id", null }, { "starring", new Dictionary<object, object>() { { "actor", "Tobey Maguire" } } } });
            var parser = new MqlParser(q);

            // The nested "starring" dictionary gets the same single tab as its parent rather than
            // a deeper indent.
            Assert.AreEqual("[{\r\n\"name\":null,\r\n\"id\":null,\r\n\"type\":\"/film/director\",\r\n\"a:film\":[{\r\n\t\"name\":null,\r\n\t\"id\":null,\r\n\t\"starring\":[{\r\n\t\"actor\":\"Tobey Maguire\"\r\n\t}]\r\n\t}]\r\n}]", parser.JsonString);
        }

        [TestMethod]
        public void NewMqlParser_ObjectWithLikeOperator()
        {
            dynamic q = new ExpandoObject();
            // The like operator turns into two keys: the plain property with null, then "name~="
            // carrying the value.
            q.name = FreebaseHelpers.Operators.CreateLikeOperator("The Scorpions");


            var parser = new MqlParser(q);

            Assert.AreEqual("[{\r\n\"name\":null,\r\n\"name~=\":\"The Scorpions\"\r\n}]", parser.JsonString);
        }

        [TestMethod]
        public void NewMqlParser_ObjectWithOneOfOperatorAndListOfStrings()
        {
            dynamic q = new ExpandoObject();
            // The values are written inline as one array, separated by ", ", under the "|=" key.
            q.name = new OneOfOperator("The Scorpions", "Some song");

            var parser = new MqlParser(q);

            Assert.AreEqual("[{\r\n\"name\":null,\r\n\"name|=\":[\"The Scorpions\", \"Some song\"]\r\n}]", parser.JsonString);
        }

        [TestMethod]
        public void NewMqlParser_ObjectWithButNotOperatorAndOneParamter()
        {
            dynamic q = new ExpandoObject();
            q.name = FreebaseHelpers.Operators.CreateButNotOperator("The Scorpions");


            var parser = new MqlParser(q);

            Assert.AreEqual("[{\r\n\"name\":null,\r\n\"name!=\":\"The Scorpions\"\r\n}]", parser.JsonString);
        }

        [TestMethod]
        public void NewMqlParser_ObjectWithButNotOperatorAndFewParamters()
        {
            dynamic q = new ExpandoObject();
            // The second and later values go under keys prefixed "a:" and "b:", which keeps every
            // key in the object distinct.
            q.name = FreebaseHelpers.Operators.CreateButNotOperator("The Scorpions", "The Police", "The Matrix");


            var parser = new MqlParser(q);

            Assert.AreEqual("[{\r\n\"name\":null,\r\n\"name!=\":\"The Scorpions\",\r\n\"a:name!=\":\"The Police\",\r\n\"b:name!=\":\"The Matrix\"\r\n}]", parser.JsonString);
        }

        [TestMethod]
        public void NewMqlParser_ObjectWithAndOperatorAndTwoParamters()
        {
            dynamic q = new ExpandoObject();
            // Unlike the other operators, AND writes no null placeholder: the first value sits on
            // the plain key and the second on "and:name".
            q.name = FreebaseHelpers.Operators.CreateAndOperator("The Scorpions", "The Police");

            var parser = new MqlParser(q);

            Assert.AreEqual("[{\r\n\"name\":\"The Scorpions\",\r\n\"and:name\":\"The Police\"\r\n}]", parser.JsonString);
        }


        [TestMethod]
        public void NewMqlParser_ObjectWithFewOperators()
        {
            dynamic q = new ExpandoObject();
            // The combined operator writes a single null placeholder, then each inner operator's
            // key in the order they were passed.
            q.name = FreebaseHelpers.Operators.CreateMultiOparator(FreebaseHelpers.Operators.CreateOneOfOperator("The Scorpions", "Some song"), FreebaseHelpers.Operators.CreateLikeOperator("The Scorpions"));

            var parser = new MqlParser(q);

            Assert.AreEqual("[{\r\n\"name\":null,\r\n\"name|=\":[\"The Scorpions\", \"Some song\"],\r\n\"name~=\":\"The Scorpions\"\r\n}]", parser.JsonString);
        }


        [TestMethod]
        public void NewMqlParser_GreaterThenOperator()
        {
            dynamic q = new ExpandoObject();
            // The bound is passed as the string "300", so it stays quoted in the output under the
            // "length>" key.
            q.length = FreebaseHelpers.Operators.CreateGreaterThenOperator("300");

            var parser = new MqlParser(q);

            Assert.AreEqual("[{\r\n\"length\":null,\r\n\"length>\":\"300\"\r\n}]", parser.JsonString);
        }

        [TestMethod]
        public void NewMqlParser_LessThenOperator()
        {
            dynamic q = new ExpandoObject();
            // Same shape as greater-than, with the "<" suffix.
            q.length = FreebaseHelpers.Operators.CreateLessThenOperator("300");

            var parser = new MqlParser(q);

            Assert.AreEqual("[{\r\n\"length\":null,\r\n\"length<\":\"300\"\r\n}]", parser.JsonString);
        }

        [TestMethod]
        public void NewMqlParser_GreaterThenOrEqualOperator()
        {
            dynamic q = new ExpandoObject();
            // The two-character suffix ">=" is added to the key unchanged.
            q.length = FreebaseHelpers.Operators.CreateGreaterThenOrEqualOperator("300");

            var parser = new MqlParser(q);

            Assert.AreEqual("[{\r\n\"length\":null,\r\n\"length>=\":\"300\"\r\n}]", parser.JsonString);
        }

        [TestMethod]
        public void NewMqlParser_LessThenOrEqualOperator()
        {
            dynamic q = new ExpandoObject();
            // Same as the other comparisons, with the "<=" suffix and a null placeholder on the
            // plain key.
            q.length = FreebaseHelpers.Operators.CreateLessThenOrEqualOperator("300");

            var parser = new MqlParser(q);

            Assert.AreEqual("[{\r\n\"length\":null,\r\n\"length<=\":\"300\"\r\n}]", parser.JsonString);
        }
    }
}
