/*
 * Shared helpers for the evaluation widgets: HTTP calls to the configured backend or to a target
 * site, URL checks and cleanup, a result cache per site under the app's Result folder, star
 * scoring and page navigation. Every HTTP helper waits on .Result, so it blocks the calling
 * thread, often the UI thread, until the request ends. The POST and ICP helpers catch errors and
 * return null or an empty value instead. The GET helper lets errors reach the caller.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using EvvoTro.Client.Gather;
using Newtonsoft.Json.Linq;

namespace EvvoTro.Client.UI.Tool
{
    /// <summary>
    /// 测评小工具的公共方法
    /// </summary>
    public static class WidgetTool
    {
        /// <summary>
        /// 输入框提示文字
        /// </summary>
        public static void FocusMsgInit(string msg, TextBox box, Page page)
        {
            // Finds the window that hosts the page, because CommonTool.FocusMsgInit takes a window
            // rather than a page.
            CommonTool.FocusMsgInit(false, msg, box, Window.GetWindow(page));
        }

        /// <summary>
        /// GET请求，返回内容
        /// </summary>
        /// <param name="domain">站点地址</param>
        /// <param name="path">路径，可带或不带开头的"/"</param>
        public static string HttpClientGet(string domain, string path)
        {
            using (HttpClient client = new HttpClient())
            {
                return client.GetStringAsync(domain.TrimEnd('/') + "/" + path.TrimStart('/')).Result;
            }
        }

        /// <summary>
        /// 表单POST请求，返回JSON对象；失败时返回null
        /// </summary>
        public static JObject HttpClientPost_GetJObject(string domain, string path, Dictionary<string, string> postData)
        {
            try
            {
                using (HttpClient client = new HttpClient())
                {
                    // The data is sent form-url-encoded. A non-success status makes
                    // EnsureSuccessStatusCode throw, which ends in the catch.
                    HttpResponseMessage response = client.PostAsync(domain.TrimEnd('/') + "/" + path.TrimStart('/'), new FormUrlEncodedContent(postData)).Result;
                    return JObject.Parse(response.EnsureSuccessStatusCode().Content.ReadAsStringAsync().Result);
                }
            }
            catch
            {
                // Connection errors, HTTP error statuses and a reply that is not a JSON object all
                // give null, so callers cannot tell them apart.
                return null;
            }
        }

        /// <summary>
        /// 是否为正确的网址
        /// </summary>
        public static bool isHttp(string url)
        {
            return Regex.IsMatch(url ?? "", @"^https?://[\w-]+(\.[\w-]+)+(:\d+)?(/\S*)?$", RegexOptions.IgnoreCase);
        }

        /// <summary>
        /// 输入框中的网址，去掉协议、空格和结尾的"/"
        /// </summary>
        public static string GetSiteUrl(TextBox box)
        {
            return Regex.Replace(box.Text.Replace(" ", ""), "^https?://", "", RegexOptions.IgnoreCase).TrimEnd('/');
        }

        /// <summary>
        /// 是否存在该域名用户
        /// </summary>
        public static bool CheckExitsUserDomain(string url)
        {
            // A null reply or a missing success field counts as false. The success text must parse
            // as a boolean for bool.Parse.
            var response = HttpClientPost_GetJObject(ConfigurationManager.AppSettings["Domain"], "Widget/ExitsUserDomain", new Dictionary<string, string> { { "url", url } });
            // Urls containing either of two fixed domain substrings pass whatever the backend
            // replies.
            return (response != null && response["success"] != null && bool.Parse(response["success"].ToString()))
                || url.IndexOf("vendor-one.example") > -1 || url.IndexOf("vendor-two.example") > -1;
        }

        /// <summary>
        /// 首页上的备案号（网站备案），没有时为空
        /// </summary>
        public static List<KeyValuePair<string, string>> LoadBeian(string url)
        {
            // Stays empty when the download fails or no number matches, so the returned entry
            // always exists.
            string beian = string.Empty;
            try
            {
                byte[] bytes;
                using (HttpClient client = new HttpClient())
                {
                    // Always fetches over plain http, with the host and path given in url and no
                    // scheme.
                    bytes = client.GetByteArrayAsync("http://" + url).Result;
                }
                // The page is first decoded as UTF-8 only to find its charset. A charset starting
                // with gb makes the same bytes decode again as GB18030, which also covers GB2312
                // and GBK pages.
                string html = Encoding.UTF8.GetString(bytes);
                if (Regex.IsMatch(html, @"charset=[""']?gb", RegexOptions.IgnoreCase))
                {
                    html = Encoding.GetEncoding("GB18030").GetString(bytes);
                }
                // Takes only the first match: one CJK character, ICP, 备 or 证, digits and 号, with
                // an optional -digits suffix.
                beian = Regex.Match(html, @"[\u4e00-\u9fa5]ICP[备证]\s*\d+号(-\d+)?").Value;
            }
            catch
            {
            }
            return new List<KeyValuePair<string, string>> { new KeyValuePair<string, string>("网站备案", beian) };
        }

        /// <summary>
        /// 星级换算成分数（一星..五星 → 1..5），并加到grade上
        /// </summary>
        public static int GetStar(string level, ref int grade)
        {
            // IndexOf gives -1 for unknown text, so star is 0 and grade stays the same; "三星" is at
            // index 2 and gives star 3.
            int star = Array.IndexOf(new[] { "一星", "二星", "三星", "四星", "五星" }, level) + 1;
            grade += star;
            return star;
        }

        /// <summary>
        /// 读取检测结果缓存，没有时为空
        /// </summary>
        public static string ReadResult(string item, string url)
        {
            string path = ResultPath(item, url);
            // An empty string means nothing is cached. The file is read as UTF-8 to match
            // WriteResult.
            return File.Exists(path) ? File.ReadAllText(path, Encoding.UTF8) : string.Empty;
        }

        /// <summary>
        /// 保存检测结果缓存
        /// </summary>
        public static void WriteResult(string item, string url, string json)
        {
            string path = ResultPath(item, url);
            // Creates Result\item on the first write for that item, because File.WriteAllText
            // needs the folder to exist.
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, json, Encoding.UTF8);
        }

        private static string ResultPath(string item, string url)
        {
            // Characters that are invalid in file names become underscores, so "a.com/x?y" maps to
            // Result\item\a.com_x_y.json. Urls that differ only in such characters share one file.
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Result", item, string.Join("_", url.Split(Path.GetInvalidFileNameChars())) + ".json");
        }

        /// <summary>
        /// 第1组项目通过时的文字（与GetSeoItem对T云用户网站给出的相同）
        /// </summary>
        public static string GetResult(string title)
        {
            // GetSeoItem takes score by ref, so a local copy that starts at 100 takes any change
            // and is then thrown away. Only the alter field of its JSON reply is used.
            double score = 100;
            return JObject.Parse(GradeTool.GetSeoItem(1, new KeyValuePair<string, string>(title, string.Empty), ref score, true))["alter"].ToString();
        }

        /// <summary>
        /// 返回测评小工具列表
        /// </summary>
        public static void Redirect(Page page, object sender)
        {
            // The page must be hosted in a frame or a navigation window, or NavigationService is
            // null.
            page.NavigationService.Navigate(new Uri("/Widget/WidgetList.xaml", UriKind.Relative));
        }

        /// <summary>
        /// 选项卡页面容器加载时清除后退记录，使后退不会清空选项卡
        /// </summary>
        public static void MyContentFrame_Loaded(object sender, RoutedEventArgs e)
        {
            // sender must be a Frame; the as cast gives null for anything else.
            Frame frame = sender as Frame;
            // Removes every back entry, not just the last one, so the journal is empty afterwards.
            while (frame.CanGoBack)
            {
                frame.RemoveBackEntry();
            }
        }
    }
}
