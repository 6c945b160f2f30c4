<%@ Page Language="C#" AutoEventWireup="true" Inherits="GARTANO.login" %>
<!DOCTYPE html>
<html>
<head>
    <title>Sign in</title>
</head>
<body>
    <% if (showError == "true") { %>
    <div id="error">
        <p><%= errorMessage %></p>
        <pre><%= HttpUtility.HtmlEncode(errorStack) %></pre>
    </div>
    <% } %>
    <form id="loginForm" action="#">
        <p><label>User name <input name="username" /></label></p>
        <p><label>Password <input name="password" type="password" /></label></p>
        <p id="vaultRow" style="display: none"><label>Vault <select name="vault"></select></label></p>
        <p><button type="submit">Sign in</button></p>
        <p id="message"></p>
    </form>
    <p><a href="ResetPassword.aspx">Forgot your password?</a> <a href="WindowsLogin.aspx">Sign in as the current Windows user</a></p>
    <script type="text/javascript">
        // Signs in through the REST API, opens the vault and goes on to the page asked for.
        var targetSite = '<%= HttpUtility.JavaScriptStringEncode(targetSiteAfterLogin) %>';
        var targetVault = '<%= HttpUtility.JavaScriptStringEncode(targetVault) %>';
        var form = document.getElementById('loginForm');
        function rest(method, path, body, done) {
            var request = new XMLHttpRequest();
            request.open(method, 'REST/' + path);
            request.setRequestHeader('Content-Type', 'application/json');
            request.setRequestHeader('Accept', 'application/json');
            request.onload = function () {
                var result = request.responseText ? JSON.parse(request.responseText) : null;
                if (request.status == 200) done(result);
                else document.getElementById('message').textContent = result && result.Message || request.statusText;
            };
            request.send(JSON.stringify(body));
        }
        function openVault(guid) {
            rest('PUT', 'session/vault', { GUID: guid }, function () { location.href = targetSite; });
        }
        form.onsubmit = function () {
            if (form.vault.options.length > 0) {
                openVault(form.vault.value);
                return false;
            }
            rest('PUT', 'session', { Username: form.username.value, Password: form.password.value }, function (vaults) {
                if (targetVault || vaults.length == 1)
                    return openVault(targetVault || vaults[0].GUID);
                for (var i = 0; i < vaults.length; i++)
                    form.vault.add(new Option(vaults[i].Name, vaults[i].GUID));
                document.getElementById('vaultRow').style.display = '';
            });
            return false;
        };
    </script>
</body>
</html>
