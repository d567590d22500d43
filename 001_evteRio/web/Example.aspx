<%@ Page Language="C#" Inherits="evteRio.WebPage" %>
<%@ Import Namespace="evteRio" %>
<%-- An example of evteRio as a library: the page derives from evteRio.WebPage and runs
     StringFunction and MathFunction on the typed text. --%>
<script runat="server">
    protected void Show_Click(object sender, EventArgs e)
    {
        string s = Input.Text;
        if (s == "") { Msgbox("Please type some text."); return; }
        int n = Math.Min(2, s.Length);
        Output.Text = Server.HtmlEncode(
            "Left(s, " + n + ") = " + StringFunction.Left(s, n) +
            "\nRight(s, " + n + ") = " + StringFunction.Right(s, n) +
            "\nMid(s, " + s.Length / 2 + ", 1) = " + StringFunction.Mid(s, s.Length / 2, 1) +
            "\nMid(s, " + s.Length / 2 + ") = " + StringFunction.Mid(s, s.Length / 2) +
            "\nSplit(s, \",\") = [" + string.Join("] [", StringFunction.Split(s, ",")) + "]" +
            "\nTo_URL_String(s) = " + StringFunction.To_URL_String(s) +
            "\nIsNumeric(s) = " + MathFunction.IsNumeric(s));
    }

    protected void Download_Click(object sender, EventArgs e)
    {
        if (Input.Text == "") { Msgbox("Please type some text."); return; }
        byte[] bytes = System.Text.Encoding.UTF8.GetBytes(Input.Text);
        FileDownload(ref bytes, "typed.txt");
    }
</script>
<!DOCTYPE html>
<html>
<head><title>evteRio example</title></head>
<body>
    <form id="form1" runat="server">
        <asp:TextBox ID="Input" runat="server" />
        <asp:Button ID="Show" runat="server" Text="Show" OnClick="Show_Click" />
        <asp:Button ID="Download" runat="server" Text="Download" OnClick="Download_Click" />
        <pre><asp:Literal ID="Output" runat="server" /></pre>
    </form>
</body>
</html>
