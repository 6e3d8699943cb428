using System;
using System.Collections.Generic;
using System.Configuration;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using Newtonsoft.Json;

namespace EvvoTro.Client.Gather
{
    /// <summary>
    /// 网站评分：三组共30项，第1组每项4分，第2组3分，第3组2.5分，共100分
    /// </summary>
    public static class GradeTool
    {
        private static readonly string[] Titles =
        {
            string.Empty,
            "目录层级,内部链接,伪静态,状态码,Robots文件是否屏蔽全站,h标签,alt标签,是否有iframe,是否有flash,标题长度,关键字长度,描述长度,404页面,sitemap页面",
            "百度收录数量,百度反链数量,360收录数量,360反链数量,搜狗收录数量,搜狗反链数量,site域名百度是否排第一,百度权重",
            "网页打开速度,编码格式,页面大小,网站备案,域名年龄,性质,网站域名,过期时间"
        };

        private static readonly double[] Weights = { 0, 4, 3, 2.5 };

        /// <summary>
        /// 30个检测项目（标题与分组）
        /// </summary>
        public static List<SeoGradeModel> CompanySeoGradeItemInit()
        {
            return Enumerable.Range(1, 3).SelectMany(type => Titles[type].Split(',')
                .Select(title => new SeoGradeModel { Title = title, Type = type })).ToList();
        }

        /// <summary>
        /// 检测网站，返回（项目标题，测得的值）；测不到的项目不在其中。custXiongZhangHao（网站所属账号）本版不用
        /// </summary>
        public static List<KeyValuePair<string, string>> CompanySeoGradeResult(string url, string custXiongZhangHao)
        {
            List<KeyValuePair<string, string>> list = new List<KeyValuePair<string, string>>();
            Action<string, object> add = (title, value) =>
            {
                if (value != null)
                {
                    list.Add(new KeyValuePair<string, string>(title, Convert.ToString(value, CultureInfo.InvariantCulture)));
                }
            };
            Uri site = new Uri(Web.FullUrl(url));
            string host = site.Host.ToLower();
            WebPage home = Web.Get(url);
            if (home != null)
            {
                string html = home.Html;
                List<Uri> links = new List<Uri>();
                foreach (Match m in Regex.Matches(html, "<a\\s[^>]*href=[\"']([^\"'#]+)", RegexOptions.IgnoreCase))
                {
                    Uri link;
                    if (Uri.TryCreate(site, WebUtility.HtmlDecode(m.Groups[1].Value), out link) && link.Host.ToLower() == host)
                    {
                        links.Add(link);
                    }
                }
                if (links.Count > 0)
                {
                    add("目录层级", links.Max(i => i.AbsolutePath.TrimEnd('/').Count(c => c == '/')));
                    add("伪静态", links.Any(i => i.Query.Length > 0) ? "否" : "是");
                }
                add("内部链接", links.Count);
                add("状态码", home.Status);
                add("h标签", Regex.Matches(html, "<h1[\\s>]", RegexOptions.IgnoreCase).Count);
                add("alt标签", Regex.Matches(html, "<img\\s[^>]*>", RegexOptions.IgnoreCase).Cast<Match>().Count(i => !i.Value.Contains("alt=")));
                add("是否有iframe", Regex.IsMatch(html, "<iframe", RegexOptions.IgnoreCase) ? "是" : "否");
                add("是否有flash", Regex.IsMatch(html, "\\.swf|shockwave-flash", RegexOptions.IgnoreCase) ? "是" : "否");
                add("标题长度", Web.Text(Regex.Match(html, "<title[^>]*>(.*?)</title>", RegexOptions.IgnoreCase | RegexOptions.Singleline).Groups[1].Value).Length);
                add("关键字长度", Web.Meta(html, "keywords").Length);
                add("描述长度", Web.Meta(html, "description").Length);
                add("网页打开速度", home.Seconds.ToString("0.00", CultureInfo.InvariantCulture));
                add("编码格式", home.Charset);
                add("页面大小", home.Size);
            }
            WebPage robots = Web.Get(new Uri(site, "/robots.txt").ToString());
            if (robots != null)
            {
                add("Robots文件是否屏蔽全站", robots.Status == 200 && Regex.IsMatch(robots.Html, "^\\s*Disallow:\\s*/\\s*$", RegexOptions.IgnoreCase | RegexOptions.Multiline) ? "是" : "否");
            }
            add("404页面", Web.Get(new Uri(site, "/" + Guid.NewGuid().ToString("N") + ".html").ToString())?.Status);
            add("sitemap页面", Web.Get(new Uri(site, "/sitemap.xml").ToString())?.Status);

            string baidu = Seo.Search(1, "site:" + host);
            string count = Seo.Count(baidu);
            add("百度收录数量", count);
            add("百度反链数量", Seo.Count(Seo.Search(1, "domain:" + host)));
            add("360收录数量", Seo.Count(Seo.Search(2, "site:" + host)));
            add("360反链数量", Seo.Count(Seo.Search(2, "domain:" + host)));
            add("搜狗收录数量", Seo.Count(Seo.Search(3, "site:" + host)));
            add("搜狗反链数量", Seo.Count(Seo.Search(3, "domain:" + host)));
            if (count != null)
            {
                string first = Seo.Results(baidu).Select(i => Web.FullUrl(i[0])).FirstOrDefault();
                add("site域名百度是否排第一", first != null && Web.Host(first) == host && new Uri(first).AbsolutePath == "/" ? "是" : "否");
                // 百度权重是第三方按流量估算的等级，搜索引擎本身不给出；这里只按百度收录数估算：
                // 收录100条以上，每多一个数量级加一级，最高9级
                double indexed = double.Parse(count.Replace(",", string.Empty), CultureInfo.InvariantCulture);
                add("百度权重", Math.Min(9, Math.Max(0, (int)Math.Log10(indexed + 1) - 1)));
            }

            string whois = Whois(host.StartsWith("www.") ? host.Substring(4) : host);
            Match created = Regex.Match(whois, "(?:Creation Date|Registration Time):\\s*(\\d{4}-\\d{2}-\\d{2})", RegexOptions.IgnoreCase);
            Match expires = Regex.Match(whois, "(?:Expiry Date|Expiration Date|Expiration Time):\\s*(\\d{4}-\\d{2}-\\d{2})", RegexOptions.IgnoreCase);
            add("域名年龄", created.Success ? created.Groups[1].Value : null);
            add("过期时间", expires.Success ? expires.Groups[1].Value : null);
            add("网站域名", host);
            return list;
        }

