<%@ Application Inherits="MvcMyOwn.MvcApplication" %>
