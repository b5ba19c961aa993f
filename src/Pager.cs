/*
 * Builds pager HTML: Render clamps the current page, fills the Text template's placeholders, and
 * takes the link block from OutPutLink and the jump box from OutPutGotoBox. OutPutLink picks by
 * PageStyle between numbered links and first/previous/next/last controls drawn as text, Webdings
 * glyphs or images. Every link target comes from OutPutUrl. A target page of 0 or less is how
 * callers ask for plain, unlinked text instead of an anchor. All settings are public fields read
 * at render time.
 */
using System;
using System.Text;
using System.Web;
using System.Web.UI;
namespace Microsoft.Web.Control
{
  public class Pager : System.Web.UI.Control
  {
    private string Pageqs = "Page";
    public string Url = "?";
    public int AccCount = 0;
    public int PageCount = 1;
    public int ThisPage = 1;
    public int PageSize = 20;
    public int PageStyle = 0;
    public string PageImages = "";
    public bool PageArrow = false;
    public string PageImageExecName = "gif";
    public bool PageReWriter = false;
    public bool ShowPageCount = false;
    public string FontClass = "";
    public string NoLinkClass = "";
    public string LinkClass = "";
    public string LinkTarget = "";
    public bool ShowGotoBox = false;
    public string GotoBox = "";
    public string GotoBoxClass = "";
    public string GotoButtonClass = "";
    public string GotoButtonValue = "GO";
    public string Text = "共 {AccCount} 项 | {ThisPage}/{PageCount} 页 | {Size}/页 {Link} {GotoBoxText}";

    protected override void Render(HtmlTextWriter OutPut)
    {
      // Only the upper bound is clamped: for example, ThisPage 25 with PageCount 20 renders as
      // page 20.
      if (ThisPage > PageCount)
        ThisPage = PageCount;

      // An empty template falls back to the default, so the pager still has placeholders to fill.
      if (Text == null || Text == "")
        Text = "共 {AccCount} 项 | {ThisPage}/{PageCount} 页 | {Size}/页 {Link} {GotoBoxText}";

      StringBuilder Str = new StringBuilder(Text);

      // StringBuilder.Replace replaces every occurrence of each placeholder, and braces that match
      // no placeholder pass through untouched.
      Str = Str.Replace("{AccCount}", AccCount.ToString());
      Str = Str.Replace("{ThisPage}", ThisPage.ToString());
      Str = Str.Replace("{PageCount}", PageCount.ToString());
      Str = Str.Replace("{Size}", PageSize.ToString());
      Str = Str.Replace("{Link}", OutPutLink().ToString());
      Str = Str.Replace("{GotoBoxText}", OutPutGotoBox().ToString());

      OutPut.Write(Str.ToString());
    }

    private StringBuilder OutPutLink()
    {
      StringBuilder Str = null;

      // Styles 0, 1 and any unknown value give numbered links. Style 2 gives text
      // first/previous/next/last, 3 the same as images and 4 as arrow images, each built as the
      // left part followed by the right part.
      if (PageStyle == 0 || PageStyle == 1)
      {
        return OutPutNumLink();
      }
      else if (PageStyle == 2)
      {
        Str = new StringBuilder();
        Str.Append(OutPutLeftRightLink(false, true, false));
        Str.Append(OutPutLeftRightLink(false, false, false));
        return Str;
      }
      else if (PageStyle == 3)
      {
        Str = new StringBuilder();
        Str.Append(OutPutLeftRightLink(true, true, false));
        Str.Append(OutPutLeftRightLink(true, false, false));
        return Str;
      }
      else if (PageStyle == 4)
      {
        Str = new StringBuilder();
        Str.Append(OutPutLeftRightLink(true, true, true));
        Str.Append(OutPutLeftRightLink(true, false, true));
        return Str;
      }
      else
        return OutPutNumLink();
    }

