/*
 * Hosts a CefSharp Chromium browser in a WPF window, loads a caller-supplied URL, and exposes an
 * SEOJSControl, which receives this window, to page script as "CefJS". The close button disposes
 * the browser and then closes the window. ExcelRanking is a plain record of string fields for
 * keyword ranking rows.
 */
using CefSharp.Wpf;
using Newtonsoft.Json;
using System.Windows;

namespace EvvoTro.Client.UI.CefWindow
{
    /// <summary>
    /// SEO详情页
    /// </summary>
    public partial class SEOHome : Window
    {
        /// <summary>
        /// Created with the window; the constructor puts it in Frame_Main before setting Address.
        /// </summary>
        private ChromiumWebBrowser webView = new ChromiumWebBrowser();
        public SEOHome(string url)
        {
            InitializeComponent();
            Frame_Main.Content = webView;
            webView.Address = url;
            webView.RegisterJsObject("CefJS", new SEOJSControl(this), true);
        }

        private void Button_Click_1(object sender, System.Windows.RoutedEventArgs e)
        {
            // Disposal happens only on this button path, before Close.
            webView.Dispose();
            Close();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Shifts the window 50 right and 5 down from its loaded position.
            Left += 50;
            Top += 5;
        }

        private void btnMin_Click(object sender, RoutedEventArgs e)
        {
            WindowState = WindowState.Minimized;
        }
    }

    public class ExcelRanking
    {
        /// <summary>
        /// 关键词名称
        /// </summary>
        public string KeywordName { get; set; }

        /// <summary>
        /// 关键词类型
        /// </summary>
        public string KeyType { get; set; }

        /// <summary>
        /// 来源类型
        /// </summary>
        public string SourceType { get; set; }

        /// <summary>
        /// 搜索引擎类型
        /// </summary>
        public string EngineType { get; set; }

        /// <summary>
        /// 排名
        /// </summary>
        public string Ranking { get; set; }

        /// <summary>
        /// 来源
        /// </summary>
        public string Source { get; set; }

        /// <summary>
        /// 更新日期
        /// </summary>
        public string UpdateDate { get; set; }
    }
}
