<%@ Application Language="C#" Inherits="FENTETO.Global" %>
