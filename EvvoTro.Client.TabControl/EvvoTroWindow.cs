using System.Windows;
using System.Windows.Input;

namespace EvvoTro.Client.TabControl
{
    /// <summary>
    /// 客户端窗口基类：拖动窗口、最小化
    /// </summary>
    public class EvvoTroWindow : Window
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public EvvoTroWindow()
        {
            this.MouseLeftButtonDown += EvvoTroWindow_MouseLeftButtonDown;
        }

        /// <summary>
        /// 按住左键拖动窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void EvvoTroWindow_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            this.DragMove();
        }

        /// <summary>
        /// 最小化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnMinimized_Click(object sender, RoutedEventArgs e)
        {
            this.WindowState = WindowState.Minimized;
        }
    }
}
