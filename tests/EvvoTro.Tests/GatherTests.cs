/*
 * Exercises GradeTool and Seo against a LoopbackServer that serves fixed pages for the site, its
 * robots.txt and two search engines. The constructor registers the pages. Tests whose calls read
 * engine addresses or the WHOIS server from appSettings first call StartGatherer. It writes a
 * temporary config file that points those settings at loopback and runs the calls in a new
 * application domain. xUnit makes a new instance per test, so each test gets its own server,
 * config file and at most one domain, all released in Dispose.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using EvvoTro.Client.Gather;
using Newtonsoft.Json.Linq;
using Xunit;

namespace EvvoTro.Tests
{
    /// <summary>
    /// The gatherer against a small site and engine pages served on loopback.
    /// </summary>
    public class GatherTests : IDisposable
    {
        /// <summary>
        /// The first test's expected values trace back to this page. The link /a/b/c/d.html gives
        /// depth 4, news?id=1 carries a query, and two of the three links stay on the site. The
        /// page also has one h1, one img with alt, and an iframe.
        /// </summary>
        private const string Home = "<html><head><title>样例网络服务集团官网：专业网站建设、推广、口碑与舆情服务，欢迎访问</title>"
            + "<meta name=\"keywords\" content=\"样例，网络, \"><meta name=\"description\" content=\"\"></head><body><h1>样例</h1>"
            + "<img src=\"a.png\" alt=\"a\"><img src=\"b.png\"><iframe src=\"/f\"></iframe>"
            + "<a href=\"/a/b/c/d.html\">d</a><a href=\"news?id=1\">n</a><a href=\"http://other.example/\">o</a></body></html>";

        /// <summary>
        /// BaiduPaoguang reads the count after 约, giving "1,234个". The second result carries
        /// data-tuiguang, which Alibi reports as 推广, and the em tags vanish from the first title.
        /// </summary>
        private const string Baidu = "百度为您找到相关结果约1,234个"
            + "<div class=\"result\" mu=\"http://127.0.0.1/\"><h3><a href=\"/link?url=a\">样例<em>网络</em></a></h3></div>"
            + "<div class=\"result\" data-tuiguang=\"1\" mu=\"http://ad.example/x\"><h3><a href=\"/link?url=b\">广告</a></h3></div>";

        private readonly LoopbackServer server = new LoopbackServer();

        private readonly string config = Path.GetTempFileName();

        private AppDomain domain;

        private string Site => "127.0.0.1:" + server.Port;

        public GatherTests()
        {
            server.Pages["/"] = (200, Home);
            server.Pages["/robots.txt"] = (200, "User-agent: *\r\nDisallow: /admin\r\n");
            server.Pages["/baidu"] = (200, Baidu);
            // The site's link is the second h3 here, which is the rank the third test expects.
            server.Pages["/sogou"] = (200, "<h3><a href=\"http://other.example/\">o</a></h3><h3><a href=\"http://127.0.0.1/p\">样例</a></h3>");
        }

        /// <summary>
        /// The calls that read settings run in an application domain of their own, whose config file points the
        /// engines and WHOIS at loopback: appSettings are read-only at run time (and Mono reads them anew each time).
        /// </summary>
        public class Gatherer : MarshalByRefObject
        {
            public List<KeyValuePair<string, string>> Grade(string site) => GradeTool.CompanySeoGradeResult(site, string.Empty);

            public string Rank(int pid, string name, string site) => Seo.RankingKeyword(new Keyword { PID = pid, Name = name }, site).Raking;

            public string[] Alibi(string name) => Seo.CompanyAlibiBaidu(name).Select(i => i.Index + " " + i.Type + " " + i.Link + " " + i.Title).ToArray();
        }

        /// <summary>
        /// The config file must be written before the domain is created, since the new domain reads
        /// that file as its configuration.
        /// </summary>
        private Gatherer StartGatherer(string whois)
        {
            File.WriteAllText(config, "<configuration><appSettings><add key=\"BaiduSearch\" value=\"" + server.Url + "baidu?wd=\"/>"
                + "<add key=\"HaosouSearch\" value=\"" + server.Url + "so?q=\"/><add key=\"SogouSearch\" value=\"" + server.Url + "sogou?query=\"/>"
                + "<add key=\"WhoisServer\" value=\"" + whois + "\"/></appSettings></configuration>");
            domain = AppDomain.CreateDomain("gather", null, new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory, ConfigurationFile = config });
            // CreateInstanceAndUnwrap returns a proxy because Gatherer derives from
            // MarshalByRefObject; its arguments and results cross the domain boundary by
            // serialization.
            return (Gatherer)domain.CreateInstanceAndUnwrap(typeof(Gatherer).Assembly.FullName, typeof(Gatherer).FullName);
        }

        public void Dispose()
        {
            server.Dispose();
            if (domain != null)
            {
                AppDomain.Unload(domain);
            }
            File.Delete(config);
        }

        [Fact]
        public async Task GradesSiteFromItsPagesEnginesAndWhois()
        {
            // Port 0 lets the system pick a free port, which is read back from LocalEndpoint.
            TcpListener whois = new TcpListener(IPAddress.Loopback, 0);
            whois.Start();
            Gatherer gatherer = StartGatherer("127.0.0.1:" + ((IPEndPoint)whois.LocalEndpoint).Port);
            // The fake WHOIS server answers one query. It reads the first line and replies with a
            // creation date and an expiry date already past. It returns what was asked, so the
            // test can check that the port was dropped from the query.
            Task<string> asked = Task.Run(() =>
            {
                using (TcpClient client = whois.AcceptTcpClient())
                {
                    NetworkStream stream = client.GetStream();
                    string domain = new StreamReader(stream).ReadLine();
                    byte[] answer = Encoding.ASCII.GetBytes("Creation Date: 2000-01-01T00:00:00Z\r\nRegistry Expiry Date: 2001-01-01T00:00:00Z\r\n");
                    stream.Write(answer, 0, answer.Length);
                    return domain;
                }
            });

            List<KeyValuePair<string, string>> list = gatherer.Grade(Site);
            whois.Stop();

            // Maps each item title to its group number, which picks the rule GetSeoItem applies
            // below.
            Dictionary<string, int> types = GradeTool.CompanySeoGradeItemInit().ToDictionary(i => i.Title, i => i.Type);
            Assert.Equal(new[] { 14, 8, 8 }, new[] { 1, 2, 3 }.Select(t => types.Count(i => i.Value == t)));
            Assert.Equal("127.0.0.1", await asked);
            Assert.Equal("4,否,2,200,1,1,是,否,2", string.Join(",", new[] { "目录层级", "伪静态", "内部链接", "状态码", "h标签", "alt标签", "是否有iframe", "是否有flash", "百度权重" }
                .Select(t => list.Single(i => i.Key == t).Value)));
            Assert.DoesNotContain(list, i => i.Key.StartsWith("360"));
            Assert.Equal(26, list.Count);
            // GetSeoItem lowers score by ref for each failing item; the ten failures listed below
            // take 100 down to 63.5.
            double score = 100;
            // the home page's load time depends on the machine; its rule is checked in the case below
            string[] failed = list.Where(i => i.Key != "网页打开速度" && !(bool)JObject.Parse(GradeTool.GetSeoItem(types[i.Key], i, ref score))["result"]).Select(i => i.Key).ToArray();
            Assert.Equal("目录层级,伪静态,alt标签,是否有iframe,标题长度,描述长度,sitemap页面,搜狗收录数量,搜狗反链数量,过期时间", string.Join(",", failed));
            Assert.Equal(63.5, score);
        }

        [Fact]
        public void GetSeoItemMarksMissingValueAndPassesGroupOneForUsers()
        {
            // Three of the four items fail: a missing value, weight 0, and 3.50 seconds against
            // the 3-second limit. Together they take 8 points off 100.
            double score = 100;
            Assert.Equal("{\"result\":false,\"alter\":\"无法检测\"}", GradeTool.GetSeoItem(3, new KeyValuePair<string, string>("编码格式", null), ref score));
            Assert.Equal("{\"result\":true,\"alter\":\"合格\"}", GradeTool.GetSeoItem(1, new KeyValuePair<string, string>("h标签", "3"), ref score, true));
            Assert.Equal("{\"result\":false,\"alter\":\"0，偏低\"}", GradeTool.GetSeoItem(2, new KeyValuePair<string, string>("百度权重", "0"), ref score, true));
            Assert.Equal("{\"result\":false,\"alter\":\"3.50秒，建议3秒以内\"}", GradeTool.GetSeoItem(3, new KeyValuePair<string, string>("网页打开速度", "3.50"), ref score));
            Assert.Equal(92, score);
        }

        [Fact]
        public void SeoReadsKeywordsRankingsExposureAndAlibi()
        {
            // The keywords meta text mixes a full-width comma and an ASCII comma and ends with a
            // trailing one; only the two non-empty words come back.
            Assert.Equal(new[] { "样例", "网络" }, Seo.SiteKeyword(Site).Select(i => i.Title));
            Assert.Equal("1,234个", Seo.BaiduPaoguang(server.Url + "baidu?wd=x"));
            // A path with no registered page yields "0".
            Assert.Equal("0", Seo.BaiduPaoguang(server.Url + "none"));

            Gatherer gatherer = StartGatherer(string.Empty);
            Assert.Equal("2", gatherer.Rank(3, "样例 网络", Site));
            // Compared in upper case so the hex case of the percent-encoding does not matter; the
            // name goes out as UTF-8, with a plus for the space.
            Assert.Contains("/SOGOU?QUERY=%E6%A0%B7%E4%BE%8B+%E7%BD%91%E7%BB%9C", server.Requests.Select(i => i.ToUpper()));
            Assert.Equal(new[] { "1 自然 http://127.0.0.1/ 样例网络", "2 推广 http://ad.example/x 广告" }, gatherer.Alibi("样例"));
        }
    }
}
