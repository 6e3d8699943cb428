/*
 * Checks WidgetTool helpers: URL validation, star-level parsing, a result cache keyed by tool and
 * site, reading the ICP number from a home page, and joining a base URL with a path. Each test
 * gets its own LoopbackServer, which Dispose closes afterwards.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EvvoTro.Client.UI.Tool;
using Xunit;

namespace EvvoTro.Tests
{
    /// <summary>
    /// The widgets' WidgetTool rules; pages served on loopback.
    /// </summary>
    public class WidgetToolTests : IDisposable
    {
        private readonly LoopbackServer server = new LoopbackServer();

        public void Dispose()
        {
            server.Dispose();
        }

        [Fact]
        public void IsHttpWantsAHostWithADot()
        {
            Assert.True(WidgetTool.isHttp("http://www.example.com:8080/a?b=1"));
            // A space in the host, or a host without a dot, is rejected.
            Assert.False(WidgetTool.isHttp("http://www.exa mple.com"));
            Assert.False(WidgetTool.isHttp("http://localhost"));
        }

        [Fact]
        public void GetStarAddsTheLevelOrNothing()
        {
            int grade = 1;
            // The level is returned and added to grade by ref, so 1 + 3 = 4. An unrecognised value
            // returns 0 and leaves grade unchanged.
            Assert.Equal(3, WidgetTool.GetStar("三星", ref grade));
            Assert.Equal(0, WidgetTool.GetStar("六星", ref grade));
            Assert.Equal(4, grade);
        }

        [Fact]
        public void ResultCacheIsEmptyUntilWritten()
        {
            // A random host makes sure no earlier write exists for this key.
            string url = "www." + Guid.NewGuid().ToString("N") + ".example";
            Assert.Equal("", WidgetTool.ReadResult("WebsiteGrade", url));
            WidgetTool.WriteResult("WebsiteGrade", url, "[{\"Title\":\"h标签\"}]");
            Assert.Equal("[{\"Title\":\"h标签\"}]", WidgetTool.ReadResult("WebsiteGrade", url));
            // The same site under another tool name stays empty, so entries are keyed by both.
            Assert.Equal("", WidgetTool.ReadResult("CasePK", url));
        }

        [Fact]
        public void LoadBeianReadsTheIcpNumberOfTheHomePage()
        {
            // The site is passed without a scheme.
            string site = "127.0.0.1:" + server.Port;
            server.Pages["/"] = (200, "<p>版权所有 <a href=\"#\">京ICP备12345678号-1</a></p>");
            server.Pages["/plain"] = (200, "<p>版权所有 ICP</p>");
            Assert.Equal(new KeyValuePair<string, string>("网站备案", "京ICP备12345678号-1"), WidgetTool.LoadBeian(site).Single());
            // A page without a number still yields one pair, with an empty value.
            Assert.Equal("", WidgetTool.LoadBeian(site + "/plain").Single().Value);
        }

        [Fact]
        public void HttpClientGetJoinsPathWithOrWithoutSlash()
        {
            server.Pages["/Public/LoadServerTime"] = (200, "2024-01-02 03:04:05");
            Assert.Equal("2024-01-02 03:04:05", WidgetTool.HttpClientGet(server.Url, "Public/LoadServerTime"));
            Assert.Equal("2024-01-02 03:04:05", WidgetTool.HttpClientGet(server.Url.TrimEnd('/'), "/Public/LoadServerTime?a=1"));
            // Exactly two requests arrived, each with a single slash between base and path, and
            // the query was kept.
            Assert.Equal(new[] { "/Public/LoadServerTime", "/Public/LoadServerTime?a=1" }, server.Requests);
        }
    }
}
