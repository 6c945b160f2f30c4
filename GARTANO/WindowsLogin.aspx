<%@ Page Language="C#" AutoEventWireup="true" Inherits="GARTANO.WindowsLogin" %>
<!DOCTYPE html>
<html>
<head>
    <title>Sign in</title>
</head>
<body>
    <h1>Sign in as <%= HttpUtility.HtmlEncode(identity.Name) %></h1>
    <p id="InvalidVaultError" runat="server"></p>
    <p><%= VaultList %></p>
    <p><a href="login.aspx?redirectToLoginPage=true">Sign in with a user name and password</a></p>
</body>
</html>
