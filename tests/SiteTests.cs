/*
 * xUnit tests that get a Site from a template, pass one input line to check_input, and assert the
 * returned status plus the Key, StartUrl or UserArgs the site holds afterwards.
 */
using Obremex.Download.Album;
using Obremex.Download.Album.Searcher;
using Obremex.Download.Core;
using Xunit;

namespace Obremex.Download.Tests
{
    public class SiteTests
    {
        /// <summary>
        /// Returns the status string and hands the site back through out so a test can read its
        /// properties.
        /// </summary>
        private static string Check(Template t, string input, out Site site)
        {
            site = t.CreateSiteInstance();
            return site.check_input(input);
        }

        [Fact]
        public void CheckInputRules()
        {
            Site site;
            Template taobao = new TaobaoTemplate();
            Assert.Equal("SKIP", Check(taobao, " \r", out site));
            // The trailing carriage return is expected to be gone from the Key checked next.
            Assert.Equal("OK", Check(taobao, "http://item.taobao.com/album/index.html\r", out site));
            Assert.Equal("0x0101|http://item.taobao.com/album/index.html", site.Key);
            Assert.Equal("a", Check(taobao, "https://taobao.com", out site));
            Assert.Contains("淘宝", Check(taobao, "http://item.jd.com/1.html", out site));
            // A host that only ends in the same letters is still rejected.
            Assert.Contains("淘宝", Check(taobao, "http://nottaobao.com/1.html", out site));
            Assert.NotEqual("OK", Check(taobao, "item.taobao.com/1.html", out site));
            Assert.NotEqual("OK", Check(taobao, "ftp://item.taobao.com/1.html", out site));
        }

        [Fact]
        public void SearcherTurnsAKeywordIntoItsSearchAddress()
        {
            Site site;
            Assert.Equal("OK", Check(new BaiduSearchTemplate(), "小 猫", out site));
            // The keyword is expected percent-encoded as UTF-8, with the space as %20.
            Assert.Equal("http://image.baidu.com/search/index?tn=baiduimage&word=%E5%B0%8F%20%E7%8C%AB", site.StartUrl);
            Assert.Equal("小 猫", site.UserArgs);
        }
    }
}
