<%@ Application Inherits="velnotec.MvcApplication" %>
