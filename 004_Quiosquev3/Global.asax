<%@ Application Codebehind="Global.asax.cs" Inherits="Cyvafen.Quiosque.Api.WebApiApplication" Language="C#" %>
