<%@ Application Codebehind="Global.asax.cs" Inherits="ElriNix.MvcApplication" Language="C#" %>
