using System.Windows;
using EvvoTro.Client.UI.Tool;

namespace EvvoTro.Client.UI.CefWindow
{
    /// <summary>
    /// 页面脚本可调用的公共方法（CefJS）
    /// </summary>
    public class PublicJSControl
    {
        /// <summary>
        /// 页面所在窗口
        /// </summary>
        protected Window home;

        /// <summary>
        /// 屏幕DPI缩放比例
        /// </summary>
        /// <returns></returns>
        public double getDpi()
        {
            return CommonTool.getDpi();
        }

        /// <summary>
        /// 用系统浏览器打开链接
        /// </summary>
        /// <param name="url">链接</param>
        public void openBrowser(string url)
        {
            CommonTool.openUrl(url);
        }
    }
}
