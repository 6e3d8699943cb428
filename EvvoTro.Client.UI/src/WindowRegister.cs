/*
 * Registration form logic for both registration windows, plus helpers that the login windows
 * reuse: window setup, sending the SMS code with a countdown, and the backend POST wrapper that
 * turns failures into alerts. The three industry combo boxes work as a cascade: loading the window
 * fills the first level from the backend, and each selection reloads the next level and clears the
 * levels below it. Registering checks the fields in a fixed order, sends the deepest industry
 * chosen and, on success, opens the login window of the same size.
 */
namespace EvvoTro.Client.UI
{
    using System;
    using System.Collections.Generic;
    using System.Configuration;
    using System.Linq;
    using System.Text.RegularExpressions;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Threading;
    using EvvoTro.Client.UI.PublicControl;
    using EvvoTro.Client.UI.Tool;
    using Newtonsoft.Json.Linq;

    /// <summary>
    /// 注册窗口（MinRegister、Register）的表单逻辑，控件按名称查找
    /// </summary>
    public class WindowRegister
    {
        #region 变量

        /// <summary>
        /// 输入框和提示文字
        /// </summary>
        private static readonly string[][] Hints =
        {
            new[] { "txtLoginName", "请输入账号" }, new[] { "txtPassword", "请输入密码" }, new[] { "txtPasswordTwo", "请再次输入密码" },
            new[] { "txtCompanyName", "请输入公司名称" }, new[] { "txtAgentID", "请输入代理识别码" }, new[] { "txtMobile", "请输入手机号码" },
            new[] { "txtCode", "验证码" }
        };

        /// <summary>
        /// 注册窗口
        /// </summary>
        private readonly Window window;

        /// <summary>
        /// 三级行业下拉框
        /// </summary>
        private readonly ComboBox[] classes;

        #endregion

        #region 构造函数

        /// <summary>
        /// 构造函数（在窗口的InitializeComponent之后）
        /// </summary>
        public WindowRegister(Window window)
        {
            this.window = window;
            // The order matters: index 0 is the top level, and cbClass_SelectionChanged finds a
            // box's level from its position in this array.
            classes = new[] { "cbClass0", "cbClass1", "cbClass2" }.Select(n => (ComboBox)window.FindName(n)).ToArray();
        }

        #endregion

        #region 事件

        /// <summary>
        /// 加载：输入提示、一级行业
        /// </summary>
        public void EvvoTroWindow_Loaded_1(object sender, RoutedEventArgs e)
        {
            InitWindow(window);
            foreach (string[] hint in Hints)
            {
                // Each pair is a control name and then its hint text; every named control must
                // exist in the window.
                CommonTool.FocusMsgInit(false, hint[1], (Control)window.FindName(hint[0]), window);
            }
            // Parent id "0" asks for the top-level industries.
            LoadIndustry(classes[0], "0");
        }

        /// <summary>
        /// 行业选择：填充下一级，清空再下一级
        /// </summary>
        public void cbClass_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The sender's position gives its level. Choosing at level 0 clears levels 1 and 2,
            // then refills level 1.
            int level = Array.IndexOf(classes, sender);
            for (int i = level + 1; i < classes.Length; i++)
            {
                classes[i].ItemsSource = null;
            }
            ComboBoxItem item = classes[level].SelectedItem as ComboBoxItem;
            // The last box has no next level, and a cleared selection loads nothing.
            if (item != null && level + 1 < classes.Length)
            {
                // The chosen item's Tag holds its industry ID, which becomes the parent id for the
                // next level.
                LoadIndustry(classes[level + 1], item.Tag.ToString());
            }
        }

        /// <summary>
        /// 发送验证码
        /// </summary>
        public void btnSendCode_Click(object sender, RoutedEventArgs e)
        {
            // Same helper as the login window, using this form's mobile box.
            SendCode(window, (TextBox)window.FindName("txtMobile"), (Button)sender);
        }

        /// <summary>
        /// 注册，成功后打开同样大小的登录窗口
        /// </summary>
        public void btnRegister_Click_1(object sender, RoutedEventArgs e)
        {
            // The password is compared as typed, not trimmed, with the confirmation box.
            string password = ((PasswordBox)window.FindName("txtPassword")).Password;
            // Takes the deepest level that has a selection, so choosing only a top-level industry
            // is accepted. With levels 0 and 1 chosen, the level-1 item is sent.
            ComboBoxItem industry = classes.Select(c => c.SelectedItem as ComboBoxItem).LastOrDefault(i => i != null);
            // Checks run in order and report only the first failure. The agent ID is not checked,
            // so it may be empty.
            string msg = Text("txtLoginName") == "" ? "请输入账号"
                : password == "" ? "请输入密码"
                : password != ((PasswordBox)window.FindName("txtPasswordTwo")).Password ? "两次输入的密码不一致"
                : Text("txtCompanyName") == "" ? "请输入公司名称"
                : industry == null ? "请选择行业"
                : !Regex.IsMatch(Text("txtMobile"), @"^\d{11}$") ? "请输入11位手机号码"
                : Text("txtCode") == "" ? "请输入验证码" : null;
            if (msg != null)
            {
                CommonTool.AlertShow(window, msg);
                return;
            }
            // Fields are read again through Text, so the trimmed values are sent.
            JObject result = Post(window, "Public/Register", new Dictionary<string, string>
            {
                { "LoginName", Text("txtLoginName") }, { "Password", password }, { "CompanyName", Text("txtCompanyName") },
                { "IndustryID", industry.Tag.ToString() }, { "AgentID", Text("txtAgentID") }, { "Mobile", Text("txtMobile") }, { "Code", Text("txtCode") }
            });
            if (result != null)
            {
                // Post has already shown any failure, so only success is handled here.
                CommonTool.AlertShow(window, "注册成功，请登录");
                ((Head)window.FindName("Head")).OpenWindow(window, true, window is MinRegister ? "MinLogin" : "Login");
            }
        }

