namespace EvvoTro.Client.UI
{
    using System.Windows;
    using EvvoTro.Client.UI.Tool;

    /// <summary>
    /// 精简主窗口：用户的全部功能
    /// </summary>
    public partial class MinMainWindow
    {
        #region 变量

        /// <summary>
        /// 打开的多窗口，关闭时为null
        /// </summary>
        public Multiwindow multiwindow = null;

        #endregion

        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        public MinMainWindow()
        {
            this.InitializeComponent();
        }

        #endregion

        #region 事件

        /// <summary>
        /// 加载：皮肤背景
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void EvvoTroWindow_Loaded_1(object sender, RoutedEventArgs e)
        {
            // ClientChooseStyle rereads Theme.xml and User.xml and returns a new SkinStyle, so the
            // background shows the skin saved when this window loads.
            this.grid_backgroud.DataContext = CommonTool.ClientChooseStyle();
        }

        /// <summary>
        /// 回到多窗口，隐藏切换按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn3_Click(object sender, RoutedEventArgs e)
        {
            // Show brings back a hidden multi-window, Normal undoes a minimize, and Activate
            // brings it to the front.
            if (multiwindow != null)
            {
                multiwindow.Show();
                multiwindow.WindowState = WindowState.Normal;
                multiwindow.Activate();
            }
            // The return and switch controls collapse whether or not a multi-window was open.
            img3.Visibility = Visibility.Collapsed;
            btn3.Visibility = Visibility.Collapsed;
            btnSwitchover.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// 切换到完整版主窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSwitchover_Click(object sender, RoutedEventArgs e)
        {
            // Saving WindowType as Max makes LoginOut pick the full Login window the next time it
            // runs.
            XmlHelper.SetXmlValue(CommonTool.xmlPath, "WindowType", "Max");
            this.Head.OpenWindow(this, true, "MainWindow");
        }

        #endregion
    }
}
