using System;
using System.Web;
using System.Resources;
using Microsoft.Win32;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Globalization;

namespace restore
{
	/// <summary>
	/// Summary description for util.
	/// </summary>
	public class util
	{
		// page numbers for each page
		private const int kFirstPage = 1;
		private const int kWelcomePage = 1;
		private const int kSnapPage = 2;
		private const int kFilesPage = 3;
		private const int kConfirmPage = 4;
		private const int kProgressPage = 5;
		private const int kFinishedPage = 6;
		private const int kLastPage = 6;

		// various form field names
		private const string kSelSnapID = "snapselect";

		// various state var names
		private const string kAdminViewParam = "admin";
		private const string kClientNameParam = "clientName";
		private const string kSTokenParam = "stoken";
		private const string kCurPageParam = "curPage";
		private const string kPasswordParam = "p";
		private const string kNewPasswordParam = "n";
		private const string kSelSnapIDParam = "cur_snap";
		private const string kSavedSnapIDParam = "old_snap";
		private const string kSnapListParam = "snaplist";
		private const string kSourceVolParam = "sourcevol";
		private const string kDestBoxParam = "destbox";

		// various session var names
		private const string kSourcesParam = "sources";
		private const string kDestParam = "destination";

		// various action names
		private const string kActionParam = "action";
		private const string kNextBtnParam = "nextbtn";
		private const string kBackBtnParam = "backbtn";
		private const string kGetSnapParam = "getSnap";
		private const string kGetDestParam = "getDestBoot";
		private const string kScanParam = "scan";
		private const string kNodeIDParam = "nodeID";
		private const string kSelectNodeParam = "selectedid";
		private const string kUnselectNodeParam = "unselectedid";
		private const string kFindParam = "find";
		private const string kFindTxtParam = "findTxt";

		// beginning of session var name whose value is communicated to client
		private const string kBegunRestore = "BegunRestore";

		// used to get the text out of the resource file
		private ResourceManager rm, rmloc;

		// this current session
		private HttpContext context;

		// whether the data we have is valid
		private bool valid;

		// the current page
		private int curPage;

		// the direction we're traveling through the app
		private int direction;

		// result code of the restore
		private int restoreResult = RetroConnect.kRestoreIdle;

		// indicates whether the cous UI restore client is allowed to run
		private bool UIRenabled			= true;
		// indicates whether Ecir=0 and admin password is not set
		private bool noAdminPassword    = false;
		// indicates whether RqPw=0 and UIR restore password is not set
		private bool noUIRPassword      = false;
		// indicates whether admin/password validates
		private bool validPasswd        = false;
		// count login failures to give reasonable messages
		private int  loginAttempts      = 0;
		// set in initData() and must be correct before
		// GetContents()/processReq() are called
		private bool adminView;					// navigating admin app

		// whether we need a passworkf for this client
		private bool requirePassword;

		// username for the client
		private string clientName;

		// session token for this client
		private string stoken;

		// snapshot ID of the snapshot we came from, returned
		// from the session
		private string oldSnap;

		// current selected snapshot ID
		private string curSnap;

		// list of snapshots for the selected client
		private SnapInfo[] snaps;

		// data for the source data selected for restore
		private RetroTree Sources;

		// the name of the root volume of the selected source items,
		// i.e. the string following the last seperator
		private string SourceVolName;

		// the path to the destination to restore to
		private string Dest;

		// "true" if we've started restoring
		private string BegunRestore;

		// the interface to UIR
		private RetroConnect rcon;

		// messages for the UI
		private string itemFmt;
		private string fldrFmt;

		/// <summary>
		// Set the request thread's cultures to the browser's language; a language the server
		// doesn't know falls back to the invariant culture
		/// <summary>
		public static void SetCulture(string cult)
		{
			try
			{
				Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture(cult);
				Thread.CurrentThread.CurrentUICulture = new CultureInfo(cult);
			}
			catch(CultureNotFoundException)
			{
				Thread.CurrentThread.CurrentCulture = Thread.CurrentThread.CurrentUICulture = CultureInfo.InvariantCulture;
			}
		}

		/// <summary>
		// Constructor
		/// <summary>
		public util(ResourceManager rmgr, ResourceManager rmgrLoc, HttpContext ctxt)
		{
			rm = rmgr;
			rmloc = rmgrLoc;
			context = ctxt;

			object rc = context.Session["RetroConnect"];
			if (rc is RetroConnect)
			{
			  rcon = (RetroConnect)rc;
			}
			else
			{
				string ip;
				int port;

				try
				{
					RegistryKey rk = Registry.LocalMachine;
					rk = rk.OpenSubKey("SOFTWARE\\Tordelin\\UIR");
					ip = rk.GetValue("ipaddress").ToString();
					port = (int)rk.GetValue("port");
					rk.Close();
				}
				catch(Exception e)
				{
					(new Exception("Couldn't load UIR ipaddress and port from Registry", e)).GetHashCode();

					ip = "127.0.0.1";
					port = 22024;
				}

				try
				{
					rcon = new RetroConnect(ip, port);
				}
				catch(Exception e)
				{
					(new Exception("Problem building RetroConnect", e)).GetHashCode();
				}
	
				context.Session["RetroConnect"] = rcon;
			}

			try
			{
				itemFmt = rm.GetString("files-tree-item-fmt");
				fldrFmt = rm.GetString("files-tree-folder-fmt");
			}
			catch(Exception e)
			{
				(new Exception("Couldn't get format strings from the resource file", e)).GetHashCode();
			}
		}

