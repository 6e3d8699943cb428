using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;

namespace EvvoTro.Client.Gather
{
    /// <summary>
    /// 搜索引擎查询：引擎地址取自配置BaiduSearch、HaosouSearch、SogouSearch，查询词编码后接在地址后面
    /// </summary>
    public static class Seo
    {
        private static readonly string[] Engines = { null, "BaiduSearch", "HaosouSearch", "SogouSearch" };

        /// <summary>
        /// 在引擎（1百度 2好搜 3搜狗）上搜索，返回结果页；无法访问时为空
        /// </summary>
        internal static string Search(int engine, string query)
        {
            WebPage page = Web.Get(ConfigurationManager.AppSettings[Engines[engine]] + WebUtility.UrlEncode(query));
            return page == null ? string.Empty : page.Html;
        }

        /// <summary>
        /// 结果页上的各条结果，按名次：{ 地址, 标题, 结果的标记 }。每条结果是一个h3链接；
        /// 百度的链接是跳转地址，真实地址在结果容器的mu属性中，容器的标记在h3之前
        /// </summary>
        internal static List<string[]> Results(string html)
        {
            List<string[]> results = new List<string[]>();
            int last = 0;
            foreach (Match m in Regex.Matches(html, "<h3[^>]*>\\s*<a[^>]*href=\"([^\"]*)\"[^>]*>(.*?)</a>", RegexOptions.Singleline | RegexOptions.IgnoreCase))
            {
                string markup = html.Substring(last, m.Index - last);
                Match mu = Regex.Match(markup, "\\smu=\"([^\"]*)\"", RegexOptions.RightToLeft);
                results.Add(new[] { WebUtility.HtmlDecode(mu.Success ? mu.Groups[1].Value : m.Groups[1].Value), Web.Text(m.Groups[2].Value), markup });
                last = m.Index + m.Length;
            }
            return results;
        }

        /// <summary>
        /// 结果页上的结果数（“找到相关结果约N个”“约N条”），没有时为"0"；结果页为空时为null
        /// </summary>
        internal static string Count(string html)
        {
            if (string.IsNullOrEmpty(html))
            {
                return null;
            }
            Match m = Regex.Match(html, "约([\\d,]+)\\s*[个条]");
            return m.Success ? m.Groups[1].Value : "0";
        }

        /// <summary>
        /// 首页meta keywords中的关键词，每个一项（Title）
        /// </summary>
        public static List<Keyword> SiteKeyword(string url)
        {
            WebPage page = Web.Get(url);
            string keywords = page == null ? string.Empty : Web.Meta(page.Html, "keywords");
            return keywords.Replace("，", ",").Split(',').Select(i => i.Trim()).Where(i => i.Length > 0)
                .Select(i => new Keyword { Title = i }).ToList();
        }

        /// <summary>
        /// 在引擎PID上搜索Name，Raking为网站主机上第一条结果的名次（从1起），没有时为空
        /// </summary>
        public static Keyword RankingKeyword(Keyword keyword, string url)
        {
            string host = Web.Host(url);
            int index = Results(Search(keyword.PID, keyword.Name)).FindIndex(i => Web.Host(i[0]) == host);
            keyword.Raking = index < 0 ? string.Empty : (index + 1).ToString();
            return keyword;
        }

        /// <summary>
        /// 百度结果页url上的“找到相关结果约N个”，返回"N个"，没有时为"0"
        /// </summary>
        public static string BaiduPaoguang(string url)
        {
            WebPage page = Web.Get(url);
            string count = page == null ? null : Count(page.Html);
            return count == null || count == "0" ? "0" : count + "个";
        }

        /// <summary>
        /// 百度搜索公司名称的第一页结果；结果容器带data-tuiguang属性的是推广
        /// </summary>
        public static List<BaiduExposureItem> CompanyAlibiBaidu(string name)
        {
            return Results(Search(1, name)).Select((result, index) => new BaiduExposureItem
            {
                Index = index + 1,
                Type = result[2].Contains("data-tuiguang") ? "推广" : "自然",
                Link = result[0],
                Title = result[1]
            }).ToList();
        }
    }
}
