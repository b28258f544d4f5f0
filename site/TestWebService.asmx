<%@ WebService Language="C#" Class="TestWebService" %>
