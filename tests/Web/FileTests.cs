/*
 * Exercises the program's file endpoints over HTTP as a logged-in client: temporary uploads (raw,
 * multipart and in chunks), adding, replacing and deleting an object's files, downloads by id and
 * by readable paths, conditional and HMAC-signed downloads, file metadata, and sharing to the
 * cloud drive. Each test logs in through SessionTests.LogIn against the shared ServerFixture. The
 * two tests that make an object create it with ObjectTests.Create and remove it with
 * ObjectTests.Destroy at their end; the others read objects 1 and 2 of type 0 and their known
 * files. Raw, Form, Get and Body build request bodies and unwrap responses.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Security.Cryptography;
using System.Text;
using Xunit;

namespace Tests.Web
{
    /// <summary>
    /// The file jobs, as a client calls them on the started program.
    /// </summary>
    [Collection("Server")]
    public class FileTests
    {
        /// <summary>
        /// Shared by every test of the "Server" collection; xUnit runs that collection's tests one
        /// after another, never in parallel.
        /// </summary>
        private readonly ServerFixture server;

        public FileTests(ServerFixture server)
        {
            this.server = server;
        }

        /// <summary>
        /// An octet-stream body for endpoints that take the request body itself as the file's
        /// content; as UTF-8, "raw bytes" is 9 bytes long.
        /// </summary>
        private static HttpContent Raw(string text)
        {
            var content = new ByteArrayContent(Encoding.UTF8.GetBytes(text));
            content.Headers.ContentType = new MediaTypeHeaderValue("application/octet-stream");
            return content;
        }

        /// <summary>
        /// One multipart part per name, with the name as both field name and file name and "content
        /// of " plus the name as content, so a later download can be compared with that text.
        /// </summary>
        private static HttpContent Form(params string[] names)
        {
            var form = new MultipartFormDataContent();
            foreach (var name in names)
                form.Add(new ByteArrayContent(Encoding.UTF8.GetBytes("content of " + name)), name, name);
            return form;
        }

        private static HttpResponseMessage Get(Client client, string url, string header = null, string value = null)
        {
            // TryAddWithoutValidation sends If-None-Match and X-Hmac values as given, without
            // header-format parsing.
            var request = new HttpRequestMessage(HttpMethod.Get, url);
            if (header != null)
                request.Headers.TryAddWithoutValidation(header, value);
            return client.Send(request);
        }

        private static byte[] Body(HttpResponseMessage response)
        {
            // Asserting 200 here means any failed download stops the test at this point; the body
            // is then read synchronously.
            Assert.Equal(HttpStatusCode.OK, response.StatusCode);
            return response.Content.ReadAsByteArrayAsync().Result;
        }

        [Fact]
        public void UploadTemporaryFiles()
        {
            var client = SessionTests.LogIn(server);
            var raw = client.Json("POST", "/REST/files", Raw("raw bytes"));
            // 9 is the byte length of "raw bytes".
            Assert.Equal(9, (int)raw["Size"]);
            var form = client.Json("POST", "/REST/filesws", Form("a.b.pdf", "plain"));
            // A title takes everything before the last dot: "a.b.pdf" gives "a.b" and "pdf", while
            // "plain" has no dot and so an empty extension.
            Assert.Equal(new[] { "a.b/pdf", "plain/" }, form.Select(u => u["Title"] + "/" + u["Extension"]));
            Assert.NotEqual((int)form[0]["UploadID"], (int)form[1]["UploadID"]);
            // A block upload session is opened by declaring its title, extension and size; each
            // chunk posted to it answers with the same UploadID.
            int id = (int)client.Json("POST", "/REST/files/upload", new { Title = "big", Extension = "txt", Size = 5 })["UploadID"];
            Assert.Equal(id, (int)client.Json("POST", "/REST/files/upload/" + id, Raw("12345"))["UploadID"]);
        }

        [Fact]
        public void UploadSeveralFilesUnderOneFieldName()
        {
            var form = new MultipartFormDataContent();
            // Two parts under the same field name are each taken as an upload; their sizes of 3
            // and 5 come from the zero-filled arrays.
            form.Add(new ByteArrayContent(new byte[3]), "files", "a.txt");
            form.Add(new ByteArrayContent(new byte[5]), "files", "b.txt");
            var uploads = SessionTests.LogIn(server).Json("POST", "/REST/files", form);
            Assert.Equal(new[] { "a/3", "b/5" }, uploads.Select(u => u["Title"] + "/" + u["Size"]));
        }

        [Fact]
        public void AddFilesToAnObjectAndDeleteOne()
        {
            var client = SessionTests.LogIn(server);
            string obj = ObjectTests.Create(client, "File jobs test");
            var version = client.Json("POST", obj + "/latest/files", Form("minutes.txt", "plan.pdf"));
            // AddedFiles lists the new files' IDs in form order, so added[1] is plan.pdf.
            var added = version["AddedFiles"].Select(f => (int)f["ID"]).ToArray();
            Assert.Equal(new[] { "minutes", "plan" }, version["Files"].Select(f => (string)f["Name"]));
            // A raw body takes its name from the query.
            Assert.Equal("memo.txt", (string)client.Json("POST", obj + "/latest/files?title=memo&extension=txt", Raw("memo"))["Files"][2]["EscapedName"]);
            // The minutes file (added[0]) is what gets deleted later.
            string plan = obj + "/latest/files/" + added[1] + "/download";
            var download = Get(client, plan);
            Assert.Equal("content of plan.pdf", Encoding.UTF8.GetString(Body(download)));
            // Asked for again with its ETag (the object's version, not the file's), it is not sent again.
            Assert.Equal(HttpStatusCode.NotModified, Get(client, plan, "If-None-Match", download.Headers.GetValues("ETag").Single()).StatusCode);

            // A file is deleted from a version checked out to the user.
            client.Json("PUT", obj + "/latest/checkedout", new { Value = 2 });
            // Once minutes is deleted, plan and the memo remain, in that order.
            Assert.Equal(new[] { "plan", "memo" }, client.Json("DELETE", obj + "/latest/files/" + added[0])["Files"].Select(f => (string)f["Name"]));
            // Value 0 checks the object in again so that Destroy can remove it.
            client.Json("PUT", obj + "/latest/checkedout", new { Value = 0 });
            ObjectTests.Destroy(client, obj);
        }

        [Fact]
        public void ReplaceAFilesContent()
        {
            var client = SessionTests.LogIn(server);
            // Made from the template object of type 0, ID 2, version 1, so it starts out with that
            // template's files; Files[1] is its second file.
            string obj = ObjectTests.Create(client, "Replace test", 0, new { TemplateForFiles = new { Type = 0, ID = 2, Version = 1 } });
            string file = obj + "/latest/files/" + client.Json("GET", obj + "/latest")["Files"][1]["ID"];
            // The form's file gives the content and the extension; the object is checked in again.
            Assert.False((bool)client.Json("PUT", file + "/content", Form("report.md"))["ObjectCheckedOut"]);
            // The new extension comes from the uploaded file's name, "report.md".
            Assert.Equal("md", (string)client.Json("GET", file)["Extension"]);
            Assert.Equal("content of report.md", Encoding.UTF8.GetString(Body(Get(client, file + "/download"))));

            // A block upload session, posted in two chunks, is committed over the file by its upload id.
            int id = (int)client.Json("POST", "/REST/files/upload", new { Size = 7 })["UploadID"];
            client.Json("POST", "/REST/files/upload/" + id, Raw("chun"));
            client.Json("POST", "/REST/files/upload/" + id, Raw("ked"));
            // The declared size 7 matches the two chunks, "chun" (4 bytes) and "ked" (3 bytes).
            client.Json("PUT", file + "/upload", new { UploadID = id, Size = 7 });
            Assert.Equal("chunked", Encoding.UTF8.GetString(Body(Get(client, file + "/download"))));
            ObjectTests.Destroy(client, obj);
        }

        [Fact]
        public void DownloadByIdAndByPrettyPaths()
        {
            var client = SessionTests.LogIn(server);
            var byId = Get(client, "/REST/objects/0/1/latest/files/1/download");
            byte[] content = Body(byId);
            // The file name is given in Content-Disposition, which may be quoted, hence the Trim.
            Assert.Equal("Sales contract.txt", byId.Content.Headers.ContentDisposition.FileName.Trim('"'));
            Assert.Equal("text/plain", byId.Content.Headers.ContentType.MediaType);
            // The readable path names the object by its title and yields the same bytes as the
            // download by ID.
            Assert.Equal(content, Body(Get(client, "/REST/objects/0/0-100/1/l/l/Sales%20contract")));
            Assert.Equal(Body(Get(client, "/REST/objects/0/2/latest/files/3/download")),
                Body(Get(client, "/REST/objects/0/0-100/2/l/l/Meeting%20notes/AGENDA.txt")));
            // The path without a file name serves single-file objects only.
            client.Json("GET", "/REST/objects/0/0-100/2/l/l/Meeting%20notes", null, HttpStatusCode.NotFound);
            // files;name/ addresses a file by its name instead of its ID.
            Assert.Equal(Body(Get(client, "/REST/objects/0/2/latest/files/2/download")),
                Body(Get(client, "/REST/objects/0/2/latest/files;name/notes.txt")));
        }

        [Fact]
        public void DownloadWithAMacKeyEndsWithItsHmac()
        {
            var client = SessionTests.LogIn(server);
            byte[] content = Body(Get(client, "/REST/objects/0/1/latest/files/1/download"));
            var key = client.Json("GET", "/REST/server/publickey");
            using (var rsa = new RSACryptoServiceProvider())
            {
                // The server's public key gives its modulus and exponent in base64url form, which
                // FromBase64Uri turns into bytes.
                rsa.ImportParameters(new RSAParameters { Modulus = SessionTests.FromBase64Uri((string)key["Modulus"]), Exponent = SessionTests.FromBase64Uri((string)key["Exponent"]) });
                // false selects PKCS#1 v1.5 padding rather than OAEP.
                Func<string, string> encrypt = text => Convert.ToBase64String(rsa.Encrypt(Encoding.UTF8.GetBytes(text), false));
                client.Json("PUT", "/REST/session/mackey", "\"" + encrypt("session key") + "\"");
                // The session's key with ?mac, or a key of the request's own in X-Hmac.
                var withMac = Body(Get(client, "/REST/objects/0/1/latest/files/1/download?mac=true"));
                var withHeader = Body(Get(client, "/REST/objects/0/1/latest/files/1/download", "X-Hmac", encrypt("request key")));
                foreach (var (body, secret) in new[] { (withMac, "session key"), (withHeader, "request key") })
                {
                    Assert.Equal(content, body.Take(content.Length));
                    // A signed body is the file's content followed by the HMAC-SHA256 of that
                    // content, keyed with the UTF-8 bytes of the secret, so it is 32 bytes longer
                    // than the plain download.
                    Assert.Equal(new HMACSHA256(Encoding.UTF8.GetBytes(secret)).ComputeHash(content), body.Skip(content.Length));
                }
            }
        }

        [Fact]
        public void FileInfo()
        {
            var client = SessionTests.LogIn(server);
            var files = client.Json("GET", "/REST/objects/0/2/latest/files");
            // Files come in the object's own order: notes (ID 2), then agenda (ID 3).
            Assert.Equal(new[] { "notes", "agenda" }, files.Select(f => (string)f["Name"]));
            var agenda = client.Json("GET", "/REST/objects/0/2/latest/files/3");
            Assert.Equal("agenda.txt", (string)agenda["EscapedName"]);
            // The title endpoint answers with a bare JSON string.
            Assert.Equal("agenda", (string)client.Json("GET", "/REST/objects/0/2/latest/files/3/title"));
        }

        [Fact]
        public void ShareAFileToTheCloudDriveAndShortenItsLink()
        {
            var client = SessionTests.LogIn(server);
            string link = (string)client.Json("PUT", "/REST/share/skydrive",
                new { ObjVer = new { Type = 0, ID = 2, Version = -1 }, FileVer = new { ID = 3 }, FolderName = "Shared", AccessToken = "token" })["link"];
            string path = new Uri(link).LocalPath;
            // The drive folder lies under the program's run directory, and the shared file keeps
            // its own name inside FolderName.
            Assert.Equal(Path.Combine(server.RunDir, "skydrive", "Shared", "agenda.txt"), path);
            Assert.Equal(Body(Get(client, "/REST/objects/0/2/latest/files/3/download")), File.ReadAllBytes(path));
            string shortLink = (string)client.Json("PUT", "/REST/share/skydrive/Shorten", new { link })["link"];
            // The short link points to a file whose text is the long link.
            Assert.Equal(link, File.ReadAllText(new Uri(shortLink).LocalPath));
        }
    }
}
