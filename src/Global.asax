<%@ Application Codebehind="Global.asax.cs" Inherits="ElectrumApplication.MvcApplication" Language="C#" %>
