<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Default.aspx.cs" Inherits="$safeprojectname$._Default" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>$projectname$</title>
</head>
<body>
    <form id="form1" runat="server">
        <telerik:RadScriptManager ID="RadScriptManager1" runat="server" />
    </form>
</body>
</html>