    private StringBuilder OutPutNumLink()
    {
      StringBuilder Str = new StringBuilder();

      // Arrow controls around the numbers appear only for style 0 with PageArrow set; they use
      // images, falling back to Webdings glyphs when PageImages is empty.
      if (PageStyle == 0 && PageArrow)
        Str.Append(OutPutLeftRightLink(true, true, true));

      if (ShowPageCount)
      {
        // With ShowPageCount, numbers are windowed around the current page once there are more
        // than 10 pages; the current page is passed as page 0 so it shows unlinked.
        if (PageCount <= 10)
        {
          for (int i = 1; i <= PageCount; i++)
          {
            if (i == ThisPage)
              Str.Append(FormatNormalText(i.ToString(), 0, true));
            else
              Str.Append(FormatNormalText(i.ToString(), i, false));
          }
        }
        else
        {
          // With PageCount 20: page 3 shows 1-8, "...", 20; page 10 shows 1, "...", 7-13, "...",
          // 20; page 17 shows 1, "...", 13-20.
          if (ThisPage <= 6)
          {
            for (int i = 1; i <= 8; i++)
            {
              if (i == ThisPage)
                Str.Append(FormatNormalText(i.ToString(), 0, true));
              else
                Str.Append(FormatNormalText(i.ToString(), i, false));
            }

            Str.Append("... ");
            Str.Append(FormatNormalText(PageCount.ToString(), PageCount, false));
          }
          else if (ThisPage > 6 && ThisPage < (PageCount - 5))
          {
            Str.Append(FormatNormalText("1", 1, false));
            Str.Append("... ");

            for (int i = ThisPage - 3; i <= ThisPage + 3; i++)
            {
              if (i == ThisPage)
                Str.Append(FormatNormalText(i.ToString(), 0, true));
              else
                Str.Append(FormatNormalText(i.ToString(), i, false));
            }

            Str.Append("... ");
            Str.Append(FormatNormalText(PageCount.ToString(), PageCount, false));
          }
          else
          {
            Str.Append(FormatNormalText("1", 1, false));
            Str.Append("... ");

            for (int i = PageCount - 7; i <= PageCount; i++)
            {
              if (i == ThisPage)
                Str.Append(FormatNormalText(i.ToString(), 0, true));
              else
                Str.Append(FormatNormalText(i.ToString(), i, false));
            }
          }
        }
      }
      else
      {
        // Without ShowPageCount, only the first 10 page numbers are listed, with no ellipsis or
        // last page, even when the current page lies beyond them.
        for (int i = 1; i <= (PageCount >= 10 ? 10 : PageCount); i++)
        {
          if (i == ThisPage)
            Str.Append(FormatNormalText(i.ToString(), 0, true));
          else
            Str.Append(FormatNormalText(i.ToString(), i, false));
        }
      }

      if (PageStyle == 0 && PageArrow)
        Str.Append(OutPutLeftRightLink(true, false, true));
      return Str;
    }

    private string FormatImgUrl(string iUrl, bool IsArrow, int tPage)
    {
      // Fills the image name template: a disabled arrow First image under "img/" with extension
      // gif becomes img/ArrowFirstNo.gif, and an enabled normal one becomes
      // img/NormalFirstYes.gif.
      iUrl = iUrl.Replace("{Name}", IsArrow ? "Arrow" : "Normal");
      iUrl = iUrl.Replace("{Flag}", tPage > 0 ? "Yes" : "No");
      iUrl = "<img src=\"" + iUrl + "\" border=\"0\" alt=\"\" align=\"absmiddle\" />";

      return OutPutImgLink(iUrl, tPage);
    }

    private string FormatArrowText(string iText, int tPage)
    {
      // The glyph strings are shown in the Webdings font rather than as ordinary characters.
      iText = "<font style=\"font-family:Webdings;\">" + iText + "</font>";

      return OutPutTextLink(iText, tPage);
    }

    private string FormatNormalText(string iText, int tPage, bool IsAddNoLinkClass)
    {
      // NoLinkClass is applied only when the caller marks the text as unlinked, such as the
      // current page or a disabled first link.
      if (!Basecs.IsNull(NoLinkClass) && IsAddNoLinkClass)
        iText = "<font class=\"" + NoLinkClass + "\">" + iText + "</font>";

      return OutPutTextLink(iText, tPage);
    }

