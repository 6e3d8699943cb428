using System;
using System.Windows;
using CefSharp.Wpf;
using EvvoTro.Client.TabControl;
using EvvoTro.Client.UI.CefWindow;

namespace EvvoTro.Client.UI
{
    /// <summary>
    /// 独立的网页窗口
    /// </summary>
    public partial class Home : EvvoTroWindow
    {
        /// <summary>
        /// 浏览器控件
        /// </summary>
        private ChromiumWebBrowser webView = new ChromiumWebBrowser();

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="url">网页地址</param>
        public Home(string url)
        {
            InitializeComponent();
            Frame_Main.Content = webView;
            webView.Address = url;
            webView.MenuHandler = new Handlers.MenuHandler();
            webView.RegisterJsObject("CefJS", new MinWindowControl(this), true);
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="url">网页地址</param>
        /// <param name="title">窗口标题</param>
        public Home(string url, string title) : this(url)
        {
            Title = title;
            TitleName.Text = title;
        }

        /// <summary>
        /// 关闭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        /// <summary>
        /// 窗体关闭时释放浏览器（页面脚本的setWinClose也走这里）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void EvvoTroWindow_Closed(object sender, EventArgs e)
        {
            webView.Dispose();
        }
    }
}
