<%@ WebHandler Language="C#" Class="GARTANO.js.NullsJs" %>
