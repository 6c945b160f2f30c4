/*
 * REST endpoints that serve installed applications through ApplicationCache.Default. They list
 * application descriptions, return one application by GUID, stream a raw resource with a content
 * type chosen from its extension, and concatenate an environment module's script files into one
 * JavaScript wrapper. Raw-output methods write straight to the HTTP response instead of returning
 * a value.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using CyviRel.Web.Service.Structs;
using System.IO;
using Environment = System.Environment;
using PRIVITOR.Applications;

namespace PRIVITOR.RestHandlers
{
	public class ApplicationHandler : RestHandler
	{
		[RestMethod("/applications/(:guid)/scripts/(:environment)", Method = "GET", RawOutput = true)]
		public void GetApplicationScripts(string guid, string environment)
		{
			var application = ApplicationCache.Default.GetApplication(guid, LogicContext);
			var info = application.ApplicationInfo;
			// SingleOrDefault throws if more than one module declares the same environment.
			var module = info.Modules.SingleOrDefault(m => m.Environment == environment);
			if (module == null)
				// That environment is not found => return nothing.
				return;

			HttpContext.Response.ContentType = "text/javascript";
			TextWriter Out = HttpContext.Response.Output;
			// Opens a self-invoking function assigned to applications[guid]; the doubled braces
			// emit a literal "{". The pasted scripts must define OnNewShellUI, which the returned
			// object exposes.
			Out.Write("applications['{0}'] = (function() {{{1}", info.Guid, Environment.NewLine);

			foreach (var fileName in module.Files)
			{
				var stream = application.GetResource(fileName);
				using (var streamReader = new StreamReader(stream))
				{
					char[] buffer = new char[512 * 1024]; // No special meaning is defined: its size should be smaller than L2 or L3 cache size. 
					int read;
					// Copies in chunks until Read returns 0; files are joined with no separator
					// between them.
					while ((read = streamReader.Read(buffer, 0, buffer.Length)) > 0)
					{
						Out.Write(buffer, 0, read);
					}
				}
			}
			Out.WriteLine("return {");
			Out.WriteLine("functions: { OnNewShellUI:OnNewShellUI },");
			Out.WriteLine("guid: '{0}'", info.Guid);
			Out.WriteLine("}");
			Out.WriteLine("})();");
		}

		[RestMethod("/applications", Method = "GET")]
		public IEnumerable<Application> getApplications()
		{
			var instances = ApplicationCache.Default.GetApplications(LogicContext, false);
			return instances.Providers.Values.Select(p => p.ApplicationInfo);
		}

		[RestMethod("/applications/(:guid)", Method = "GET")]
		public Application GetApplication(string guid)
		{
			var application = ApplicationCache.Default.GetApplication(guid, LogicContext);
			// A missing application is reported as NotFoundException only here; the other lookups
			// use the result directly.
			if (application == null)
				throw new NotFoundException(String.Format("Application {0} not found", guid));
			return application.ApplicationInfo;
		}

		[RestMethod("/applications/(:guid)/resources/(path)", Method = "GET", RawOutput = true)]
		public void GetResource(string guid, string path)
		{
			var application = ApplicationCache.Default.GetApplication(guid, LogicContext);
			HttpContext.Response.ContentType = ApplicationContentType(path);
			application.WriteTo(path, HttpContext.Response.OutputStream);
		}

		private string ApplicationContentType(string path)
		{
			var extension = System.IO.Path.GetExtension(path);
			// Extension matching is case-sensitive, so ".JS" falls through to
			// application/octet-stream.
			switch (extension)
			{
				case ".js":
					return "application/javascript";
				case ".png":
					return "image/png";
				case ".jpg":
					return "image/jpg";
				case ".gif":
					return "image/gif";
				case ".css":
					return "text/css";
				case ".htm":
				case ".html":
					return "text/html";
				default:
					return "application/octet-stream";
			}
		}
	}
}
