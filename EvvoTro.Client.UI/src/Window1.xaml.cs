using System.Windows;
using EvvoTro.Client.TabControl;

namespace EvvoTro.Client.UI
{
    /// <summary>
    /// 从选项卡拖出的内置页面窗口
    /// </summary>
    public partial class Window1 : EvvoTroWindow
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public Window1()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 用户ID（案例PK读取）
        /// </summary>
        public int userid { get; set; }

        /// <summary>
        /// 关闭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
