/*
 * Renders a textarea whose content is the Value property, HTML-encoded between the tags. The
 * encoded name is written as both id and name, and the attribute collection is appended to the
 * opening tag.
 */
using System.ComponentModel;
using System.Web;
using System.Web.UI;


namespace Microsoft.Web.Control
{
  public class TextArea : System.Web.UI.Control, System.Web.UI.IAttributeAccessor
  {
    private AttributeCollection attrColl;
    string text;
    string name;
    string value = "";

    public string Name
    {
      get { return name; }
      set { name = value; }
    }

    public string Value
    {
      get { return value; }
      set { this.value = value; }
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
      // text is the build buffer, so a literal body stored by AddParsedSubObject is replaced and
      // not rendered; content comes only from Value.
      text = "<textarea";

      if (Basecs.NotNull(name))
      {
        text += " id=\"" + HttpUtility.HtmlAttributeEncode(name) + "\" name=\"" + HttpUtility.HtmlAttributeEncode(name) + "\"";
      }

      if (Basecs.NotNull(Attributes))
        text += Attributes;

      // value starts as an empty string, so an unset control renders an empty textarea.
      text += ">" + HttpUtility.HtmlEncode(value) + "</textarea>";

      output.Write(text);
    }
  }
}
