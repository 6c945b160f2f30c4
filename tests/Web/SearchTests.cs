/*
 * Runs searches over HTTP against the shared server's sample vault and compares result titles.
 * Titles reduces a result list to its titles, sorted and joined with '|'. It reads each item's
 * ObjectVersion when present and the item itself otherwise, so search results and view-folder
 * items compare the same way. Tests cover query-string conditions, counts under a limit, searches
 * inside view paths with paging, and a saved search state.
 */
using System.Linq;
using System.Net;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Tests.Web
{
    /// <summary>
    /// The search jobs, as a client calls them on the started program.
    /// </summary>
    [Collection("Server")]
    public class SearchTests
    {
        private readonly ServerFixture server;

        public SearchTests(ServerFixture server)
        {
            this.server = server;
        }

        private static string Titles(JToken results)
        {
            // Sorting makes the expected strings independent of the order the server returns.
            return string.Join("|", results["Items"].Select(i => (string)(i["ObjectVersion"] ?? i)["Title"]).OrderBy(t => t));
        }

        [Fact]
        public void SearchObjectsByQueryString()
        {
            var client = SessionTests.LogIn(server);
            // One condition per key: the parsed conditions must stay apart.
            Assert.Equal("Apollo|Apollo documents|Kick-off|Sales contract", Titles(client.Json("GET", "/REST/objects?q=apollo")));
            // Two keys give two conditions: p1005 strictly greater than 1200, and o equal to 0.
            Assert.Equal("Sales contract", Titles(client.Json("GET", "/REST/objects?p1005>>=1200&o=0")));
            Assert.Equal("Review the sales contract", Titles(client.Json("GET", "/REST/objects?pd1004<<=2025-01-01")));
            Assert.Equal("Meeting notes", Titles(client.Json("GET", "/REST/objects?p0^=meet&pt1002*=eng")));
            Assert.Equal("Review the sales contract|Sales contract", Titles(client.Json("GET", "/REST/objects?p0**=*contract")));
            // "o!=0" splits into the key "o!" and the value 0, which is a negated object-type
            // condition.
            Assert.Equal("Apollo|Kick-off|Review the sales contract", Titles(client.Json("GET", "/REST/objects?o!=0")));
            Assert.Equal("Meeting notes", Titles(client.Json("GET", "/REST/objects?vl150=2")));
            // d=true returns only deleted objects. d=include on the type-0 path adds them to the
            // others.
            Assert.Equal("Old memo", Titles(client.Json("GET", "/REST/objects?d=true")));
            Assert.Equal("Meeting notes|Old memo|Sales contract", Titles(client.Json("GET", "/REST/objects/0?d=include")));
            Assert.Equal("Meeting notes", Titles(client.Json("GET", "/REST/objects/0?i=2")));
            Assert.Equal("Apollo", Titles(client.Json("GET", "/REST/objects/101?p1002=1")));
            // A negated quick search is refused with 400 and a message naming quick search.
            var error = client.Json("GET", "/REST/objects?q!=apollo", null, HttpStatusCode.BadRequest);
            Assert.Contains("Quick search", (string)error["Exception"]["Message"]);
        }

        [Fact]
        public void CountsAreCappedByTheLimit()
        {
            var client = SessionTests.LogIn(server);
            // The o=0 query is expected to count 3, limit=2 caps that at 2, and the type-path form
            // is expected to report 2.
            Assert.Equal(3, (int)client.Json("GET", "/REST/objects/count?o=0")["Value"]);
            Assert.Equal(2, (int)client.Json("GET", "/REST/objects/count?o=0&limit=2")["Value"]);
            Assert.Equal(2, (int)client.Json("GET", "/REST/objects/0/count")["Value"]);
        }

        [Fact]
        public void SearchInsideAViewPath()
        {
            var client = SessionTests.LogIn(server);
            // View 102 (documents by department) narrowed by a search: the objects, paged, and with the folder's data.
            Assert.Equal("Meeting notes|Sales contract", Titles(client.Json("GET", "/REST/views/V5/V102/objects?p0*=e")));
            // maximumRows=1 with currentPageNumber=2 asks for the second one-item page, expected
            // to hold only Meeting notes.
            Assert.Equal("Meeting notes", Titles(client.Json("GET", "/REST/views/V5/V102/objects?p0*=e&maximumRows=1&currentPageNumber=2")));
            // searchws on a folder path returns the folder's data along with the items, including
            // its ViewSettingsID.
            var folder = client.Json("GET", "/REST/views/V5/V102/L1/searchws?q=contract");
            Assert.Equal("Sales contract", Titles(folder));
            Assert.Equal("V102", (string)folder["ViewSettingsID"]);
            Assert.Equal("Apollo documents|Sales contract", Titles(client.Json("GET", "/REST/views/_tempsearch/searchws?q=apollo&o=0")));
        }

        [Fact]
        public void SaveAndReadTheSearchState()
        {
            // The second user's search state starts from the SearchInBoth default before this test
            // saves a new one.
            var client = SessionTests.LogIn(server, "alice");
            Assert.Equal("SearchInBoth", (string)client.Json("GET", "/REST/views/searchstate")["SearchIn"]);
            client.Json("PUT", "/REST/views/savesearchstate", new { SearchIn = "SearchInMetadata", SearchObjectType = "0", LookWord = "AnyWord", WithinFolder = "True" });
            var state = client.Json("GET", "/REST/views/searchstate");
            // All four saved fields are read back and compared as one joined string.
            Assert.Equal("SearchInMetadata|0|AnyWord|True", string.Join("|", new[] { "SearchIn", "SearchObjectType", "LookWord", "WithinFolder" }.Select(k => (string)state[k])));
        }
    }
}
