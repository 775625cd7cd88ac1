/*
 * Checks that CharArraytoString cuts at the first NUL, or keeps the whole array when it holds
 * none.
 */
using anpr_vs_i;
using Xunit;

public class AnprUtilsTests
{
    [Fact]
    public void CharArraytoStringStopsAtTheFirstNulOrTakesTheWholeArray()
    {
        Assert.Equal("AB", AnprUtils.CharArraytoString(new[] { 'A', 'B', '\0', 'C' }));
        Assert.Equal("ABC", AnprUtils.CharArraytoString(new[] { 'A', 'B', 'C' }));
    }
}