		// header stuff

		/// <summary>
		// retrieve text that should be inserted into the
		// header
		/// <summary>
		public string ExtraHeader()
		{
			string links = "";
			string[] lang;

			lang = context.Request.UserLanguages;

			if(null == lang || 0 == lang.Length) return links;

			for(int i=lang.Length-1; i>=0; i--)
			{
				string ln = lang[i].Length > 2 ? lang[i].Remove(2,lang[i].Length-2) : lang[i];
				links += "<link rel=\"stylesheet\" type=\"text/css\" href=\"css/"+HttpUtility.HtmlAttributeEncode(ln)+".css\">";
			}
			return links;
		}

		/// <summary>
		// Get the version #
		/// <summary>
		public string GetVersion()
		{
			string s;

			try
			{
				s = Assembly.GetExecutingAssembly().GetName().Version.ToString();
			}
			catch
			{
				s = "n/a";
			}

			return s;
		}


		// functions for parsing incoming data

		/// <summary>
		// Load the parameter from the request, and,
		// if not present, fall back to the session
		// and maybe return nothing
		/// <summary>
		private string getParam(string paramName)
		{
			string s = context.Request.Params[ paramName ];

			// if it's in the request, hand it back
			if(null != s && string.Empty != s) return s;

			// otherwise, try the session
			try
			{
				if(! context.Session.IsNewSession)
					s = context.Session[paramName].ToString();
			}
			catch(Exception e)
			{
				(new Exception("Threw exception getting param from session", e)).GetHashCode();
			}

			if(null != s) return s;

			// otherwise just return nothing
			return String.Empty;
		}

		/// <summary>
		// brief test for valid param
		/// <summary>
		private bool validParam(string p)
		{
			return (null != p && String.Empty != p);
		}

		// Functions to manage UI

		/// <summary>
		// Get the meta tag for the HTML file
		/// <summary>
		public string MetaTag()
		{
			return "Pragma";
		}

		/// <summary>
		// Get the meta tag's content
		/// <summary>
		public string MetaContent()
		{
			return "no-cache";
		}

		/// <summary>
		// Get the text for the content header, the short
		// descriptor of the content
		/// <summary>
		public string contentHeader()
		{
			if(0 == curPage) curPage = kFirstPage;

			switch(curPage)
			{
			case kWelcomePage:
				return rmloc.GetString("welcome-head");
			case kSnapPage:
				return rmloc.GetString("source-head");
			case kFilesPage:
				return rmloc.GetString("files-head");
			case kConfirmPage:
				return rmloc.GetString("confirm-head");
			case kProgressPage:
				return rmloc.GetString("progress-head");
			case kFinishedPage:
				if (restoreResult == RetroConnect.kRestoreSuccess)
					return rmloc.GetString("finished-head");
				else
					return rmloc.GetString("finished-err-head");
			default:
				throw(new ArgumentOutOfRangeException(kCurPageParam, curPage, "curPage not in range"));
			}
		}

