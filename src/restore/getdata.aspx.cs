using System;
using System.ComponentModel;
using System.Data;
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
	/// Summary description for getdata.
	/// </summary>
	public class getdata : System.Web.UI.Page
	{
		protected System.Resources.ResourceManager rm;
		protected System.Resources.ResourceManager rmloc;
		protected util utility;
		private string invalid_text = "";
		
		private void Page_Load(object sender, System.EventArgs ea)
		{
			try
			{
				SetGlobals();
			}
			catch(Exception e)
			{
				invalid_text = e.Source + e.Message + e.StackTrace;
			}
			HandleResponse(sender, ea);
		}

		private void SetGlobals()
		{
			//In real form post, UserLanguages[0] was something,..
			//UserLanguages[0] on this page doesn't work. It reads system's language information not browser's
			string cult;
			try
			{
				cult = this.Context.Request.UserLanguages[0];
			}
			catch
			{
				cult = "";
			}
			util.SetCulture(cult);

			rmloc = new System.Resources.ResourceManager(typeof(WebForm1));
			rm = new ResourceManager("restore.dontTrans", Assembly.GetExecutingAssembly());

			utility = new util(this.rm, this.rmloc, this.Context);

			//it is additional method to POST method to determine this page is came from client
			utility.initData();

			// Processing Request
			utility.processReq();
		}

		#region Web Form Designer generated code

		private bool validParam(string p)
		{
			return ((p!=null) && (p!=String.Empty));
		}

		private string strToJSON(string propertyName, string propertyValue)
		{
			return strToJSON(propertyName, propertyValue, false);
		}
		private string strToJSON(string propertyName, string propertyValue, bool last)
		{
			if (propertyValue == null)
				propertyValue = "";
			System.Text.StringBuilder sb = new System.Text.StringBuilder(propertyValue, (propertyValue.Length*2));
			sb.Replace("\\", "\\\\");
			sb.Replace("\n", " ");
			//We need new CRs for framing
			sb.Replace("\r", "");
			sb.Replace("\"", "\\\"");
			if(last)
				return propertyName + ":" + '"' + sb.ToString() + '"';
			else
				return propertyName + ":" + '"' + sb.ToString() + "\"" + ",";
		}

		private void HandleResponse(object sender, System.EventArgs ea)
		{
			string titleStr = "";
			string headerStr = "";
			string contentStr = "";
			string backupContactStr = "";
			int curPage = 0;
			
			try
			{
				if(invalid_text == "")
				{
					//getting the current page number
					curPage = utility.currentPageNo();
					titleStr = rmloc.GetString("title");
					headerStr = utility.contentHeader();
					backupContactStr = utility.backupContactInfo();
					contentStr = utility.getContents();
				}
			}
			catch(Exception e)
			{
				invalid_text = e.Source + e.Message + e.StackTrace;
			}

			if(invalid_text != "")
			{
				titleStr = "Server Error";
				headerStr = rmloc.GetString("error-app_unreachable-1");
				contentStr = utility.getErrorHTML(headerStr, rmloc.GetString("error-app_unreachable-2"));
			}
			
			Response.Write('{');
			Response.Write(strToJSON("title", titleStr));
			Response.Write(strToJSON("curPage", curPage.ToString()));
            string reqID = this.Context.Request.Params["reqID"];
            Response.Write(strToJSON("reqID", reqID));

			if( ((utility!=null)&&(utility.disabledNext() != "")) || (invalid_text!="") )
				Response.Write(strToJSON("nextDisabled", "true"));
			if( ((utility!=null)&&(utility.disabledBack() != "")) || (invalid_text!="") )
				Response.Write(strToJSON("backDisabled", "true"));

			if(invalid_text!="")
				Response.Write(strToJSON("errorText", invalid_text));
			//start of the second group
			Response.Write("htmlItems:{");
			Response.Write(strToJSON("content_header", headerStr));
			Response.Write(strToJSON("contentBox", contentStr));
			Response.Write(strToJSON("bkup_contact", backupContactStr, true));
			Response.Write('}');
			//end of the second group
			Response.Write('}');
		}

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
