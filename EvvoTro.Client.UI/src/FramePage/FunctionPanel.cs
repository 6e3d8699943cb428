using System.Windows.Controls;
using EvvoTro.Client.UI.Tool;

namespace EvvoTro.Client.UI.FramePage
{
    /// <summary>
    /// 功能按钮面板：显示时列出用户在底部菜单Menu下的功能（0为全部）
    /// </summary>
    public class FunctionPanel : WrapPanel
    {
        /// <summary>
        /// 底部菜单号（1..5），0为全部功能
        /// </summary>
        public int Menu { get; set; }

        /// <summary>
        /// 构造函数
        /// </summary>
        public FunctionPanel()
        {
            Loaded += (sender, e) => CommonTool.InitFunctionButtons(this, Menu);
        }
    }
}