		/// <summary>
		// Set initial values for member vars
		/// <summary>
		public void initData()
		{
			// get flag of whether UIR restore client is allowwed to run
			UIRenabled = (0 != rcon.GetProgOptVal(RetroConnect.kEnableUIR));

			// check if we're admin'ing
			if (context.Request.Params[0].ToLower() == kAdminViewParam) {
				adminView = true;
				context.Session[kAdminViewParam] = true;
			}
			else {
				adminView = (null != context.Session[kAdminViewParam]);
			}				

			// get this user's name
			clientName = getParam( kClientNameParam ).Split(',')[0];
			if (0 == clientName.CompareTo(""))  clientName = rcon.GetCurrentClient(context.Request.UserHostAddress);

			string s;

			// get this session's current page
			s = getParam( kCurPageParam );
			try
			{ curPage = Convert.ToInt32( s ); }
			catch(Exception e)
			{
				(new Exception("Can't find curPage; default to first page", e)).GetHashCode();
				curPage = kFirstPage;
 			}

			// get session access token
			stoken = getParam( kSTokenParam );

			// figure out what direction we'll move
			direction = 0;

			// find out what the action is. If there is no action, don't set
			// any state, and just go to the curPage. Ideally the processReq()
			// function should be working on the previous set of data, while
			// initData() is reacting to the action and requesting data for
			// the initial conditions of the new page. Currently there is
			// probably a bit more data collection than necessary in the
			// processReq() function, and the actions need some clean up.

			string action = getParam( kActionParam );

			if(action != String.Empty)
				if(action == kNextBtnParam)
					direction = 1;
				else if(action == kBackBtnParam)
					direction = -1;
				else if(action == kScanParam || action == kFindParam)
					curPage = kFilesPage;
				else if(action == kGetSnapParam)
					curPage = kSnapPage;
				else if(action == kGetDestParam)
					curPage = kConfirmPage;

			// designate whether a password is actually necessary

			if (adminView) requirePassword = false;
			else requirePassword = (0 != rcon.GetProgOptVal(RetroConnect.kRequirePassword));

			// check whether session token validates
			validPasswd = true;
			if (curPage + direction > kWelcomePage) {
				if (adminView && !"verified".Equals(context.Session[kAdminViewParam])  ||  // admin view w/o admin login
				    requirePassword &&  !rcon.VerifySessToken(clientName, stoken)  ) { // Bad token
					validPasswd = false;
					stoken = String.Empty;
					curPage = kWelcomePage;
				}
			}
			
			// retrieve the snapshot we started with
			// clear the source info if we've changed snapshots
			// or are not at the end of the backward action
			try
			{
				oldSnap = context.Session[kSavedSnapIDParam].ToString();
			}
			catch
			{
				oldSnap = String.Empty;
			}

			curSnap = getParam( kSelSnapIDParam ).Split(',')[0];
			if(curSnap != oldSnap)
				Sources = null;
			else
			// get the content back
				Sources = (RetroTree)context.Session[kSourcesParam];

			// the dest
			string val = getParam( kDestParam );
			string[] sa = val.Split(',');
			Dest = sa[sa.Length - 1];

			SourceVolName = getParam( kSourceVolParam );

			BegunRestore = getParam( kBegunRestore );

			if(curPage == kProgressPage && direction == 0)
				if (BegunRestore == String.Empty) {
					restoreResult = rcon.Restore(clientName, stoken, curSnap, Sources, Dest, rmloc.GetString("custom-restore-path"));
				
					if (restoreResult == RetroConnect.kRestoreInProgress) {
						Dest += rmloc.GetString("custom-restore-path");
						BegunRestore = "true";
						direction = 0;
					} else {
						valid = false;
						direction = 1;
					}
				}
				else {
					restoreResult = rcon.ExecutionComplete(clientName, stoken);
					if (restoreResult != RetroConnect.kRestoreInProgress) {
						// process has completed
						direction = 1;
					}
				}

			// now that we have all that, determine validity
			valid = true;
			switch(curPage + direction)
			{
			case kWelcomePage:
				break;
			case kSnapPage:
				snaps = (SnapInfo[])context.Session[kSnapListParam];
				if(null == snaps || snaps.Length == 0 ||
					action == kGetSnapParam)
				{
					string snapClient = clientName;
					curSnap = String.Empty;

					if (clientName == rmloc.GetString("local-snapshots")) snapClient = String.Empty;

					snaps = rcon.GetSnapshots( snapClient ,stoken );
					context.Session[kSnapListParam] = snaps;
				}

				valid = (snaps != null) && (snaps.Length != 0);
				break;
			case kFilesPage:
				if( null == Sources )
				{
					Sources = new RetroTree( rcon, clientName, stoken, curSnap );
					context.Session[kSavedSnapIDParam] = curSnap;
				}

				SourceVolName = Sources.root.Name;
				valid = Sources.numselected > 0;
				break;
			case kConfirmPage:
				break;
			case kProgressPage:
				break;
			case kFinishedPage:
				break;
			default:
				throw(new ArgumentOutOfRangeException(kCurPageParam, curPage, "curPage not in range"));
			}
		}

