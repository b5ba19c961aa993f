/*
 * Provides string helpers for the controls: emptiness tests that go through ToString, and Left,
 * Mid and Right cutters that return an empty string for empty input.
 */
using System;

namespace Microsoft.Web.Control
{
  /// <summary>
  /// Basecs 对象库
  /// 
  /// 建议使用 IsNull 与 NotNull 的方式进行判断是否为空
  /// 
  /// </summary>
  public class Basecs
  {
    /// <summary>
    /// 判断是否为空,空串也判断为空
    /// </summary>
    public static bool IsNull(object Object, bool IsRemoveSpace)
    {
      if (Object == null)
        return true;

      string Str = Object.ToString();

      if (Str == "")
        return true;

      // Ordinary spaces and full-width spaces are removed in separate passes, so a value made of
      // only one kind counts as empty but one mixing both kinds does not.
      if (IsRemoveSpace)
      {
        if (Str.Replace(" ", "") == "")
          return true;

        if (Str.Replace("　", "") == "")
          return true;
      }

      return false;
    }

    /// <summary>
    /// 判断是否为空,空串含有空格时,则不为空
    /// </summary>
    public static bool IsNull(object Object)
    {
      return IsNull(Object, false);
    }

    /// <summary>
    /// 判断是不是不为空,空串含有空格时,则不为空
    /// </summary>
    public static bool NotNull(object Object)
    {
      return !(IsNull(Object));
    }

    /// <summary>
    /// 判断是不是不为空,空串含有空格判断时,是否一起判断
    /// </summary>
    public static bool NotNull(object Object, bool IsRemoveSpace)
    {
      return !(IsNull(Object, IsRemoveSpace));
    }

    public static string Left(object Object, int Max)
    {
      if (IsNull(Object))
        return "";

      // Takes up to Max leading characters: Left("abcdef", 3) gives "abc", and a Max past the
      // length gives the whole string.
      return Object.ToString().Substring(0, Math.Min(Object.ToString().Length, Max));
    }

    public static string Mid(string Object, int Start, int Length)
    {
      if (IsNull(Object))
        return "";

      // A start at or past the end gives an empty string instead of throwing.
      if (Start >= Object.Length)
        return "";

      // Length is not clamped, so Start + Length must stay within the string or Substring throws.
      return Object.Substring(Start, Length);
    }

    public static string Right(object Object, int Max)
    {
      if (IsNull(Object))
        return "";

      int spos = Object.ToString().Length;

      // Clamps Max to the length and takes the tail: Right("abcdef", 2) starts at 4 and gives
      // "ef", while Right("abc", 5) gives "abc".
      if (spos < Max)
      {
        Max = spos;
        spos = 0;
      }
      else
      {
        spos = (spos - Max);
      }

      return Object.ToString().Substring(spos, Max);
    }
  }
}
