/*
 * Runs the client-application endpoints against the shared server fixture. The constructor
 * registers two applications for the sample vault by writing values.xml files into the fixture's
 * folder-based registry. One entry points at a source folder, the other at a zip built from a
 * second folder. It then logs in and lists the applications before any test runs. The tests read
 * the list, one application's manifest data, the wrapped module script, a resource from the zip,
 * and the not-found error.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using Xunit;

namespace Tests.Web
{
    /// <summary>
    /// The client-application jobs, with a folder application and a zip application (made from
    /// tests/Web/Applications) that the server's registry names for the sample vault.
    /// </summary>
    [Collection("Server")]
    public class ApplicationTests
    {
        /// <summary>
        /// The tests address both applications only by these ids, so they must match the ids
        /// declared in the Folder and Zipped application data.
        /// </summary>
        private const string FolderApp = "{0A9E2D1B-5C3F-4E7A-8B6D-1F2E3D4C5B01}";
        private const string ZipApp = "{0A9E2D1B-5C3F-4E7A-8B6D-1F2E3D4C5B02}";
        /// <summary>
        /// Climbs three levels up from the build output to the test project's Web/Applications
        /// folder, so it depends on that output layout.
        /// </summary>
        private static readonly string Data = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../Web/Applications"));
        private readonly Client client;

        public ApplicationTests(ServerFixture server)
        {
            // As an administrator registers them: Data\<vault>\Applications\<name>, ApplicationPath and Enabled.
            string zip = Path.Combine(server.RunDir, "Zipped.zip");
            // The constructor runs for every test, so the zip is built only if the run folder does
            // not have it yet. It holds a single top-level Zipped folder.
            if (!File.Exists(zip))
                using (var package = new Ionic.Zip.ZipFile())
                {
                    package.AddDirectory(Path.Combine(Data, "Zipped"), "Zipped");
                    package.Save(zip);
                }
            // Single() requires exactly one version folder under this registry path and throws if
            // there are none or several.
            string versions = Path.Combine(server.RunDir, "registry/LocalMachine/software/motive/cyvirel");
            // The vault name is lower-cased to match the lower-case key folders of this registry.
            string key = Path.Combine(Directory.GetDirectories(versions).Single(), "server/gartano/data",
                SessionTests.SampleVault.ToLowerInvariant(), "applications");
            foreach (var app in new[] { Tuple.Create("folder", Path.Combine(Data, "Folder")), Tuple.Create("zipped", zip) })
            {
                Directory.CreateDirectory(Path.Combine(key, app.Item1));
                // Overwritten with the same content on each construction. ApplicationPath is a
                // folder for one application and a zip file for the other, and Enabled is 1 for
                // both.
                File.WriteAllText(Path.Combine(key, app.Item1, "values.xml"), "<values>\n<value name=\"ApplicationPath\" type=\"string\">" + app.Item2 +
                    "</value>\n<value name=\"Enabled\" type=\"int\">1</value>\n</values>\n");
            }
            client = SessionTests.LogIn(server);
            // A client lists the applications first; getting one relies on that.
            client.Json("GET", "/REST/applications");
        }

        private static string Url(string guid, string rest = "")
        {
            // Braces in the GUID are escaped, so they reach the server as %7B and %7D.
            return "/REST/applications/" + Uri.EscapeDataString(guid) + rest;
        }

        [Fact]
        public void ListsTheFolderAndTheZipApplications()
        {
            var apps = client.Json("GET", "/REST/applications");
            // Sorted by name, so the check does not depend on the order in which the server lists
            // them.
            Assert.Equal(new[] { "Folder application", "Zip application" }, apps.Select(a => (string)a["Name"]).OrderBy(n => n));
        }

        [Fact]
        public void GetsOneApplicationWithItsModules()
        {
            var app = client.Json("GET", Url(ZipApp));
            Assert.Equal("2.0", (string)app["Version"]);
            // The version, the module environment and the dashboard file all come from the zip
            // application's manifest.
            Assert.Equal("shellui", (string)app["Modules"][0]["Environment"]);
            Assert.Equal("dashboard.html", (string)app["Dashboards"][0]["Files"][0]);
        }

        [Fact]
        public async Task ScriptsWrapTheModuleFilesInOneFunction()
        {
            var response = client.Get(Url(FolderApp, "/scripts/shellui"));
            string script = await response.Content.ReadAsStringAsync();
            Assert.Equal("text/javascript", response.Content.Headers.ContentType.MediaType);
            // The script assigns an immediately invoked function to applications[guid]. The module
            // files are joined inside that function before a returned object, so a function from
            // one file can read a var declared in another.
            Assert.StartsWith("applications['" + FolderApp + "'] = (function() {", script);
            Assert.Contains("function OnNewShellUI(shellUI) {\n\treturn greeting;\n}\nvar greeting = \"Hello from the folder\";\nreturn {", script);
            Assert.EndsWith("})();\n", script);
        }

        [Fact]
        public async Task GetsAResourceFromTheZip()
        {
            var response = client.Get(Url(ZipApp, "/resources/dashboard.html"));
            Assert.Equal("text/html", response.Content.Headers.ContentType.MediaType);
            Assert.Equal(File.ReadAllText(Path.Combine(Data, "Zipped/dashboard.html")), await response.Content.ReadAsStringAsync());
        }

        [Fact]
        public void AnUnknownApplicationIsNotFound()
        {
            // A well-formed id that is not registered gives 404, with the exception name in the
            // JSON body.
            var error = client.Json("GET", Url("{0A9E2D1B-5C3F-4E7A-8B6D-1F2E3D4C5B09}"), null, HttpStatusCode.NotFound);
            Assert.Equal("NotFoundException", (string)error["Exception"]["Name"]);
        }
    }
}
