namespace EvvoTro.Client.UI
{
    using System;
    using System.Windows;
    using EvvoTro.Client.UI.Tool;

    /// <summary>
    /// 主窗口（完整版）：头部、功能页、底部菜单
    /// </summary>
    public partial class MainWindow
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public MainWindow()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// 加载：皮肤背景
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void EvvoTroWindow_Loaded_1(object sender, RoutedEventArgs e)
        {
            this.grid_backgroud.DataContext = CommonTool.ClientChooseStyle();
        }

        /// <summary>
        /// 激活时设为程序主窗口：底部菜单经主窗口找到Frame_Main
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void EvvoTroWindow_Activated(object sender, EventArgs e)
        {
            Application.Current.MainWindow = this;
        }
    }
}
