using System.Configuration;
using System.Windows.Controls;

namespace EvvoTro.Client.UI.HealthIndex
{
    /// <summary>
    /// T云健康指数
    /// </summary>
    public partial class HealthIndex : Page
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public HealthIndex()
        {
            InitializeComponent();
            webView.Address = ConfigurationManager.AppSettings["Domain"] + "HealthIndex/Index";
        }
    }
}