		/// <summary>
		// Set member vars in response to user's request
		/// <summary>
		public void processReq()
		{
			string pass;
			string npass;

			switch(curPage)
			{
			case kWelcomePage:
				pass  = getParam(kPasswordParam);
				npass = getParam(kNewPasswordParam);
				if (adminView && !validPasswd) {
					if (rcon.CheckAdminPassword(pass)) {
						stoken = "verified";  // spoof the stoken to get past other front-end checks
						context.Session[kAdminViewParam] = stoken;  // what initData's check asks for
						validPasswd = true;
					}
					else if (rcon.NoAdminPassword()) {
						validPasswd = false;
						direction = 0;
						noAdminPassword = true;
					}
					else {
						validPasswd = false;
						direction = 0;
						loginAttempts++;
					}
				}
				else if (direction > 0  &&  !validPasswd  &&  npass != String.Empty) {
					stoken = rcon.SetPassword(clientName,pass,npass);
					if (stoken == String.Empty) {
						validPasswd = false;
						direction = 0;
						loginAttempts++;
					}
					else {
						validPasswd = true;
					}
				}
				else if (direction > 0  &&  !validPasswd) {
					stoken = rcon.GetSessToken(clientName,pass);
					if (stoken == String.Empty) {
						direction = 0;
						loginAttempts++;
					}
					noUIRPassword = rcon.NoClientPassword(clientName);
				}
				else if ( direction > 0  &&  !requirePassword) { // reset the name
					rcon.GetSessToken(clientName,"successfull login");
				}
				break;
			case kSnapPage:
				// select the snapshot
				if(validParam(context.Request.Form[kSelSnapID]))
					curSnap = context.Request.Form[kSelSnapID];

				break;
			case kFilesPage:
				break;
			case kConfirmPage:
				break;
			case kProgressPage:
				break;
			case kFinishedPage:
				break;
			default:
				throw(new ArgumentOutOfRangeException(kCurPageParam, curPage, "curPage not in range"));
			}

			curPage += direction;
			if(curPage < kWelcomePage || curPage > kFinishedPage)
				throw(new SystemException("processReq: curPage (=" + curPage + ") out of range."));
		}

		/// <summary>
		// Format the snapshot's label
		/// <summary>
		private string VolumesToHTML(RetroTree tree)
		{
			int num = tree.CountSelected();

			tree.FindSelected( 3 );

			string label, secondLabel;

			TreeNode first = tree.GetSelected(0);
			TreeNode second = tree.GetSelected(1);
			TreeNode third = tree.GetSelected(2);

			if(first == null)
				label = String.Empty;
			else
				label = String.Format(
					rm.GetString("files-item-fmt"),
						first.Name,
						first.GetClass() );

			if(second != null && third == null)
			{
				secondLabel = String.Format(
					rm.GetString("files-item-fmt"),
						second.Name,
						second.GetClass());

				label = String.Format(rmloc.GetString("folder-two"), label, secondLabel);
			}
			else if(second != null && third != null)
			{
				--num;
				label = String.Format(rmloc.GetString("folder-multi"), label, num.ToString());
			}

			return label;
		}

		public int currentPageNo()
		{
			return curPage;
		}

		/// <summary>
		// Get HTML for a list of clients
		/// <summary>
		private string getClientsList( bool doLocal, bool blankLabel)
		{
			string sclients;
			string mark = String.Empty;

			string[] clients = rcon.GetClients();

			sclients = String.Empty;
			bool matched = false;

			for( int i = 0; i < clients.Length; ++i )
			{
				mark = (clientName == clients[i])?" selected=true":String.Empty;

				if(mark != String.Empty) matched = true;

				sclients += string.Format(rm.GetString("client-item-fmt"),
					clients[i], mark);
			}

			if(doLocal)
			{
				mark = matched?String.Empty:"selected";
				string s = string.Empty;
				if(!blankLabel)
					s = rmloc.GetString("local-snapshots");
				sclients = string.Format(rm.GetString("client-item-fmt"),
					s, mark)
					+ sclients;
			}

			return string.Format(rm.GetString("client-list-fmt"),
				rmloc.GetString("client-list-label"), sclients);
		}

		/// <summary>
		// Format the selected items text
		/// <summary>
		private string getSelectedStatus(int n)
		{
			string s = "";

			if(n == 0)
				s = rmloc.GetString("items-selected-none");
			else if(n == 1)
				s = rmloc.GetString("items-selected-one");
			else
				s = string.Format(rmloc.GetString("items-selected-more"), n);

			return s;
		}

