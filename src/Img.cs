/*
 * Renders an image, optionally wrapped in a link, and writes nothing when src is empty. The
 * opening anchor and its closing tag use the same href test, so they always pair. An optional
 * alpha setting adds an opacity filter with hover changes. The attribute collection is appended
 * last inside the img tag.
 */
using System;
using System.ComponentModel;
using System.Web;
using System.Web.UI;


namespace Microsoft.Web.Control
{
  public class Img : System.Web.UI.Control, System.Web.UI.IAttributeAccessor
  {
    private string src;
    private string href;
    private string target;
    private string alpha;
    private string css;
    private AttributeCollection attrColl;

    public string Src
    {
      get { return src; }
      set { src = value; }
    }

    public string Href
    {
      get { return href; }
      set { href = value; }
    }

    public string Target
    {
      get { return target; }
      set { target = value; }
    }

    public string Alpha
    {
      get { return alpha; }
      set { alpha = value; }
    }

    public string Css
    {
      get { return css; }
      set { css = value; }
    }

    public AttributeCollection Attributes
    {
      get
      {
        if (Basecs.IsNull(attrColl))
          attrColl = new AttributeCollection();

        return attrColl;
      }
    }

    string IAttributeAccessor.GetAttribute(string key)
    {
      return Attributes[key];
    }

    void IAttributeAccessor.SetAttribute(string key, string value)
    {
      Attributes[key] = value;
    }

    protected override void Render(HtmlTextWriter output)
    {
      if (Basecs.IsNull(src))
        return;

      // The link wrapper is written only for a non-empty href; target and css go on the anchor,
      // not on the image.
      if (Basecs.NotNull(href))
      {
        output.Write("<a href=\"" + HttpUtility.HtmlAttributeEncode(href) + "\"");

        if (Basecs.NotNull(target))
          output.Write(" target=\"" + target + "\"");

        if (Basecs.NotNull(css))
          output.Write(" class=\"" + css + "\"");

        output.Write(">");
      }

      output.Write("<img src=\"" + HttpUtility.HtmlAttributeEncode(src) + "\"");

      if (Basecs.NotNull(alpha))
      {
        // Alpha must split into exactly three comma-separated parts or it is ignored: "30,100,30"
        // sets opacity 30, then 100 on mouse over and 30 on mouse out.
        string[] Arr = alpha.Split(',');

        if (Arr.Length == 3)
        {
          output.Write(" style=\"filter:alpha(opacity=" + Arr[0] + ")\"");
          output.Write(" onmouseover=\"this.filters.Alpha.opacity='" + Arr[1] + "'\"");
          output.Write(" onmouseout=\"this.filters.Alpha.opacity='" + Arr[2] + "'\"");
        }
      }

      output.Write(Attributes.ToString() + " />");

      if (Basecs.NotNull(href))
        output.Write("</a>");
    }
  }
}
