<%@ Page Language="C#" AutoEventWireup="true" Inherits="GARTANO.Configuration" %>
<%
    // Only from the allowed IP range, and only for a system administrator: others are signed out
    // and sent to the sign-in page, and so is a visitor who isn't signed in.
    if (LogicContext.Vault == null)
        Response.Redirect("login.aspx?target=config");
    else if (!IsInSubnet())
        LogoutInvalidSession(false);
    else if (!CheckForSystemAdministrator())
        LogoutInvalidSession(true);
%>
<!DOCTYPE html>
<html>
<head>
    <title>Configuration</title>
</head>
<body>
    <h1>Configuration</h1>
    <table>
        <tr><td>Page title</td><td><%= HttpUtility.HtmlEncode(LogicContext.Settings.SystemLevel.PageTitle) %></td></tr>
        <tr><td>Language</td><td><%= HttpUtility.HtmlEncode(LogicContext.Settings.SystemLevel.Language) %></td></tr>
        <tr><td>Allowed IP range</td><td><%= HttpUtility.HtmlEncode(LogicContext.Settings.SystemLevel.IpRange) %></td></tr>
        <tr><td>Windows single sign-on</td><td><%= HttpUtility.HtmlEncode(LogicContext.Settings.SystemLevel.WindowsSSO) %></td></tr>
    </table>
</body>
</html>
