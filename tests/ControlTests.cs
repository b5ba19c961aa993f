/*
 * Hands each control attributes and inner text the way the page parser does, renders it through
 * Markup and compares the full HTML. The cases cover attribute order, the encoding of values and
 * text, and what a control writes when its key property is missing.
 */
using Xunit;


namespace Microsoft.Web.Control.Tests
{
  public class ControlTests
  {
    [Fact]
    public void AnchorWritesLinkAroundTextBetweenTags()
    {
      Anchor anchor = new Anchor { Href = "/list.aspx", Name = "top" };
      Markup.Attribute(anchor, "class", "nav");
      Markup.Text(anchor, "Home");

      string expected = "<a id=\"top\" name=\"top\" class=\"nav\" href=\"/list.aspx\">Home</a>";
      Assert.Equal(expected, Markup.Render(anchor));
      // Render adds href again each time; the key keeps its one place.
      Assert.Equal(expected, Markup.Render(anchor));
    }

    [Fact]
    public void ImgWritesLinkedImageWithOpacity()
    {
      // The three Alpha numbers become the resting opacity and the mouse-over and mouse-out
      // opacities, and Href, Target and Css go on an anchor wrapped round the img.
      Img img = new Img { Src = "logo.gif", Href = "/", Target = "_blank", Css = "pic", Alpha = "60,100,60" };
      Markup.Attribute(img, "alt", "Logo");

      Assert.Equal("<a href=\"/\" target=\"_blank\" class=\"pic\"><img src=\"logo.gif\""
        + " style=\"filter:alpha(opacity=60)\" onmouseover=\"this.filters.Alpha.opacity='100'\""
        + " onmouseout=\"this.filters.Alpha.opacity='60'\" alt=\"Logo\" /></a>", Markup.Render(img));
    }

    [Fact]
    public void InputWritesNameAttributesAndValue()
    {
      Input input = new Input { Name = "q", Value = "abc" };
      Markup.Attribute(input, "type", "text");

      Assert.Equal("<input id=\"q\" name=\"q\" type=\"text\" value=\"abc\" />", Markup.Render(input));
    }

    [Fact]
    public void TextAreaWritesValueEncoded()
    {
      TextArea area = new TextArea { Name = "body", Value = "<b>&</b>" };

      // The value is HTML-encoded into the element body rather than into an attribute.
      Assert.Equal("<textarea id=\"body\" name=\"body\">&lt;b&gt;&amp;&lt;/b&gt;</textarea>", Markup.Render(area));
    }

    [Fact]
    public void SelectWritesOptionsInOrderWithSelected()
    {
      Select select = new Select { Name = "city" };
      select.Option("One", "1");
      // The third argument marks the option selected, and the options keep the order of the calls.
      select.Option("Two", "2", true);

      Assert.Equal("<select id=\"city\" name=\"city\"><option value=\"1\">One</option>"
        + "<option value=\"2\"  selected=\"selectd\">Two</option></select>", Markup.Render(select));
    }

    [Fact]
    public void DivWritesTextBetweenTagsAndAttribute()
    {
      Div div = new Div();
      Markup.Attribute(div, "class", "box");
      Markup.Text(div, "Hello");

      Assert.Equal("<div class=\"box\">Hello</div>", Markup.Render(div));
    }

    [Fact]
    public void AnchorWithoutAttributesOrText()
    {
      Anchor bare = new Anchor();
      Markup.Text(bare, "Home");
      // Without Href the anchor writes only its inner text, and with Href but no text it writes
      // nothing.
      Assert.Equal("Home", Markup.Render(bare));

      Assert.Equal("", Markup.Render(new Anchor { Href = "/" }));
    }

    [Fact]
    public void ImgWithoutSrcOrWithOtherAlphaCount()
    {
      // Without Src nothing is written even when Href is set, and two Alpha numbers instead of
      // three add no style or mouse handlers.
      Assert.Equal("", Markup.Render(new Img { Href = "/" }));
      Assert.Equal("<img src=\"logo.gif\" />", Markup.Render(new Img { Src = "logo.gif", Alpha = "60,100" }));
    }

    [Fact]
    public void AttributeValueIsEncoded()
    {
      Input input = new Input();
      Markup.Attribute(input, "title", "a & \"b\"");

      // The title value is encoded, and an Input whose Value was never set still writes value="".
      Assert.Equal("<input title=\"a &amp; &quot;b&quot;\" value=\"\" />", Markup.Render(input));
    }
  }
}
