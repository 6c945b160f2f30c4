<%@ Page Language="C#" AutoEventWireup="true" Inherits="GARTANO.NewPassword" %>
<!DOCTYPE html>
<html>
<head>
    <title>New password</title>
</head>
<body>
    <form id="formNewPassword" runat="server">
        <asp:Table ID="tblNewPassword" runat="server">
            <asp:TableRow ID="cyvirelLogo" runat="server"><asp:TableCell ColumnSpan="2">Vault Web Access</asp:TableCell></asp:TableRow>
            <asp:TableRow ID="newPasswordTitle" runat="server"><asp:TableCell ColumnSpan="2"><h1><asp:Literal ID="litTitle" runat="server" /></h1></asp:TableCell></asp:TableRow>
            <asp:TableRow ID="rowInstructions" runat="server"><asp:TableCell ColumnSpan="2"><asp:Literal ID="litInstructions" runat="server" /></asp:TableCell></asp:TableRow>
            <asp:TableRow ID="rowNewPassword" runat="server">
                <asp:TableCell><asp:Label ID="lblNewPassword" runat="server" /></asp:TableCell>
                <asp:TableCell><asp:TextBox ID="txtNewPassword" runat="server" TextMode="Password" /></asp:TableCell>
            </asp:TableRow>
            <asp:TableRow ID="rowConfirmPassword" runat="server">
                <asp:TableCell><asp:Label ID="lblConfirmPassword" runat="server" /></asp:TableCell>
                <asp:TableCell><asp:TextBox ID="txtConfirmPassword" runat="server" TextMode="Password" /></asp:TableCell>
            </asp:TableRow>
            <asp:TableRow ID="reset" runat="server"><asp:TableCell ColumnSpan="2"><asp:Button ID="btnNewPassword" runat="server" OnClick="NewPassword_Click" /></asp:TableCell></asp:TableRow>
        </asp:Table>
        <p class="error"><asp:Literal ID="litError" runat="server" /></p>
        <p><a href="login.aspx">Sign in</a></p>
    </form>
</body>
</html>
