/*
 * Signs in to the running program and calls its REST view routes, checking the JSON that comes
 * back. It covers grouped views and their levels, path and view existence, per-view settings,
 * go-to items, the active view, favorites and recently accessed objects. All of this runs on the
 * shared "Server" collection program, so state changes persist between tests. saveactiveview is
 * set back to "/" at the end for that reason.
 */
using System.Linq;
using System.Net;
using Xunit;

namespace Tests.Web
{
    /// <summary>
    /// The view jobs, as a client calls them on the started program.
    /// </summary>
    [Collection("Server")]
    public class ViewTests
    {
        private readonly ServerFixture server;

        /// <summary>
        /// xUnit passes in the collection's shared ServerFixture.
        /// </summary>
        public ViewTests(ServerFixture server)
        {
            this.server = server;
        }

        [Fact]
        public void BrowseAGroupedViewDownToItsObjects()
        {
            var client = SessionTests.LogIn(server);
            var groups = client.Json("GET", "/REST/views/V5/V102/items");
            Assert.True((bool)groups["IsGroupingEnabled"]);
            Assert.Equal("Department", (string)groups["LevelDefinition"]);
            // The two groups come back ordered by name, so index 1 below is Sales.
            Assert.Equal(new[] { "Engineering", "Sales" }, groups["Items"].Select(i => (string)i["PropertyFolder"]["DisplayValue"]));
            Assert.Equal(new[] { "Common Views", "Documents by Department" }, groups["viewPathInfos"].Select(p => (string)p["ViewName"]));
            Assert.Equal("Department", (string)client.Json("GET", "/REST/views/V5/V102/levelDefinition")["Value"]);

            // A group level is addressed by appending "L" and the group's SerializedValue to the
            // view path.
            string sales = "/REST/views/V5/V102/L" + (string)groups["Items"][1]["PropertyFolder"]["SerializedValue"];
            var documents = client.Json("GET", sales + "/items");
            Assert.False((bool)documents["IsGroupingEnabled"]);
            Assert.Equal("Sales contract", (string)documents["Items"].Single()["ObjectVersion"]["Title"]);
            // Index 2 is the third path entry, after Common Views and Documents by Department.
            Assert.Equal("Sales", (string)documents["viewPathInfos"][2]["ViewName"]);
            Assert.Equal(1, (int)client.Json("GET", sales + "/items/count")["Value"]);

            Assert.Equal("Sample Vault", (string)client.Json("GET", "/REST/views/baseroot")["Name"]);
            // The hierarchy lists the view first and its parent after it.
            Assert.Equal("V102/V5", (string)client.Json("GET", "/REST/views/102/getviewhierarchy")["Value"]);
        }

        [Fact]
        public void PathsAndViewsExistOrNot()
        {
            var client = SessionTests.LogIn(server);
            Assert.True((bool)client.Json("GET", "/REST/views/V5/V102/L1/checkpathexistence")["Value"]);
            Assert.True((bool)client.Json("GET", "/REST/views/root/checkpathexistence")["Value"]);
            // A path to an unknown view answers false with 200, while listing its items at 381
            // answers 500.
            Assert.False((bool)client.Json("GET", "/REST/views/V999/checkpathexistence")["Value"]);
            Assert.True((bool)client.Json("PUT", "/REST/views/checkviewexistence", new { VaultID = "current", ViewID = "102" })["Value"]);
            Assert.False((bool)client.Json("PUT", "/REST/views/checkviewexistence", new { VaultID = "current", ViewID = "999" })["Value"]);
            client.Json("GET", "/REST/views/V999/items", null, HttpStatusCode.InternalServerError);
        }

