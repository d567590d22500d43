/*
 * Pins down evteRio's StringFunction and MathFunction helpers: substring bounds and their
 * exceptions, case-insensitive regex splitting, the narrow URL escaping, IsNumeric's accepted
 * forms, and GetPageHTML's request and failure handling against a local HttpListener.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using evteRio;
using Xunit;

// One test per rule that the comments in StringFunction.cs and MathFunction.cs describe.
public class StringMathFunctionTests
{
    [Fact]
    public void LeftThrowsOnBadLengthOrNull()
    {
        Assert.Equal("ab", StringFunction.Left("abcdef", 2));
        Assert.Throws<ArgumentOutOfRangeException>(() => StringFunction.Left("abc", -1));
        Assert.Throws<ArgumentOutOfRangeException>(() => StringFunction.Left("abc", 4));
        Assert.Throws<NullReferenceException>(() => StringFunction.Left(null, 0));
    }

    [Fact]
    public void RightStartsAtLengthMinusLength()
    {
        Assert.Equal("ef", StringFunction.Right("abcdef", 2));
        Assert.Throws<ArgumentOutOfRangeException>(() => StringFunction.Right("abc", 4));
    }

    [Fact]
    public void MidFromStartIndex()
    {
        Assert.Equal("cd", StringFunction.Mid("abcdef", 2, 2));
        Assert.Equal("def", StringFunction.Mid("abcdef", 3));
        Assert.Equal("", StringFunction.Mid("abc", 3));
        Assert.Throws<ArgumentOutOfRangeException>(() => StringFunction.Mid("abc", 4));
    }

    [Fact]
    public void SplitKeywordIsARegexIgnoringCase()
    {
        Assert.Equal(new[] { "a", "b", "c" }, StringFunction.Split("aXbxc", "x"));
        // An unescaped "." is a regex matching any character, so the three-character "a.b" splits
        // into four empty strings.
        Assert.Equal(new[] { "", "", "", "" }, StringFunction.Split("a.b", "."));
        Assert.Equal(new[] { "a", "b" }, StringFunction.Split("a.b", "\\."));
    }

    [Fact]
    public void ToUrlStringReplacesOnlySpacePlusAndApostrophe()
    {
        // Only space, plus and apostrophe become %20, %2B and %27, while %, &, ? and = pass
        // through unchanged.
        Assert.Equal("a%20b%2Bc%27d%&?=", StringFunction.To_URL_String("a b+c'd%&?="));
    }

    [Fact]
    public async Task GetPageHTMLAddsATimeIdAndReadsUtf8ByDefault()
    {
        var free = new TcpListener(IPAddress.Loopback, 0);
        free.Start();
        int port = ((IPEndPoint)free.LocalEndpoint).Port;
        free.Stop();
        var listener = new HttpListener();
        listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
        listener.Start();
        string rawUrl = null;
        // A background task answers exactly one request, records its raw URL and writes UTF-8
        // bytes, so a wrong default decoding would garble the é.
        var serve = Task.Run(() =>
        {
            var ctx = listener.GetContext();
            rawUrl = ctx.Request.RawUrl;
            byte[] body = Encoding.UTF8.GetBytes("héllo");
            ctx.Response.OutputStream.Write(body, 0, body.Length);
            ctx.Response.Close();
        });
        Assert.Equal("héllo", StringFunction.GetPageHTML("http://127.0.0.1:" + port + "/page", 0, ""));
        await serve;
        listener.Stop();
        // The appended ID is a timestamp: four digits, then digit pairs split by non-digits, with
        // the space between date and time sent as %20.
        Assert.Matches(@"^/page\?ID=\d{4}\D\d\d\D\d\d%20\d\d\D\d\d\D\d\d$", rawUrl);
    }

    [Fact]
    public void GetPageHTMLReturnsEmptyOnFailure()
    {
        // Nothing listens on loopback port 1, and the failed request comes back as an empty string
        // rather than an exception.
        Assert.Equal("", StringFunction.GetPageHTML("http://127.0.0.1:1/", 5, ""));
    }

    [Fact]
    public void IsNumericAllowsSignDigitsAndOneDot()
    {
        // A lone sign or a lone dot counts as numeric, while whitespace, exponents, doubled signs
        // or a second dot do not.
        foreach (var s in new[] { "12", "-3.5", ".5", "+7", "+", "." })
            Assert.True(MathFunction.IsNumeric(s), s);
        foreach (var s in new[] { "", "  ", " 1", "1 ", "1.2.3", "1e5", "--1", "a" })
            Assert.False(MathFunction.IsNumeric(s), s);
    }
}
