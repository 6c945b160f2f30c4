using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Tests.Web
{
    /// <summary>
    /// Starts the program with the README's start command (start.sh, without its build step: the
    /// test build has built it) on a free port, and stops it at the end.
    /// </summary>
    public class ServerFixture : IDisposable
    {
        private readonly Process process;
        public readonly string RunDir;
        public readonly int Port;

        public ServerFixture() : this(runDir => { })
        {
        }

        /// <summary>
        /// Starts the program once prepare has set up its state folder (an administrator's settings).
        /// </summary>
        protected ServerFixture(Action<string> prepare)
        {
            string root = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../.."));
            RunDir = Path.Combine(Path.GetTempPath(), "gartano-test-" + Guid.NewGuid().ToString("N"));
            prepare(RunDir);
            Port = 20000 + new Random().Next(20000);
            var start = new ProcessStartInfo("bash", Path.Combine(root, "start.sh")) { UseShellExecute = false };
            start.EnvironmentVariables["NO_BUILD"] = "1";
            start.EnvironmentVariables["RUN_DIR"] = RunDir;
            start.EnvironmentVariables["PORT"] = Port.ToString();
            process = Process.Start(start);
            for (int i = 0; i < 300; i++)
            {
                try
                {
                    if (NewClient().Get("/REST/server/status").StatusCode == HttpStatusCode.OK)
                        return;
                }
                catch (Exception) { }
                Thread.Sleep(200);
            }
            throw new Exception("The program did not start; see " + RunDir);
        }

        /// <summary>
        /// A client with its own cookies, so its own session.
        /// </summary>
        public Client NewClient()
        {
            return new Client("http://127.0.0.1:" + Port);
        }

        public void Dispose()
        {
            try { process.Kill(); } catch (Exception) { }
            // nginx stops its workers itself; killing its master alone would leave them running.
            try { Process.Start("nginx", "-c " + Path.Combine(RunDir, "nginx.conf") + " -s stop").WaitForExit(); } catch (Exception) { }
            foreach (var name in new[] { "nginx.pid", "fastcgi.pid" })
                try { Process.GetProcessById(int.Parse(File.ReadAllText(Path.Combine(RunDir, name)).Trim())).Kill(); } catch (Exception) { }
        }
    }

    [CollectionDefinition("Server")]
    public class ServerCollection : ICollectionFixture<ServerFixture>
    {
    }

    /// <summary>
    /// An HTTP client of the program, as a browser or a script calls it.
    /// </summary>
    public class Client
    {
        private readonly HttpClient http;
        public readonly CookieContainer Cookies = new CookieContainer();

        public Client(string baseUrl)
        {
            http = new HttpClient(new HttpClientHandler { CookieContainer = Cookies, AllowAutoRedirect = false }) { BaseAddress = new Uri(baseUrl) };
        }

        public HttpResponseMessage Send(string method, string url, object body = null, string token = null)
        {
            var request = new HttpRequestMessage(new HttpMethod(method), url);
            request.Headers.Accept.ParseAdd("application/json");
            if (token != null)
                request.Headers.Add("X-Authentication", token);
            if (body is HttpContent)
                request.Content = (HttpContent)body;
            else if (body != null)
                request.Content = new StringContent(body is string ? (string)body : JToken.FromObject(body).ToString(), Encoding.UTF8, "application/json");
            return Send(request);
        }

        public HttpResponseMessage Send(HttpRequestMessage request)
        {
            return http.SendAsync(request).Result;
        }

        public HttpResponseMessage Get(string url, string token = null)
        {
            return Send("GET", url, null, token);
        }

        /// <summary>
        /// Sends the request and reads the JSON answer; fails unless the status is the one expected.
        /// </summary>
        public JToken Json(string method, string url, object body = null, HttpStatusCode expected = HttpStatusCode.OK, string token = null)
        {
            var response = Send(method, url, body, token);
            string text = response.Content.ReadAsStringAsync().Result;
            Assert.True(expected == response.StatusCode, method + " " + url + ": " + response.StatusCode + " " + text);
            return text.Length == 0 ? null : JToken.Parse(text);
        }
    }
}
