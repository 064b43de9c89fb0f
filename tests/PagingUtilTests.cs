/*
 * Tests that PagingUtil splits a comma-joined grid-filter value into repeated parameters. Both
 * "%2c" and "%2C" are split.
 */
using System.Web.Mvc;
using MelmeRen.Mvc.Web.Mvc;
using Xunit;

namespace MelmeRen.Mvc.Tests
{
    public class PagingUtilTests
    {
        [Fact]
        public void FixUrlSplitsACommaJoinedGridFilterIntoRepeatedParameters()
        {
            // FixUrl returns HTML with the joining ampersand encoded as "&amp;", while
            // FixUrlNoEncoding returns a plain "&".
            Assert.Equal("/Items?grid-filter=a&amp;grid-filter=b", PagingUtil.FixUrl("/Items?grid-filter=a%2cb").ToString());
            Assert.Equal("/Items?grid-filter=a&amp;grid-filter=b", PagingUtil.FixUrl(new MvcHtmlString("/Items?grid-filter=a%2Cb")).ToString());
            Assert.Equal("/Items?grid-page=2&grid-filter=a&grid-filter=b&grid-dir=1", PagingUtil.FixUrlNoEncoding("/Items?grid-page=2&grid-filter=a%2Cb&grid-dir=1"));
            Assert.Equal("/Items?grid-page=2&amp;grid-filter=a&amp;grid-filter=b&amp;grid-dir=1", PagingUtil.FixUrl("/Items?grid-page=2&amp;grid-filter=a%2cb&amp;grid-dir=1").ToString());
            // Only grid-filter is split, so an encoded comma in another parameter is left as it
            // is.
            Assert.Equal("/Items?grid-page=2&x=a%2cb", PagingUtil.FixUrlNoEncoding("/Items?grid-page=2&x=a%2cb"));
        }
    }
}
