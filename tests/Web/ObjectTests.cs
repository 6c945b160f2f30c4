/*
 * Drives the object endpoints over HTTP against the shared started server, logging in again in
 * each test. Tests that change data make their own document with Create, work through the path it
 * returns, and end with Destroy, which removes every version. The sample objects with fixed ids
 * are only read, so expected versions and titles for them stay stable. Expected version numbers
 * follow from the calls before them in the same test, so adding or reordering calls changes those
 * numbers. Where a test compares rights, it uses a second user's session next to the first.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Tests.Web
{
    /// <summary>
    /// The object jobs, as a client calls them on the started program. Tests that change data work
    /// on objects of their own and destroy them at the end; the sample objects are only read.
    /// </summary>
    [Collection("Server")]
    public class ObjectTests
    {
        private readonly ServerFixture server;

        public ObjectTests(ServerFixture server)
        {
            this.server = server;
        }

        /// <summary>
        /// A property value built as DataType 1 with a plain Value string.
        /// </summary>
        private static object Text(int def, string value) => new { PropertyDef = def, TypedValue = new { DataType = 1, Value = value } };
        /// <summary>
        /// A property value built as DataType 9, pointing at one lookup item by id.
        /// </summary>
        private static object Lookup(int def, int item) => new { PropertyDef = def, TypedValue = new { DataType = 9, Lookup = new { Item = item } } };

        /// <summary>
        /// Creates a document of the class (a title, and the department where the class needs it) and returns its path "/REST/objects/0/(id)".
        /// </summary>
        internal static string Create(Client client, string title, int cls = 0, object more = null)
        {
            // more supplies extra top-level fields such as TemplateForFiles. PropertyValues is
            // then set on it, replacing any the caller passed. For example, Create(client, "x")
            // posts property 100 with item 0, property 0 with "x", and property 1002 with item 2.
            var info = JObject.FromObject(more ?? new { });
            info["PropertyValues"] = JArray.FromObject(new[] { Lookup(100, cls), Text(0, title), Lookup(1002, 2) });
            // The new id is read from ObjVer.ID in the reply and appended to the type-0 path, so
            // id 17 gives "/REST/objects/0/17".
            return "/REST/objects/0/" + (int)client.Json("POST", "/REST/objects/0", info)["ObjVer"]["ID"];
        }

        internal static void Destroy(Client client, string obj)
        {
            // allVersions=true on the latest version removes the whole object. Only 204 No Content
            // is accepted, so a failed cleanup fails the test.
            Assert.Equal(HttpStatusCode.NoContent, client.Send("DELETE", obj + "/latest?allVersions=true").StatusCode);
        }

        /// <summary>
        /// Reduces a list of property values to their PropertyDef ids for Contains checks.
        /// </summary>
        private static int[] Props(JToken values) => values.Select(p => (int)p["PropertyDef"]).ToArray();

        [Fact]
        public void GetAnObjectAVersionItsTitleAndWhetherDeleted()
        {
            var client = SessionTests.LogIn(server);
            // Sample object 0/1 is expected at version 2, and its version 1 must still be readable
            // below. Object 0/3 is a sample that is already deleted.
            var latest = client.Json("GET", "/REST/objects/0/1/latest?include=properties");
            Assert.Equal(2, (int)latest["ObjVer"]["Version"]);
            Assert.Equal("Sales", (string)latest["Properties"].Single(p => (int)p["PropertyDef"] == 1002)["TypedValue"]["DisplayValue"]);
            Assert.Equal(1, (int)client.Json("GET", "/REST/objects/0/1/1")["ObjVer"]["Version"]);
            Assert.Equal("Sales contract", (string)client.Json("GET", "/REST/objects/0/1/latest/title"));
            Assert.True((bool)client.Json("GET", "/REST/objects/0/3/deleted")["Value"]);
        }

        [Fact]
        public void ReadEditAndRenameProperties()
        {
            var client = SessionTests.LogIn(server);
            string obj = Create(client, "Props test");
            Assert.Contains(22, Props(client.Json("GET", obj + "/latest/properties")));
            // Property 22 is in the full list but left out when forDisplay=true.
            Assert.DoesNotContain(22, Props(client.Json("GET", obj + "/latest/properties?forDisplay=true")));
            // The batch endpoint returns one property list per requested ObjVer, in request order.
            // Count() gives the length of each list, which should be 14 and 10.
            Assert.Equal(new[] { 14, 10 }, client.Json("POST", "/REST/objects/properties", new[] { new { Type = 0, ID = 1, Version = 2 }, new { Type = 0, ID = 2, Version = -1 } }).Select(p => p.Count()));

            // POST on properties sets the given values and keeps the others.
            client.Json("POST", obj + "/latest/properties", new object[] { Text(1001, "Merged"), new { PropertyDef = 24, TypedValue = new { DataType = 7, Value = "2024-05-01 10:00:00" } } });
            Assert.Equal(new DateTime(2024, 5, 1, 10, 0, 0), (DateTime)client.Json("GET", obj + "/latest/properties/24")["TypedValue"]["Value"]);
            client.Json("PUT", obj + "/latest/properties/1002", Lookup(1002, 3));
            Assert.Equal("Finance", (string)client.Json("GET", obj + "/latest/properties/1002")["TypedValue"]["DisplayValue"]);
            // With include=properties the DELETE reply carries the remaining properties, so the
            // removal is checked from the reply itself.
            var removed = client.Json("DELETE", obj + "/latest/properties/1001?include=properties");
            Assert.DoesNotContain(1001, Props(removed["Properties"]));
            // PUT on the whole list replaces every property, so 1002, which Create set, is gone
            // afterwards.
            var replaced = client.Json("PUT", obj + "/latest/properties?include=properties", new[] { Lookup(100, 0), Text(0, "Replaced"), Text(1001, "Only this") });
            Assert.DoesNotContain(1002, Props(replaced["Properties"]));
            Assert.Equal("Renamed", (string)client.Json("PUT", obj + "/latest/title", new { Value = "Renamed" })["Title"]);
            // Version trace: Create makes version 1. The POST, the PUT of 1002, the DELETE of
            // 1001, the full PUT and the title PUT each add one, giving 6.
            Assert.Equal(6, (int)client.Json("GET", obj + "/latest")["ObjVer"]["Version"]);
            Destroy(client, obj);
        }

        [Fact]
        public void CheckOutCheckInUndoAndTheCountOfCheckedOutObjects()
        {
            var client = SessionTests.LogIn(server);
            string obj = Create(client, "Checkout test");
            // Counted before the checkout, so the count + 1 check does not depend on what else is
            // checked out.
            int count = (int)client.Json("GET", "/REST/objects/getCheckedoutCount")["Value"];
            // Value 2 checks the object out to this user, and Value 0 below checks it back in.
            Assert.True((bool)client.Json("PUT", obj + "/latest/checkedout", new { Value = 2 })["ObjectCheckedOutToThisUser"]);
            Assert.Equal(2, (int)client.Json("GET", obj + "/latest/checkedout")["Value"]);
            Assert.Equal(count + 1, (int)client.Json("GET", "/REST/objects/getCheckedoutCount")["Value"]);
            // DELETE on latest while the object is checked out undoes the checkout, so it stays at
            // version 1.
            Assert.Equal(1, (int)client.Json("DELETE", obj + "/latest")["ObjVer"]["Version"]);
            client.Json("PUT", obj + "/latest/checkedout", new { Value = 2 });
            // Checking out again and then in, with no change, is expected to produce version 2.
            var checkedIn = client.Json("PUT", obj + "/latest/checkedout", new { Value = 0 });
            Assert.Equal(2, (int)checkedIn["ObjVer"]["Version"]);
            Assert.False((bool)checkedIn["ObjectCheckedOut"]);
            Destroy(client, obj);
        }

        [Fact]
        public void DeleteUndeleteAndDestroy()
        {
            var client = SessionTests.LogIn(server);
            string obj = Create(client, "Delete test");
            client.Json("PUT", obj + "/deleted", new { Value = true });
            Assert.True((bool)client.Json("GET", obj + "/deleted")["Value"]);
            // Undeleting returns the object itself, whose Deleted flag must then be false.
            Assert.False((bool)client.Json("PUT", obj + "/deleted", new { Value = false })["Deleted"]);
            Destroy(client, obj);
            // After Destroy the object no longer exists, so its latest version gives 404.
            client.Json("GET", obj + "/latest", null, HttpStatusCode.NotFound);
        }

        [Fact]
        public void CreateCheckedInOrCheckedOutWithAWorkflow()
        {
            var client = SessionTests.LogIn(server);
            // An object of class 1 made by Create is expected to be checked in. The draft below
            // passes checkIn=false to stay checked out.
            string obj = Create(client, "Created test", 1);
            Assert.False((bool)client.Json("GET", obj + "/latest")["ObjectCheckedOut"]);
            // The upload is its own request, and its UploadID then stands for those bytes in
            // Files. "hello" is 5 bytes in UTF-8, matching Size 5.
            int upload = (int)client.Json("POST", "/REST/files", new ByteArrayContent(Encoding.UTF8.GetBytes("hello")))["UploadID"];
            // The first file has no UploadID and is expected to be created empty, which the sizes
            // 0 and 5 below confirm.
            string draft = "/REST/objects/0/" + (int)client.Json("POST", "/REST/objects/0?checkIn=false",
                new { PropertyValues = new[] { Lookup(100, 0), Text(0, "Draft test") }, Workflow = 101, NamedACL = 2,
                    Files = new object[] { new { Title = "blank", Extension = "txt" }, new { UploadID = upload, Size = 5, Title = "hello", Extension = "txt" } } })["ObjVer"]["ID"];
            var created = client.Json("GET", draft + "/latest");
            Assert.True((bool)created["ObjectCheckedOutToThisUser"]);
            Assert.Equal(new[] { 0, 5 }, created["Files"].Select(f => (int)f["Size"]));
            Assert.Equal("Draft", (string)client.Json("GET", draft + "/latest/workflowstate")["StateName"]);
            Assert.Equal(2, (int)client.Json("GET", draft + "/latest/nacl")["ID"]);
            // Both objects made in this test are destroyed.
            Destroy(client, obj);
            Destroy(client, draft);
        }

        [Fact]
        public void RemoveAndRenameFilesAndSetTheSingleFileFlag()
        {
            var client = SessionTests.LogIn(server);
            // TemplateForFiles takes the files of version 1 of object 0/2, which are expected to
            // be "notes" and "agenda".
            string obj = Create(client, "Files test", 0, new { TemplateForFiles = new { Type = 0, ID = 2, Version = 1 } });
            var files = client.Json("GET", obj + "/latest")["Files"];
            Assert.Equal(new[] { "notes", "agenda" }, files.Select(f => (string)f["Name"]));
            // Renaming the second file's title to "plan.md" is expected to change its Extension to
            // "md".
            var renamed = client.Json("PUT", obj + "/latest/files/" + files[1]["ID"] + "/title", new { Value = "plan.md" });
            Assert.Equal("md", (string)renamed["Files"][1]["Extension"]);
            // Removing a file and setting the single-file flag happen inside a checkout, which is
            // checked back in afterwards.
            client.Json("PUT", obj + "/latest/checkedout", new { Value = 2 });
            Assert.Single(client.Json("DELETE", obj + "/latest/files/" + files[1]["ID"])["Files"]);
            // The body is the bare JSON literal true, not an object with a Value field.
            Assert.True((bool)client.Json("PUT", obj + "/latest/singlefile", "true")["SingleFile"]);
            client.Json("PUT", obj + "/latest/checkedout", new { Value = 0 });
            Destroy(client, obj);
        }

        [Fact]
        public void PreviewsAndThumbnailsArePng()
        {
            var client = SessionTests.LogIn(server);
            foreach (string url in new[] { "/REST/objects/0/1/latest/preview?allowIcon=true", "/REST/objects/0/1/2/files/1/2/thumbnail" })
            {
                var response = client.Get(url);
                Assert.Equal("image/png", response.Content.Headers.ContentType.MediaType);
                // The first four bytes must be 0x89 followed by "PNG", the start of the PNG
                // signature.
                Assert.Equal(new byte[] { 0x89, (byte)'P', (byte)'N', (byte)'G' }, response.Content.ReadAsByteArrayAsync().Result.Take(4));
            }
        }

        [Fact]
        public void HistoryAndVersionComments()
        {
            var client = SessionTests.LogIn(server);
            string obj = Create(client, "History test");
            var commented = client.Json("PUT", obj + "/latest/comments?include=properties", new { Value = "Checked" });
            // The comment text is expected on property 89 of the returned object.
            Assert.Equal("Checked", (string)commented["Properties"].Single(p => (int)p["PropertyDef"] == 89)["TypedValue"]["Value"]);
            client.Json("POST", obj + "/latest/properties", new[] { Text(1001, "Second") });
            // History is expected newest first, with two versions after the comment and the
            // property change.
            Assert.Equal(new[] { 2, 1 }, client.Json("GET", obj + "/history").Select(v => (int)v["ObjVer"]["Version"]));
            // Only the version with a comment appears in the comments list.
            Assert.Equal(new[] { "Checked" }, client.Json("GET", obj + "/latest/comments").Select(c => (string)c["Comment"]["TypedValue"]["Value"]));
            Destroy(client, obj);
        }

        [Fact]
        public void RelationshipsReferencesSubObjectsAndCollectionMembers()
        {
            var client = SessionTests.LogIn(server);
            // Relationships, references, subobjects and collection members are read from sample
            // objects only.
            Assert.Equal(new[] { "Apollo" }, client.Json("GET", "/REST/objects/0/1/latest/relationships?direction=from").Select(v => (string)v["Title"]));
            Assert.Equal(2, (int)client.Json("GET", "/REST/objects/0/1/latest/relationships/count")["Value"]);
            Assert.Equal(new[] { 1 }, client.Json("GET", "/REST/objects/0/1/latest/references/101").Select(i => (int)i));
            Assert.Equal("Kick-off", (string)client.Json("GET", "/REST/objects/101/1/latest/subobjects").Single()["Title"]);
            Assert.Equal(1, (int)client.Json("GET", "/REST/objects/101/1/latest/subobjects/count")["Value"]);
            Assert.Equal(new[] { "Sales contract", "Meeting notes" },
                client.Json("GET", "/REST/objects/9/1/latest/collectionmembers")["Items"].Select(i => (string)i["ObjectVersion"]["Title"]));
        }

        [Fact]
        public void WorkflowStatesTransitionsSignaturesAndCompletingAnAssignment()
        {
            var client = SessionTests.LogIn(server);
            string obj = Create(client, "Workflow test", 1);
            // The new class-1 object is expected to offer transitions to states 201 and 202.
            Assert.Equal(new[] { 201, 202 }, client.Json("GET", obj + "/latest/workflowstate/transitions").Select(s => (int)s["ID"]));
            Assert.Equal("Approval", (string)client.Json("GET", "/REST/objects/202/203/getstatetransitionsettings")["meaning"]);
            client.Json("PUT", obj + "/latest/workflowstate", new { WorkflowID = 101, StateID = 202 });
            // The move from 202 to 203, whose settings are read above, is sent with a username and
            // password under Authentication.
            client.Json("PUT", obj + "/latest/workflowstate", new { WorkflowID = 101, StateID = 203, Authentication = new { Username = "admin", Password = "admin" } });
            Assert.Equal(203, (int)client.Json("GET", obj + "/latest/workflowstate")["StateID"]);
            Destroy(client, obj);

            // Object type 10 with class -100, whose property 44 holds a multi-lookup of item 2.
            // The second user is expected to be the one able to complete it.
            var assignment = client.Json("POST", "/REST/objects/10", new { PropertyValues = new object[] { Lookup(100, -100), Text(0, "Assignment test"),
                new { PropertyDef = 44, TypedValue = new { DataType = 10, Lookups = new[] { new { Item = 2 } } } } } });
            // The id is kept as text and joined into paths. The canCompleteAssignment path uses
            // only the id, without the type.
            string id = (string)assignment["ObjVer"]["ID"];
            var alice = SessionTests.LogIn(server, "alice");
            Assert.True((bool)alice.Json("GET", "/REST/objects/" + id + "/latest/canCompleteAssignment")["Value"]);
            alice.Json("PUT", "/REST/objects/10/" + id + "/latest/complete", new { Value = true, Comment = "Done" });
            // After completing it, the same user can no longer complete it.
            Assert.False((bool)alice.Json("GET", "/REST/objects/" + id + "/latest/canCompleteAssignment")["Value"]);
            Destroy(client, "/REST/objects/10/" + id);
        }

        [Fact]
        public void EffectivePermissionsNamedAclsAndChangingTheAcl()
        {
            var client = SessionTests.LogIn(server);
            var alice = SessionTests.LogIn(server, "alice");
            string obj = Create(client, "ACL test");
            // A new document starts with a custom ACL, and the second user can still edit it.
            Assert.Equal("Custom", (string)client.Json("GET", obj + "/latest/nacl")["Name"]);
            Assert.True((bool)alice.Json("GET", obj + "/latest/effectivePermissions")["Edit"]);
            // Linking the custom component to named ACL 2 is expected to take edit rights away
            // from the second user.
            client.Json("PUT", obj + "/latest/false/nacl", new { ID = 2, Name = "Read-only for alice", AccessControlList = new { CustomComponent = new { HasNamedACLLink = true, NamedACLLink = 2 } } });
            Assert.Equal("Read-only for alice", (string)client.Json("GET", obj + "/latest/aclist")["CustomComponent"]["NamedACLName"]);
            Assert.False((bool)alice.Json("GET", obj + "/latest/effectivePermissions")["Edit"]);
            Destroy(client, obj);
        }

        [Fact]
        public void FavouritesAndRecentAccess()
        {
            var client = SessionTests.LogIn(server);
            string obj = Create(client, "Favourite test");
            client.Json("PUT", obj + "/latest/addtofavorites");
            client.Json("PUT", obj + "/latest/removefromfavorites");
            // A second removal, when the object is no longer a favourite, is expected to fail with
            // 500.
            client.Json("PUT", obj + "/latest/removefromfavorites", null, HttpStatusCode.InternalServerError);
            // Year 1 is the default DateTime, meaning there is no recorded access by this user
            // yet. notifyObjectAccess then sets a real time.
            Assert.Equal(1, (int)client.Json("GET", obj + "/latest")["LastAccessedByMe"].Value<System.DateTime>().Year);
            client.Json("PUT", obj + "/latest/notifyObjectAccess");
            Assert.NotEqual(1, (int)client.Json("GET", obj + "/latest")["LastAccessedByMe"].Value<System.DateTime>().Year);
            Destroy(client, obj);
        }

        [Fact]
        public void ThePreviewOfAnObjectThatDoesNotExistIsNotFound()
        {
            // Id 999 has no object behind it, so the preview gives 404 with the exception name in
            // the body.
            var error = SessionTests.LogIn(server).Json("GET", "/REST/objects/0/999/latest/preview", null, HttpStatusCode.NotFound);
            Assert.Equal("NotFoundException", (string)error["Exception"]["Name"]);
        }
    }
}
