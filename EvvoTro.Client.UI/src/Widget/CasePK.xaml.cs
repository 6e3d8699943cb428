/*
 * Runs a side-by-side comparison between the signed-in user's own website and a target case loaded
 * from the server, across four areas: SEO checks, keyword rankings on three search engines,
 * third-party listing sites and exposure counts. When the page loads, a background thread fetches
 * the target's data for the current userid. Clicking start validates the inputs and launches four
 * worker threads, and each one first joins that load thread so the target fields are filled before
 * it compares. Each worker builds CasePKModel rows and score labels, posts them to the UI through
 * the Dispatcher, and reports completion through SetIsEnabled, which re-enables the start button
 * after the fourth report. The workers share the input fields, the target lists, result_json and
 * score.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Net.Http;
using System.Threading;
using EvvoTro.Client.Gather;
using EvvoTro.Client.UI.Tool;
using EvvoTro.Client.UI.PublicControl;
using System.Web;
using System.Configuration;

namespace EvvoTro.Client.UI.Widget
{
    /// <summary>
    /// CasePK.xaml 的交互逻辑
    /// </summary>
    public partial class CasePK : Page
    {
        /// <summary>
        /// Defaults only; btnGo_Click_1 replaces all three from the text boxes before any check
        /// runs.
        /// </summary>
        string CompanyName = "样例网络服务集团";
        string Url = "www.sample-site.example";
        string Keywords = "样例";
        string target_url = string.Empty;
        string target_companyname = string.Empty;
        /// <summary>
        /// Base address for the LoadCasePK request, read from the Domain app setting.
        /// </summary>
        string domain = ConfigurationManager.AppSettings["Domain"];
        /// <summary>
        /// Number of the four comparison workers that have finished in the current run.
        /// btnGo_Click_1 resets it to 0, and only SetIsEnabled increases it, through Interlocked.
        /// </summary>
        int complete_count = 0;
        /// <summary>
        /// Target-side data parsed by LoadTargetCase. They start empty, so if loading fails or the
        /// server reports no success, each comparison falls back to its not-found text in the
        /// target column.
        /// </summary>
        List<SeoGradeModel> target_seograde = new List<SeoGradeModel>();
        List<KeywordModel> target_keyword = new List<KeywordModel>();
        List<AlibiModel> target_alibi = new List<AlibiModel>();
        /// <summary>
        /// Raw server response, kept so the SEO and listing workers can read the target grades. It
        /// stays null when loading fails, and the null-conditional reads then leave the target
        /// score text empty.
        /// </summary>
        JObject result_json = null;
        /// <summary>
        /// Started in Page_Loaded_1. Each worker joins it, so a run never reads the target fields
        /// while they are still being filled.
        /// </summary>
        Thread load_thread;

        public int userid { get; set; }

        public CasePK()
        {
            InitializeComponent();
        }

        private void btnGo_Click_1(object sender, RoutedEventArgs e)
        {
            CompanyName = txtcompanyname.Text;
            Url = txtwebsite.Text;
            Keywords = txtkeywords.Text;
            // Trim(' ') strips only ASCII spaces, so a name must keep at least six characters once
            // those are removed; empty names are rejected first.
            if (string.IsNullOrEmpty(CompanyName) || CompanyName.Trim(' ').Length < 6)
            {
                CommonTool.AlertShow(App.Current.MainWindow, "请输入公司全称，不少于6个字");
                return;
            }
            if (string.IsNullOrEmpty(Url))
            {
                CommonTool.AlertShow(App.Current.MainWindow, "请输入官网网址，例如（www.portal.example）");
                return;
            }
            // The box holds a bare host like the hint's example, so the scheme is prefixed only
            // for validation and the stored Url stays without it.
            if (!WidgetTool.isHttp("http://" + Url))
            {
                CommonTool.AlertShow(App.Current.MainWindow, "官网网址输入错误，请参考（www.portal.example）");
                return;
            }
            // The button stays disabled until all four workers have reported through SetIsEnabled.
            // The counter and score must be reset before the threads start, because
            // CheckWebSiteGrade passes score by ref into the SEO grading.
            btnStart.IsEnabled = false;
            complete_count = 0;
            score = 100;
            // Each check runs on its own thread. The methods take an object parameter so they
            // match ParameterizedThreadStart, and Start() passes null.
            new Thread(CheckWebSiteGrade).Start();
            new Thread(CheckKeyword).Start();
            new Thread(CheckAlibi).Start();
            new Thread(CheckExposure).Start();
        }

        private void Page_Loaded_1(object sender, RoutedEventArgs e)
        {
            WidgetTool.FocusMsgInit("请输入官网网址，例如（www.portal.example）", txtwebsite, this);
            WidgetTool.FocusMsgInit("请输入公司名称，不少于六个字符", txtcompanyname, this);
            WidgetTool.FocusMsgInit("请输入关键词，多个关键词，隔开", txtkeywords, this);
            // The page can be hosted in either a Window1 or a Multiwindow, and the userid is
            // copied from whichever it is. It must be set before the load thread builds its
            // request.
            Window window = Window.GetWindow(this);
            if (window.GetType().Name == "Window1")
                userid = (window as Window1).userid;
            else
                userid = (window as Multiwindow).userid;
            load_thread = new Thread(LoadTargetCase);
            load_thread.Start();

            // Registered with handledEventsToo set to true, so wheel events that the grids mark as
            // handled still reach DataGrid_MouseWheel and scroll the outer viewer.
            DG_Alibi.AddHandler(MouseWheelEvent, new MouseWheelEventHandler(DataGrid_MouseWheel), true);
            DG_List.AddHandler(MouseWheelEvent, new MouseWheelEventHandler(DataGrid_MouseWheel), true);
            DG_Keyword.AddHandler(MouseWheelEvent, new MouseWheelEventHandler(DataGrid_MouseWheel), true);
            DG_Exposure.AddHandler(MouseWheelEvent, new MouseWheelEventHandler(DataGrid_MouseWheel), true);
        }

        private void LoadTargetCase(object obj)
        {
            // The key is the MD5 of the userid followed by today's UTC date in yyyy-MM-dd form, so
            // it changes each UTC day.
            string secretkey = CommonTool.EncryptionMD5(userid + DateTime.UtcNow.ToString("yyyy-MM-dd"));
            string uriPath = string.Format("/Port/LoadCasePK?userid={0}&secretkey={1}", userid, secretkey);
            try
            {
                string resultstr = WidgetTool.HttpClientGet(domain, uriPath);
                if (!string.IsNullOrEmpty(resultstr))
                {
                    result_json = JObject.Parse(resultstr);//得到返回的总得分结果
                    // The target fields are only overwritten when the response carries a success
                    // flag that parses as true; otherwise they keep their empty defaults.
                    if (result_json["success"] != null && bool.Parse(result_json["success"].ToString()))
                    {
                        target_companyname = result_json["domain_info"]["target_companyname"].ToString();
                        target_url = result_json["domain_info"]["target_url"].ToString();
                        target_seograde = JsonConvert.DeserializeObject<List<SeoGradeModel>>(result_json["target_seograde"].ToString());
                        target_keyword = JsonConvert.DeserializeObject<List<KeywordModel>>(result_json["target_keyword"].ToString());
                        target_alibi = JsonConvert.DeserializeObject<List<AlibiModel>>(result_json["target_alibi"].ToString());
                        // Controls belong to the UI thread, so the company name is posted through
                        // the Dispatcher instead of being set from this worker.
                        MainGd.Dispatcher.BeginInvoke(new Action(() =>
                        {
                            tb_targetcompany.Text = target_companyname;
                        }));
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure in the request or the parsing is logged on the UI thread. The workers
                // still run afterwards, against empty target data.
                MainGd.Dispatcher.BeginInvoke(new Action(() =>
                {
                    CommonTool.WriteError(GetType().FullName, "LoadTargetCase", App.Current.MainWindow, ex, true);
                }));
            }
        }

        private void DataGrid_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            // Subtracting Delta moves the view up for a forward wheel turn (positive Delta,
            // typically 120) and down for a backward one.
            scroll.ScrollToVerticalOffset(scroll.VerticalOffset - e.Delta);
        }

        /// <summary>
        /// The user's SEO score for the current run, starting at 100. btnGo_Click_1 resets it, and
        /// it is passed by ref into GradeTool.GetSeoItem, which may change it for each item.
        /// </summary>
        private double score = 100;
        private void CheckWebSiteGrade(object obj)
        {
            // Waits for the target data so that target_seograde and result_json are final before
            // comparing.
            load_thread.Join();
            try
            {
                bool isUserDomain = WidgetTool.CheckExitsUserDomain(Url);
                // The items from CompanySeoGradeItemInit act as the template. Each one is matched
                // by Title against the measured key/value pairs, which also include the LoadBeian
                // results appended next.
                List<SeoGradeModel> seoGrade = GradeTool.CompanySeoGradeItemInit();
                List<KeyValuePair<string, string>> list = GradeTool.CompanySeoGradeResult(Url, "");
                list.AddRange(WidgetTool.LoadBeian(Url));
                List<CasePKModel> pk_list = new List<CasePKModel>();
                foreach (SeoGradeModel item in seoGrade)
                {
                    CasePKModel model;
                    if (list.Where(x => x.Key == item.Title).Count() > 0)
                    {
                        // GetSeoItem returns JSON whose alter field becomes the displayed result.
                        // Only the first pair with a matching key is used.
                        JObject result = JObject.Parse(GradeTool.GetSeoItem(item.Type, list.Where(x => x.Key == item.Title).First(), ref score, isUserDomain));
                        item.Result = result["alter"].ToString();
                        bool b = bool.Parse(result["result"].ToString());
                        if (item.Result == "无法检测")
                        {
                            b = false;
                        }
                    }
                    else
                    {
                        // Items with no measured pair show the same marker used for undetectable
                        // results.
                        item.Result = "无法检测";
                    }

                    model = new CasePKModel();
                    // The target column is looked up by the same Title and falls back to the
                    // undetectable marker when the target case lacks the item.
                    if (target_seograde.Where(i => i.Title == item.Title).Count() > 0)
                        model.TargetResult = target_seograde.Where(i => i.Title == item.Title).First().Result;
                    else
                        model.TargetResult = "无法检测";
                    model.ContrastResult = item.Result;
                    model.Title = item.Title;
                    pk_list.Add(model);
                }
                MainGd.Dispatcher.BeginInvoke(new Action(() =>
                {
                    DG_List.ItemsSource = pk_list;
                    // The target website score comes straight from the server's
                    // target_grade.website value; the user's score is whatever GetSeoItem left in
                    // score.
                    tb_target_website.Content = "目标网站得分：" + result_json?["target_grade"]?["website"]?.ToString();
                    tb_contrast_website.Content = "您的网站得分：" + score;
                }));
                SetIsEnabled();
            }
            catch
            {
                // A failure still counts as a finished worker; otherwise the start button would
                // never come back.
                SetIsEnabled();
            }
        }

        private void SetIsEnabled()
        {
            // Interlocked keeps the increment atomic across the four worker threads. Only the call
            // that brings the count to exactly 4 re-enables the button, and that change is posted
            // to the UI thread.
            if (Interlocked.Increment(ref complete_count) == 4)
            {
                this.Dispatcher.BeginInvoke(new Action(() =>
                {
                    btnStart.IsEnabled = true;
                }));
            }
        }

        private void CheckKeyword(object obj)
        {
            load_thread.Join();
            try
            {
                List<Keyword> list = new List<Keyword>();
                // Starts from the keywords found on the site and appends the typed ones. The
                // full-width comma is turned into an ASCII comma, so either separator splits the
                // input.
                List<Keyword> siteKeyword = Seo.SiteKeyword(Url);
                string[] titles = this.Keywords.Replace("，", ",").Split(',');
                for (int j = 0; j < titles.Length; j++)
                {
                    string title = titles[j];
                    // Blank entries and titles already in the list are skipped, and the list grows
                    // as the loop runs, so typing a,,a adds a single a.
                    if ( ( siteKeyword.Where(i => i.Title == title).Count() > 0 ) || ( string.IsNullOrWhiteSpace(title) ) )
                    {
                        continue;
                    }
                    siteKeyword.Add(new Keyword()
                    {
                        Title = title
                    });
                }
                // Each keyword becomes three rows, one per engine, with PID 1 to 3 and a running
                // Index; two keywords give rows with Index 1 to 6. The engine name array has an
                // empty slot 0 so that PID indexes it directly.
                int index = 1;
                for (int i = 0; i < siteKeyword.Count; i++)
                {
                    for (int k = 1; k <= 3; k++)
                    {
                        Keyword keyword = new Keyword();
                        keyword.Index = index;
                        keyword.PID = k;
                        keyword.Name = siteKeyword[i].Title;
                        keyword.PC = (new string[] { string.Empty, "百度", "好搜", "搜狗" })[k];
                        list.Add(keyword);
                        index++;
                    }
                }

                for (int j = 0; j < list.Count; j++)
                {
                    // Each row is replaced by the ranked copy from Seo.RankingKeyword. An empty
                    // ranking is stored as the no-ranking text, which the grade below excludes.
                    list[j] = Seo.RankingKeyword(list[j], Url);
                    list[j].Raking = (string.IsNullOrEmpty(list[j].Raking) ? "暂无排名" : list[j].Raking);
                }

                List<CasePKModel> pk_list = new List<CasePKModel>();
                // One summary row per engine. The user's column is the number of rows queried for
                // that engine; the target's is the Number of the first target_keyword entry with
                // the same EngineType, or 0.
                for (int m = 1; m <= 3; m++)
                {
                    CasePKModel model = new CasePKModel();
                    model.ContrastResult = list.Where(i => i.PID == m).Count().ToString();
                    if (target_keyword.Where(i => i.EngineType == m).Count() > 0)
                    {
                        model.TargetResult = target_keyword.Where(i => i.EngineType == m).First().Number.ToString();
                    }
                    else
                        model.TargetResult = "0";
                    model.Title = (new string[] { "", "百度", "好搜", "搜狗" })[m];
                    pk_list.Add(model);
                }

                // Both grades give half a point per entry, cap at 20 and scale by 5, so they range
                // from 0 to 100. For example, 30 ranked rows give 15 and then 75, while 50 give
                // 25, capped to 20, then 100. The target side sums Number across its entries.
                double target_grade = 20;
                double target_points = target_keyword.Sum(i => i.Number) * 0.5;
                if (target_points < target_grade)
                    target_grade = target_points;
                target_grade *= 5;

                double compare_grade = 20;
                double compare_points = list.Where(m => m.Raking != "暂无排名").Count() * 0.5;
                if (compare_points < compare_grade)
                    compare_grade = compare_points;
                compare_grade *= 5;

                MainGd.Dispatcher.BeginInvoke(new Action(() =>
                {
                    DG_Keyword.ItemsSource = pk_list;
                    tb_target_keyword.Content = "目标网站得分：" + target_grade;
                    tb_contrast_keyword.Content = "您的网站得分：" + compare_grade;
                }));
                SetIsEnabled();
            }
            catch
            {
                SetIsEnabled();
            }
        }

        private void CheckExposure(object obj)
        {
            load_thread.Join();
            try
            {
                // Both company names are searched in double quotes with the description: prefix.
                // The query is URL-encoded as UTF-8, and then the whole encoded string is
                // upper-cased.
                string quoted = string.Format("\"{0}\"", target_companyname);
                string url = "https://www.baidu.com/s?wd=description:" + HttpUtility.UrlEncode(quoted, Encoding.GetEncoding("utf-8")).ToUpper();
                // The unit character is removed from the returned count text so
                // GetCaseExposureGrade can parse it. A non-numeric result makes the parse throw,
                // and this check then ends through the catch.
                string target_exposure = Seo.BaiduPaoguang(url).Replace("个", "");

                quoted = string.Format("\"{0}\"", CompanyName);
                url = "https://www.baidu.com/s?wd=description:" + HttpUtility.UrlEncode(quoted, Encoding.GetEncoding("utf-8")).ToUpper();
                string contrast_exposure = Seo.BaiduPaoguang(url).Replace("个", "");

                // Only the raw counts go into the grid; the grades go to the labels.
                int target_grade = GetCaseExposureGrade(target_exposure);
                int compare_grade = GetCaseExposureGrade(contrast_exposure);
                List<CasePKModel> pk_list = new List<CasePKModel>();
                CasePKModel model = new CasePKModel();
                model.Title = "曝光量";
                model.TargetResult = target_exposure;
                model.ContrastResult = contrast_exposure;
                pk_list.Add(model);

                MainGd.Dispatcher.BeginInvoke(new Action(() =>
                {
                    DG_Exposure.ItemsSource = pk_list;
                    tb_target_exposure.Content = "目标网站得分：" + target_grade;
                    tb_contrast_exposure.Content = "您的网站得分：" + compare_grade;
                }));
                SetIsEnabled();
            }
            catch
            {
                SetIsEnabled();
            }
        }

        private void CheckAlibi(object obj)
        {
            load_thread.Join();
            try
            {
                // Reads the list of recognised listing sites from the server and the search
                // results for the company name. A result is joined to a site when its Link
                // contains that site's WebSite.
                string json = WidgetTool.HttpClientGet(ConfigurationManager.AppSettings["Domain"], "api/Widget/GetHonourable");
                List<BaiduExposureItem> alibi_items = Seo.CompanyAlibiBaidu(CompanyName);
                List<EvvoTro_Honourable> honourablelist = JsonConvert.DeserializeObject<List<EvvoTro_Honourable>>(json);
                int contrast_stars = 0;
                // A result that matches several sites yields one row per match. GetStar receives
                // contrast_stars by ref for every joined row.
                var alibi_list = (from a in alibi_items
                                 from b in honourablelist
                                 where (a.Link.Contains(b.WebSite))
                                 select new { a, b }).Select(a => new
                                 {
                                     a.a.Type,
                                     a.a.Index,
                                     a.a.Link,
                                     a.a.Title,
                                     Level = a.b.Level,
                                     LevelStar = WidgetTool.GetStar(a.b.Level, ref contrast_stars),
                                     TypeName = a.b.TypeName
                                 }).ToList();

                List<CasePKModel> pk_list = new List<CasePKModel>();

                foreach (BaiduExposureItem item in alibi_items)
                {
                    // Results not joined above, identified by Index and Type, get a second, looser
                    // match.
                    if (alibi_list.Where(i => i.Index == item.Index && i.Type == item.Type).Count() == 0)
                    {
                        // Empty links and titles fall back to the user's own Url and company name,
                        // so a result without a link is then treated as the official site below.
                        item.Link = string.IsNullOrEmpty(item.Link) ? this.Url : item.Link;
                        item.Title = string.IsNullOrEmpty(item.Title) ? this.CompanyName : item.Title;
                        string link_substr = item.Link.IndexOf('.') > -1 ? item.Link.Substring(item.Link.IndexOf('.') + 1) : item.Link;
                        List<EvvoTro_Honourable> honourable_matches = honourablelist.Where(i => i.WebSite.Contains(link_substr)).ToList();
                        if (honourable_matches.Count() > 0)
                        {
                            EvvoTro_Honourable honourable = honourable_matches.First();
                            // This anonymous object has the same property names, types and order
                            // as the query's, so C# gives it the same type and it can be added to
                            // alibi_list.
                            var temp = new
                            {
                                item.Type,
                                item.Index,
                                item.Link,
                                item.Title,
                                Level = honourable.Level,
                                LevelStar = WidgetTool.GetStar(honourable.Level, ref contrast_stars),
                                TypeName = honourable.TypeName
                            };
                            alibi_list.Add(temp);
                            contrast_stars += temp.LevelStar;
                        }
                        else
                        {
                            // With no listed site, a link containing the user's Url counts as the
                            // official site with 5 stars; anything else scores 0.
                            var temp = new
                            {
                                item.Type,
                                item.Index,
                                item.Link,
                                item.Title,
                                Level = (item.Link.Contains(this.Url) ? "五星" : "0"),
                                LevelStar = (item.Link.Contains(this.Url) ? 5 : 0),
                                TypeName = (item.Link.Contains(this.Url) ? "官网" : "其他")
                            };
                            alibi_list.Add(temp);
                            contrast_stars += temp.LevelStar;
                        }
                    }
                }

                // Rows are shown in search-result order. The target column looks up target_alibi
                // by a WebSite equal to the Index text and falls back to the unknown text.
                foreach (var item in alibi_list.OrderBy(item => item.Index))
                {
                    CasePKModel model = new CasePKModel();
                    model.Title = item.Index.ToString();
                    if (target_alibi.Where(i => i.WebSite == item.Index.ToString()).Count() > 0)
                        model.TargetResult = target_alibi.Where(i => i.WebSite == item.Index.ToString()).First().TypeName;
                    else
                        model.TargetResult = "未知";
                    model.ContrastResult = item.TypeName;
                    pk_list.Add(model);
                }

                // Stars are capped at 20, then 5 is subtracted for a missing official-site entry
                // and 5 for a missing Baidu Baike entry; the result is floored at 0 and scaled by
                // 5. For example, 12 stars with an official site but no Baike entry give 7, then
                // 35.
                int compare_grade = 20;
                if (contrast_stars < compare_grade)
                    compare_grade = contrast_stars;

                if (alibi_list.Where(i => i.TypeName == "官网").Count() == 0)
                    compare_grade -= 5;
                if (alibi_list.Where(i => i.TypeName == "百度百科").Count() == 0)
                    compare_grade -= 5;

                compare_grade = compare_grade < 0 ? 0 : compare_grade;
                compare_grade *= 5;

                MainGd.Dispatcher.BeginInvoke(new Action(() =>
                {
                    DG_Alibi.ItemsSource = pk_list;
                    // The target listing score is read from the server's target_grade.alibi value
                    // rather than computed here.
                    tb_target_alibi.Content = "目标网站得分：" + result_json?["target_grade"]?["alibi"]?.ToString();
                    tb_contrast_alibi.Content = "您的网站得分：" + compare_grade;
                }));
                SetIsEnabled();
            }
            catch
            {
                SetIsEnabled();
            }
        }

        /// <summary>
        /// 获取曝光量的评分
        /// </summary>
        /// <param name="exposure">曝光量</param>
        /// <returns></returns>
        private int GetCaseExposureGrade(string exposure)
        {
            // Strips full-width and ASCII thousands separators first, so 1,234 parses as 1234.
            // Convert.ToInt32 throws on any other non-digit text, and the caller's catch handles
            // that.
            exposure = exposure.Replace("，", "").Replace(",", "");
            int expval = Convert.ToInt32(exposure);
            double grade = 0;
            // A piecewise scale from 0 to 100, with bands starting at 11, 21, 31 and so on. The
            // divisions are integer divisions, so 450 gives 11 + 150/20 = 11 + 7 = 18, and 150
            // gives 150/29 = 5.
            if (expval < 300)
            {
                grade = expval / 29;
            }
            else if ((expval >= 300) && (expval < 500))
            {
                grade = 11 + (expval - 300) / 20;
            }
            else if ((expval >= 500) && (expval < 700))
            {
                grade = 21 + (expval - 500) / 20;
            }
            else if ((expval >= 700) && (expval < 800))
            {
                grade = 31 + (expval - 700) / 10;
            }
            else if ((expval >= 800) && (expval < 1000))
            {
                grade = 41 + (expval - 800) / 20;
            }
            else if ((expval >= 1000) && (expval < 2000))
            {
                grade = 51 + (expval - 1000) / 100;
            }
            else if ((expval >= 2000) && (expval < 4000))
            {
                grade = 61 + (expval - 2000) / 200;
            }
            else if ((expval >= 4000) && (expval < 7000))
            {
                grade = 71 + (expval - 4000) / 300;
            }
            else if ((expval >= 7000) && (expval < 10000))
            {
                grade = 81 + (expval - 7000) / 300;
            }
            else if ((expval >= 10000) && (expval < 20000))
            {
                // In the top band, 10000 gives 91 and 19999 gives 91 + 9999/1249 = 91 + 8 = 99;
                // counts of 20000 and above give 100.
                grade = 91 + (expval - 10000) / 1249;
            }
            else if (expval >= 20000)
            {
                grade = 100;
            }
            return Convert.ToInt32(grade);
        }

        private void btnCase_Click_1(object sender, RoutedEventArgs e)
        {
            // In the Min window mode, the case page opens as a new tab in the Multiwindow, with
            // the button's Tag as the page url.
            if (XmlHelper.GetXmlValue(CommonTool.xmlPath, "WindowType") == "Min")
            {
                Multiwindow wd = CommonTool.GetMultiwindow();
                string url = (sender as Button).Tag.ToString();
                var page = CommonTool.page_list.FirstOrDefault(i => i.PageUrl == url);
                if (page != null)
                {
                    // Known pages get a tab id built from their PageID with the dashes removed;
                    // unknown ones get a random five-digit id and a generic title.
                    wd.AddTabItem("s" + page.PageID.ToString().Replace("-", ""), url, page.Title);
                }
                else
                {
                    wd.AddTabItem("s" + new Random().Next(10000, 99999), url, "案例展示");
                }
            }
            else
            {
                // In other modes, the hosting window is closed before the shared
                // CommonTool.btn_Click handler takes over.
                Window wd = Window.GetWindow(this);
                wd.Close();
                CommonTool.btn_Click(sender, e);
            }
        }
    }
}
