<%@ Page Language="C#" MasterPageFile="~/GARTANOMaster.Master" AutoEventWireup="true" Inherits="GARTANO.Default" Title="Home" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h1>Home</h1>
    <p><a href="Default.aspx">Home</a> <a href="SearchListing.aspx">Search</a> <a href="CustomNavigator.aspx">Navigator</a></p>
</asp:Content>
