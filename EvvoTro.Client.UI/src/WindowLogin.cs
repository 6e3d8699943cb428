/*
 * Form logic shared by both login windows, which pass their events to it. Controls are looked up
 * by name on each use, so every window must define the names used here. A login posts either
 * account and password or phone and code through WindowRegister.Post. It then stores the returned
 * ticket, user and page list in CommonTool, saves the login name and the first login time in the
 * user XML file, and opens the main window in the size saved there.
 */
namespace EvvoTro.Client.UI
{
    using System;
    using System.Collections.Generic;
    using System.Text.RegularExpressions;
    using System.Windows;
    using System.Windows.Controls;
    using EvvoTro.Client.UI.PublicControl;
    using EvvoTro.Client.UI.Tool;
    using Newtonsoft.Json.Linq;

    /// <summary>
    /// 登录窗口（MinLogin、Login）的表单逻辑，控件按名称查找
    /// </summary>
    public class WindowLogin
    {
        #region 变量

        /// <summary>
        /// 登录窗口
        /// </summary>
        private readonly Window window;

        #endregion

        #region 构造函数

        /// <summary>
        /// 构造函数（在窗口的InitializeComponent之后）
        /// </summary>
        public WindowLogin(Window window)
        {
            this.window = window;
        }

        #endregion

        #region 事件

        /// <summary>
        /// 加载：输入提示，上次的登录名
        /// </summary>
        public void EvvoTroWindow_Loaded_1(object sender, RoutedEventArgs e)
        {
            // Applies the skin background and the banner, using the same code as the registration
            // windows.
            WindowRegister.InitWindow(window);
            TextBox name = (TextBox)window.FindName("txtLoginName");
            // Fills in the login name that the last successful login saved; it is empty on first
            // run.
            name.Text = XmlHelper.GetXmlValue(CommonTool.xmlPath, "LoginName");
            CommonTool.FocusMsgInit(false, "请输入账号", name, window);
            CommonTool.FocusMsgInit(false, "请输入密码", (Control)window.FindName("txtPassword"), window);
            // Phone and code hints are set only when the window has a txtPhone text box.
            if (window.FindName("txtPhone") is TextBox phone)
            {
                CommonTool.FocusMsgInit(false, "请输入手机号码", phone, window);
                CommonTool.FocusMsgInit(false, "验证码", (Control)window.FindName("txtCode"), window);
            }
        }

        /// <summary>
        /// 发送验证码（手机登录）
        /// </summary>
        public void btnSendCode_Click(object sender, RoutedEventArgs e)
        {
            // Uses the registration helper, which checks for 11 digits and runs the 60-second
            // countdown on the button that was clicked.
            WindowRegister.SendCode(window, (TextBox)window.FindName("txtPhone"), (Button)sender);
        }

        /// <summary>
        /// 登录：账号密码，或手机号验证码（btnPhoneLogin）；成功后按WindowType打开主窗口
        /// </summary>
        public void btnLogin_Click(object sender, RoutedEventArgs e)
        {
            Dictionary<string, string> data;
            string msg;
            // The name of the clicked button chooses the mode, so both login buttons share this
            // handler.
            if (((FrameworkElement)sender).Name == "btnPhoneLogin")
            {
                data = new Dictionary<string, string> { { "Mobile", Text("txtPhone") }, { "Code", Text("txtCode") } };
                // Checks stop at the first problem: a phone that is not exactly 11 digits is
                // reported before an empty code.
                msg = !Regex.IsMatch(data["Mobile"], @"^\d{11}$") ? "请输入11位手机号码" : data["Code"] == "" ? "请输入验证码" : null;
            }
            else
            {
                // The password is read from the PasswordBox as typed and is not trimmed, unlike
                // the login name.
                data = new Dictionary<string, string> { { "LoginName", Text("txtLoginName") }, { "Password", ((PasswordBox)window.FindName("txtPassword")).Password } };
                msg = data["LoginName"] == "" ? "请输入账号" : data["Password"] == "" ? "请输入密码" : null;
            }
            if (msg != null)
            {
                CommonTool.AlertShow(window, msg);
                return;
            }
            // Post has already shown an alert for a connection error or a false success, so this
            // returns without another message.
            JObject result = WindowRegister.Post(window, "Public/Login", data);
            if (result == null)
            {
                return;
            }
            CommonTool.loginUser = result;
            // The reply must carry ticket, pages and data.LoginName; if one is missing, this line
            // throws.
            CommonTool.Ticket = result["ticket"].ToString();
            CommonTool.page_list = result["pages"].ToObject<List<EvvoTro_User_Page>>();
            // Saves the name the server returned, not the typed text, for the next prefill.
            XmlHelper.SetXmlValue(CommonTool.xmlPath, "LoginName", result["data"]["LoginName"].ToString());
            // FirstLogin is written only while it is empty, so later logins keep the first
            // timestamp.
            if (string.IsNullOrEmpty(XmlHelper.GetXmlValue(CommonTool.xmlPath, "FirstLogin")))
            {
                XmlHelper.SetXmlValue(CommonTool.xmlPath, "FirstLogin", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            }
            ((Head)window.FindName("Head")).OpenWindow(window, true, XmlHelper.GetXmlValue(CommonTool.xmlPath, "WindowType") == "Max" ? "MainWindow" : "MinMainWindow");
        }

        /// <summary>
        /// 打开同样大小的注册窗口
        /// </summary>
        public void btnRegister_Click(object sender, RoutedEventArgs e)
        {
            ((Head)window.FindName("Head")).OpenWindow(window, true, window is MinLogin ? "MinRegister" : "Register");
        }

        #endregion

        #region 私有方法

        /// <summary>
        /// 文本框内容（去掉首尾空格）
        /// </summary>
        private string Text(string name)
        {
            // The FindName result is cast directly, so a missing control or one that is not a
            // TextBox throws.
            return ((TextBox)window.FindName(name)).Text.Trim();
        }

        #endregion
    }
}
