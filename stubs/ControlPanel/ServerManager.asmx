<%-- Stand-in control panel, not the real one (see App_Code/Panel.cs): the ServerManager web service. --%>
<%@ WebService Language="C#" Class="ServerManager" %>
