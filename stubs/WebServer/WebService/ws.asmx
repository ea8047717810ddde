<%@ WebService Language="C#" Class="ZALREDOR.Server.ws, WebServer" %>
