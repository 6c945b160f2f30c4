<%@ WebHandler Language="C#" Class="GARTANO.js.I18nJs" %>
