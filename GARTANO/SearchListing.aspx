<%@ Page Language="C#" MasterPageFile="~/GARTANOMaster.Master" AutoEventWireup="true" Inherits="GARTANO.SearchListing" Title="Search" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h1>Search</h1>
    <p><a href="Default.aspx">Home</a> <a href="SearchListing.aspx">Search</a> <a href="CustomNavigator.aspx">Navigator</a></p>
</asp:Content>
