/*
 * Drives the program's pages, sign-in paths and two script handlers over HTTP, and checks the HTML
 * or JSON they send back. Each fixture starts one program, and xUnit shares it among every test of
 * that fixture's collection. A test that changes stored state, such as a password, therefore sets
 * it back before it ends. Most tests use two helpers: Page fetches a page and checks its status,
 * and PostBack resends a page's hidden form state with new fields. SiteSettingsServerFixture
 * writes settings files into the run folder before its program starts, and SiteSettingsPageTests
 * checks their effects.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Tests.Web
{
    /// <summary>
    /// The pages and scripts, as a browser calls them on the started program.
    /// </summary>
    [Collection("Server")]
    public class PageTests
    {
        private readonly ServerFixture server;

        /// <summary>
        /// xUnit passes in the one ServerFixture of the "Server" collection, so all these tests
        /// talk to the same running program.
        /// </summary>
        public PageTests(ServerFixture server)
        {
            this.server = server;
        }

        /// <summary>
        /// Gets the page and reads it; fails unless the status is the one expected.
        /// </summary>
        public static string Page(Client client, string url, HttpStatusCode expected = HttpStatusCode.OK)
        {
            // The client does not follow redirects, so a redirect comes back as its own status and
            // fails here unless that status is the expected one.
            var response = client.Get(url);
            // The body is read before the assert so that a failure message shows what the server
            // answered.
            string text = response.Content.ReadAsStringAsync().Result;
            Assert.True(expected == response.StatusCode, url + ": " + response.StatusCode + " " + text);
            return text;
        }

        /// <summary>
        /// Posts the page's form back with the fields given, and with the view state and event
        /// validation of the page as it was got.
        /// </summary>
        private static HttpResponseMessage PostBack(Client client, string url, string page, params string[] fields)
        {
            var values = new List<KeyValuePair<string, string>>();
            // The values of these hidden inputs are HTML-encoded in the markup, so they are
            // decoded before being form-encoded again. If page has neither input, as with an empty
            // string, no state fields are sent.
            foreach (Match m in Regex.Matches(page, "id=\"(__VIEWSTATE|__EVENTVALIDATION)\" value=\"([^\"]*)\""))
                values.Add(new KeyValuePair<string, string>(m.Groups[1].Value, WebUtility.HtmlDecode(m.Groups[2].Value)));
            // fields alternates name and value, for example "txtUsername", "alice". An odd count
            // makes fields[i + 1] throw.
            for (int i = 0; i < fields.Length; i += 2)
                values.Add(new KeyValuePair<string, string>(fields[i], fields[i + 1]));
            return client.Send("POST", url, new FormUrlEncodedContent(values));
        }

        /// <summary>
        /// Only a 200 response counts here; a redirect after a post fails the test.
        /// </summary>
        private static string Text(HttpResponseMessage response)
        {
            Assert.Equal(HttpStatusCode.OK, response.StatusCode);
            return response.Content.ReadAsStringAsync().Result;
        }

        [Fact]
        public void SignInThenTheHomeSearchAndNavigatorPages()
        {
            var client = server.NewClient();
            // While signed out, the search page answers 200 and carries a sign-in link. That link
            // keeps the page and its query as url, with "topmenu" in lower case and the ampersand
            // HTML-encoded.
            Assert.Contains("href=\"login.aspx?url=SearchListing.aspx&amp;topmenu=false\"", Page(client, "/SearchListing.aspx?Topmenu=false"));
            Assert.Contains("var targetSite = 'SearchListing.aspx?topmenu=false';", Page(client, "/login.aspx?url=SearchListing.aspx&topmenu=false"));

            // The sign-in page's script signs in through the REST API.
            client = SessionTests.LogIn(server, "alice");
            Assert.Contains("<h1>Home</h1>", Page(client, "/Default.aspx"));
            // After sign-in, the same query is echoed in the page's settings JSON as TopMenu false
            // with layout 2.
            Assert.Contains("{\"LayOut\":2,\"TopMenu\":false,", Page(client, "/SearchListing.aspx?Topmenu=false"));
            Assert.Contains("{\"LayOut\":1,", Page(client, "/CustomNavigator.aspx"));
        }

        [Fact]
        public void SignInCookiesSignInOnTheMasterPage()
        {
            var client = server.NewClient();
            var url = new Uri("http://127.0.0.1:" + server.Port);
            // These three cookies alone, with no session, are enough for the master page to sign
            // in and serve the home page instead of redirecting.
            client.Cookies.Add(url, new Cookie("gartano-username", "alice"));
            client.Cookies.Add(url, new Cookie("gartano-password", "alice"));
            // The vault value is escaped so that its characters fit in a cookie value.
            client.Cookies.Add(url, new Cookie("gartano-vault", Uri.EscapeDataString(SessionTests.SampleVault)));
            Assert.Contains("<h1>Home</h1>", Page(client, "/Default.aspx"));
        }

        [Fact]
        public void ErrorPageShowsTheLastError()
        {
            var client = server.NewClient();
            Page(client, "/ResetPassword.aspx");
            // The empty page argument means no view state is read, so the fixed __VIEWSTATE value
            // given here is sent in its place. The page then fails while handling the post.
            var response = PostBack(client, "/ResetPassword.aspx", "", "__VIEWSTATE", "bm90IGEgdmlldyBzdGF0ZQ==", "txtUsername", "alice");
            // The failing post redirects to the sign-in page with error=true rather than returning
            // a 500.
            Assert.Equal("/login.aspx?error=true", response.Headers.Location.OriginalString);
            // The sign-in page then shows the HTML-encoded text of the unhandled exception that
            // the same session caused.
            Assert.Matches("An internal server error occurred.</p>\\s*<pre>&quot;System.Web.HttpUnhandledException", Page(client, "/login.aspx?error=true"));
        }

        [Fact]
        public void ResetAForgottenPasswordAndSetANewOne()
        {
            // Asked for under another host name, the mailed link is still on the address that start.sh set.
            var client = new Client("http://localhost:" + server.Port);
            // The reset request goes through a normal postback of the page's own form, including
            // the button's name and value.
            string page = Text(PostBack(client, "/ResetPassword.aspx", Page(client, "/ResetPassword.aspx"), "txtUsername", "alice", "btnResetPassword", "Reset password"));
            Assert.Contains("A password reset link was sent.", page);
            // Mails are files in the run folder's mail directory; the file whose name sorts last
            // among those ending in "-alice.eml" is taken.
            string mail = Directory.GetFiles(Path.Combine(server.RunDir, "mail"), "*-alice.eml").OrderBy(f => f).Last();
            var linkUri = new Uri(Regex.Match(File.ReadAllText(mail), @"http://\S+").Value);
            Assert.Equal("127.0.0.1:" + server.Port, linkUri.Authority);
            string link = linkUri.PathAndQuery;

            page = Page(client, link);
            Assert.Contains("Enter a new password for alice.", page);
            Assert.Contains("The new passwords do not match.", Text(PostBack(client, link, page, "txtNewPassword", "secret", "txtConfirmPassword", "other", "btnNewPassword", "Change password")));
            // Replacing the link's last four characters with "0000" keeps the page reachable but
            // makes the request fail the check.
            string wrongHash = link.Substring(0, link.Length - 4) + "0000";
            Assert.Contains("The password reset request is not valid.", Text(PostBack(client, wrongHash, Page(client, wrongHash), "txtNewPassword", "secret", "txtConfirmPassword", "secret", "btnNewPassword", "Change password")));
            // The first postback, with mismatched passwords, left the request usable, so posting
            // the same page again with matching passwords succeeds.
            Assert.Contains("Your new password is set.", Text(PostBack(client, link, page, "txtNewPassword", "secret", "txtConfirmPassword", "secret", "btnNewPassword", "Change password")));
            // Sets alice's password back to "alice", because other tests on this shared program
            // sign in as alice with that password.
            SessionTests.LogIn(server, "alice", "secret").Json("PUT", "/REST/session/password", new { OldPassword = "secret", NewPassword = "alice" });
        }

        [Fact]
        public void WindowsSignInNeedsAWindowsIdentityThatMonosHostDoesNotGive()
        {
            // The page is expected to fail with a 500 whose body names an InvalidCastException.
            Assert.Contains("System.InvalidCastException", Page(server.NewClient(), "/WindowsLogin.aspx", HttpStatusCode.InternalServerError));
        }

        [Fact]
        public void ConfigurationPageIsForSystemAdministrators()
        {
            // Signed out, the configuration page redirects to sign-in with target=config.
            Assert.Equal("/login.aspx?target=config", server.NewClient().Get("/Configuration.aspx").Headers.Location.OriginalString);
            var alice = SessionTests.LogIn(server, "alice");
            // Signed in as alice, it redirects with error=NA instead, and the REST user id call
            // answers 403 for her.
            Assert.Equal("/login.aspx?target=config&error=NA", alice.Get("/Configuration.aspx").Headers.Location.OriginalString);
            alice.Json("GET", "/REST/session/userid", null, HttpStatusCode.Forbidden);
            // The default sign-in of SessionTests.LogIn is let through to the page.
            Assert.Contains("<h1>Configuration</h1>", Page(SessionTests.LogIn(server), "/Configuration.aspx"));
        }

        [Fact]
        public void ReportViewerGetsTheServerThePathAndTheVaultsCredentials()
        {
            // The server URL that matches the set one gets the report path and the vault's network
            // credentials written into the page.
            Assert.Contains("Report /Sales/Monthly from http://localhost/ReportServer, credentials: network, EXAMPLE\\reports",
                Page(SessionTests.LogIn(server), "/Report.aspx?server=http://localhost/ReportServer&path=/Sales/Monthly"));
            // Another server than the one set does not get the credentials.
            Assert.Contains("Invalid Server or ReportURL", Page(SessionTests.LogIn(server), "/Report.aspx?server=http://example.com/ReportServer&path=/Sales/Monthly"));
        }

        [Fact]
        public void ScriptsWriteTheTranslationsAndTheNulls()
        {
            var client = server.NewClient();
            // Singleline lets .* span newlines, so group 1 captures the whole JSON object passed
            // to MFNamespace.
            var script = Regex.Match(Page(client, "/js/I18n.ashx"), @"^MFNamespace\('GARTANO.I18n', (.*)\);$", RegexOptions.Singleline);
            Assert.Equal("Forgot your password?", (string)JObject.Parse(script.Groups[1].Value)["PasswordReset"]["Title"]);
            script = Regex.Match(Page(client, "/js/NullsJs.ashx"), @"^MFNamespace\('GARTANO.Nulls', (.*)\);$", RegexOptions.Singleline);
            Assert.Equal(-3, (int)JObject.Parse(script.Groups[1].Value)["Value"]);
        }
    }

    /// <summary>
    /// The program with the site settings of an administrator: auto-login as admin to the sample
    /// vault, the configuration page allowed only from 10.0.0.0/8, and no column settings saved for the sample vault.
    /// </summary>
    public class SiteSettingsServerFixture : ServerFixture
    {
        /// <summary>
        /// The prepare step runs before the program starts, so the program reads these files when
        /// it starts.
        /// </summary>
        public SiteSettingsServerFixture() : base(runDir =>
        {
            // The repository root is taken as four folders above the test binaries.
            string root = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../.."));
            // The version in Web.config is part of the settings path, so the files land where that
            // version of the program looks.
            string version = Regex.Match(File.ReadAllText(Path.Combine(root, "GARTANO/Web.config")), "key=\"MFVersion\" value=\"([^\"]*)\"").Groups[1].Value;
            string site = Path.Combine(runDir, "registry/LocalMachine/software/motive/cyvirel", version, "server/gartano/sites");
            Directory.CreateDirectory(site);
            // Items at even indices are names and items at odd indices are values. For example,
            // "AutoLoginEnabled", "True" becomes <value name="AutoLoginEnabled"
            // type="string">True</value>.
            File.WriteAllText(Path.Combine(site, "values.xml"), "<values>" + string.Concat(new[] {
                "AutoLoginEnabled", "True", "WindowsUser", "False", "Username", "admin", "Password", "admin",
                "Vault", SessionTests.SampleVault, "IpRange", "10.0.0.0/8" }.Select((v, i) => i % 2 == 0 ? "<value name=\"" + v + "\" type=\"string\">" : v + "</value>")) + "</values>");
            // The vault's folder name is its identifier in lower case.
            string controls = Path.Combine(site, "vaults", SessionTests.SampleVault.ToLowerInvariant(), "configurations/controls");
            Directory.CreateDirectory(controls);
            File.WriteAllText(Path.Combine(controls, "values.xml"), "<values><value name=\"CanSaveColumnSettings\" type=\"string\">False</value></values>");
        })
        {
        }
    }

    /// <summary>
    /// This collection gets its own program, separate from the "Server" one, so these settings
    /// never reach the other tests.
    /// </summary>
    [CollectionDefinition("SiteSettingsServer")]
    public class SiteSettingsServerCollection : ICollectionFixture<SiteSettingsServerFixture>
    {
    }

    [Collection("SiteSettingsServer")]
    public class SiteSettingsPageTests
    {
        private readonly SiteSettingsServerFixture server;

        public SiteSettingsPageTests(SiteSettingsServerFixture server)
        {
            this.server = server;
        }

        [Fact]
        public void AutoLoginOnTheMasterPageAndNoConfigurationOutsideTheAllowedRange()
        {
            var client = server.NewClient();
            // With no sign-in at all, auto-login serves the home page.
            Assert.Contains("<h1>Home</h1>", PageTests.Page(client, "/Default.aspx"));
            Assert.Equal("/login.aspx?target=config", client.Get("/Configuration.aspx").Headers.Location.OriginalString);
        }

        [Fact]
        public void ColumnsAreKeptInTheSessionWhenTheSiteSavesNone()
        {
            var client = SessionTests.LogIn(server, "alice");
            // With column saving turned off for the vault, the PUT still succeeds. The next
            // listing in the same session returns these columns.
            client.Json("PUT", "/REST/viewsettings/V103/columns", new[] { -1, 1002 }.Select(id => new { PropertyID = id, MinColumnWidth = 16, CurrentColumnWidth = 300, MaxColumnWidth = 1000 }));
            Assert.Equal(new[] { -1, 1002 }, client.Json("GET", "/REST/views/V5/V103/items")["ColumnInfos"].Select(c => (int)c["PropertyID"]));
        }
    }
}
