<%@ WebService Language="C#" Class="UserManager" %>
