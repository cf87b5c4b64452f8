<%@ WebService Language="C#" Class="CJISService.CJISService" %>
