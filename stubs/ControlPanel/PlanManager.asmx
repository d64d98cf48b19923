<%@ WebService Language="C#" Class="PlanManager" %>
