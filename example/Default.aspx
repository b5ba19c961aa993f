<%@ Page Language="C#" %>
<script runat="server">
  protected void Page_Load(object sender, EventArgs e)
  {
    City.Option("Beijing", "bj");
    City.Option("Shanghai", "sh", true);
    City.Option("Shenzhen", "sz");

    int page;
    if (int.TryParse(Request.QueryString["Page"], out page))
      List.ThisPage = page;
  }
</script>
<!DOCTYPE html>
<html>
<head>
  <meta charset="utf-8" />
  <title>Microsoft.Web.Control example</title>
  <script type="text/javascript" src="Pager.js"></script>
</head>
<body>
  <p><mw:Anchor runat="server" Href="Default.aspx" Name="top" class="nav">Home</mw:Anchor></p>
  <p><mw:Img runat="server" Src="logo.svg" Href="Default.aspx" Alpha="60,100,60" alt="Logo" /></p>
  <p><mw:Input runat="server" Name="q" Value="search" type="text" /></p>
  <p><mw:TextArea runat="server" Name="body" Value="Text & <markup> stays text" /></p>
  <p><mw:Select ID="City" runat="server" Name="city" /></p>
  <mw:Div runat="server" class="box">Text between the div's tags</mw:Div>
  <p><mw:Pager ID="List" runat="server" Url="Default.aspx" AccCount="500" PageSize="20" PageCount="25"
    ShowPageCount="true" PageArrow="true" ShowGotoBox="true" /></p>
</body>
</html>