        /// <summary>
        /// 按WHOIS协议（TCP，默认43端口）查询域名，服务器取自配置WhoisServer（主机[:端口]）；查不到时为空
        /// </summary>
        private static string Whois(string domain)
        {
            try
            {
                string[] server = (ConfigurationManager.AppSettings["WhoisServer"] ?? string.Empty).Split(':');
                using (TcpClient tcp = new TcpClient(server[0], server.Length > 1 ? int.Parse(server[1]) : 43) { ReceiveTimeout = 10000 })
                using (NetworkStream stream = tcp.GetStream())
                {
                    byte[] query = Encoding.ASCII.GetBytes(domain + "\r\n");
                    stream.Write(query, 0, query.Length);
                    return new StreamReader(stream, Encoding.UTF8).ReadToEnd();
                }
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// 按项目的规则判断测得的值，返回JSON {"result": 是否通过, "alter": 显示的文字}；没有值时为“无法检测”。
        /// 不通过的项目从score中扣去其分组的分值；isUserDomain（T云用户的网站）时第1组算作通过
        /// </summary>
        public static string GetSeoItem(int type, KeyValuePair<string, string> item, ref double score, bool isUserDomain = false)
        {
            string value = item.Value ?? string.Empty;
            string alter = "无法检测";
            bool result = value.Length > 0 && Rule(item.Key, value, out alter);
            if (!result && type == 1 && isUserDomain)
            {
                result = true;
                alter = "合格";
            }
            if (!result)
            {
                score -= Weights[type];
            }
            return JsonConvert.SerializeObject(new { result, alter });
        }

        /// <summary>
        /// 各项目的规则：通过时alter为测得的值，不通过时附上建议
        /// </summary>
        private static bool Rule(string title, string value, out string alter)
        {
            double n;
            double.TryParse(value.Replace(",", string.Empty), NumberStyles.Float, CultureInfo.InvariantCulture, out n);
            bool pass;
            string advice;
            switch (title)
            {
                case "目录层级":
                    pass = n <= 3;
                    value += "级";
                    advice = "建议不超过3级";
                    break;
                case "内部链接":
                    pass = n >= 1 && n <= 100;
                    value += "个";
                    advice = "建议1~100个";
                    break;
                case "状态码":
                    pass = n == 200;
                    advice = "首页应返回200";
                    break;
                case "404页面":
                    pass = n == 404;
                    advice = "不存在的页面应返回404";
                    break;
                case "sitemap页面":
                    pass = n == 200;
                    advice = "没有sitemap.xml";
                    break;
                case "伪静态":
                case "site域名百度是否排第一":
                    pass = value == "是";
                    advice = title == "伪静态" ? "建议使用伪静态" : "首页应排在第一";
                    break;
                case "Robots文件是否屏蔽全站":
                case "是否有iframe":
                case "是否有flash":
                    pass = value == "否";
                    advice = "不利于搜索引擎收录";
                    break;
                case "h标签":
                    pass = n == 1;
                    value += "个h1标签";
                    advice = "建议1个";
                    break;
                case "alt标签":
                    pass = n == 0;
                    value += "张图片缺少alt";
                    advice = "图片应有alt";
                    break;
                case "标题长度":
                case "关键字长度":
                case "描述长度":
                    int max = title == "标题长度" ? 30 : title == "关键字长度" ? 100 : 120;
                    pass = n >= 1 && n <= max;
                    value += "个字符";
                    advice = "建议1~" + max + "个字符";
                    break;
                case "百度收录数量":
                case "百度反链数量":
                case "360收录数量":
                case "360反链数量":
                case "搜狗收录数量":
                case "搜狗反链数量":
                case "百度权重":
                    pass = n >= 1;
                    advice = "偏低";
                    break;
                case "网页打开速度":
                    pass = n <= 3;
                    value += "秒";
                    advice = "建议3秒以内";
                    break;
                case "编码格式":
                    pass = value.Equals("utf-8", StringComparison.OrdinalIgnoreCase);
                    advice = "建议使用UTF-8";
                    break;
                case "页面大小":
                    pass = n <= 100 * 1024;
                    value = (n / 1024).ToString("0.0", CultureInfo.InvariantCulture) + "KB";
                    advice = "建议不超过100KB";
                    break;
                case "域名年龄":
                    double years = (DateTime.Now - DateTime.Parse(value, CultureInfo.InvariantCulture)).TotalDays / 365;
                    pass = years >= 1;
                    value = years.ToString("0.0", CultureInfo.InvariantCulture) + "年";
                    advice = "不满1年";
                    break;
                case "过期时间":
                    pass = DateTime.Parse(value, CultureInfo.InvariantCulture) > DateTime.Now.AddDays(90);
                    advice = "即将过期";
                    break;
                default:
                    pass = true;
                    advice = string.Empty;
                    break;
            }
            alter = pass ? value : value + "，" + advice;
            return pass;
        }
    }
}
