/*
 * Start page of the evaluation widgets. It takes a company URL, checks it and opens the grading
 * page in the Frame_Main of the main window, passing the update checkbox state.
 */
using System.Windows;
using System.Windows.Controls;
using EvvoTro.Client.UI.Tool;

namespace EvvoTro.Client.UI.Widget
{
    /// <summary>
    /// WidgetList.xaml 的交互逻辑
    /// </summary>
    public partial class WidgetList : Page
    {
        public WidgetList()
        {
            InitializeComponent();
        }

        private void Page_Loaded_1(object sender, RoutedEventArgs e)
        {
            WidgetTool.FocusMsgInit("请输入公司网址，例如（www.vendor-two.example）", this.txtUrl, this);
        }

        /// <summary>
        /// 检查网址后在窗体的Frame_Main中打开网站评分
        /// </summary>
        private void btnGrade_Click_1(object sender, RoutedEventArgs e)
        {
            string url = WidgetTool.GetSiteUrl(txtUrl);
            if (string.IsNullOrEmpty(url))
            {
                CommonTool.AlertShow(System.Windows.Application.Current.MainWindow, "请输入公司网址，例如（www.vendor-two.example）");
                return;
            }
            else if (!WidgetTool.isHttp("http://" + url))
            {
                CommonTool.AlertShow(System.Windows.Application.Current.MainWindow, "公司网址输入错误，请参考（www.vendor-two.example）");
                return;
            }
            (Window.GetWindow(this).FindName("Frame_Main") as Frame).Navigate(new WebsiteGrade(chkUpdate.IsChecked, url));
        }
    }
}