		/// <summary>
		// Call GetStatus() on UIR library, get error string based on problem
		/// <summary>
		private void getErrorStrings(string ipAddress, out string err1, out string err2)
		{
			int status = rcon.GetStatus( ipAddress );
			if (status == RetroConnect.kClientNotFound) {
				err1 = string.Format(rmloc.GetString("error-noclient-1"));
				err2 = string.Format(rmloc.GetString("error-noclient-2"), ipAddress);
			} 
			else if (status == RetroConnect.kClientNotLoggedIn) {
				err1 = string.Format(rmloc.GetString("error-clientnotloggedin-1"), ipAddress);
				err2 = string.Empty;
			} 
			else if (status == RetroConnect.kRetrospectUnavail) {
				err1 = string.Format(rmloc.GetString("error-app_unreachable-1"));
				err2 = string.Format(rmloc.GetString("error-app_unreachable-2"));
			} 
			else if (status == RetroConnect.kClientOff) {
				err1 = string.Format(rmloc.GetString("error-clientoff-1"), ipAddress);
				err2 = string.Format(rmloc.GetString("error-clientoff-2"), ipAddress);
			} 
			else if (status == RetroConnect.kClientReadOnly) {
				err1 = string.Format(rmloc.GetString("error-clientRO-1"), ipAddress);
				err2 = string.Format(rmloc.GetString("error-clientRO-2"));
			} 
			else if (status == RetroConnect.kClientReserved  ||  status == RetroConnect.kClientExclusive) {
				err1 = string.Format(rmloc.GetString("error-clientrsvd-1"), ipAddress);
				err2 = string.Format(rmloc.GetString("error-clientrsvd-2"));
			} 
			else {
				err1 = string.Format(rmloc.GetString("error-unknownerr-1"));
				err2 = string.Format(rmloc.GetString("error-unknownerr-2"), ipAddress);
			}
		}
		/// <summary>
		// Get the content string for the current page
		/// <summary>
		public string getContents()
		{
			string cont = string.Empty;
			string client = string.Format(rm.GetString("clientFmt"), HttpUtility.HtmlEncode(clientName));
			string clistcont = String.Empty;
			string nextLabel = string.Format(rm.GetString("btnFmt"), rmloc.GetString("next-name"));

			string my_addr = context.Request.UserHostAddress;

			try
			{

			string s, l, b, select;

			int n;

			ExecutionStatus restoreStatus;

			bool offerPasswordChange;

			string pw_form, msg;

			string currentTask;

			string destPath;

			string p1, p2, p3, customPath;

			TreeNode node;

			TreeNode[] nodes;

			switch(curPage)
			{
			case kWelcomePage:

				if (!UIRenabled) {
					// Kill switch thrown; must go out on floor and flip it

					valid = false;

					p1 = string.Format(rmloc.GetString("error-UIR-off-1"));
					p2 = string.Format(rmloc.GetString("error-UIR-off-2"));
					cont = getErrorHTML(p1, p2);					
				
					break;
				}

				if (null == clientName  ||  String.Empty == clientName) {   // can't find a client name?
					if (!adminView) {   //  but not admin'ing so we should complain
						valid = false;

						getErrorStrings(my_addr, out p1, out p2);					
						cont = getErrorHTML(p1, p2);					
					
						break;
					}
				}

				if (adminView)
					client = string.Format(rm.GetString("clientFmt"), rmloc.GetString("administratorName"));

				if (adminView  ||  requirePassword) {
					offerPasswordChange = false;

					if (adminView)
						p2 = string.Format(rmloc.GetString("welcome-admin-login"), nextLabel);
					else
						p2 = string.Format(rmloc.GetString("welcome-login"), nextLabel);

					if (noAdminPassword  ||  noUIRPassword)
						msg = string.Format(rm.GetString("welcome-badlogin-fmt"), string.Format(rmloc.GetString("welcome-nopwd-msg"), client));
					else if (loginAttempts > 0)
						msg = string.Format(rm.GetString("welcome-badlogin-fmt"), rmloc.GetString("welcome-badlogin-msg"));
					else if (adminView)
						msg = string.Empty;
					else {
						offerPasswordChange = true;
						msg = string.Format(rm.GetString("welcome-password-change-link"), rmloc.GetString("welcome-password-change-text"));
					}
					
					pw_form = string.Format(rm.GetString("welcome-password"),
						rmloc.GetString("welcome-password-label"),
						msg);

					if (offerPasswordChange) {  // add select controls to have option for immediate password change
						pw_form += string.Format(rm.GetString("welcome-password-change-div"),
							rmloc.GetString("welcome-password-label-old"),
							rmloc.GetString("welcome-password-label-new"),
							rmloc.GetString("welcome-password-too-short"),
							rmloc.GetString("welcome-password-dont-match"),
							rmloc.GetString("welcome-password-label-confirm"),
							rmloc.GetString("welcome-password-change-text"),
							rmloc.GetString("Cancel"));
					}
               }
				else {
					p2 = string.Format(rmloc.GetString("welcome-nologin"), nextLabel);
					pw_form = string.Empty;
				}

				p1 = string.Format(rmloc.GetString("welcome-para-1"), client);
				p2 = string.Format(rmloc.GetString("welcome-para-2"), p2);

				cont = string.Format(rm.GetString("welcome-fmt"), p1, p2, pw_form);

				// clean up RetroConnect object
				rcon.EndSession();
				rcon = null;
				context.Session["RetroConnect"] = null;

				break;

			case kSnapPage:
				n = 0;
				if(snaps != null) n = snaps.Length;

				valid = n > 0;

				if(n > 0 || adminView)
				{
					p1 = string.Format(rmloc.GetString("source-para-1"), nextLabel);

					if(adminView)
					{
						clistcont = getClientsList(true, false);
						if (snaps == null  ||  snaps.Length == 0  ||  String.Empty == clientName) {
							valid = false;
							string[] clist = rcon.GetClients();
							if (String.Empty == clientName  &&  clist.Length > 0) {
								snaps = rcon.GetSnapshots(clist[0], stoken);
								if (snaps != null) {
									n = snaps.Length;
									valid = n > 0;
									context.Session[kSnapListParam] = snaps;
								}
							}
						}
						else if (clientName == rmloc.GetString("local-snapshots"))
						{
							snaps = rcon.GetSnapshots(String.Empty, stoken);
							if (snaps != null) {
								n = snaps.Length;
								valid = n > 0;
								context.Session[kSnapListParam] = snaps;
							}
						}
					}					

					s = String.Empty;
					b = rm.GetString("source-snap-item-fmt");	

					for(int i = 0; i < n; ++i)
					{
						string sid = snaps[i].SnapID;
						if(curSnap == String.Empty) curSnap = sid;
						select = sid == curSnap?" selected=true":String.Empty;

						l = string.Format(rmloc.GetString("source-snap-date-fmt"), snaps[i].Created.ToLongDateString(), snaps[i].Created.ToShortTimeString());

						l = "&nbsp;-&nbsp;" + l;

						s += string.Format(b, sid, select, snaps[i].Name, l);
					}
		
            if (adminView)
               s = string.Format(rm.GetString("source-snap-list-fmt-admin"), s);
            else
               s = string.Format(rm.GetString("source-snap-list-fmt"), s);
				p2 = string.Format(rm.GetString("source-fmt"), p1,
            clistcont, s);

					cont = p2;
				}
				else
				{
					getErrorStrings(my_addr, out p1, out p2);
					if (p1.Equals(rmloc.GetString("error-unknownerr-1")))
					{
						p1 = string.Format(rmloc.GetString("source-err-nosnaps"), client);
						cont = getErrorHTML(p1, string.Empty);
					}
					else
						cont = getErrorHTML(p1, p2);
				}

				break;
			case kFilesPage:
				if((s = getParam(kNodeIDParam)) != String.Empty)					
				{
					node = Sources.Scan( s );

					if( null != node)
						cont = NodesToHTML( node.Children, Sources.numselected == 0 );
					else
						throw(new ArgumentOutOfRangeException(kNodeIDParam, s, "NodeID not found"));
				}
				else if((s = getParam(kSelectNodeParam)) != String.Empty)
				{
					Sources.SetSelect( s, true );
					valid = Sources.numselected > 0;
					cont = getSelectedStatus(Sources.numselected);
				}
				else if((s = getParam(kUnselectNodeParam)) != String.Empty)
				{
					Sources.SetSelect( s, false );
					valid = Sources.numselected > 0;
					cont = getSelectedStatus(Sources.numselected);
				}
				else if(getParam(kActionParam) == kFindParam)
				{
					s = getParam(kFindTxtParam);

					if(s == String.Empty)
					{
						Sources.ClearFind();

						Sources.root.IsOpen = true;

						s = NodeToHTML(Sources.root,
							Sources.numselected == 0);

						cont = string.Format(
							rm.GetString("files-tree-fmt"),
							s );
					}
					else
					{
						nodes = Sources.Find(s);

						if(nodes != null)
						{
							s = NodesToHTML(nodes,
								Sources.numselected == 0);

							cont = string.Format(
								rm.GetString("files-tree-fmt"),
								s );
						}
						else
							cont = String.Empty;
					}
	
				}
				else
				{
					p1 = string.Format(rmloc.GetString("files-para-1"),
						nextLabel);

					p2 = string.Format(
						rm.GetString("input-box"),
						String.Empty,
						40,
						kFindTxtParam );

					l = string.Format(
						rm.GetString("input-button"),
						rmloc.GetString("find-button"),
						"findBtn",
						rmloc.GetString("find-button") );

					b = string.Format(
						rm.GetString("input-button"),
						rmloc.GetString("clear-button"),
						"clearBtn",
						rmloc.GetString("clear-button") );

					s = string.Format(
						rm.GetString("find-box"),
						rmloc.GetString("find-label"),
						p2,
						l,
						b );

					p2 = NodeToHTML(Sources.root,
						Sources.numselected == 0);

					l = string.Format(
						rm.GetString("files-tree-fmt"),
						p2 );

					b = string.Format(
						rm.GetString("files-tree-div"),
						l );

					p2 = string.Format(
						rm.GetString("files-items-checked-fmt"),
						getSelectedStatus(Sources.CountSelected()) );
	
					cont = string.Format(
						rm.GetString("files-fmt"),
						p1,
						s,
						b,
						p2);
				}

				break;
			case kConfirmPage:
				l = VolumesToHTML(Sources);

				p1 = string.Format(rmloc.GetString("confirm-para-1"), l);

				l = rmloc.GetString("custom-restore-path");
				if(Dest == null || Dest==string.Empty ||
					getParam(kActionParam) == kGetDestParam ||
					Dest == rmloc.GetString("confirm-cantconnect"))
				{
					try
					{
						Dest = rcon.GetDefaultDestination(clientName, stoken);
                  if (adminView)   clistcont = getClientsList(false,true);
						valid = true;
					}
					catch(Exception e)
					{
						(new Exception("Threw exception getting default dest", e)).GetHashCode();
						valid = false;
						if (adminView) {
							Dest = rmloc.GetString("confirm-cantconnect");
							if (adminView)   clistcont = getClientsList(true,true);
							l = String.Empty;
						}
						else
						{
							try
							{
								getErrorStrings(my_addr, out p1, out p2);					
								cont = getErrorHTML(p1, p2);
								break;
							}
							catch (Exception e2)
							{
								(new Exception("inner Exception:", e2)).GetHashCode();
								p1 = string.Format(rmloc.GetString("error-unknownerr-1"));
								p2 = string.Format(rmloc.GetString("error-unknownerr-2"), my_addr);
								cont = getErrorHTML(p1, p2);
								break;
							}
						}
					}
				}
            if (adminView  &&  clistcont == String.Empty)   clistcont = getClientsList(false,true);
				p2 = string.Format(rm.GetString("input-box"), HttpUtility.HtmlEncode(Dest), rmloc.GetString("confirm-input-width"), kDestBoxParam);
				
				p2 = string.Format(rm.GetString("confirm-para-2-fmt"), rmloc.GetString("confirm-radio-dest-default"), HttpUtility.HtmlEncode(Dest)+l, 
					rmloc.GetString("confirm-radio-dest-custom"), p2);

				l = string.Format(rm.GetString("btnFmt"), rmloc.GetString("next-name"));
				p3 = string.Format(rmloc.GetString("confirm-para-3"), l);

            cont = string.Format(rm.GetString("confirm-fmt"), p1, clistcont, p2, p3);
				break;
			case kProgressPage:
				l = VolumesToHTML(Sources);

				customPath = rmloc.GetString("custom-restore-path");

				destPath = Dest;
				if (destPath.IndexOf(customPath) < 0)
					destPath += customPath;

				p1 = string.Format(rmloc.GetString("progress-para-1"), l, HttpUtility.HtmlEncode(destPath));
				currentTask = String.Empty;

				if (BegunRestore == String.Empty)
				{  //  We're preparing for restore
					p2 = string.Format(rmloc.GetString("progress-para-2-prepare"));
					p3 = string.Empty;
					l = rm.GetString("progress-prep-bar");
				}
				else
				{

					restoreStatus = rcon.GetExecutionStatus(clientName, stoken);

					if(restoreStatus.executing)
					{
						if(restoreStatus.CurFileName != null && restoreStatus.CurFileName != string.Empty)
							p2 = string.Format(rmloc.GetString("progress-para-2"), restoreStatus.CurFileName);
						else
							p2 = string.Empty;

						p3 = string.Format(rmloc.GetString("progress-para-3"), 
							restoreStatus.curFileNo, restoreStatus.totalFiles, 
							restoreStatus.percentComplete);

						l = string.Format(rm.GetString("progress-bar"), restoreStatus.percentComplete);
					}
					else
					{  // it finalization
						p2 = string.Format(rmloc.GetString("progress-para-2-finishing"));
						p3 = string.Empty;
						l = rm.GetString("progress-prep-bar");
					}
					currentTask = restoreStatus.CurrentTask;
				}

				cont = string.Format(rm.GetString("progress-fmt"),
					currentTask, p1, p2, p3, l);

				break;
			case kFinishedPage:
				l = VolumesToHTML(Sources);
				destPath = Dest;

				if (restoreResult == RetroConnect.kRestoreSuccess) {
					p1 = string.Format(rmloc.GetString("finished-para-1"), l);
					restoreStatus = rcon.GetExecutionStatus(clientName, stoken);
					destPath = restoreStatus.Dest;
               if (adminView)
                  cont = string.Format(rm.GetString("finished-fmt-with-client"), p1, destPath,string.Format(rmloc.GetString("client-on"),client));
               else
					   cont = string.Format(rm.GetString("finished-fmt"), p1, destPath);
				}
				else {
					p1 = string.Format(rmloc.GetString("finished-para-err-1"), l);
					p2 = string.Format(rm.GetString("finished-fmt"), p1, HttpUtility.HtmlEncode(destPath));
					if (restoreResult == RetroConnect.kRestoreBadDest)
						cont = getErrorHTML(p2, rmloc.GetString("finished-para-err-bad-dest"));
					else if (restoreResult == RetroConnect.kRestoreBlocked)
						cont = getErrorHTML(p2, rmloc.GetString("finished-para-err-norestores"));
					else
						cont = getErrorHTML(p2, string.Empty);
				}

				// clean up RetroConnect object
				rcon.EndSession();
				rcon = null;
				context.Session["RetroConnect"] = null;
				break;
			default:
				throw(new ArgumentOutOfRangeException(kCurPageParam, curPage, "curPage not in range"));
			}
			}
			catch(Exception e)
			{
				(new Exception("Threw exception processing getContent()", e)).GetHashCode();
				try
				{
					rcon.EndSession();
				}
				catch {}
				rcon = null;
				context.Session["RetroConnect"] = null;
				cont = getErrorHTML(rmloc.GetString("errorStatus"), string.Format(rm.GetString("error-generic-fmt"), rmloc.GetString("error-generic-1"), string.Format(rm.GetString("url-fmt"), "#", "refreshLink", rmloc.GetString("error-generic-2"))));
			}

			context.Session[kCurPageParam] = curPage;
			context.Session[kClientNameParam] = clientName;
			context.Session[kSTokenParam] = stoken;
			context.Session[kSelSnapIDParam] = curSnap;
			context.Session[kSourcesParam] = Sources;
			context.Session[kSourceVolParam] = SourceVolName;
			context.Session[kDestParam] = Dest;
			context.Session[kBegunRestore] = BegunRestore;

			return cont;
		}

