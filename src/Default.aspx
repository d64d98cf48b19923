<%@ Page Language="C#" Inherits="SampleAutoSignup.Default" %>
