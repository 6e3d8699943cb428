using System.Collections;

namespace EvvoTro.Client.UI.Handlers
{
    /// <summary>
    /// 去掉网页的右键菜单
    /// </summary>
    public class MenuHandler : CefSharp.IContextMenuHandler
    {
        /// <summary>
        /// 菜单打开前清空所有菜单项
        /// </summary>
        /// <param name="menuItems">菜单项</param>
        public void OnBeforeContextMenu(IList menuItems)
        {
            menuItems.Clear();
        }
    }
}
