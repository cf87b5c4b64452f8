<%@ WebService Language="C#" Class="QuaveVik.Zalvero.MobileDevice.WebPortal.Service1" %>
