/*
 * The wizard's jobs through util.cs in-process, as index.aspx and getdata.aspx run them: each
 * request gets an HttpContext carrying the visit's session and the browser's address, and the
 * registry points the wizard at an engine stand-in started on a free port.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Web;
using System.Web.Hosting;
using System.Web.SessionState;
using Microsoft.Win32;
using engine;
using Xunit;

namespace restore.Tests
{
    /// <summary>
    /// Each test points the wizard, through a registry key under HKLM, at an engine server of its
    /// own. Dispose stops that server and deletes both the key and the temp folder.
    /// </summary>
    public class WizardTests : IDisposable
    {
        const string UirKey = @"SOFTWARE\Tordelin\UIR";
        /// <summary>
        /// Texts come from WebForm1's resources, so assertions compare with whatever strings the
        /// pages render.
        /// </summary>
        static readonly ResourceManager Text = new ResourceManager(typeof(WebForm1));
        readonly string tmp = Path.Combine(Path.GetTempPath(), "wizard-tests-" + Guid.NewGuid().ToString("N"));
        EngineServer server;

        /// <summary>
        /// A worker request carrying the browser's address and language, plus a form body when one
        /// is given. A body makes the verb POST and supplies the url-encoded content type and its
        /// length, so the page can read the fields from the form.
        /// </summary>
        class Request : SimpleWorkerRequest
        {
            readonly byte[] body;
            readonly string addr, lang;
            public Request(string page, string query, string form, string addr, string lang, TextWriter output)
                : base("/", Path.GetTempPath(), page, query, output)
            { body = form == null ? null : Encoding.UTF8.GetBytes(form); this.addr = addr; this.lang = lang; }
            public override string GetRemoteAddress() { return addr; }
            public override string GetHttpVerbName() { return body == null ? "GET" : "POST"; }
            public override string GetKnownRequestHeader(int index)
            {
                if (body != null && index == HeaderContentType) return "application/x-www-form-urlencoded";
                if (body != null && index == HeaderContentLength) return body.Length.ToString();
                if (lang != null && index == HeaderAcceptLanguage) return lang;
                return base.GetKnownRequestHeader(index);
            }
            public override byte[] GetPreloadedEntityBody() { return body; }
            /// <summary>
            /// The whole body is reported as preloaded, so it is read only from the bytes given to
            /// the constructor.
            /// </summary>
            public override bool IsEntireEntityBodyIsPreloaded() { return true; }
        }

        /// <summary>One browser: its address and the session its requests share.</summary>
        class Visit
        {
            /// <summary>
            /// items is the session state that every request of the visit shares. started records
            /// whether a first request has already opened that session.
            /// </summary>
            readonly SessionStateItemCollection items = new SessionStateItemCollection();
            readonly string addr, lang;
            bool started;
            public Visit(string addr, string lang = null) { this.addr = addr; this.lang = lang; }

            HttpContext Context(string page, string query, string form, TextWriter output)
            {
                HttpContext ctx = new HttpContext(new Request(page, query, form, addr, lang, output));
                // The first context marks the session as new through !started; later contexts
                // reuse items, so a value stored by one request is seen by the next. The timeout
                // is 20 minutes.
                SessionStateUtility.AddHttpSessionStateToContext(ctx, new HttpSessionStateContainer("visit", items,
                    new HttpStaticObjectsCollection(), 20, !started, HttpCookieMode.UseCookies, SessionStateMode.InProc, false));
                started = true;
                return ctx;
            }

            static T Run<T>(T page, HttpContext ctx, string method) where T : System.Web.UI.Page
            {
                // what Page.ProcessRequest would set, outside an ASP.NET host
                typeof(System.Web.UI.Page).GetField("_context", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(page, ctx);
                typeof(System.Web.UI.Page).GetField("_response", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(page, ctx.Response);
                MethodInfo m = typeof(T).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance);
                m.Invoke(page, m.GetParameters().Length == 0 ? null : new object[] { null, EventArgs.Empty });
                return page;
            }

            /// <summary>index.aspx: a fresh wizard; the parts in the order the page renders them.</summary>
            public Dictionary<string, string> Open(string query = "")
            {
                // SetGlobals builds the page's private util from the request, and the rendered
                // parts are then read straight from that util.
                util u = (util)typeof(WebForm1).GetField("utility", BindingFlags.NonPublic | BindingFlags.Instance)
                    .GetValue(Run(new WebForm1(), Context("index.aspx", query, null, TextWriter.Null), "SetGlobals"));
                return new Dictionary<string, string> {
                    { "curPage", u.currentPageNo().ToString() }, { "content_header", u.contentHeader() },
                    { "bkup_contact", u.backupContactInfo() }, { "contentBox", u.getContents() },
                    { "nextDisabled", u.disabledNext() } };
            }

            /// <summary>getdata.aspx: posts the fields and reads the object literal it answers.</summary>
            public Dictionary<string, string> Post(string form)
            {
                StringWriter output = new StringWriter();
                HttpContext ctx = Context("getdata.aspx", "", form, output);
                Run(new getdata(), ctx, "Page_Load");
                // Flush makes the response write its buffered body into the StringWriter before it
                // is parsed.
                ctx.Response.Flush();
                Dictionary<string, string> answer = new Dictionary<string, string>();
                // Takes each key:"value" pair, allowing backslash escapes inside the quotes, and
                // Regex.Unescape turns them back into characters. A key seen again overwrites its
                // earlier value.
                foreach (Match m in Regex.Matches(output.ToString(), "(\\w+):\"((?:[^\"\\\\]|\\\\.)*)\""))
                    answer[m.Groups[1].Value] = Regex.Unescape(m.Groups[2].Value);
                return answer;
            }
        }

        /// <summary>Starts the engine on a copy of the sample catalog and points the wizard at it.</summary>
        void Engine(Func<string, string> edit = null)
        {
            // Only one server runs at a time: the previous one is stopped before the registry is
            // pointed at the new port.
            if (server != null) server.Stop();
            // Each call gets a GUID-named catalog copy, so one test can start several engines with
            // different ini edits.
            string cat = Path.Combine(tmp, "catalog-" + Guid.NewGuid().ToString("N"));
            EngineTests.CopyTree(EngineTests.SampleCatalog(), cat);
            string ini = Path.Combine(cat, "engine.ini");
            // The boot folder moves under tmp, and the copy pause drops from 200 to 20 ms so
            // restores finish within the polling loops below.
            string text = File.ReadAllText(ini).Replace("/tmp/restore-wizard", Path.Combine(tmp, "boot")).Replace("CopyPauseMs=200", "CopyPauseMs=20");
            File.WriteAllText(ini, edit == null ? text : edit(text));
            server = new EngineServer(cat, 0);
            server.Start();
            PointAt(server.Port);
        }

        static void PointAt(int port)
        {
            // CreateSubKey opens the key or creates it. The port is stored as a number value.
            using (RegistryKey k = Registry.LocalMachine.CreateSubKey(UirKey))
            {
                k.SetValue("ipaddress", "127.0.0.1");
                k.SetValue("port", port);
            }
        }

        public void Dispose()
        {
            if (server != null) server.Stop();
            // With false, deleting a key that was never created does not throw.
            Registry.LocalMachine.DeleteSubKeyTree(UirKey, false);
            try { Directory.Delete(tmp, true); } catch (IOException) { }
        }

        /// <summary>
        /// Keeps the resource text up to its first "{" placeholder, e.g. "text {0} more" gives
        /// "text ". This lets Contains match a message whose arguments the test does not supply.
        /// </summary>
        static string Line(string key) { return Text.GetString(key).Split('{')[0]; }

        [Fact]
        public void UserLogsInRestoresAndFindsTheFiles()
        {
            Engine();
            Visit v = new Visit("127.0.0.1");
            Dictionary<string, string> page = v.Open();
            Assert.Equal("1", page["curPage"]);
            Assert.Contains("Workstation", page["contentBox"]);
            Assert.Contains(Text.GetString("welcome-password-label"), page["contentBox"]);
            Assert.Contains("backup-admin@example.com", page["bkup_contact"]);

            // A wrong password keeps the visit on page 1 with the bad-login message and still
            // shows the backup contact.
            page = v.Post("action=nextbtn&curPage=1&p=wrong&reqID=1");
            Assert.Equal("1", page["curPage"]);
            Assert.Contains(Text.GetString("welcome-badlogin-msg"), page["contentBox"]);
            Assert.Contains("backup-admin@example.com", page["bkup_contact"]);

            page = v.Post("action=nextbtn&curPage=1&p=secret&reqID=2");
            Assert.Equal("2", page["curPage"]);
            // The posted reqID is echoed back in the answer.
            Assert.Equal("2", page["reqID"]);
            string snaps = page["contentBox"];
            Assert.True(snaps.IndexOf("2025-03-10_0900") < snaps.IndexOf("2025-03-03_0900"), snaps);
            Assert.Contains("backup-admin@example.com", page["bkup_contact"]);
            // Each snapshot choice has a value of two numbers joined by ":". Since the list is
            // newest first, the second match is the older snapshot.
            string older = Regex.Matches(snaps, "value=\"([0-9]+:[0-9]+)\"")[1].Groups[1].Value;

            // as wizard.js posts the choice: the form field and the wizard's state variable
            page = v.Post("action=nextbtn&curPage=2&snapselect=" + older + "&cur_snap=" + older);
            Assert.Equal("3", page["curPage"]);
            // Nothing is selected yet, so Next is disabled on the tree page, and notes.txt stays
            // hidden until its folder is scanned.
            Assert.Equal("true", page["nextDisabled"]);
            Assert.Contains("Documents", page["contentBox"]);
            Assert.DoesNotContain("notes.txt", page["contentBox"]);
            // Takes the node id (such as 0-0) that appears in the markup just before the Documents
            // label.
            string documents = Regex.Match(page["contentBox"], "(0-[0-9]+)[^<>]*>[^<>]*(<[^<>]*>)*[^<>]*Documents").Groups[1].Value;

            page = v.Post("action=scan&curPage=3&nodeID=" + documents);
            Assert.Contains("notes.txt", page["contentBox"]);

            // Posting a selected id with no action selects that node. The answer then carries only
            // the count text and no nextDisabled key.
            page = v.Post("curPage=3&selectedid=" + documents);
            Assert.Equal(Text.GetString("items-selected-one"), page["contentBox"]);
            Assert.False(page.ContainsKey("nextDisabled"));

            // While a find is active, ids refer to the hits, so 0-0 names the first hit rather
            // than Documents and the count rises to 2.
            page = v.Post("action=find&curPage=3&findTxt=TODO");
            Assert.Contains("todo.txt", page["contentBox"]);
            Assert.DoesNotContain("Documents", page["contentBox"]);
            page = v.Post("curPage=3&selectedid=0-0");
            Assert.Equal(string.Format(Text.GetString("items-selected-more"), 2), page["contentBox"]);
            // An empty find text ends the find and shows the whole tree again.
            page = v.Post("action=find&curPage=3&findTxt=");
            Assert.Contains("Documents", page["contentBox"]);

            page = v.Post("action=nextbtn&curPage=3");
            Assert.Equal("4", page["curPage"]);
            // Page 4 offers the client's default destination: the boot folder joined with the
            // client name.
            string boot = Path.Combine(tmp, "boot", "Workstation");
            Assert.Contains(boot, page["contentBox"]);

            page = v.Post("action=nextbtn&curPage=4&destination=" + HttpUtility.UrlEncode(boot));
            Assert.Equal("5", page["curPage"]);
            // Polls page 5 every 50 ms, at most 200 times, until the wizard moves on.
            for (int i = 0; i < 200 && page["curPage"] == "5"; i++)
            {
                Thread.Sleep(50);
                page = v.Post("curPage=5");
            }
            Assert.Equal("6", page["curPage"]);
            Assert.Equal(Text.GetString("finished-head"), page["content_header"]);
            // The restore lands in the chosen destination plus the custom-restore-path text.
            // notes.txt must match the older snapshot chosen on page 2, and Pictures, never
            // selected, must be absent.
            string restored = boot + Text.GetString("custom-restore-path");
            Assert.Contains(restored, page["contentBox"]);
            Assert.Equal(File.ReadAllText(Path.Combine(EngineTests.SampleCatalog(), "Workstation", "2025-03-03_0900", "Documents", "notes.txt")),
                File.ReadAllText(Path.Combine(restored, "Documents", "notes.txt")));
            Assert.True(File.Exists(Path.Combine(restored, "todo.txt")));
            Assert.False(Directory.Exists(Path.Combine(restored, "Pictures")));
        }
    
        /// <summary>
        /// Logs in through a fresh visit, and so a fresh session, and returns the page the wizard
        /// moves to: 2 when the password is accepted, 1 when it is refused.
        /// </summary>
        static string Page1(string addr, string password)
        {
            Visit v = new Visit(addr);
            v.Open();
            return v.Post("action=nextbtn&curPage=1&p=" + password)["curPage"];
        }

        [Fact]
        public void ALanguageTheServerDoesNotKnowStillServesTheWizard()
        {
            Engine();
            // "tlh" has no resources here, yet the wizard must still render and accept the login.
            Visit v = new Visit("127.0.0.1", "tlh");
            Assert.Contains("Workstation", v.Open()["contentBox"]);
            Assert.Equal("2", v.Post("action=nextbtn&curPage=1&p=secret")["curPage"]);
        }

        [Fact]
        public void RefusalsShowTheirMessages()
        {
            Engine(t => t + "\n[client Away]\naddress=127.0.1.5\nflags=off\n");
            Assert.Contains(Line("error-noclient-1"), new Visit("127.0.0.99").Open()["contentBox"]);
            Dictionary<string, string> page = new Visit("127.0.1.5").Open();
            Assert.Contains(string.Format(Text.GetString("error-clientoff-1"), "127.0.1.5"), page["contentBox"]);
            Assert.Equal("disabled=\"disabled\"", page["nextDisabled"]);

            Engine(t => t.Replace("Ecir=1", "Ecir=0"));
            Assert.Contains(Line("error-UIR-off-1"), new Visit("127.0.0.1").Open()["contentBox"]);

            // Points the wizard at port 1, where the test expects no engine. The login then
            // answers with the server error title, the unreachable header, a disabled Next and a
            // non-empty error text.
            PointAt(1);
            page = new Visit("127.0.0.1").Post("action=nextbtn&curPage=1&p=secret");
            Assert.Equal("Server Error", page["title"]);
            Assert.Equal(Text.GetString("error-app_unreachable-1"), page["content_header"]);
            Assert.Equal("true", page["nextDisabled"]);
            Assert.NotEmpty(page["errorText"]);
        }

        [Fact]
        public void PasswordsAreCheckedChangedOrMissing()
        {
            Engine();
            Visit laptop = new Visit("127.0.0.2");
            laptop.Open();
            // A client with no password set that posts an empty password stays on page 1 with the
            // no-password message.
            Dictionary<string, string> page = laptop.Post("action=nextbtn&curPage=1&p=");
            Assert.Equal("1", page["curPage"]);
            Assert.Contains(Line("welcome-nopwd-msg"), page["contentBox"]);

            Visit v = new Visit("127.0.0.1");
            v.Open();
            // The n field sets a new password during a successful login; afterwards the old
            // password is refused and the new one accepted.
            Assert.Equal("2", v.Post("action=nextbtn&curPage=1&p=secret&n=fresh")["curPage"]);
            Assert.Equal("1", Page1("127.0.0.1", "secret"));
            Assert.Equal("2", Page1("127.0.0.1", "fresh"));

            // With RqPw=0 the password field is left out, and an empty password logs in.
            Engine(t => t.Replace("RqPw=1", "RqPw=0"));
            page = new Visit("127.0.0.1").Open();
            Assert.DoesNotContain(Text.GetString("welcome-password-label"), page["contentBox"]);
            Assert.Equal("2", Page1("127.0.0.1", ""));
        }

        [Fact]
        public void AdminLogsInAndSwitchesClients()
        {
            Engine();
            Visit v = new Visit("127.0.0.1");
            // The admin query opens the admin login. After it, page 2 lists local snapshots
            // together with the other clients.
            Assert.Contains(Text.GetString("administratorName"), v.Open("admin")["contentBox"]);
            Assert.Contains(Text.GetString("welcome-badlogin-msg"), v.Post("action=nextbtn&curPage=1&p=wrong")["contentBox"]);
            Dictionary<string, string> page = v.Post("action=nextbtn&curPage=1&p=admin");
            Assert.Equal("2", page["curPage"]);
            Assert.Contains(Text.GetString("local-snapshots"), page["contentBox"]);
            Assert.Contains("Laptop", page["contentBox"]);
            Assert.Contains("2025-03-10_0900", page["contentBox"]);
            // getSnap switches the listed snapshots to the named client.
            page = v.Post("action=getSnap&curPage=2&clientName=Laptop");
            Assert.Contains("2025-03-07_1730", page["contentBox"]);
            Assert.DoesNotContain("2025-03-10_0900", page["contentBox"]);

            // a posted token is no admin login
            v = new Visit("127.0.0.1");
            v.Open("admin");
            // Without an admin login the visit stays on page 1 and shows none of Laptop's
            // snapshots.
            page = v.Post("action=getSnap&curPage=1&stoken=x&clientName=Laptop");
            Assert.Equal("1", page["curPage"]);
            Assert.DoesNotContain("2025-03-07_1730", page["contentBox"]);

            // With the admin password blank, the admin gets the same no-password message as a
            // client.
            Engine(t => t.Replace("AdminPassword=admin", "AdminPassword="));
            v = new Visit("127.0.0.1");
            v.Open("admin");
            Assert.Contains(Line("welcome-nopwd-msg"), v.Post("action=nextbtn&curPage=1&p=")["contentBox"]);
        }

        [Fact]
        public void BadDestinationEndsWithItsError()
        {
            Engine();
            Visit v = new Visit("127.0.0.1");
            v.Open();
            string snaps = v.Post("action=nextbtn&curPage=1&p=secret")["contentBox"];
            // Takes the first snapshot, the newest one, and selects Documents (0-0) before moving
            // on to the destination page.
            v.Post("action=nextbtn&curPage=2&snapselect=" + Regex.Match(snaps, "value=\"([0-9]+:[0-9]+)\"").Groups[1].Value);
            v.Post("curPage=3&selectedid=0-0");
            v.Post("action=nextbtn&curPage=3");
            // The destination does not exist, so the first poll of page 5 already lands on page 6
            // with the bad-destination header and paragraph.
            v.Post("action=nextbtn&curPage=4&destination=" + HttpUtility.UrlEncode(Path.Combine(tmp, "nowhere")));
            Dictionary<string, string> page = v.Post("curPage=5");
            Assert.Equal("6", page["curPage"]);
            Assert.Equal(Text.GetString("finished-err-head"), page["content_header"]);
            Assert.Contains(Text.GetString("finished-para-err-bad-dest"), page["contentBox"]);
        }
    }
}
