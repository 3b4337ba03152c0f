<%@ Application Inherits="UploadAPI.WebApiApplication" %>
