/*
 * Checks GetBetween with "[" and "]": the text between them comes back, and a missing begin or a
 * missing end gives an empty string.
 */
using Obsalin;
using Xunit;

namespace LeadCollector.Tests
{
    public class StringHelperTests
    {
        [Theory]
        [InlineData("+852 [9] XXXX", "9")]
        [InlineData("+852 9] XXXX", "")]
        [InlineData("+852 [9 XXXX", "")]
        public void GetBetweenTakesTheTextBetweenBeginAndEnd(string s, string expected)
        {
            Assert.Equal(expected, StringHelper.GetBetween(s, "[", "]"));
        }
    }
}
