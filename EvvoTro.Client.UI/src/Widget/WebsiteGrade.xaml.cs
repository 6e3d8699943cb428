/*
 * Runs a three-group website check for the entered URL and shows each group in its own DataGrid
 * with counts of total, passed, failed and undetectable rows. The constructor and the start button
 * both go through CheckInit, which first looks the domain up on the server and then either rebinds
 * a cached result or calls CheckStart. CheckStart resets state and starts RunCheck on a background
 * thread, which fetches raw title/value pairs and passes groups 1, 2 and 3 in turn to
 * UpdateItemsSource. result_list, list and score are shared between that thread and the UI thread,
 * which is why grid binding is marshalled through the Dispatcher. After group 3 the whole result
 * is cached and the start button is re-enabled.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using EvvoTro.Client.Gather;
using EvvoTro.Client.UI.Tool;

namespace EvvoTro.Client.UI.Widget
{
    /// <summary>
    /// WebsiteGrade.xaml 的交互逻辑
    /// </summary>
    public partial class WebsiteGrade : Page
    {
        /// <summary>
        /// Key passed with Url to WidgetTool.ReadResult and WriteResult, so cached results are
        /// stored per page and per site.
        /// </summary>
        private string ItemName = "WebsiteGrade";
        /// <summary>
        /// Set by CheckInit; when true, group 1 rows that would fail are replaced in
        /// UpdateItemsSource with WidgetTool.GetResult text and marked as passed.
        /// </summary>
        private bool IsExistEvvotro = false;
        /// <summary>
        /// ischecked seeds the update checkbox, which decides in CheckInit whether a cached result
        /// may be reused; the check starts as soon as the page is built.
        /// </summary>
        public WebsiteGrade(bool? ischecked,string website)
        {
            InitializeComponent();
            chkUpdate.IsChecked = ischecked;
            txtUrl.Text = website;
            Url = WidgetTool.GetSiteUrl(txtUrl);
            CheckInit();
        }
        public string Url { get; set; }


        private void btnTree_Click_1(object sender, RoutedEventArgs e)
        {
            // Tag 1 to 3 selects a group; only that grid toggles, and every other grid is
            // collapsed, so at most one group is open. With Tag 2 and DG_List2 visible, all three
            // grids end collapsed with "+" labels.
            int type = Convert.ToInt32((sender as Button).Tag);
            for (int i = 1; i < 4; i++)
            {
                Label lbl = this.FindName("lblSpread" + i) as Label;
                if (i == type)
                {
                    DataGrid dg = this.FindName("DG_List" + type) as DataGrid;
                    if (dg.Visibility == System.Windows.Visibility.Visible)
                    {
                        dg.Visibility = System.Windows.Visibility.Collapsed;
                        lbl.Content = "+";
                    }
                    else
                    {
                        dg.Visibility = System.Windows.Visibility.Visible;
                        lbl.Content = "-";
                    }
                }
                else
                {
                    (this.FindName("DG_List" + i) as DataGrid).Visibility = System.Windows.Visibility.Collapsed;
                    lbl.Content = "+";
                }
            }
        }
        /// <summary>
        /// All rows of the three groups, told apart by Type 1 to 3; rows are added on the UI thread
        /// by InitItems and updated from the background thread by UpdateItemsSource.
        /// </summary>
        List<SeoGradeModel> result_list = new List<SeoGradeModel>();
        /// <summary>
        /// Raw check results from RunCheck; UpdateItemsSource matches a row to an entry by
        /// comparing Title with Key.
        /// </summary>
        private List<KeyValuePair<string, string>> list = new List<KeyValuePair<string, string>>();
        /// <summary>
        /// Passed by ref to GradeTool.GetSeoItem for every matched row.
        /// </summary>
        double score = 100;
        private void Page_Loaded_1(object sender, RoutedEventArgs e)
        {
            WidgetTool.FocusMsgInit("请输入公司网址，例如（www.vendor-two.example）", this.txtUrl, this);
            // Registered with handledEventsToo set to true, so wheel events the grid has already
            // handled still scroll the outer ScrollViewer.
            DG_List1.AddHandler(DataGrid.MouseWheelEvent, new MouseWheelEventHandler(DataGrid_MouseWheel), true);
            DG_List2.AddHandler(DataGrid.MouseWheelEvent, new MouseWheelEventHandler(DataGrid_MouseWheel), true);
            DG_List3.AddHandler(DataGrid.MouseWheelEvent, new MouseWheelEventHandler(DataGrid_MouseWheel), true);
        }
        private void DataGrid_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            // Delta is positive when the wheel rolls away from the user, so a Delta of 120 moves
            // the view up by 120.
            this.scroll.ScrollToVerticalOffset(this.scroll.VerticalOffset - e.Delta);
        }
        private void btnReturn_Click_1(object sender, RoutedEventArgs e)
        {
            WidgetTool.Redirect(this, sender);
        }

        private void btnStart_Click_1(object sender, RoutedEventArgs e)
        {
            Url = WidgetTool.GetSiteUrl(txtUrl);
            if (string.IsNullOrEmpty(Url))
            {
                CommonTool.AlertShow(System.Windows.Application.Current.MainWindow, "请输入公司网址，例如（www.vendor-two.example）");
                return;
            }
            else if (!WidgetTool.isHttp("http://" + Url))
            {
                CommonTool.AlertShow(System.Windows.Application.Current.MainWindow, "公司网址输入错误，请参考（www.vendor-two.example）");
                return;
            }
               
            CheckInit();
        }
        public string custXiongZhangHao = string.Empty;
        /// <summary>
        /// 是否存在该域名用户
        /// </summary>
        /// <param name="Url"></param>
        /// <returns></returns>
        public bool CheckExitsUserDomain(string Url)
        {
            bool exists = false;
            var postData = new Dictionary<string, string> { { "url", Url } };
            // Posts the url to the "Widget/ExitsUserDomain" path of the Domain app setting; a null
            // response, a missing success field or success false leave exists false.
            var response = WidgetTool.HttpClientPost_GetJObject(System.Configuration.ConfigurationManager.AppSettings["Domain"], "Widget/ExitsUserDomain", postData);
            if (response != null && response["success"] != null && bool.Parse(response["success"].ToString()))
            {
                exists = true;
                custXiongZhangHao = response["custXiongZhangHao"].ToString();
            }
            // Hosts containing either fixed fragment count as existing whatever the server said,
            // and this overwrites any custXiongZhangHao value from the response.
            if (Url.IndexOf("vendor-one.example") > -1 || Url.IndexOf("vendor-two.example") > -1)
            {
                exists = true;
                custXiongZhangHao = "T云营销";
            }
            return exists;
        }
        private void CheckInit()
        {
          
            // This runs synchronously before the dispatched work, so IsExistEvvotro and
            // custXiongZhangHao are set before RunCheck starts.
            IsExistEvvotro=CheckExitsUserDomain(Url);
          
            // Queued on the UI dispatcher, so it runs after the current handler or constructor
            // returns, with the controls already created.
            this.MainGd.Dispatcher.BeginInvoke(new Action(() =>
            { 
                try
                {
                    string cache = WidgetTool.ReadResult(ItemName, Url);
                    // The cache is used only when present and the checkbox is exactly false; a
                    // null IsChecked from a three-state box fails the comparison and forces a
                    // fresh check.
                    if (!string.IsNullOrEmpty(cache) && chkUpdate.IsChecked==false)
                    {
                        result_list = JsonConvert.DeserializeObject<List<SeoGradeModel>>(cache);
                        for (int i = 1; i < 4; i++)
                        {
                           
                            BindItemSource(i);
                        }
                        // BindItemSource has made each grid visible, so groups 2 and 3 are
                        // collapsed again and only group 1 is shown expanded.
                        DG_List2.Visibility = DG_List3.Visibility = System.Windows.Visibility.Collapsed;
                        lblSpread1.Content = "-";
                        lblSpread2.Content = lblSpread3.Content = "+";
                    }
                    else
                    {
                        CheckStart();
                    }
                }
                catch
                {
                    CheckStart();
                }
            }));
        }
        private void CheckStart()
        {
            // Stays disabled until UpdateItemsSource re-enables it after group 3.
            btnStart.IsEnabled = false;
            result_list = new List<SeoGradeModel>();
            list = new List<KeyValuePair<string, string>>();
            DG_List3.ItemsSource = null;
            DG_List2.ItemsSource = DG_List1.ItemsSource = null;
            //初始化列表
            InitItems(1);
            //开始检测
            new System.Threading.Thread(this.RunCheck).Start();
        }
        /// <summary>
        /// Runs on the background thread started by CheckStart, once per group in the order 1, 2,
        /// 3.
        /// </summary>
        private void UpdateItemsSource(int type)
        {

            // Groups 2 and 3 add their rows through Dispatcher.BeginInvoke, so the rows are not in
            // result_list yet when InitItems returns. After the sleep, an empty call at the same
            // priority waits until the UI thread has added them, so the loop below finds them all.
            if (type > 1)
            {
                InitItems(type);
                System.Threading.Thread.Sleep(3500);
                this.Dispatcher.Invoke(new Action(() => { }), System.Windows.Threading.DispatcherPriority.Normal);
            }
            // Each row of the group loses its spinner and shows a result; a row whose Title has a
            // match in list is graded by GetSeoItem, whose JSON gives the text in "alter" and pass
            // or fail in "result", and a "无法检测" text always counts as failed. A row with no match
            // fails.
            foreach (var model in result_list.Where(i => i.Type == type))
            {
                model.RotateDisplay = "Collapsed";
                model.ResultDisplay = "Visible";
                model.UpdateItemDisplay = "Collapsed";
                if (list.Where(x => x.Key == model.Title).Count() > 0)
                {
                    string json = GradeTool.GetSeoItem(model.Type, list.Where(x => x.Key == model.Title).First(), ref score);
                    JObject jobj = JObject.Parse(json);
                    model.Result = jobj["alter"].ToString();
                    bool result = bool.Parse(jobj["result"].ToString());
                    if (model.Result == "无法检测")
                    {
                        result = false;
                    }
                    model.ResultImgUrl = result ? "/images/znpc/arrow-icon-16.png" : "/images/znpc/arrow-icon-18.png";
                }
                else
                {
                    model.ResultImgUrl = "/images/znpc/arrow-icon-18.png";
                }
                // Only group 1 is overridden, and only rows that ended with the fail icon.
                if (IsExistEvvotro && type == 1 && model.ResultImgUrl == ("/images/znpc/arrow-icon-18.png"))
                {
                    model.Result = WidgetTool.GetResult(model.Title);
                    model.ResultImgUrl = "/images/znpc/arrow-icon-16.png";
                }
            }
            //网站备案 性质
            if (result_list.Where(i => i.Title == "网站备案").Count() > 0)
            {
                if (result_list.Where(i => i.Title == "性质").Count() > 0)
                {
                    if (result_list.Where(i => i.Title == "网站备案").First().ResultImgUrl == "/images/znpc/arrow-icon-16.png")
                    {
                        result_list.Where(i => i.Title == "性质").First().ResultImgUrl = "/images/znpc/arrow-icon-16.png";
                        result_list.Where(i => i.Title == "性质").First().Result = "企业";
                    }
                    else if (string.IsNullOrWhiteSpace(result_list.Where(i => i.Title == "性质").First().Result))
                    {
                        result_list.Where(i => i.Title == "性质").First().Result = "无";
                    }
                }
            }

            // Binding must happen on the UI thread; the short sleep lets the queued bind run
            // before the next group begins.
            this.Dispatcher.BeginInvoke(new Action(() =>
            {
                BindItemSource(type);
            }));
            System.Threading.Thread.Sleep(500);
            if (type == 3)
            {
                // The full result_list is cached under ItemName and Url, which CheckInit reads
                // back on later runs.
                string json = JsonConvert.SerializeObject(result_list,
            Newtonsoft.Json.Formatting.Indented);
                WidgetTool.WriteResult(ItemName, Url, json);
                this.Dispatcher.BeginInvoke(new Action(() =>
                {
                    btnStart.IsEnabled = true;
                }));

            }
        }

        /// <summary>
        /// Must run on the UI thread. Failed rows include the "无法检测" ones, so the error figure
        /// subtracts them: 8 rows with 2 passed and 6 failed, 1 of them undetectable, show 8 total,
        /// 1 alert, 5 errors, 2 successes. Rows without an icon count only in the total.
        /// </summary>
        private void BindItemSource(int type)
        {
            SetDisplay(type);
            (this.FindName("DG_List" + type) as DataGrid).ItemsSource =
            result_list.Where(i => i.Type == type);
            (this.FindName("DG_List" + type) as DataGrid).Visibility = System.Windows.Visibility.Visible;
            int alert = result_list.Where(i => i.Type == type && i.Result == "无法检测").Count();
            int allcount = result_list.Where(i => i.Type == type).Count();
            int failed = result_list.Where(i => i.Type == type && i.ResultImgUrl == "/images/znpc/arrow-icon-18.png").Count();
            int correct = result_list.Where(i => i.Type == type && i.ResultImgUrl == "/images/znpc/arrow-icon-16.png").Count();
            (this.FindName("TB_Allcount" + type) as TextBlock).Text = allcount.ToString();
            (this.FindName("TB_Alert" + type) as TextBlock).Text = alert.ToString();
            (this.FindName("TB_Error" + type) as TextBlock).Text = (failed - alert).ToString();
            (this.FindName("TB_Sucess" + type) as TextBlock).Text = correct.ToString();

        }
        /// <summary>
        /// Changes only the "+" and "-" labels; grid visibility is set by the callers.
        /// </summary>
        private void SetDisplay(int type)
        {
            for (int i = 1; i < 4; i++)
            {
                if (i == type)
                    (this.FindName("lblSpread" + type) as Label).Content = "-";
                else
                    (this.FindName("lblSpread" + i) as Label).Content = "+";
            }
        }
        /// <summary>
        /// Group 1 has 14 fixed titles and groups 2 and 3 have 8 each; these titles must equal the
        /// keys in list for a row to be graded.
        /// </summary>
        private void InitItems(int type)
        {
            try
            {
                string titles = string.Empty;
                switch (type)
                {
                    case 1:
                        titles = "目录层级,内部链接,伪静态,状态码,Robots文件是否屏蔽全站,h标签,alt标签,是否有iframe,是否有flash,标题长度,关键字长度,描述长度,404页面,sitemap页面";
                        break;
                    case 2:
                        titles = "百度收录数量,百度反链数量,360收录数量,360反链数量,搜狗收录数量,搜狗反链数量,site域名百度是否排第一,百度权重";
                        break;
                    case 3:
                        titles = "网页打开速度,编码格式,页面大小,网站备案,域名年龄,性质,网站域名,过期时间";
                        break;
                }
                // Rows are added on the UI thread; when group 2 or 3 appears, the previous group's
                // grid is collapsed, so the group being checked is the one shown.
                this.Dispatcher.BeginInvoke(new Action(() =>
                {
                    if (!string.IsNullOrEmpty(titles))
                    {
                        foreach (var title in titles.Split(','))
                        {
                            result_list.Add(new SeoGradeModel()
                            {
                                Title = title,
                                Type = type,
                                RotateDisplay = "Visible",
                                ResultDisplay = "Collapsed",
                                UpdateItemDisplay = "Collapsed"
                            });
                        }
                        BindItemSource(type);
                        switch (type)
                        {
                            case 2:
                                DG_List1.Visibility = System.Windows.Visibility.Collapsed;
                                break;
                            case 3:
                                DG_List2.Visibility = System.Windows.Visibility.Collapsed;
                                break;
                        }
                    }
                }));

            }
            catch (Exception ex)
            {
                // Logs errors thrown here; exceptions inside the queued delegate run later on the
                // dispatcher and are not caught by this block.
                CommonTool.WriteError(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.FullName, System.Reflection.MethodBase.GetCurrentMethod().Name, System.Windows.Application.Current.MainWindow, ex, true);
            }
        }
        private void RunCheck(object obj)
        {
            // custXiongZhangHao was set by CheckInit before this thread started; the filing pairs
            // from LoadBeian are appended to the same lookup list.
            list = GradeTool.CompanySeoGradeResult(Url, custXiongZhangHao);
            list.AddRange(WidgetTool.LoadBeian(Url));
            UpdateItemsSource(1);
            UpdateItemsSource(2);
            UpdateItemsSource(3);
        }
    }


}
