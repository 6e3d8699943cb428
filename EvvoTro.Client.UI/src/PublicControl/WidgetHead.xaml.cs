/*
 * Header for widget windows. Closing the widget reshows the application's main window. On load,
 * the control's Tag becomes both the header text and the window title. Inside a window of type
 * Multiwindow the header is hidden and a fixed title is used instead.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using EvvoTro.Client.UI.Tool;

namespace EvvoTro.Client.UI.PublicControl
{
    /// <summary>
    /// WidgetHead.xaml 的交互逻辑
    /// </summary>
    public partial class WidgetHead : UserControl
    {
        public WidgetHead()
        {
            InitializeComponent();
        }
        public bool isLoginWindow = false;

        private void btnClose_Click_1(object sender, RoutedEventArgs e)
        {
            Window.GetWindow(this).Close();
            // MainWindow can be null, for example before any window has been made main, so it is
            // checked before Show.
            if (Application.Current.MainWindow != null) Application.Current.MainWindow.Show();
        }

        /// <summary>
        /// 初始化方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UserControl_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                Window window = Window.GetWindow(this);
                if (this.Tag != null)
                {
                    tbTitle.Text = this.Tag.ToString();
                    window.Title = this.Tag.ToString();
                }
                // This check runs after the Tag title, so Multiwindow always ends up with its
                // fixed title.
                if (window.GetType().Name == "Multiwindow")
                {
                    this.Head.Visibility = Visibility.Hidden;
                    window.Title = "T云";
                }
            }
            catch (Exception ex)
            {
                CommonTool.WriteError(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.FullName, System.Reflection.MethodBase.GetCurrentMethod().Name, Application.Current.MainWindow, ex, true);
            }
        }
    }
}
