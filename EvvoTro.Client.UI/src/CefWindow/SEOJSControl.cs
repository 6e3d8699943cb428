using System.Windows;

namespace EvvoTro.Client.UI.CefWindow
{
    /// <summary>
    /// SEO详情页的脚本对象
    /// </summary>
    public class SEOJSControl : PublicJSControl
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="home">页面所在窗口</param>
        public SEOJSControl(Window home)
        {
            this.home = home;
        }
    }
}
