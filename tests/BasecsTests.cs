/*
 * Checks which strings Basecs treats as empty, and how Left, Right and Mid cut a string when the
 * count runs past its end.
 */
using Xunit;


namespace Microsoft.Web.Control.Tests
{
  public class BasecsTests
  {
    [Fact]
    public void IsNullCountsSpacesOnlyWithIsRemoveSpace()
    {
      Assert.True(Basecs.IsNull(null));
      Assert.True(Basecs.IsNull(""));
      Assert.False(Basecs.IsNull("  "));
      // Blank strings, a full-width space included, count as empty only when the second argument
      // is true.
      Assert.True(Basecs.IsNull("  ", true));
      Assert.True(Basecs.IsNull("　", true));
      Assert.False(Basecs.IsNull(" a ", true));
    }

    [Fact]
    public void LeftRightAndMidPastTheLength()
    {
      Assert.Equal("abc", Basecs.Left("abcdef", 3));
      Assert.Equal("abcdef", Basecs.Left("abcdef", 10));
      Assert.Equal("ef", Basecs.Right("abcdef", 2));
      Assert.Equal("abcdef", Basecs.Right("abcdef", 10));
      Assert.Equal("cd", Basecs.Mid("abcdef", 2, 2));
      Assert.Equal("", Basecs.Mid("abcdef", 6, 1));
    }
  }
}
