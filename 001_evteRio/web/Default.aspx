<%@ Page Language="C#" AutoEventWireup="true" Inherits="evteRio._Default" %>
<!DOCTYPE html>
<html>
<head><title>evteRio</title></head>
<body>
    <form id="form1" runat="server">
    </form>
</body>
</html>
