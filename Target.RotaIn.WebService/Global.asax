<%@ Application Inherits="Target.RotaIn.WebService.Global" Language="C#" %>
