/*
 * Renders a select element. Option calls append encoded option markup to a string in call order,
 * and Render wraps that string with the encoded id and name, the attribute collection and the
 * closing tag.
 */
using System.ComponentModel;
using System.Web;
using System.Web.UI;


namespace Microsoft.Web.Control
{
  public class Select : System.Web.UI.Control, System.Web.UI.IAttributeAccessor
  {
    private AttributeCollection attrColl;
    string text;
    string name;
    string option = "";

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
      if (obj is LiteralControl)
        text = ((LiteralControl)obj).Text;

      base.AddParsedSubObject(obj);
    }

    public void Option(string key, string value)
    {
      Option(key, value, false);
    }

    /// <summary>
    /// key is the visible label and is HTML-encoded, and value is attribute-encoded, so Option("A
    /// &amp; B", "1") writes A &amp;amp; B as the label.
    /// </summary>
    public void Option(string key, string value, bool Selected)
    {
      option += "<option value=\"" + HttpUtility.HtmlAttributeEncode(value) + "\"";

      // Any number of options may be marked selected; nothing here clears an earlier one.
      if (Selected)
        option += "  selected=\"selectd\"";

      option += ">" + HttpUtility.HtmlEncode(key) + "</option>";
    }

    public void Add(string key, string value)
    {
      Attributes.Add(key, value);
    }

    protected override void Render(HtmlTextWriter output)
    {
      // text is rebuilt from scratch, so a parsed literal body is not written.
      text = "<select";

      if (Basecs.NotNull(name))
      {
        text += " id=\"" + HttpUtility.HtmlAttributeEncode(name) + "\" name=\"" + HttpUtility.HtmlAttributeEncode(name) + "\"";
      }

      if (Basecs.NotNull(Attributes))
        text += Attributes;

      text += ">";

      if (Basecs.NotNull(option))
        text += option;

      text += "</select>";

      output.Write(text);
    }
  }
}
