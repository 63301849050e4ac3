<%@ Page Language="C#" AutoEventWireup="false" Inherits="restore.WebForm1" %>
<!DOCTYPE html>
<% if (utility == null) { %>
<html><head><title>Restore Wizard</title></head>
<body><p>The restore wizard could not start. <a href="index.aspx">Try again</a>.</p></body></html>
<% } else { %>
<html>
<head>
<meta charset="utf-8">
<meta http-equiv="<%= utility.MetaTag() %>" content="<%= utility.MetaContent() %>">
<title>Restore Wizard</title>
<link rel="stylesheet" type="text/css" href="wizard.css">
<%= utility.ExtraHeader() %>
</head>
<body>
<form id="restore_wizard" runat="server">
<div id="noaspxError" runat="server" class="error">This page needs an ASP.NET host: run ./start.sh and open http://127.0.0.1:8080/index.aspx.</div>
<ol id="crumbs">
<li id="crumb1" class="<%= utility.crumbClass(1) %>">Welcome</li>
<li id="crumb2" class="<%= utility.crumbClass(2) %>">Snapshot</li>
<li id="crumb3" class="<%= utility.crumbClass(3) %>">Files</li>
<li id="crumb4" class="<%= utility.crumbClass(4) %>">Confirm</li>
<li id="crumb5" class="<%= utility.crumbClass(5) %>">Progress</li>
<li id="crumb6" class="<%= utility.crumbClass(6) %>">Finished</li>
</ol>
<h2 id="content_header"><%= utility.contentHeader() %></h2>
<div id="bkup_contact_box"><span id="bkup_contact"><%= utility.backupContactInfo() %></span></div>
<div id="contentBox"><%= utility.getContents() %></div>
<p id="buttons">
<input type="button" id="backBtn" value="Back" <%= utility.disabledBack() %>>
<input type="button" id="nextBtn" value="Next" <%= utility.disabledNext() %>>
</p>
<p id="version">Version <%= utility.GetVersion() %></p>
</form>
<script src="wizard.js"></script>
</body>
</html>
<% } %>