    /// <summary>
    /// 输出左右按钮链接
    /// </summary>
    /// <param name="IsImg">是否输出图片</param>
    private StringBuilder OutPutLeftRightLink(bool IsImg, bool IsLeft, bool IsArrow)
    {
      // Without an image folder, an image request falls back to text.
      if (Basecs.IsNull(PageImages))
        IsImg = false;

      string[] Style = null;

      if (IsImg)
      {
        string Path = GetImgPath(PageImages);
        Style = new string[] 
          { 
            Path + "{Name}First{Flag}." + PageImageExecName,
            Path + "{Name}Previous{Flag}." + PageImageExecName,
            Path + "{Name}Next{Flag}." + PageImageExecName,
            Path + "{Name}Last{Flag}." + PageImageExecName,
          };
      }
      else
      {
        if (IsArrow)
        {
          // Glyphs for first, previous, next and last, in the same index order as the image and
          // text arrays.
          Style = new string[] { "9", "7", "8", ":" };
        }
        else
        {
          Style = new string[] { "第一页", "上一页", "下一页", "最后页" };
        }
      }

      StringBuilder Str = new StringBuilder("");

      // The left side always writes first and previous; at page 1 both get target 0 and render
      // unlinked.
      if (IsLeft)
      {
        if (IsImg)
        {
          Str.Append(FormatImgUrl(Style[0], IsArrow, ThisPage <= 1 ? 0 : 1));
          Str.Append(FormatImgUrl(Style[1], IsArrow, ThisPage <= 1 ? 0 : ThisPage - 1));
        }
        else
        {
          if (IsArrow)
          {
            Str.Append(FormatArrowText(Style[0], ThisPage <= 1 ? 0 : 1));
            Str.Append(FormatArrowText(Style[1], ThisPage <= 1 ? 0 : ThisPage - 1));
          }
          else
          {
            Str.Append(FormatNormalText(Style[0], ThisPage <= 1 ? 0 : 1, ThisPage <= 1));
            Str.Append(FormatNormalText(Style[1], ThisPage <= 1 ? 0 : ThisPage - 1, ThisPage <= 1));
          }
        }
      }
      else
      {
        // The right side writes next, and writes last only when ShowPageCount is set; on the last
        // page both are unlinked.
        if (IsImg)
        {
          Str.Append(FormatImgUrl(Style[2], IsArrow, ThisPage >= PageCount ? 0 : ThisPage + 1));

          if (ShowPageCount)
            Str.Append(FormatImgUrl(Style[3], IsArrow, ThisPage >= PageCount ? 0 : PageCount));
        }
        else
        {
          if (IsArrow)
          {
            Str.Append(FormatArrowText(Style[2], ThisPage >= PageCount ? 0 : ThisPage + 1));

            if (ShowPageCount)
              Str.Append(FormatArrowText(Style[3], ThisPage >= PageCount ? 0 : PageCount));
          }
          else
          {
            Str.Append(FormatNormalText(Style[2], ThisPage >= PageCount ? 0 : ThisPage + 1, ThisPage >= PageCount));

            if (ShowPageCount)
              Str.Append(FormatNormalText(Style[3], ThisPage >= PageCount ? 0 : PageCount, ThisPage >= PageCount));
          }
        }
      }

      return Str;
    }

    /// <summary>
    /// 输出文字链接
    /// </summary>
    private string OutPutTextLink(string PageString, int lPage)
    {
      // A target of 0 or less gives the text with a trailing space, matching the space after each
      // anchor so that items stay separated.
      if (lPage <= 0)
        return PageString + " ";

      return "<a href=\"" + HttpUtility.HtmlAttributeEncode(OutPutUrl(lPage)) + "\""
        + (Basecs.IsNull(LinkClass) ? "" : " class=\"" + LinkClass + "\"")
        + (Basecs.IsNull(LinkTarget) ? "" : " target=\"" + LinkTarget + "\"")
        + ">" + PageString + "</a> ";
    }

    private string OutPutImgLink(string PageString, int lPage)
    {
      if (lPage <= 0)
        return PageString + " ";

      // Image links get the target but no LinkClass.
      return "<a href=\"" + HttpUtility.HtmlAttributeEncode(OutPutUrl(lPage)) + "\""
        + (Basecs.IsNull(LinkTarget) ? "" : " target=\"" + LinkTarget + "\"")
        + ">" + PageString + "</a> ";
    }

