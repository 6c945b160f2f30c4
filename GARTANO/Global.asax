<%@ Application Inherits="GARTANO.Global" Language="C#" %>
