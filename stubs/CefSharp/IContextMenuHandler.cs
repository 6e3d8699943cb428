// Stand-in for CefSharp's context-menu handler interface (the browser engine is not rebuilt here).
using System.Collections;

namespace CefSharp
{
    /// <summary>
    /// Called before a page's context menu opens; the handler may change or clear its items.
    /// </summary>
    public interface IContextMenuHandler
    {
        /// <summary>
        /// The items of the menu about to open.
        /// </summary>
        /// <param name="menuItems">menu items</param>
        void OnBeforeContextMenu(IList menuItems);
    }
}
