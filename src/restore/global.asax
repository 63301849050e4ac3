<%@ Application Language="C#" Inherits="restore.Global" %>
