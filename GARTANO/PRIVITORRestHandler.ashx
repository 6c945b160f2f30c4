<%@ WebHandler Class="GARTANO.PRIVITORRestHandler" Language="C#" %>
