<%@ WebService Language="C#" Class="DNSManager" %>