		/// <summary>
		// Traverse the tree and stringify the children
		/// <summary>
		public string NodesToHTML(TreeNode[] nodes, bool noneSelected)
		{
			StringBuilder s = new StringBuilder();

			int n = nodes == null ? 0 : nodes.Length;

			for(int i = 0; i < n; ++i)
				s.Append( NodeToHTML( nodes[i], noneSelected ) );

			return s.ToString();
		}

		/// <summary>
		// Do the actual format of the node's text
		/// <summary>
		public string NodeToHTML(TreeNode node, bool noneSelected)
		{
			string sel = node.IsSelected() && !noneSelected?
				" checked=true":
				String.Empty;

			string name;
			if( node.Path == null || node.Path == String.Empty )
				name = node.Name;
			else
				name = string.Format(
					rm.GetString("files-found-item"),
					node.Name,
					node.Path);

			string children;

			if(node.NodeType == TreeNode.kNodeIsFile || node.NodeType == TreeNode.kNeedScan ||
				node.Children == null)
			{
				return string.Format(
					itemFmt,
					new object[] {"closed", "+", node.NodeID,
						node.GetClass(), name, String.Empty, sel,
						"art/grayplus.gif" } );
			}
			else if(node.IsOpen)
			{
				children = NodesToHTML(node.Children, noneSelected);

				return string.Format(
					fldrFmt,
					new object[] {"open", "-", node.NodeID,
						node.GetClass(), name, children, sel,
						"art/grayminus.gif" } );

			}
			else
			{
				children = NodesToHTML(node.Children, noneSelected);

				return string.Format(
					fldrFmt,
					new object[] {"closed", "+", node.NodeID,
						node.GetClass(), name, children, sel,
						"art/grayplus.gif"});
			}
		}

