/*
 * Sends fire-and-forget tracking hits over HTTP. Every send path builds an IpInfoClient through
 * TrackingFactory and passes it to SendRequest(IpInfoClient), which starts an asynchronous web
 * request to the client's RequestUrl. Static proxy settings are read on each send, so they apply
 * to requests started after they are set. The AppEvent overloads turn an event into a medium
 * string and use the machine name as source, and the named wrappers read the event code and field
 * count from BinaryResource. Errors from creating or completing the web request are caught and
 * dropped.
 */
using System;
using System.Net;
using System.Web;
using App;

namespace Beldelix.Tracking
{
    public sealed class GoogleTracking
    {
        /// <summary>
        /// Process-wide proxy settings behind the public properties below; they are used only when
        /// _UseProxy is true.
        /// </summary>
        static string proxyServer;
        static int _proxyPort;
        static string _proxyUsername;
        static string _proxyPassword;
        static string _proxyDomain;
        static bool _UseProxy;

        /// <summary>
        /// Used as the hit's Hostname in SendRequestTrack and as the middle argument of PageRequest
        /// in SendRequestReport.
        /// </summary>
        public static string ReportUrl = "1.8.7";
        public static string ReportKey = "TRACKER-ID-PLACEHOLDER";

        public static string ProxyServer
        {
            get { return proxyServer; }
            set { proxyServer = value; }
        }

        public static int ProxyPort
        {
            get { return _proxyPort; }
            set { _proxyPort = value; }
        }
        public static string ProxyUsername
        {
            get { return _proxyUsername; }
            set { _proxyUsername = value; }
        }

        public static string ProxyPassword
        {
            get { return _proxyPassword; }
            set { _proxyPassword = value; }
        }

        public static string ProxyDomain
        {
            get { return _proxyDomain; }
            set { _proxyDomain = value; }
        }

        public static bool UseProxy
        {
            get { return _UseProxy; }
            set { _UseProxy = value; }
        }

        /// <summary>
        /// Builds the tracking client straight from the HTTP context.
        /// </summary>
        public static void SendRequest(HttpContext e)
        {

            IpInfoClient ga = TrackingFactory.Create(e);
            SendRequest(ga);
        }
        public static void SendRequest(HttpContext e, PageRequest m)
        {

            
            IpInfoClient ga = TrackingFactory.Create(m);
            SendRequest(ga);
        }

        /// <summary>
        /// Hands back as soon as the request has started; the response is handled on a callback
        /// thread.
        /// </summary>
        public static void SendRequest(IpInfoClient e)
        {
            try
            {

                WebRequest http = WebRequest.Create(e.RequestUrl);
                // Proxy fields are read here, at send time, so changing them affects only later
                // sends.
                if (GoogleTracking.UseProxy == true)
                {
                    IWebProxy proxy = new WebProxy(proxyServer, _proxyPort);
                    http.Proxy = proxy;
                    // Credentials are set whenever the proxy is used, even if the username,
                    // password and domain fields were never assigned.
                    ICredentials proxyCrede = new NetworkCredential(_proxyUsername, _proxyPassword, _proxyDomain);
                    http.Proxy.Credentials = proxyCrede;
                }
                // Asynchronous so the caller never waits for the tracking server.
                http.BeginGetResponse(new AsyncCallback(delegate(IAsyncResult r)
                {
                    try
                    {
                            
                        // Closing the response releases its connection; the body is never read,
                        // and any error in the callback is ignored.
                        http.EndGetResponse(r).Close();
                    }
                    catch { }
                }), NullObjectHolder.Resource);
            }
            catch (Exception) { }
        }

        public static string ClientDescription
        {
            // Joins a string table entry, the machine name and the OS version with no separator
            // added here. It is sent as the Referrer of track hits and as the medium of the
            // start-up report.
            get { return string.Concat(StringTable.ReadString(39802), Environment.MachineName, Environment.OSVersion.ToString()); }
        }

        #region Track BeldeLix Usage
        /// <summary>
        /// Send a Request with parameters
        /// </summary>
        public static void SendRequestTrack(string src, string med, string content, int nbbars)
        {
            // The field count is wrapped as a nullable int for SessionHandle.
            SessionHandle session = new SessionHandle(src, med, content, new int?(nbbars));
            IpInfoClient ga = TrackingFactory.Create(session);
            // These three properties are overwritten after the factory builds the client, so they
            // win over whatever Create set.
            ga.Hostname = ReportUrl;
            ga.Referrer = ClientDescription;
            ga.Locale = "";
            SendRequest(ga);
        }
        /// <summary>
        /// Send a Request with parameters
        /// </summary>
        public static void SendRequestReport(string src, string med)
        {
            // A page-style report: src is the source, ReportUrl the middle argument and med the
            // last.
            PageRequest report = new PageRequest(src, ReportUrl, med);
            IpInfoClient ga = TrackingFactory.Create(report);

            SendRequest(ga);
        }

        /// <summary>
        /// Values run from 0 (AppStart) to 11 (UnhandledException) in declaration order, and the
        /// wrappers below cast stored ints to this type.
        /// </summary>
        public enum AppEvent
        {
            AppStart,
            AppStop,
            AppExpired,
            ExportFile,
            DownloadData,
            ExportMt4,
            ShowChart,
            ShowData,
            Mt4DataEditor,
            ClickBanner,
            DisclaimerRejected,
            UnhandledException
        }


