/*
 * Tests the program's session and server REST routes over HTTP against the single running program
 * that the "Server" collection fixture starts and shares, so every test here works on the same
 * server and its sample data. Each test makes fresh clients, and their separate cookie containers
 * give them separate sessions. LogIn is the shared helper: it opens a session and then picks the
 * sample vault, in that order, and ValueListTests reuses it. A test that changes server state,
 * such as a password, puts it back in a finally block so that later tests on the shared server can
 * still log in.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Security.Cryptography;
using System.Text;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Tests.Web
{
    /// <summary>
    /// The session jobs, as a client calls them on the started program.
    /// </summary>
    [Collection("Server")]
    public class SessionTests
    {
        /// <summary>
        /// The GUID of the vault that LogIn, the token test and the header test all open.
        /// </summary>
        public const string SampleVault = "{6A3C1F52-8B1E-4C4D-9E3A-2F7B5D0C1A01}";
        private readonly ServerFixture server;

        /// <summary>
        /// xUnit passes in the one fixture instance of the "Server" collection, so the program is
        /// started once for all of these tests.
        /// </summary>
        public SessionTests(ServerFixture server)
        {
            this.server = server;
        }

        /// <summary>
        /// A client logged in to the sample vault.
        /// </summary>
        public static Client LogIn(ServerFixture server, string user = "admin", string password = null)
        {
            // A new client has its own cookie container, so the session opened here belongs to it
            // alone.
            var client = server.NewClient();
            // The password defaults to the user name, so LogIn(server, "alice") sends alice/alice.
            // Json asserts a 200, so a failed login stops the calling test here.
            client.Json("PUT", "/REST/session", new { Username = user, Password = password ?? user });
            // Choosing the vault relies on the session cookie set by the previous call, so these
            // two calls must stay in this order.
            client.Json("PUT", "/REST/session/vault", new { GUID = SampleVault });
            return client;
        }

        [Fact]
        public void ServerStatusVersionAndPublicKey()
        {
            var client = server.NewClient();
            Assert.True((bool)client.Json("GET", "/REST/server/status")["Successful"]);
            Assert.False(string.IsNullOrEmpty((string)client.Json("GET", "/REST/server/version")["Value"]));
            // The pattern allows letters, digits, '_' and '-' but not '+', '/' or '='. The modulus
            // therefore arrives in URL-safe base64 form, which FromBase64Uri turns back into
            // bytes.
            Assert.Matches(@"^[\w-]+$", (string)client.Json("GET", "/REST/server/publickey")["Modulus"]);
        }

        [Fact]
        public void LogInListsTheUsersVaultsAndAWrongPasswordFails()
        {
            var client = server.NewClient();
            // Logging in without choosing a vault answers with the list of vaults the user may
            // open; alice sees only the sample vault.
            var vaults = client.Json("PUT", "/REST/session", new { Username = "alice", Password = "alice" });
            Assert.Equal(new[] { "Sample Vault" }, vaults.Select(v => (string)v["Name"]));
            // A wrong password comes back as HTTP 500, with the exception's name inside the JSON
            // body.
            var error = client.Json("PUT", "/REST/session", new { Username = "alice", Password = "wrong" }, HttpStatusCode.InternalServerError);
            Assert.Equal("AuthenticationFailedException", (string)error["Exception"]["Name"]);
        }

        [Fact]
        public void AuthenticationTokenLogsInACallOfItsOwn()
        {
            var client = server.NewClient();
            // The user, password and vault travel together, so this one request yields a token
            // that is already bound to a vault.
            string token = (string)client.Json("POST", "/REST/server/authenticationtokens",
                new { Username = "alice", Password = "alice", VaultGuid = SampleVault })["Value"];
            Assert.Matches(@"^[\w-]+$", token);
            // A second client without cookies sends only the token, in X-Authentication, and still
            // gets alice's user ID, 2.
            Assert.Equal(2, (int)server.NewClient().Json("GET", "/REST/session/userid", token: token)["Value"]);
            // Without a token or a session cookie, the same route is refused with 403.
            server.NewClient().Json("GET", "/REST/session/userid", null, HttpStatusCode.Forbidden);
        }

        [Fact]
        public void HeaderSignInWithoutAnAuthenticationType()
        {
            // The request is built by hand because Client.Send can only add X-Authentication. Here
            // the user, password and vault ride as headers on this single request, with no session
            // and no token.
            var request = new HttpRequestMessage(HttpMethod.Get, "/REST/session/userid");
            request.Headers.Add("X-Username", "alice");
            request.Headers.Add("X-Password", "alice");
            request.Headers.Add("X-Vault", SampleVault);
            var response = server.NewClient().Send(request);
            Assert.Equal(HttpStatusCode.OK, response.StatusCode);
            Assert.Equal(2, (int)JToken.Parse(response.Content.ReadAsStringAsync().Result)["Value"]);
        }

        [Fact]
        public void OpenAVaultAndReadTheSessionInfo()
        {
            var client = server.NewClient();
            client.Json("PUT", "/REST/session", new { Username = "admin", Password = "admin" });
            // admin may open two vaults, whereas alice's login listed only one.
            Assert.Equal(2, client.Json("GET", "/REST/session/vaults").Count());
            Assert.Equal("Sample Vault", (string)client.Json("PUT", "/REST/session/vault", new { GUID = SampleVault })["Name"]);
            Assert.Equal(SampleVault, (string)client.Json("GET", "/REST/session/vault")["GUID"]);
            var info = client.Json("GET", "/REST/session/sessioninfo");
            Assert.Equal("admin", (string)info["AccountName"]);
            // In the sample data, admin is user 1 and alice is user 2.
            Assert.Equal(1, (int)info["UserID"]);
            // This route answers with a bare JSON string rather than an object with a Value.
            Assert.Equal("admin", (string)client.Json("GET", "/REST/session/username"));
        }

        [Fact]
        public void ChangedPasswordReplacesTheOldOne()
        {
            var client = LogIn(server, "alice");
            client.Json("PUT", "/REST/session/password", new { OldPassword = "alice", NewPassword = "secret" });
            try
            {
                // Fresh clients make the login check run against the stored password rather than
                // the already open session.
                server.NewClient().Json("PUT", "/REST/session", new { Username = "alice", Password = "alice" }, HttpStatusCode.InternalServerError);
                server.NewClient().Json("PUT", "/REST/session", new { Username = "alice", Password = "secret" });
            }
            finally
            {
                // This runs whether or not the checks pass, restoring the alice/alice pair that
                // other tests on the shared server log in with.
                client.Json("PUT", "/REST/session/password", new { OldPassword = "secret", NewPassword = "alice" });
            }
        }

        [Fact]
        public void LoggedOutSessionIsRefused()
        {
            var client = LogIn(server);
            Assert.True((bool)client.Json("DELETE", "/REST/session")["Value"]);
            // The client still sends its cookie, but that session has been ended, so the server
            // answers 403.
            client.Json("GET", "/REST/session/userid", null, HttpStatusCode.Forbidden);
        }

        [Fact]
        public void SessionOddsAndEnds()
        {
            var client = LogIn(server);
            client.Json("PUT", "/REST/session/clearCache");
            // Before setusemobilesite has been called, the route answers with an empty body, which
            // Json turns into null.
            Assert.Null(client.Json("GET", "/REST/session/canusemobilesite"));
            // A string body is sent unchanged, so the server receives the JSON string "true"
            // rather than a boolean.
            client.Json("PUT", "/REST/session/setusemobilesite", "\"true\"");
            Assert.True((bool)client.Json("GET", "/REST/session/canusemobilesite")["Value"]);
            Assert.Equal("CYVIREL WWW", (string)client.Json("GET", "/REST/session/computername")["Value"]);

            // The MAC key travels encrypted with the server's public key.
            var key = client.Json("GET", "/REST/server/publickey");
            // Importing only the public modulus and exponent is enough for this provider to
            // encrypt.
            using (var rsa = new RSACryptoServiceProvider())
            {
                rsa.ImportParameters(new RSAParameters { Modulus = FromBase64Uri((string)key["Modulus"]), Exponent = FromBase64Uri((string)key["Exponent"]) });
                // Passing false selects PKCS#1 v1.5 padding rather than OAEP.
                string encrypted = Convert.ToBase64String(rsa.Encrypt(Encoding.UTF8.GetBytes("mac key"), false));
                // The server answers with the same base64 text it accepted.
                Assert.Equal(encrypted, (string)client.Json("PUT", "/REST/session/mackey", "\"" + encrypted + "\"")["Value"]);
            }
            // Text that is not valid base64 makes the call fail with 500.
            client.Json("PUT", "/REST/session/mackey", "\"not base64!\"", HttpStatusCode.InternalServerError);
        }

        [Fact]
        public void UnknownRouteAndVerbAreReported()
        {
            var client = server.NewClient();
            // An unknown path gives 404 with NotFoundException, while a known path with the wrong
            // verb gives 405, so the two cases are kept apart.
            Assert.Equal("NotFoundException", (string)client.Json("GET", "/REST/no/such/route", null, HttpStatusCode.NotFound)["Exception"]["Name"]);
            client.Json("POST", "/REST/server/version", null, HttpStatusCode.MethodNotAllowed);
        }

        public static byte[] FromBase64Uri(string text)
        {
            // The text is turned into standard base64 first, because Convert.FromBase64String does
            // not accept the URL-safe form.
            return Convert.FromBase64String(PRIVITOR.Utils.Helper.Base64UriToBase64(text));
        }
    }
}
