using System;
using System.Windows;
using CefSharp.Wpf;
using EvvoTro.Client.TabControl;
using EvvoTro.Client.UI.CefWindow;
using EvvoTro.Client.UI.Tool;

namespace EvvoTro.Client.UI
{
    /// <summary>
    /// 发布进度提示框（屏幕右上角）
    /// </summary>
    public partial class AlertTray : EvvoTroWindow
    {
        /// <summary>
        /// 浏览器控件
        /// </summary>
        private ChromiumWebBrowser webView = new ChromiumWebBrowser();

        /// <summary>
        /// 关键词类型（页面脚本设置）
        /// </summary>
        public int KeyType { get; set; }

        /// <summary>
        /// 发布类型
        /// </summary>
        public string PublishType { get; set; }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="url">发布页地址</param>
        public AlertTray(string url)
        {
            InitializeComponent();
            Left = SystemParameters.WorkArea.Width - Width - 10;
            Top = 10;
            Frame_Main.Content = webView;
            webView.Address = url;
            webView.MenuHandler = new Handlers.MenuHandler();
            webView.RegisterJsObject("CefJS", new MinWindowControl(this), true);
        }

        /// <summary>
        /// 显示发布进度
        /// </summary>
        /// <param name="total">总数</param>
        /// <param name="progress">已发布数</param>
        public void SetPluginMessage(int total, int progress)
        {
            pbProgress.Maximum = total;
            pbProgress.Value = progress;
            txtMessage.Text = string.Format("正在发布：{0}/{1}", progress, total);
        }

        /// <summary>
        /// 显示验证码解析进度
        /// </summary>
        /// <param name="progress">进度（0-100）</param>
        /// <param name="message">提示信息</param>
        public void setCaptchaMessage(int progress, string message)
        {
            pbProgress.Maximum = 100;
            pbProgress.Value = progress;
            txtMessage.Text = message;
        }

        /// <summary>
        /// 关闭时释放浏览器，并不再作为当前的发布框
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void EvvoTroWindow_Closed(object sender, EventArgs e)
        {
            webView.Dispose();
            if (CommonTool.alertTray == this) CommonTool.alertTray = null;
        }
    }
}
