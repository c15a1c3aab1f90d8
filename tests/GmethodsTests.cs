/*
 * Pins down Gmethods behaviour with xUnit facts: URL escaping per encoding, reading and rewriting
 * query values, and Simplified/Traditional conversion.
 */
using GarteTec;
using Xunit;

public class GmethodsTests
{
    [Fact]
    public void UrlEncodeTakesGB2312BytesElseUtf8()
    {
        // GB2312 output uses lowercase hex and escapes even the ASCII 'a', while UTF-8 output uses
        // uppercase hex and keeps 'a'.
        Assert.Equal("%d6%d0%ce%c4%61", Gmethods.UrlEncode("中文a", "GB2312"));
        Assert.Equal("%E4%B8%AD%E6%96%87a", Gmethods.UrlEncode("中文a", "UTF-8"));
    }

    [Fact]
    public void UrlEncode2EscapesUtf8()
    {
        // The space becomes %20, not a plus sign.
        Assert.Equal("%E4%B8%AD%20a", Gmethods.UrlEncode2("中 a"));
    }

    [Fact]
    public void GetQueryStringReadsValueOrEmpty()
    {
        Assert.Equal("2", Gmethods.getQueryString("http://h/?a=1&b=2", "b"));
        Assert.Equal("", Gmethods.getQueryString("http://h/?a=1", "c"));
        // An empty value reads the same as a missing key.
        Assert.Equal("", Gmethods.getQueryString("http://h/?a=&b=2", "a"));
    }

    [Fact]
    public void ReplaceQueryStringReplacesEveryNonEmptyValue()
    {
        // Both occurrences of "a" are rewritten in place, but an empty value stays empty.
        Assert.Equal("http://h/?a=9&b=2&a=9", Gmethods.replaceQueryString("http://h/?a=1&b=2&a=3", "a", "9"));
        Assert.Equal("http://h/?a=&b=2", Gmethods.replaceQueryString("http://h/?a=&b=2", "a", "9"));
    }

    [Fact]
    public void ToSimplifiedMapsEachCharacter()
    {
        Assert.Equal("汉语 头发", Gmethods.ToSimplified("漢語 頭髮"));
    }

    [Fact]
    public void ToTraditionalMapsEachCharacter()
    {
        Assert.Equal("漢語 頭髮", Gmethods.ToTraditional("汉语 头发"));
    }
}
