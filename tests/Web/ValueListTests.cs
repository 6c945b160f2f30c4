/*
 * Tests the value-list REST routes on the shared running program, logging in through
 * SessionTests.LogIn so that each test works in the sample vault as admin. One test reads list 150
 * and its items, with and without query options. The other adds an item, renames it and deletes
 * it, so the list ends as it began for the other tests.
 */
using System.Linq;
using Xunit;

namespace Tests.Web
{
    /// <summary>
    /// The value-list jobs, as a client calls them on the started program.
    /// </summary>
    [Collection("Server")]
    public class ValueListTests
    {
        private readonly ServerFixture server;

        public ValueListTests(ServerFixture server)
        {
            this.server = server;
        }

        [Fact]
        public void ValueListsAndTheirItems()
        {
            var client = SessionTests.LogIn(server);
            Assert.Contains("Department", client.Json("GET", "/REST/valuelists").Select(l => (string)l["Name"]));
            Assert.Equal("Department", (string)client.Json("GET", "/REST/valuelists/150")["Name"]);
            Assert.Equal(new[] { "Engineering", "Finance", "Sales" }, client.Json("GET", "/REST/valuelists/150/items")["Items"].Select(i => (string)i["Name"]));
            // With filter=s, limit=1 and selected=3, two names come back even though only "Sales"
            // contains an s, so the answer depends on more than the filter.
            Assert.Equal(new[] { "Finance", "Sales" }, client.Json("GET", "/REST/valuelists/150/items?filter=s&limit=1&selected=3")["Items"].Select(i => (string)i["Name"]));
            // Property 1002's value list answers with a bare array of three items, not an object
            // holding Items.
            Assert.Equal(3, client.Json("GET", "/REST/structure/properties/1002/valuelist/items").Count());
        }

        [Fact]
        public void AddRenameAndDeleteAnItem()
        {
            var client = SessionTests.LogIn(server);
            // The new item's ID, taken from the answer, forms the item's own route.
            int id = (int)client.Json("POST", "/REST/valuelists/150/items", new { Name = "Legal" })["ID"];
            string item = "/REST/valuelists/150/items/" + id;
            Assert.Equal("Legal", (string)client.Json("GET", item)["Name"]);
            client.Json("PUT", item + "/title", "\"Law\"");
            Assert.Equal("Law", (string)client.Json("GET", item + "/title")["Value"]);
            // DELETE answers with the deleted item's name, which by now is its new title.
            Assert.Equal("Law", (string)client.Json("DELETE", item));
            // The delete leaves list 150 as it was before, for other tests on the shared server.
            Assert.DoesNotContain("Law", client.Json("GET", "/REST/valuelists/150/items")["Items"].Select(i => (string)i["Name"]));
        }
    }
}
