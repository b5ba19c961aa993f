/*
 * Checks how Pager fills its Text placeholders: the counts, the window of numbered links, the
 * word, image and glyph styles, the forms a link URL takes and the go-to box. Shown strips every
 * tag so that a case compares only the visible items.
 */
using System.Text.RegularExpressions;
using Xunit;


namespace Microsoft.Web.Control.Tests
{
  public class PagerTests
  {
    // The items of {Link} as a reader sees them, tags left out.
    static string Shown(Pager pager)
    {
      pager.Text = "{Link}";
      return Regex.Replace(Markup.Render(pager), "<[^>]+>", "");
    }

    [Fact]
    public void RenderFillsDefaultText()
    {
      Pager pager = new Pager { Url = "list.aspx", AccCount = 45, PageCount = 3, ThisPage = 2 };

      // The current page 2 is written bare while the other pages link through a Page query
      // parameter, and the 20 per page is not set in this case.
      Assert.Equal("共 45 项 | 2/3 页 | 20/页 <a href=\"list.aspx?Page=1\">1</a> 2 "
        + "<a href=\"list.aspx?Page=3\">3</a>  ", Markup.Render(pager));
    }

    [Fact]
    public void NumberedLinksWindow()
    {
      // With ShowPageCount about eight numbers surround ThisPage, page 1 and the last page stay,
      // and each gap becomes an ellipsis: page 10 of 20 gives 1, 7 to 13, 20.
      Assert.Equal("1 2 3 4 5 6 7 8 ... 20 ", Shown(new Pager { PageCount = 20, ThisPage = 4, ShowPageCount = true }));
      Assert.Equal("1 ... 7 8 9 10 11 12 13 ... 20 ", Shown(new Pager { PageCount = 20, ThisPage = 10, ShowPageCount = true }));
      Assert.Equal("1 ... 13 14 15 16 17 18 19 20 ", Shown(new Pager { PageCount = 20, ThisPage = 16, ShowPageCount = true }));
      // Without ShowPageCount, page 16 shows just 1 to 10.
      Assert.Equal("1 2 3 4 5 6 7 8 9 10 ", Shown(new Pager { PageCount = 20, ThisPage = 16 }));

      // ThisPage 9 with only 3 pages is brought down to 3.
      Pager clamped = new Pager { Url = "list.aspx", PageCount = 3, ThisPage = 9, Text = "{ThisPage}/{PageCount} {Link}" };
      Assert.Equal("3/3 <a href=\"list.aspx?Page=1\">1</a> <a href=\"list.aspx?Page=2\">2</a> 3 ", Markup.Render(clamped));
    }

    [Fact]
    public void WordImageAndGlyphStyles()
    {
      // Style 2 writes words for the links, with a fourth word only under ShowPageCount.
      Assert.Equal("第一页 上一页 下一页 ", Shown(new Pager { PageStyle = 2, PageCount = 3, ThisPage = 1 }));
      Assert.Equal("第一页 上一页 下一页 最后页 ", Shown(new Pager { PageStyle = 2, PageCount = 3, ThisPage = 1, ShowPageCount = true }));

      Pager images = new Pager { Url = "list.aspx", PageStyle = 3, PageImages = "img", PageCount = 3, ThisPage = 1, Text = "{Link}" };
      string html = Markup.Render(images);
      // Image file names are built under PageImages, and the next image links to page 2.
      Assert.Contains("<img src=\"img/NormalFirstNo.gif\" border=\"0\" alt=\"\" align=\"absmiddle\" /> ", html);
      Assert.Contains("<a href=\"list.aspx?Page=2\"><img src=\"img/NormalNextYes.gif\"", html);

      Pager glyphs = new Pager { Url = "list.aspx", PageStyle = 4, PageCount = 3, ThisPage = 2, Text = "{Link}" };
      Assert.StartsWith("<a href=\"list.aspx?Page=1\"><font style=\"font-family:Webdings;\">9</font></a> ", Markup.Render(glyphs));
    }

    [Fact]
    public void LinkUrlForms()
    {
      // Page joins an existing query with an encoded ampersand, PageReWriter puts the number in
      // place of {P}, and an empty Url leaves just the query.
      Assert.Contains("href=\"list.aspx?c=2&amp;Page=3\"", Markup.Render(new Pager { Url = "list.aspx?c=2", PageCount = 3 }));
      Assert.Contains("href=\"list-3.html\"", Markup.Render(new Pager { Url = "list-{P}.html", PageReWriter = true, PageCount = 3 }));
      Assert.Contains("href=\"?Page=3\"", Markup.Render(new Pager { Url = "", PageCount = 3 }));
    }

    [Fact]
    public void GotoBox()
    {
      Pager pager = new Pager { ID = "pg", Url = "list.aspx", PageCount = 5, ThisPage = 2, ShowGotoBox = true, Text = "{GotoBoxText}" };
      Assert.Equal("<input type=\"text\" id=\"pgBox\" name=\"pgBox\" maxlength=\"8\" /><input type=\"button\" value=\"GO\""
        + " onclick=\"javascript:PagerGotoUrl(2,'list.aspx?Page=','pgBox');\" />", Markup.Render(pager));

      // With one page the box and the button are written disabled, and the box drops its
      // maxlength.
      pager.PageCount = 1;
      Assert.Equal("<input type=\"text\" id=\"pgBox\" name=\"pgBox\" disabled=\"true\" />"
        + "<input type=\"button\" value=\"GO\" disabled=\"true\" />", Markup.Render(pager));
    }
  }
}
