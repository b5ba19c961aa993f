using System.IO;
using System.Web.UI;


namespace Microsoft.Web.Control.Tests
{
  /// <summary>
  /// Hands markup on to a control as the page parser does, and renders it as the page does.
  /// </summary>
  static class Markup
  {
    public static void Attribute(System.Web.UI.Control control, string key, string value)
    {
      ((IAttributeAccessor)control).SetAttribute(key, value);
    }

    public static void Text(System.Web.UI.Control control, string text)
    {
      ((IParserAccessor)control).AddParsedSubObject(new LiteralControl(text));
    }

    public static string Render(System.Web.UI.Control control)
    {
      StringWriter writer = new StringWriter();
      control.RenderControl(new HtmlTextWriter(writer));
      return writer.ToString();
    }
  }
}
