using System;
using System.ComponentModel;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Resources;
using System.Reflection;
using System.Threading;
using System.Globalization;

namespace restore
{
	/// <summary>
	/// Summary description for WebForm1.
	/// </summary>
	public class WebForm1 : System.Web.UI.Page
	{
		protected System.Resources.ResourceManager rm;
		protected System.Resources.ResourceManager rmloc;
		protected System.Web.UI.HtmlControls.HtmlForm restore_wizard;
		protected System.Web.UI.HtmlControls.HtmlControl noaspxError;
		protected util utility;

		private void Page_Load(object sender, System.EventArgs e)
		{
			try
			{
				this.noaspxError.Visible = false;
				SetGlobals();
			}
			catch
			{
			}
		}

		private void SetGlobals()
		{
			if ((this.Context.Request.UserLanguages!=null) && 
				(this.Context.Request.UserLanguages.Length>0))
			{
				string cult = this.Context.Request.UserLanguages[0];
				util.SetCulture(cult);
			}

			rmloc = new System.Resources.ResourceManager(typeof(WebForm1));
			rm = new ResourceManager("restore.dontTrans", Assembly.GetExecutingAssembly());

			this.Context.Session.Clear();
			utility = new util(this.rm, this.rmloc, this.Context);

			//it is additional method to POST method to determine this page is came from client
			utility.initData();

			// Processing Request
			utility.processReq();
		}

		#region Web Form Designer generated code
		protected override void OnInit(EventArgs e)
		{
			//
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
			//
			InitializeComponent();
			base.OnInit(e);
		}
		
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{    
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion
	}
}
