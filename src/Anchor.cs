/*
 * Renders an anchor around literal text from the markup or set through Text. href and name go into
 * a lazily created attribute collection. Nothing is written when text is empty, and bare text is
 * written when the attributes render to an empty string.
 */
using System.ComponentModel;
using System.Web;
using System.Web.UI;


namespace Microsoft.Web.Control
{
  public class Anchor : System.Web.UI.Control, System.Web.UI.IAttributeAccessor
  {
    private string text;
    private string href;
    private string name;
    private AttributeCollection attrColl;

    public string Text
    {
      get { return text; }
      set { text = value; }
    }

    public string Href
    {
      get { return href; }
      set { href = value; }
    }

    public string Name
    {
      get { return name; }
      set { name = value; }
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

    protected override void AddParsedSubObject(object obj)
    {
      // The literal body of the tag becomes the anchor text, so markup content replaces a Text
      // value set earlier.
      if (obj is LiteralControl)
        text = ((LiteralControl)obj).Text;

      base.AddParsedSubObject(obj);
    }

    public void Add(string key, string value)
    {
      Attributes.Add(key, value);
    }

    protected override void Render(HtmlTextWriter output)
    {
      if (Basecs.IsNull(text))
        return;

      // href is added to the collection at render time so it is written along with the other
      // attributes.
      if (Basecs.NotNull(href))
        Attributes.Add("href", href);

      // Attributes is never null here; IsNull tests its string form, so an empty collection
      // produces plain text with no anchor.
      if (Basecs.IsNull(Attributes))
      {
        output.Write(text);
      }
      else
      {
        output.Write("<a" + (Basecs.NotNull(name) ? " id=\"" + name + "\" name=\"" + name + "\"" : "") + Attributes + ">" + text + "</a>");
      }
    }
  }
}