        #endregion

        #region 公共方法

        /// <summary>
        /// 登录注册窗口加载：皮肤背景；完整窗口的横幅（经Head.OpenWindow打开时已由Head放好）
        /// </summary>
        internal static void InitWindow(Window window)
        {
            ((FrameworkElement)window.FindName("grid_backgroud")).DataContext = CommonTool.ClientChooseStyle();
            // The as cast gives null in windows without Frame_Main, which skip the banner. A frame
            // that already has content is left as it is.
            Frame frame = window.FindName("Frame_Main") as Frame;
            if (frame != null && frame.Content == null)
            {
                ((Head)window.FindName("Head")).UpdateHtml(window);
            }
        }

        /// <summary>
        /// 发送验证码到11位手机号，按钮倒计时60秒
        /// </summary>
        internal static void SendCode(Window window, TextBox mobile, Button button)
        {
            // Needs exactly 11 digits after trimming, and the same trimmed text is sent.
            if (!Regex.IsMatch(mobile.Text.Trim(), @"^\d{11}$"))
            {
                CommonTool.AlertShow(window, "请输入11位手机号码");
                return;
            }
            // No countdown starts when the request fails, so the user can try again at once.
            if (Post(window, "Public/SendCode", new Dictionary<string, string> { { "Mobile", mobile.Text.Trim() } }) == null)
            {
                return;
            }
            // Keeps the original caption to put back when the countdown ends.
            object content = button.Content;
            int seconds = 60;
            button.IsEnabled = false;
            button.Content = seconds + "秒后重发";
            // DispatcherTimer raises Tick on the UI thread, so the handler can change the button
            // directly.
            DispatcherTimer timer = new DispatcherTimer { Interval = TimeSpan.FromSeconds(1) };
            timer.Tick += (s, a) =>
            {
                // The count goes down before the test: the first tick shows 59, and the tick that
                // reaches 0 stops the timer and restores the button about 60 seconds after
                // sending.
                if (--seconds > 0)
                {
                    button.Content = seconds + "秒后重发";
                }
                else
                {
                    timer.Stop();
                    button.Content = content;
                    button.IsEnabled = true;
                }
            };
            timer.Start();
        }

        /// <summary>
        /// 向后台提交表单；成功时返回结果，否则提示原因并返回null
        /// </summary>
        internal static JObject Post(Window window, string path, Dictionary<string, string> data)
        {
            // Every call goes to the backend address in the Domain app setting.
            JObject result = WidgetTool.HttpClientPost_GetJObject(ConfigurationManager.AppSettings["Domain"], path, data);
            if (result == null)
            {
                CommonTool.AlertShow(window, "无法连接服务器，请稍后再试");
            }
            else if (!(bool)result["success"])
            {
                // The reply must have a boolean success field. When success is false, its msg is
                // shown and the result is turned into null, like a connection failure.
                CommonTool.AlertShow(window, result["msg"].ToString());
                result = null;
            }
            return result;
        }

        #endregion

        #region 私有方法

        /// <summary>
        /// 文本框内容（去掉首尾空格）
        /// </summary>
        private string Text(string name)
        {
            return ((TextBox)window.FindName(name)).Text.Trim();
        }

        /// <summary>
        /// 下级行业填入下拉框
        /// </summary>
        private void LoadIndustry(ComboBox box, string parentId)
        {
            try
            {
                // Each entry's Name becomes the item text, and its ID becomes the Tag that
                // cbClass_SelectionChanged uses as the next parent id.
                box.ItemsSource = JArray.Parse(WidgetTool.HttpClientGet(ConfigurationManager.AppSettings["Domain"], "Public/IndustryList?parentId=" + parentId))
                    .Select(i => new ComboBoxItem { Content = i["Name"].ToString(), Tag = i["ID"].ToString() }).ToList();
            }
            catch (Exception ex)
            {
                // Network and parse errors are logged through CommonTool.WriteError. The box keeps
                // its current items, which are empty for a level that was just cleared.
                CommonTool.WriteError(GetType().FullName, "LoadIndustry", window, ex, true);
            }
        }

        #endregion
    }
}
