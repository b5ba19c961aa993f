using System.Collections.Generic;
using System.Web;


namespace Microsoft.Web.Control
{
  /// <summary>
  /// Holds the extra attributes of a control in the order they were added, and writes them as
  /// key="value" pairs, each with one leading space. Empty, its string form is "".
  /// </summary>
  public class AttributeCollection
  {
    private List<string> keys = new List<string>();
    private Dictionary<string, string> values = new Dictionary<string, string>();

    public string this[string key]
    {
      get
      {
        string value;
        return values.TryGetValue(key, out value) ? value : null;
      }
      set { Add(key, value); }
    }

    /// <summary>
    /// A key that is already there takes the new value and keeps its place.
    /// </summary>
    public void Add(string key, string value)
    {
      if (!values.ContainsKey(key))
        keys.Add(key);

      values[key] = value;
    }

    public override string ToString()
    {
      string text = "";

      foreach (string key in keys)
        text += " " + key + "=\"" + HttpUtility.HtmlAttributeEncode(values[key]) + "\"";

      return text;
    }
  }
}