    /// <summary>
    /// 输出跳转按钮
    /// </summary>
    private StringBuilder OutPutGotoBox()
    {
      if (ShowGotoBox == false)
        return new StringBuilder();

      // GotoBox, when set, replaces the generated box and button entirely.
      if (!Basecs.IsNull(GotoBox))
        return new StringBuilder(GotoBox);

      // The text box id is the control's ID plus "Box", and the button script receives it to find
      // the box.
      string TextBoxName = ID + "Box";

      // With one page or fewer, both the box and the button are rendered disabled and no script is
      // attached.
      if (PageCount <= 1)
        return new StringBuilder("<input type=\"text\" id=\""
          + TextBoxName + "\" name=\"" + TextBoxName + "\""
          + (Basecs.IsNull(GotoBoxClass) ? "" : " class=\"" + GotoBoxClass + "\"")
          + " disabled=\"true\" /><input type=\"button\""
          + (Basecs.IsNull(GotoButtonClass) ? "" : " class=\"" + GotoButtonClass + "\"")
          + " value=\"" + GotoButtonValue + "\" disabled=\"true\" />");

      // The button passes PagerGotoUrl the current page, the URL for page 0 (which carries no page
      // number) and the box id; the URL is escaped for JavaScript and then for the HTML attribute.
      return new StringBuilder("<input type=\"text\" id=\""
        + TextBoxName + "\" name=\"" + TextBoxName + "\""
        + (Basecs.IsNull(GotoBoxClass) ? "" : " class=\"" + GotoBoxClass + "\"")
        + " maxlength=\"8\" /><input type=\"button\""
        + (Basecs.IsNull(GotoButtonClass) ? "" : " class=\"" + GotoButtonClass + "\"")
        + " value=\"" + GotoButtonValue + "\" onclick=\"javascript:PagerGotoUrl("
        + ThisPage + ",'" + HttpUtility.HtmlAttributeEncode(HttpUtility.JavaScriptStringEncode(OutPutUrl(0))) + "','" + TextBoxName + "');\" />");
    }

    /// <summary>
    /// 输出连接URL
    /// </summary>
    /// <param name="tPage">跳转页码</param>
    private string OutPutUrl(int tPage)
    {
      // An empty Url yields a bare query string, for example "?Page=3".
      if (Basecs.IsNull(Url))
        return "?" + Pageqs + "=" + (tPage > 0 ? tPage.ToString() : "");

      // Without rewriting, the page parameter is appended with & or ? depending on whether Url
      // already has a query: page 3 of "list.aspx?c=2" gives "list.aspx?c=2&Page=3". With
      // PageReWriter, {P} is replaced, so "list_{P}.html" becomes "list_3.html"; page 0 returns
      // Url unchanged.
      if (!PageReWriter)
      {
        if (Url.IndexOf("?") >= 0)
          return Url + "&" + Pageqs + "=" + (tPage > 0 ? tPage.ToString() : "");
        else
          return Url + "?" + Pageqs + "=" + (tPage > 0 ? tPage.ToString() : "");
      }
      else
        return tPage > 0 ? Url.Replace("{P}", tPage.ToString()) : Url;
    }

    private string GetImgPath(string iPath)
    {
      if (Basecs.IsNull(iPath))
        return "";
      // Adds a trailing slash when missing: "images" becomes "images/", while "images/" is kept as
      // is.
      return iPath + (Basecs.Right(iPath, 1) == "/" ? "" : "/");
    }
  }

  /// <summary>
  /// Holds the same settings as Pager's public fields with the same defaults, plus a ShowPageError
  /// flag.
  /// </summary>
  public class PageInfos
  {
    public string Url = "?";
    public int AccCount = 0;
    public int PageCount = 1;
    public int ThisPage = 1;
    public int PageSize = 20;
    public int PageStyle = 0;
    public string PageImages = "";
    public bool PageArrow = false;
    public string PageImageExecName = "gif";
    public bool PageReWriter = false;
    public bool ShowPageError = false;
    public bool ShowPageCount = false;
    public string FontClass = "";
    public string NoLinkClass = "";
    public string LinkClass = "";
    public string LinkTarget = "";
    public bool ShowGotoBox = false;
    public string GotoBox = "";
    public string GotoBoxClass = "";
    public string GotoButtonClass = "";
    public string GotoButtonValue = "GO";
    public string Text = "共 {AccCount} 项 | {ThisPage}/{PageCount} 页 | {Size}/页 {Link} {GotoBoxText}";
  }
}
