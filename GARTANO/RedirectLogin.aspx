<%@ Page Language="C#" AutoEventWireup="true" Inherits="GARTANO.RedirectLogin" %>
<!DOCTYPE html>
<html>
<head>
    <title>Sign in</title>
</head>
<body>
    <form id="form1" runat="server">
        <p><a id="loginLink" href="login.aspx?<%= HttpUtility.HtmlAttributeEncode(Request.QueryString.ToString()) %>">Sign in</a></p>
    </form>
    <script type="text/javascript">
        // Sends the whole window, also from inside a frame, to the sign-in page.
        window.top.location.href = document.getElementById('loginLink').href;
    </script>
</body>
</html>
