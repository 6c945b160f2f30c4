<%@ Page Language="C#" AutoEventWireup="true" Inherits="GARTANO.Report" %>
<%@ Register Assembly="Microsoft.ReportViewer.WebForms" Namespace="Microsoft.Reporting.WebForms" TagPrefix="rsweb" %>
<!DOCTYPE html>
<html>
<head>
    <title>Report</title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:ScriptManager ID="ScriptManager1" runat="server" />
        <div id="error" runat="server"></div>
        <rsweb:ReportViewer ID="ReportViewer1" runat="server" />
    </form>
</body>
</html>