		/// <summary>
		// return a string identifying the css for the crumb given
		/// <summary>
		public string crumbClass(int crumbNo)
		{
			if(crumbNo < curPage)
				return "v_crumb";
			else if(crumbNo > curPage)
				return "f_crumb";
			else
				return "c_crumb";
		}

		/// <summary>
		// return a string showing whether the back button is disabled
		/// <summary>
		public string disabledBack()
		{
			bool enabled = true;

			if(curPage <= kSnapPage)
				enabled = false;
			else if(curPage == kProgressPage)
				enabled = false;
			else if(curPage >= kFinishedPage)
				enabled = false;

			if (enabled) return String.Empty;
			else return "disabled=\"disabled\"";
		}

		/// <summary>
		// return a string showing whether the next button is disabled
		/// <summary>
		public string disabledNext()
		{
			bool enabled = true;

			if(curPage == kProgressPage)
				enabled = false;
			else if(curPage >= kFinishedPage)
				enabled = false;
			else if(!valid)
				enabled = false;

			if (enabled) return String.Empty;
			else return "disabled=\"disabled\"";
		}

		public string backupContactInfo()
		{
			string info = string.Empty;
			string email = string.Empty;

			try
			{
				info = rcon.GetProgOptTxt(RetroConnect.kBkupAdminInfo);
				email = rcon.GetProgOptTxt(RetroConnect.kBkupAdminEmail);
			}
			catch
			{
			}

			if (email == String.Empty  &&  info == String.Empty) {
				try
				{
					RegistryKey rk = Registry.LocalMachine;
					rk = rk.OpenSubKey("SOFTWARE\\Tordelin\\UIR");

					info = rk.GetValue("info").ToString();
					email = rk.GetValue("email").ToString();
					rk.Close();
				}
				catch(Exception e)
				{
					(new Exception("Inner exception:", e)).GetHashCode();

					info = "n/a";
					email = string.Empty;
				}
			}

			return string.Format(rm.GetString("backup-admin-info"), info, email);			
		}

		public string getErrorHTML(string para1, string para2)
		{
         string custom = rmloc.GetString("error-admininfo");
			string backupInfo = backupContactInfo();
         string fmt = rm.GetString("error-fmt");

         return string.Format(fmt, para1, para2, custom, backupInfo );
		}
	}
}
