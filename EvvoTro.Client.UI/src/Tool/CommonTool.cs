/*
 * Static helpers shared by the client windows. They read the theme and skin from Theme.xml and
 * User.xml, show message boxes, log errors, and draw gray hint text in empty input boxes. They
 * also hold the logged-in user's state, build function buttons, and manage the multi-window and
 * the publish-progress window. Login state lives in the static fields loginUser, Ticket and
 * page_list, which LoginOut resets together and which GetLoginUserName, GetMultiwindow and
 * TicketUrl read. Buttons made by InitFunctionButtons send their clicks through btn_Click to
 * GetMultiwindow, which creates the multi-window on first use and links it to the compact main
 * window.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Web;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using System.Windows.Threading;
using System.Xml.Serialization;
using Newtonsoft.Json.Linq;

namespace EvvoTro.Client.UI.Tool
{
    /// <summary>
    /// 客户端公共方法：主题、提示、登录用户和窗口
    /// </summary>
    public static class CommonTool
    {
        #region 主题与配置

        /// <summary>
        /// 用户配置文件（程序目录下的User.xml）
        /// </summary>
        public static string xmlPath = AppDomain.CurrentDomain.BaseDirectory + "User.xml";

        /// <summary>
        /// 托盘图标
        /// </summary>
        public static System.Windows.Forms.NotifyIcon notifyIcon;

        /// <summary>
        /// 环境检测窗口（同时只开一个）。WPF类型的窗口存在object字段里：
        /// 测试在没有WPF的Mono上运行，加载本类时不能加载WPF程序集
        /// </summary>
        public static Window winCheckSysConfig
        {
            // The as cast yields null when nothing, or something other than a Window, is stored.
            get { return checkSysConfig as Window; }
            set { checkSysConfig = value; }
        }

        private static object checkSysConfig;

        /// <summary>
        /// 当前主题（程序目录下的Theme.xml）
        /// </summary>
        public static Theme ClientChooseTheme()
        {
            // Theme.xml is read and deserialized on every call, so each caller gets fresh objects;
            // a missing or malformed file throws to the caller.
            using (StreamReader reader = new StreamReader(AppDomain.CurrentDomain.BaseDirectory + "Theme.xml"))
            {
                return (Theme)new XmlSerializer(typeof(Theme)).Deserialize(reader);
            }
        }

        /// <summary>
        /// 用户选的皮肤（User.xml的Skin），没有时为第一款；每次返回新的对象
        /// </summary>
        public static SkinStyle ClientChooseStyle()
        {
            SkinStyle[] skins = ClientChooseTheme().Skins;
            string key = XmlHelper.GetXmlValue(xmlPath, "Skin");
            // Example: when Skin is missing or names a key the theme lacks, FirstOrDefault gives
            // null and ?? returns skins[0]; an empty Skins array makes that index throw.
            return skins.FirstOrDefault(s => s.key == key) ?? skins[0];
        }

        /// <summary>
        /// 把主题的Style.xaml设为程序唯一的合并资源字典
        /// </summary>
        public static void LoadDictionary()
        {
            ResourceDictionary dictionary = new ResourceDictionary
            {
                Source = new Uri("pack://application:,,,/Themes/" + ClientChooseTheme().folder + "/Style.xaml")
            };
            // Clearing first drops the earlier theme's dictionary, so a theme change does not
            // leave old styles merged.
            Application.Current.Resources.MergedDictionaries.Clear();
            Application.Current.Resources.MergedDictionaries.Add(dictionary);
        }

        /// <summary>
        /// 屏幕DPI缩放比例（DPI / 96）
        /// </summary>
        public static double getDpi()
        {
            // A Graphics for the screen (null window handle) supplies the horizontal DPI; at 144
            // DPI this returns 1.5, and at 96 DPI it returns 1.0.
            using (System.Drawing.Graphics graphics = System.Drawing.Graphics.FromHwnd(IntPtr.Zero))
            {
                return graphics.DpiX / 96.0;
            }
        }

        #endregion

        #region 提示与日志

        /// <summary>
        /// 提示框
        /// </summary>
        /// <param name="owner">所属窗口，可为空</param>
        /// <param name="msg">提示内容</param>
        public static void AlertShow(Window owner, string msg)
        {
            // Invoke runs on the UI thread and waits until the modal box closes, so worker threads
            // can call this too.
            Application.Current.Dispatcher.Invoke(new Action(() =>
            {
                // A missing or hidden owner is not used as the parent; the box then opens on its
                // own.
                if (owner == null || !owner.IsVisible)
                {
                    MessageBox.Show(msg, "提示");
                }
                else
                {
                    MessageBox.Show(owner, msg, "提示");
                }
            }));
        }

        /// <summary>
        /// 写错误日志（程序目录下的error.log），show为true时提示
        /// </summary>
        public static void WriteError(string className, string method, Window owner, Exception ex, bool show)
        {
            try
            {
                // Each entry is a timestamp and Class.method on one line, then the exception's
                // ToString, then a newline; a failed write is swallowed so the message below still
                // shows.
                File.AppendAllText(AppDomain.CurrentDomain.BaseDirectory + "error.log",
                    string.Format("{0:yyyy-MM-dd HH:mm:ss} {1}.{2}{3}{4}{3}", DateTime.Now, className, method, Environment.NewLine, ex));
            }
            catch (Exception)
            {
            }
            if (show)
            {
                // GetBaseException reaches the innermost exception, so the user sees its message
                // rather than a wrapper's.
                AlertShow(owner, "操作失败：" + ex.GetBaseException().Message);
            }
        }

        /// <summary>
        /// 输入框提示：框内为空时以灰字背景显示，不写入Text/Password
        /// </summary>
        private class Hint
        {
            public Brush Text;
            /// <summary>
            /// The box's own local Background, or DependencyProperty.UnsetValue when it had none.
            /// </summary>
            public object Plain;
            /// <summary>
            /// Whether the hint stays visible while the box has keyboard focus.
            /// </summary>
            public bool IsShow;
        }

        /// <summary>
        /// 输入框提示文字（存于Tag，可重复调用）
        /// </summary>
        /// <param name="isShow">获得焦点时是否仍显示</param>
        /// <param name="msg">提示文字</param>
        /// <param name="box">TextBox或PasswordBox</param>
        /// <param name="owner">所在窗口</param>
        public static void FocusMsgInit(bool isShow, string msg, Control box, Window owner)
        {
            // A Hint already in Tag means the handlers are attached, so repeated calls replace
            // only the text and flag instead of stacking handlers.
            Hint old = box.Tag as Hint;
            if (old == null)
            {
                // Focus changes and text or password edits each re-run ShowHint; an event the box
                // never raises simply never fires.
                foreach (RoutedEvent e in new[] { UIElement.GotKeyboardFocusEvent, UIElement.LostKeyboardFocusEvent, TextBoxBase.TextChangedEvent, PasswordBox.PasswordChangedEvent })
                {
                    box.AddHandler(e, new RoutedEventHandler((s, a) => ShowHint(box)));
                }
            }
            // 输入框原有的背景（本地值，没有时为UnsetValue），提示隐藏时还原
            object plain = old == null ? box.ReadLocalValue(Control.BackgroundProperty) : old.Plain;
            // 提示层宽高足以盖住输入框，靠左、竖直居中
            Border text = new Border
            {
                Width = 2000,
                Height = 200,
                Background = plain as Brush ?? SystemColors.WindowBrush,
                Padding = new Thickness(3, 0, 0, 0),
                Child = new TextBlock { Text = msg, Foreground = Brushes.Gray, VerticalAlignment = VerticalAlignment.Center }
            };
            // Plain is carried over from the old Hint because Background may now be the hint
            // brush, which must not be saved as the original. Stretch.None draws the 2000×200
            // Border at its own size, left-aligned and vertically centered, so the box shows its
            // left middle part with the text.
            box.Tag = new Hint { Text = new VisualBrush(text) { Stretch = Stretch.None, AlignmentX = AlignmentX.Left }, Plain = plain, IsShow = isShow };
            // Applied at once so the hint appears before any event fires.
            ShowHint(box);
        }

        private static void ShowHint(Control box)
        {
            // Tag must still hold the Hint set by FocusMsgInit.
            Hint hint = (Hint)box.Tag;
            PasswordBox password = box as PasswordBox;
            // Any control that is not a PasswordBox is read as a TextBox.
            bool empty = password != null ? password.Password.Length == 0 : ((TextBox)box).Text.Length == 0;
            // Example: an empty box with focus and IsShow false hides the hint, so the caret sits
            // on a plain background; when focus leaves, the hint returns.
            if (empty && (hint.IsShow || !box.IsKeyboardFocused))
            {
                box.Background = hint.Text;
            }
            else if (hint.Plain == DependencyProperty.UnsetValue)
            {
                // UnsetValue means there was no local Background, so clearing it lets the style or
                // default apply again.
                box.ClearValue(Control.BackgroundProperty);
            }
            else
            {
                box.Background = (Brush)hint.Plain;
            }
        }

        #endregion

        #region 登录用户

        /// <summary>
        /// 登录返回的JSON，未登录时为null
        /// </summary>
        public static JObject loginUser;

        /// <summary>
        /// 登录票据
        /// </summary>
        public static string Ticket;

        /// <summary>
        /// 用户的功能
        /// </summary>
        public static List<EvvoTro_User_Page> page_list = new List<EvvoTro_User_Page>();

        /// <summary>
        /// 登录名，未登录时为空
        /// </summary>
        public static string GetLoginUserName()
        {
            // Reads data.LoginName from the login JSON.
            return loginUser == null ? string.Empty : loginUser["data"]["LoginName"].ToString();
        }

        /// <summary>
        /// 退出登录：清空用户，关闭其它窗口，按保存的大小显示登录窗口（启动时也由此显示）
        /// </summary>
        public static void LoginOut()
        {
            loginUser = null;
            Ticket = null;
            // A new list replaces page_list rather than Clear, so any list already handed out
            // keeps its items.
            page_list = new List<EvvoTro_User_Page>();
            // Only the value Max picks the full Login window; any other value picks MinLogin.
            Window login = XmlHelper.GetXmlValue(xmlPath, "WindowType") == "Max" ? new Login() : new MinLogin();
            login.Show();
            // The login window is shown before the others close and is excluded from them. ToList
            // takes a snapshot because closing windows changes Application.Current.Windows.
            foreach (Window window in Application.Current.Windows.Cast<Window>().Where(w => w != login).ToList())
            {
                window.Close();
            }
            // MainWindow moves to the login window because the previous main window has just been
            // closed.
            Application.Current.MainWindow = login;
        }

        /// <summary>
        /// 打开的多窗口，没有时新建并显示（记入精简主窗口的multiwindow）
        /// </summary>
        public static Multiwindow GetMultiwindow()
        {
            // The first open Multiwindow is reused, so repeated calls do not open another.
            Multiwindow multiwindow = Application.Current.Windows.OfType<Multiwindow>().FirstOrDefault();
            if (multiwindow == null)
            {
                // Needs a logged-in user, since UserID is read from loginUser, which LoginOut sets
                // to null.
                multiwindow = new Multiwindow { userid = (int)loginUser["data"]["UserID"] };
                multiwindow.Show();
                // AddTabItem用到多窗口在Loaded中取得的模板部件：先让Loaded执行完
                multiwindow.Dispatcher.Invoke(new Action(() => { }), DispatcherPriority.Background);
                // When the compact main window is open, it gets the reference so that its return
                // button can restore this window.
                MinMainWindow minMain = Application.Current.Windows.OfType<MinMainWindow>().FirstOrDefault();
                if (minMain != null)
                {
                    minMain.multiwindow = multiwindow;
                }
            }
            return multiwindow;
        }

        /// <summary>
        /// 功能按钮：在多窗口中打开按钮的功能
        /// </summary>
        public static void btn_Click(object sender, RoutedEventArgs e)
        {
            // A sender that is not a Button passes null.
            GetMultiwindow().AddTabItem(sender as Button);
        }

        /// <summary>
        /// 在面板中列出用户的功能按钮（menu为0时列出全部）
        /// </summary>
        public static void InitFunctionButtons(Panel panel, int menu)
        {
            // The panel is emptied first, so repeated calls rebuild the buttons instead of
            // appending.
            panel.Children.Clear();
            // Example: menu 2 keeps only pages whose Menu is 2, and menu 0 keeps every page.
            foreach (EvvoTro_User_Page page in page_list.Where(p => menu == 0 || p.Menu == menu))
            {
                // The button's Tag carries the page URL and its Content the title; btn_Click hands
                // the whole button to AddTabItem.
                Button button = new Button { Name = "s" + page.PageID.ToString("N"), Tag = page.PageUrl, Content = page.Title, Margin = new Thickness(5), Padding = new Thickness(10, 5, 10, 5) };
                button.Click += btn_Click;
                StackPanel stackPanel = new StackPanel { Tag = page.Title };
                stackPanel.Children.Add(button);
                panel.Children.Add(stackPanel);
            }
        }

        #endregion

        #region 浏览器窗口与产品

        /// <summary>
        /// 发布进度窗口，没有发布时为null（存于object字段，见winCheckSysConfig）
        /// </summary>
        public static AlertTray alertTray
        {
            get { return tray as AlertTray; }
            set { tray = value; }
        }

        private static object tray;

        /// <summary>
        /// 打开发布进度窗口，页面为url（窗口关闭时自己释放浏览器并清空alertTray）
        /// </summary>
        public static void OpenAlertTray(Window home, string url, string issuetype, int allcount)
        {
            // Runs on home's dispatcher so other threads can call it; any earlier progress window
            // is closed first, so only one exists at a time.
            home.Dispatcher.Invoke(new Action(() =>
            {
                CloseAlertTray();
                alertTray = new AlertTray(url) { PublishType = issuetype };
                // Progress starts at 0 of allcount.
                alertTray.SetPluginMessage(allcount, 0);
                alertTray.Show();
            }));
        }

        /// <summary>
        /// 关闭发布进度窗口
        /// </summary>
        public static void CloseAlertTray()
        {
            if (alertTray != null)
            {
                alertTray.Close();
                // Clearing the field after Close means the next call and the getter see no window.
                alertTray = null;
            }
        }

        /// <summary>
        /// 在独立窗口中打开网页
        /// </summary>
        public static void OpenHome(string url, string title)
        {
            // Each call opens a new window; nothing is reused.
            new Home(url, title).Show();
        }

        /// <summary>
        /// 用系统浏览器打开
        /// </summary>
        public static void openUrl(string url)
        {
            // Process.Start hands the URL to the shell's default handler.
            System.Diagnostics.Process.Start(url);
        }

        /// <summary>
        /// SEO地址（带登录名和票据）
        /// </summary>
        public static string GetSeoUrl()
        {
            return TicketUrl("SEO");
        }

        /// <summary>
        /// DSP地址（带登录名和票据）
        /// </summary>
        public static string GetDSPUrl()
        {
            return TicketUrl("DSP");
        }

        private static string TicketUrl(string setting)
        {
            // The AppSettings value is the base address. The login name and ticket are
            // URL-encoded, so a name such as "a b" is sent as a+b.
            return ConfigurationManager.AppSettings[setting] + "?LoginName=" + HttpUtility.UrlEncode(GetLoginUserName()) + "&Ticket=" + HttpUtility.UrlEncode(Ticket);
        }

        /// <summary>
        /// 删除系统Cookie文件，有文件正被占用时为false
        /// </summary>
        public static bool ClearCookie()
        {
            bool cleared = true;
            // Takes every file under the user's Cookies folder, searching subfolders too.
            foreach (string file in Directory.GetFiles(Environment.GetFolderPath(Environment.SpecialFolder.Cookies), "*", SearchOption.AllDirectories))
            {
                try
                {
                    File.Delete(file);
                }
                catch (IOException)
                {
                    // Only an IOException, such as a locked file, is tolerated. An
                    // UnauthorizedAccessException is not an IOException, so it propagates.
                    cleared = false;
                }
            }
            return cleared;
        }

        /// <summary>
        /// 产品（版本）ID
        /// </summary>
        public static string Version;

        /// <summary>
        /// 服务开始时间
        /// </summary>
        public static string sys_start_time;

        /// <summary>
        /// 服务结束时间
        /// </summary>
        public static string sys_end_time;

        /// <summary>
        /// 是否在服务期内
        /// </summary>
        public static bool ProductService = GetProductService();

        /// <summary>
        /// 设有产品且当前时间在服务开始与结束之间
        /// </summary>
        public static bool GetProductService()
        {
            DateTime start, end;
            // Every condition must hold: Version is non-empty and differs from Guid.Empty's text,
            // both times parse, and now lies between start and end, inclusive.
            return !string.IsNullOrEmpty(Version) && Version != Guid.Empty.ToString()
                && DateTime.TryParse(sys_start_time, out start) && DateTime.TryParse(sys_end_time, out end)
                && DateTime.Now >= start && DateTime.Now <= end;
        }

        /// <summary>
        /// 当前Unix时间戳（秒）
        /// </summary>
        public static int DateTimeToStamp()
        {
            // Whole seconds since the Unix epoch in UTC; the int cast truncates the fraction.
            return (int)(DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalSeconds;
        }

        /// <summary>
        /// MD5（UTF-8，小写十六进制）
        /// </summary>
        public static string EncryptionMD5(string s)
        {
            using (MD5 md5 = MD5.Create())
            {
                // Each of MD5's 16 bytes becomes two lowercase hex digits, giving 32 characters.
                return string.Concat(md5.ComputeHash(Encoding.UTF8.GetBytes(s)).Select(b => b.ToString("x2")));
            }
        }

        #endregion
    }
}