        [Fact]
        public void ViewSettingsAreReadBackByTheNextListing()
        {
            var client = SessionTests.LogIn(server, "alice");
            client.Json("PUT", "/REST/viewsettings/V103/columns", new[] { -1, 1002, 1003 }.Select(id => new { PropertyID = id, MinColumnWidth = 16, CurrentColumnWidth = 300, MaxColumnWidth = 1000 }));
            // The view mode and grouping are sent as bare JSON numbers. At 395 and 396 they come
            // back as ViewMode 2 and DisplayMode 1.
            client.Json("PUT", "/REST/viewsettings/V103/viewmode", 2);
            client.Json("PUT", "/REST/viewsettings/V103/groupinfo", 1);
            var listing = client.Json("GET", "/REST/views/V5/V103/items");
            Assert.Equal("V103", (string)listing["ViewSettingsID"]);
            Assert.Equal(new[] { -1, 1002, 1003 }, listing["ColumnInfos"].Select(c => (int)c["PropertyID"]));
            // The widths sent are kept too; the first column reads back 300.
            Assert.Equal(300, (int)listing["ColumnInfos"][0]["CurrentColumnWidth"]);
            Assert.Equal(2, (int)listing["ViewModeInfo"]["ViewMode"]);
            Assert.Equal(1, (int)listing["ViewModeInfo"]["DisplayMode"]);
        }

        [Fact]
        public void GoToItemsAndActiveView()
        {
            var client = SessionTests.LogIn(server);
            var items = client.Json("GET", "/REST/views/taskpanegotoitems");
            Assert.Equal("Common Views", (string)items.Single(i => (string)i["TargetPath"] == "/V5")["Title"]);
            Assert.Equal("Favorites", (string)items.Single(i => (string)i["TargetPath"] == "/V15")["Title"]);
            Assert.Equal("Recently Accessed by Me", (string)items.Single(i => (string)i["TargetPath"] == "/V14")["Title"]);
            // Asking for the go-to items of the sample vault by name gives as many items as the
            // GET.
            Assert.Equal(items.Count(), client.Json("PUT", "/REST/views/taskpanegotoitems", new { Value = SessionTests.SampleVault }).Count());

            Assert.Equal("/", (string)client.Json("GET", "/REST/views/getactiveview")["ActiveView"]);
            // The saved active view is read back by the next call in the same session.
            client.Json("PUT", "/REST/views/saveactiveview", new { ActiveView = "/V5/V102", IsSearch = "false" });
            Assert.Equal("/V5/V102", (string)client.Json("GET", "/REST/views/getactiveview")["ActiveView"]);
            // Sets the active view back to "/", because the first assertion above expects that on
            // the shared program.
            client.Json("PUT", "/REST/views/saveactiveview", new { ActiveView = "/", IsSearch = "false" });
        }

        [Fact]
        public void FavoritesAndRecentlyAccessed()
        {
            var client = SessionTests.LogIn(server, "alice");
            // Adding a favorite returns the object, here object type 0 with ID 2.
            Assert.Equal("Meeting notes", (string)client.Json("POST", "/REST/favorites", new { Type = 0, ID = 2 })["Title"]);
            Assert.Equal(new[] { "Meeting notes" }, client.Json("GET", "/REST/favorites").Select(v => (string)v["Title"]));
            Assert.Equal("Meeting notes", (string)client.Json("GET", "/REST/favorites/0/2")["Title"]);
            client.Json("DELETE", "/REST/favorites/0/2");
            // After the delete, the favorites list is empty again.
            Assert.Empty(client.Json("GET", "/REST/favorites"));

            client.Json("POST", "/REST/recentlyaccessedbyme", new { Type = 0, ID = 2 });
            client.Json("POST", "/REST/recentlyaccessedbyme", new { Type = 0, ID = 1 });
            // The most recently posted object comes first, so ID 1, posted last, leads.
            Assert.Equal(new[] { "Sales contract", "Meeting notes" }, client.Json("GET", "/REST/recentlyaccessedbyme").Take(2).Select(v => (string)v["Title"]));
            // The recent view is paged; a page past its end is empty.
            Assert.Equal("Meeting notes", (string)client.Json("GET", "/REST/views/V14/items?currentPageNumber=2&maximumRows=1")["Items"].Single()["ObjectVersion"]["Title"]);
            Assert.Empty(client.Json("GET", "/REST/views/V14/items?currentPageNumber=99&maximumRows=1")["Items"]);
        }
    }
}
