/*
 * Application-wide hooks. At start the app stores the configured version and prepends an
 * auto-login REST filter. It then tries to load two optional reporting assemblies from several
 * folders and registers a resolver that hands the cached assemblies back to the runtime. Each
 * request takes its UI culture from the site settings or from the browser. Unhandled errors are
 * logged, stored in the session as LastError and redirected to login.aspx?error=true, where the
 * login page reads them back.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Reflection;
using System.Threading;
using System.Web;
using System.Web.Configuration;
using CyviRel.Web.Resources;
using PRIVITOR;
using PRIVITOR.Utils;
using MivaLia;
using static MivaLia.Settings;
using System.IO;
using System.ComponentModel;
using System.Web.SessionState;
using System.Linq;

namespace GARTANO
{
    public class Global : System.Web.HttpApplication
    {
        IContainer components;
        
        /// <summary>
        /// Keyed by simple assembly name, filled by TryLoadingReportViewerAssemblies and read only
        /// by CurrentDomain_AssemblyResolve.
        /// </summary>
        private Dictionary<string, Assembly> assemblies = new Dictionary<string,Assembly>();
        
        public Global()
        {
            InitializeComponent();
        }
        
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        
        public override void Init()
        {
            base.Init();
        }
        
        /// <summary>
        /// Initialize global variables
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param> 
        public void Application_Start(object sender, EventArgs e)
        {
            // The MFVersion setting must be present, because the next line calls ToString on it
            // and TryLoadingReportViewerAssemblies reads it again.
            Application["Version"] = WebConfigurationManager.AppSettings["MFVersion"];
            I18n.MFVersion = Application["Version"].ToString();
            RestHandlerFactory.PrependFilter(new PRIVITOR.RestFilters.AutoLoginFilter());
            // This stays false unless every optional assembly loads. The resolver is registered
            // afterwards and serves only what the cache already holds.
            Application["ReportingLoaded"] = false;
            TryLoadingReportViewerAssemblies();
            AppDomain.CurrentDomain.AssemblyResolve += new ResolveEventHandler(CurrentDomain_AssemblyResolve);
        }

        /// <summary>
        /// Callback for the resolution event triggered when the runtime is unable to bind an assembly reference to an assembly
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        /// <returns>Assembly</returns>
        private System.Reflection.Assembly CurrentDomain_AssemblyResolve(object sender, ResolveEventArgs args)
        {
            // The text before the first comma is the simple name, e.g.
            // "Microsoft.ReportViewer.Common, Version=..., PublicKeyToken=..." gives
            // Microsoft.ReportViewer.Common. Returning null lets the runtime report its normal
            // load failure.
            string assemblyName = args.Name.Substring(0, args.Name.IndexOf(',')); // Don't use UniqueName!
            if (assemblies.ContainsKey(assemblyName))
                return assemblies[assemblyName];
            return null;
        }
        
        private void NotifyBeginRequest(Object sender, EventArgs e)
        {
            HttpContext context = HttpContext.Current;
            // Site settings are loaded again for every request, from a key built from the
            // application and the request.
            SystemLevelSettings cfg = new SystemLevelSettings();
            cfg.KeyPath = Helper.GetSiteSpecificKey(context.Application, context.Request);
            cfg.Load();
            string siteLanguage = cfg.Language;

            // Any value other than auto, in any case, is used as a fixed culture name such as
            // de-DE; an unknown name makes the CultureInfo constructor throw. The value auto
            // defers to the browser's language list. Only the UI culture is changed here.
            if (siteLanguage.ToLower() != "auto")
            {
                CultureInfo ci = new CultureInfo(siteLanguage, false);
                Thread.CurrentThread.CurrentUICulture = ci;
            }
            else
            {
                I18n.SetCurrentUICulture(context.Request.UserLanguages);
            }
        }

        private void NotifyEndRequest(object sender, EventArgs e)
        {
            Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.CurrentCulture;
        }

        public void Application_BeginRequest(Object sender, EventArgs e)
        {
            NotifyBeginRequest(sender, e);
        }

        public void Application_EndRequest(object sender, EventArgs e)
        {
            NotifyEndRequest(sender, e);
        }

        public void Application_Error(Object sender, EventArgs e)
        {
            // When the framework wraps a WebAccessException in another exception, the inner one is
            // handled exactly as if it had been thrown directly.
            Exception thrown = Server.GetLastError();
            // Unwrap http exceptions
            thrown = thrown.InnerException as WebAccessException ?? thrown;

            // WebAccessException errors and messages containing "does not exist." stay out of the
            // Windows Application event log; everything else is written there as an error.
            if (!(thrown is WebAccessException) && !thrown.Message.Contains("does not exist."))
            {
                EventLog log = new EventLog("Application");
                log.Source = "CyviRel";
                log.WriteEntry("Uncaught exception in CyviRel Web Access:\n\n" + thrown, EventLogEntryType.Error, 3);
                log.Close();
            }

            // If already on the login page with error=true, don't store the exception.
            if (Request.Url.PathAndQuery.Contains("login.aspx?error=true"))
                return;

            /*
             * Temporarily store exception in the session.
             * 
             * When there is an error, clear the page from the buffer (since it error page loaded instead)
             * and then redirect to the login page (with error=true)
             */
            var logicContext = LogicContext.Acquire(Context);
            
            // If the session exists.
            if (logicContext.SessionLock != null)
            {
                // The write lock guards the shared session while LastError is stored, and finally
                // releases it even if the store throws. With no session, nothing is stored but the
                // redirect still happens.
                logicContext.SessionLock.EnterWriteLock();

                try
                {
                    // Store last error to the session
                    logicContext.Session["LastError"] = thrown;
                    if (thrown is WebAccessException)
                    {
                        // Only a WebAccessException is cleared; login.aspx shows its message text,
                        // while for other errors it shows a generic message.
                        Context.ClearError();
                    }
                }
                finally
                {
                    logicContext.SessionLock.ExitWriteLock();
                }
            }

            // Ending the response here keeps the original error page from being sent.
            Response.Redirect("~/login.aspx?error=true", true);
        }

        public void Session_End(object sender, EventArgs e)
        {
            PRIVITORSession _session = (PRIVITORSession)Session["defaultSession"];
            if (_session == null)
            {
                return;
            }
            // Cleanup runs only for sessions flagged IsDefaultContext; a missing or false flag
            // leaves the vault and the server connection untouched.
            bool? isDefaultContext = _session["IsDefaultContext"] as bool?;
            if (!isDefaultContext.HasValue || !isDefaultContext.Value)
            {
                return;
            }

            // The vault logs out before the server application disconnects; either one may be
            // absent from the session.
            CyviRelAPI.Vault vault = (CyviRelAPI.Vault)_session["Vault"];
            if (vault != null)
            {
                vault.LogOutSilent();
            }

            CyviRelAPI.CyviRelServerApplication serverApplication = (CyviRelAPI.CyviRelServerApplication)_session["Application"];
            if (serverApplication != null)
            {
                serverApplication.Disconnect();
            }
        }
        
        /// <summary>
        /// Uninit the singleton RSA key manager when the application ends.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void Application_End(object sender, EventArgs e)
        {
            try
            {
                RSAKeyManager.AccessKeyManager(this.Application).Uninit();
            }
            catch (Exception)
            {
                // No-op
            }
        }

        private void TryLoadingReportViewerAssemblies()
        {
            // Each assembly is asked for with a fixed version and public key token. The folders
            // are tried in order until one load succeeds.
            var assembliesToLoad = new List<string>() { "Microsoft.ReportViewer.Common", "Microsoft.ReportViewer.WebForms" };
            var version = "11.0.0.0";
            var publicKeyToken = "89845dcd8080cc91";

            var paths = new List<string>();
            // If the install folder lookup throws, only the two build-relative folders are
            // searched.
            try
            {
                string installPath = Helper.GetInstallDir(Application["Version"].ToString());
                string redistPath = Path.Combine(installPath, @"Bin\anycpu");
                paths.Add(redistPath);
            }
            catch (Exception) {}

            string localMWAPath = System.Reflection.Assembly.GetExecutingAssembly().CodeBase;
            localMWAPath = localMWAPath.Substring(8);
            string devPath = Path.Combine(localMWAPath, @"..\..\..\bin\anycpu");
            paths.Add(devPath);

            localMWAPath = System.Reflection.Assembly.GetExecutingAssembly().CodeBase;
            localMWAPath = localMWAPath.Substring(8);
            devPath = Path.Combine(localMWAPath, @"..\..\..\..\..\redist\ReportViewer");
            paths.Add(devPath);

            foreach (var optionalAssemblyName in assembliesToLoad)
            {
                var qualifiedAssemblyName = string.Format("{0}, Version={1}, PublicKeyToken={2}", optionalAssemblyName, version, publicKeyToken);
                var assemblyName = new AssemblyName(qualifiedAssemblyName);
                Assembly assembly = null;

                foreach (string path in paths)
                {
                    // Setting CodeBase points Assembly.Load at this exact file. A missing file is
                    // skipped silently; any other error is logged and the next folder is tried.
                    assemblyName.CodeBase = System.IO.Path.GetFullPath(Path.Combine(path, optionalAssemblyName + ".dll"));

                    try 
                    {
                        assembly = Assembly.Load(assemblyName);
                        // Cache the assembly
                        assemblies[optionalAssemblyName] = assembly;
                        break;
                    }
                    catch (System.IO.FileNotFoundException)
                    {
                        // No-op
                    }
                    catch (Exception ex)
                    {
                        EventLog log = new EventLog("Application");
                        log.Source = "CyviRel";
                        log.WriteEntry("Error while loading assembly.\n\n" + ex, EventLogEntryType.Error, 3);
                        log.Close();
                    }
                }

                //Couldn't load any of the assemblies, just warn to event log
                if (assembly == null)
                {
                    // The first missing assembly stops the method, so any later one is not
                    // attempted and ReportingLoaded stays false.
                    EventLog log = new EventLog("Application");
                    log.Source = "CyviRel";
                    log.WriteEntry("Could not load assembly: " + optionalAssemblyName, EventLogEntryType.Warning, 3);
                    log.Close();
                    return;
                }
            }
            Application["ReportingLoaded"] = true;            
        }
    }
}
