<%@ WebService Language="C#" Class="DomainManager" %>