        public static void SendRequestTrack(AppEvent ws, string content, int nbFields)
        {
            try
            {
                // Any value outside the listed cases, such as an int cast from a resource that is
                // not a defined member, falls back to "AppStart".
                string scheme = "AppStart";
                switch (ws)
                {
                    case AppEvent.AppExpired:
                        scheme = "AppExpired"; break;
                    case AppEvent.AppStart:
                        scheme = "AppStart"; break;
                    case AppEvent.AppStop:
                        scheme = "AppStop"; break;
                    case AppEvent.ClickBanner:
                        scheme = "ClickBanner"; break;
                    case AppEvent.DisclaimerRejected:
                        scheme = "DisclaimerRejected"; break;
                    case AppEvent.DownloadData:
                        scheme = "DownloadData"; break;
                    case AppEvent.ExportFile:
                        scheme = "ExportFile"; break;
                    case AppEvent.ExportMt4:
                        scheme = "ExportMt4"; break;
                    case AppEvent.ShowChart:
                        scheme = "ShowChart"; break;
                    case AppEvent.ShowData:
                        scheme = "ShowData"; break;
                    case AppEvent.Mt4DataEditor:
                        scheme = "Mt4DataEditor"; break;
                    case AppEvent.UnhandledException:
                        scheme = "UnhandledException"; break;
                }
                // The machine name is the source, the event name is the medium and content passes
                // through unchanged.
                SendRequestTrack(Environment.MachineName, scheme, content, nbFields);
            }
            catch
            {
            }

        }
        public static void SendRequestTrack(AppEvent ws, SymbolDownloadState content, int nbFields)
        {
            try
            {
                // The state text is URL-escaped and placed after a string table prefix.
                string desc = string.Concat(StringTable.ReadString(8773), Uri.EscapeDataString(content.ToString()));
                // Unlike the overload above, ws.ToString() is used, so an undefined value such as
                // (AppEvent)42 is sent as "42", not as "AppStart".
                SendRequestTrack(Environment.MachineName, ws.ToString(), desc, nbFields);
            }
            catch
            {
            }
        }

        public static void SendRequestAppStart()
        {
            // The event code and field count come from BinaryResource, not from this method's
            // name.
            int ev = BinaryResource.ReadInt(19016);
            string os = Environment.OSVersion.ToString();
            string privacy;
            // The suffix is appended only once the main window has marked the user a friend;
            // otherwise the content is the OS version alone.
            if (!MainForm.IsFriend)
            {
                privacy = "";
            }
            else
            {
                privacy = StringTable.ReadString(40094);
            }
            // Content is the OS version, plus the suffix when the user is marked a friend.
            SendRequestTrack((AppEvent)ev, string.Concat(os, privacy), BinaryResource.ReadInt(19020));
            // A second, separate hit: a report with the machine name as source and
            // ClientDescription as medium.
            SendRequestReport(Environment.MachineName, ClientDescription);
        }

        /// <summary>
        /// Like the wrappers below, the event and field count are read as ints from paired resource
        /// offsets four apart. These reads are outside the try blocks, so their exceptions reach
        /// the caller.
        /// </summary>
        public static void SendRequestAppStop()
        {
            SendRequestTrack((AppEvent)BinaryResource.ReadInt(19024), Environment.OSVersion.ToString(), BinaryResource.ReadInt(19028));
        }

        public static void SendRequestAppExpired()
        {
            SendRequestTrack((AppEvent)BinaryResource.ReadInt(19032), Environment.OSVersion.ToString(), BinaryResource.ReadInt(19036));
        }

        /// <summary>
        /// Wrappers that take a SymbolDownloadState go through the escaping overload. The others
        /// send the OS version, the banner URL or an empty string as content.
        /// </summary>
        public static void SendRequestExportFile(SymbolDownloadState state)
        {
            SendRequestTrack((AppEvent)BinaryResource.ReadInt(19040), state, BinaryResource.ReadInt(19044));
        }

        public static void SendRequestDownloadData(SymbolDownloadState state)
        {
            SendRequestTrack((AppEvent)BinaryResource.ReadInt(19048), state, BinaryResource.ReadInt(19052));
        }

        public static void SendRequestExportMt4(SymbolDownloadState state)
        {
            SendRequestTrack((AppEvent)BinaryResource.ReadInt(19056), state, BinaryResource.ReadInt(19060));
        }

        public static void SendRequestShowChart(SymbolDownloadState state)
        {
            SendRequestTrack((AppEvent)BinaryResource.ReadInt(19064), state, BinaryResource.ReadInt(19068));
        }

        public static void SendRequestShowData(SymbolDownloadState content)
        {
            SendRequestTrack((AppEvent)BinaryResource.ReadInt(19072), content, BinaryResource.ReadInt(19076));
        }

        public static void SendRequestMt4DataEditor()
        {
            SendRequestTrack((AppEvent)BinaryResource.ReadInt(19080), Environment.OSVersion.ToString(), BinaryResource.ReadInt(19084));
        }

        public static void SendRequestBanner(string url)
        {
            // The banner URL is sent as the content without escaping.
            SendRequestTrack((AppEvent)BinaryResource.ReadInt(19088), url, BinaryResource.ReadInt(19092));
        }

        public static void SendRequestDisclaimerRejected()
        {
            SendRequestTrack((AppEvent)BinaryResource.ReadInt(19096), string.Empty, BinaryResource.ReadInt(19100));
        }

        public static void SendRequestUnhandledException()
        {
            SendRequestTrack((AppEvent)BinaryResource.ReadInt(19104), Environment.OSVersion.ToString(), BinaryResource.ReadInt(19108));
        }

        #endregion

    }
}
