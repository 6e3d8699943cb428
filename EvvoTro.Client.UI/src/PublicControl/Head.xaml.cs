/*
 * Window header shared by the login and register windows (full and "Min" compact variants) and
 * other windows. It switches between window variants, saving the choice as WindowType in User.xml.
 * OpenWindow finds an open window by type name, or creates one by reflection, then reapplies theme
 * resources and input hints through LoadDictionary. The skin button opens SkinPeeler, reloads the
 * theme and rebuilds the embedded banner browser. Whether CommonTool.loginUser is set decides
 * which buttons show and whether closing hides the window or shuts the application down.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using CefSharp.Wpf;
using EvvoTro.Client.TabControl;
using EvvoTro.Client.UI.Tool;

namespace EvvoTro.Client.UI.PublicControl
{
    /// <summary>
    /// Head.xaml 的交互逻辑
    /// </summary>
    public partial class Head : UserControl
    {
        public Head()
        {
            InitializeComponent();
        }
        public bool isLoginWindow = false;

        /// <summary>
        /// 退出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnExit_Click_1(object sender, RoutedEventArgs e)
        {
            CommonTool.LoginOut();
        }

        /// <summary>
        /// Settings file beside the executable; the switch button writes the WindowType key here.
        /// </summary>
        private string xmlPath = AppDomain.CurrentDomain.BaseDirectory + "/User.xml";
        /// <summary>
        /// 切换登陆注册窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSwitchover_Click(object sender, RoutedEventArgs e)
        {
            Window currentWindow = Window.GetWindow(this);
            string winName = currentWindow.GetType().Name;
            // The four login and register names map to their counterparts: MinLogin becomes Login,
            // Register becomes MinRegister. Any other window name passes through unchanged and is
            // reopened under the same name.
            if (winName == "MinLogin")
            {
                winName = "Login";
            }
            else if (winName == "Login")
            {
                winName = "MinLogin";
            }
            else if (winName == "MinRegister")
            {
                winName = "Register";
            }
            else if (winName == "Register")
            {
                winName = "MinRegister";
            }
            // For example, leaving MinLogin gives "Login", which has no "Min", so WindowType is
            // saved as "Max".
            if (winName.Contains("Min"))
            {
                XmlHelper.SetXmlValue(xmlPath, "WindowType", "Min");
            }
            else
            {
                XmlHelper.SetXmlValue(xmlPath, "WindowType", "Max");
            }
            OpenWindow(currentWindow, true, winName);
        }

        /// <summary>
        /// 窗口转换方法
        /// </summary>
        /// <param name="window">当前窗口</param>
        /// <param name="isNamespace">是否需要添加命名空间</param>
        /// <param name="winName">窗口名称</param>
        public void OpenWindow(Window window, bool isNamespace, string winName)
        {
            try
            {
                // Login windows are hidden, not closed, so they stay in
                // Application.Current.Windows and the search below can reuse them. Other windows
                // are closed.
                if (window.GetType().Name == "Login" || window.GetType().Name == "MinLogin") window.Hide();
                else window.Close();
                EvvoTroWindow mainWin = null;
                // Matches on the simple type name; if several windows match, the last one found
                // wins.
                foreach (Window win in Application.Current.Windows)
                {
                    if (win.GetType().Name == winName) mainWin = (EvvoTroWindow)win;
                }
                if (mainWin == null)
                {
                    Type t = window.GetType();
                    System.Reflection.Assembly assembly = t.Assembly;
                    // CreateInstance needs the full type name and looks only in the current
                    // window's assembly; an unknown name yields null and the Show call then
                    // fails into the catch.
                    if (isNamespace) winName = t.Namespace + "." + winName;
                    // A created type that is not an EvvoTroWindow makes this cast throw, which the
                    // catch logs.
                    mainWin = (EvvoTroWindow)assembly.CreateInstance(winName);
                    //需要刷新主题
                    LoadDictionary(mainWin);
                    mainWin.Show();
                }
                else
                {
                    //需要刷新主题
                    LoadDictionary(mainWin);
                    mainWin.Show();
                }
                // Later code reads Application.Current.MainWindow, for example Bottom finding
                // Frame_Main and WidgetHead reshowing it, so the new window must be set here.
                Application.Current.MainWindow = mainWin;
                // Contains matches both the plain name and the namespace-qualified name built
                // above.
                if (winName.Contains("MinMainWindow"))
                {
                    double WorkingAreawidth = System.Windows.Forms.SystemInformation.WorkingArea.Width;
                    double WorkingAreaheight = System.Windows.Forms.SystemInformation.WorkingArea.Height;
                    mainWin.WindowStartupLocation = WindowStartupLocation.Manual;
                    // The window is placed at the right edge with a 100-unit gap and centred
                    // vertically, after Show. For example, a 1920x1040 working area, getDpi 1, and
                    // a 300x600 window give Left 1520 and Top 220.
                    mainWin.Left = WorkingAreawidth / CommonTool.getDpi() - mainWin.Width - 100;
                    mainWin.Top = (WorkingAreaheight / CommonTool.getDpi() - mainWin.Height) / 2;
                    Application.Current.MainWindow = mainWin;
                }
            }
            catch (Exception ex)
            {
                // Failures are logged with this class and method name, against the current main
                // window.
                CommonTool.WriteError(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.FullName, System.Reflection.MethodBase.GetCurrentMethod().Name, Application.Current.MainWindow, ex, true);
            }
        }

        /// <summary>
        /// Reloads the shared theme dictionaries first. For Login and Register it also rebuilds the
        /// banner, rebinds the background and resets the input hints. Any exception after the
        /// reload is swallowed, so a partly set up window still opens.
        /// </summary>
        private void LoadDictionary(EvvoTroWindow window)
        {
            CommonTool.LoadDictionary();
            try
            {
                string winType = window.GetType().Name;
                if (winType == "Login" || winType == "Register")
                {
                    UpdateHtml(window);
                    if (winType == "Register")
                    {
                        Register c = window as Register;
                        c.grid_backgroud.DataContext = CommonTool.ClientChooseStyle();
                        bool isShow = false;
                        CommonTool.FocusMsgInit(isShow, "请输入账号", c.txtLoginName, c);
                        CommonTool.FocusMsgInit(isShow, "请输入密码", c.txtPassword, c);
                        CommonTool.FocusMsgInit(isShow, "请再次输入密码", c.txtPasswordTwo, c);
                        CommonTool.FocusMsgInit(isShow, "请输入公司名称", c.txtCompanyName, c);
                        CommonTool.FocusMsgInit(isShow, "请输入代理识别码", c.txtAgentID, c);
                        CommonTool.FocusMsgInit(isShow, "请输入手机号码", c.txtMobile, c);
                        CommonTool.FocusMsgInit(isShow, "验证码", c.txtCode, c);
                    }
                    else
                    {
                        Login c = window as Login;
                        c.grid_backgroud.DataContext = CommonTool.ClientChooseStyle();
                        // Login hints are reset only when both the name and password boxes already
                        // contain text.
                        if (!string.IsNullOrEmpty(c.txtLoginName.Text) && !string.IsNullOrEmpty(c.txtPassword.Password))
                        {
                            bool isShow = false;
                            CommonTool.FocusMsgInit(isShow, "请输入账号", c.txtLoginName, c);
                            CommonTool.FocusMsgInit(isShow, "请输入密码", c.txtPassword, c);
                        }
                    }
                }
            }
            catch
            { }
        }

        private void btnSkin_Click_1(object sender, RoutedEventArgs e)
        {
            SkinPeeler sp = new SkinPeeler();
            sp.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            // Centres the dialog over this window by hand. For example, an owner at (100, 50)
            // sized 1000x700 and a 400x300 dialog give Left 400 and Top 250.
            double top = (Window.GetWindow(this).Height - sp.Height) / 2 + Window.GetWindow(this).Top;
            double left = (Window.GetWindow(this).Width - sp.Width) / 2 + Window.GetWindow(this).Left;
            sp.Left = left;
            sp.Top = top;
            // The theme is reapplied only when the dialog returns true.
            if (sp.ShowDialog() == true)
            {
                CommonTool.LoadDictionary();
                ((this.Parent as Grid).Parent as Grid).DataContext = CommonTool.ClientChooseStyle();
                Window currentWindow = Window.GetWindow(this);
                string winType = currentWindow.GetType().Name;
                if (winType == "Login" || winType == "Register")
                {
                    UpdateHtml(currentWindow);
                    if (winType == "Register")
                    {
                        Register c = currentWindow as Register;
                        bool isShow = false;
                        CommonTool.FocusMsgInit(isShow, "请输入账号", c.txtLoginName, c);
                        CommonTool.FocusMsgInit(isShow, "请输入密码", c.txtPassword, c);
                        CommonTool.FocusMsgInit(isShow, "请再次输入密码", c.txtPasswordTwo, c);
                        CommonTool.FocusMsgInit(isShow, "请输入公司名称", c.txtCompanyName, c);
                        CommonTool.FocusMsgInit(isShow, "请输入代理识别码", c.txtAgentID, c);
                        CommonTool.FocusMsgInit(isShow, "请输入手机号码", c.txtMobile, c);
                        CommonTool.FocusMsgInit(isShow, "验证码", c.txtCode, c);
                    }
                    else
                    {
                        Login c = currentWindow as Login;
                        bool isShow = false;
                        CommonTool.FocusMsgInit(isShow, "请输入账号", c.txtLoginName, c);
                        CommonTool.FocusMsgInit(isShow, "请输入密码", c.txtPassword, c);
                        // Unlike LoadDictionary, this path also resets the phone and code hints on
                        // Login, and does it whatever the fields contain.
                        CommonTool.FocusMsgInit(isShow, "请输入手机号码", c.txtPhone, c);
                        CommonTool.FocusMsgInit(isShow, "验证码", c.txtCode, c);
                    }
                }
            }
        }

        /// <summary>
        /// 切换Html url
        /// </summary>
        internal void UpdateHtml(Window window)
        {
            // A new browser replaces the frame content on each call, so the banner loads from the
            // current theme folder. The browser it replaces is disposed.
            ChromiumWebBrowser webContent = new ChromiumWebBrowser();
            ((window.FindName("Frame_Main") as Frame).Content as ChromiumWebBrowser)?.Dispose();
            (window.FindName("Frame_Main") as Frame).Content = webContent;
            // The banner page comes from the folder of the currently chosen theme.
            webContent.Address = AppDomain.CurrentDomain.BaseDirectory + "/html/" + Tool.CommonTool.ClientChooseTheme().folder + "/banner.htm";
            // Exposes a PublicJSControl instance to the page scripts under the name "CefJS".
            webContent.RegisterJsObject("CefJS", new CefWindow.PublicJSControl(), true);
        }

        /// <summary>
        /// T 云版本号
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            txtVersion.Text = string.Format("T云 V{0} {1}", System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString(3), System.Configuration.ConfigurationManager.AppSettings["ClientAppType"] == "1" ? "" : "B版");
            Window window = Window.GetWindow(this);
            // Window.GetWindow returns null when the control is not hosted in a window, and then
            // only the version label is set.
            if (window != null)
            {
                string winType = window.GetType().Name;
                // Compact windows use the small logo and hide the skin button. The switch button
                // appears only once the FirstLogin setting has a non-blank value.
                if (winType == "MinLogin" || winType == "MinRegister")
                {
                    imgLogo.SetResourceReference(Control.StyleProperty, "HeadLogoMin");
                    btnSkin.Visibility = Visibility.Collapsed;

                    if (string.IsNullOrWhiteSpace(XmlHelper.GetXmlValue(CommonTool.xmlPath, "FirstLogin")))
                    {
                        btnSwitchover.Visibility = Visibility.Collapsed;
                    }
                    else
                    {
                        btnSwitchover.Visibility = Visibility.Visible;
                    }
                }
                else
                {
                    imgLogo.SetResourceReference(Control.StyleProperty, "HeadImgLog");
                    btnSkin.Visibility = Visibility.Visible;
                }

                // The greeting reads data.LoginName from the stored login response, and the exit
                // and user-centre buttons are shown.
                if (CommonTool.loginUser != null)
                {
                    //设置名称
                    txtLoginName.Text = "您好！" + CommonTool.loginUser["data"]["LoginName"];
                    btnExit.Visibility = Visibility.Visible;
                    btnUserCenter.Visibility = Visibility.Visible;
                }
            }

        }

        /// <summary>
        /// 登陆
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnLogin_Click(object sender, RoutedEventArgs e)
        {
            // Always opens the full-size Login window, reusing a hidden one if it exists.
            OpenWindow(Window.GetWindow(this), true, "Login");
        }
        /// <summary>
        /// 隐藏
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnMin_Click(object sender, RoutedEventArgs e)
        {
            Window.GetWindow(this).WindowState = WindowState.Minimized;
        }
        /// <summary>
        /// 关闭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            // While a user is logged in, closing only hides the window. Otherwise CEF is shut
            // down, the notifyIcon is disposed, and the process ends with exit code 0.
            if (CommonTool.loginUser != null)
            {
                Window.GetWindow(this).Hide();
            }
            else
            {
                CefSharp.Cef.Shutdown();

                CommonTool.notifyIcon.Dispose();
                Application.Current.Shutdown();
                Environment.Exit(0);
            }
        }
        /// <summary>
        /// 个人信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnUserCenter_Click(object sender, RoutedEventArgs e)
        {
            // Opens the user-centre address through CommonTool.OpenHome, with the title 个人信息.
            CommonTool.OpenHome("braratro://www.braratro.com/userCenter.html#/", "个人信息");
        }
    }
}
