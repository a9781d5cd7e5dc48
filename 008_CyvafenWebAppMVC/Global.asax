<%@ Application Codebehind="Global.asax.cs" Inherits="Cyvafen.WebApp.MVC.MvcApplication" Language="C#" %>
