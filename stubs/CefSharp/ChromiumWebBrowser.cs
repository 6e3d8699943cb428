// Stand-in for CefSharp's WPF browser control: it renders no page, it shows the address it would load.
using System;
using System.Collections.Generic;
using System.Windows.Controls;

namespace CefSharp.Wpf
{
    /// <summary>
    /// A WPF control in place of the embedded browser: shows its address and keeps the script objects
    /// registered for the page.
    /// </summary>
    public class ChromiumWebBrowser : ContentControl, IDisposable
    {
        private string address;

        /// <summary>
        /// Script objects by the name the page sees.
        /// </summary>
        public Dictionary<string, object> JsObjects { get; } = new Dictionary<string, object>();

        /// <summary>
        /// Handler asked before the context menu opens.
        /// </summary>
        public IContextMenuHandler MenuHandler { get; set; }

        /// <summary>
        /// Constructor
        /// </summary>
        public ChromiumWebBrowser()
        {
            this.ContextMenu = new ContextMenu();
            this.ContextMenu.Items.Add(new MenuItem { Header = "Reload" });
            this.ContextMenuOpening += (sender, e) =>
            {
                if (MenuHandler != null)
                {
                    MenuHandler.OnBeforeContextMenu(this.ContextMenu.Items);
                }
                if (this.ContextMenu.Items.Count == 0)
                {
                    e.Handled = true;
                }
            };
        }

        /// <summary>
        /// The page address, shown as the control's text.
        /// </summary>
        public string Address
        {
            get { return address; }
            set
            {
                address = value;
                this.Content = new TextBlock { Text = value, TextWrapping = System.Windows.TextWrapping.Wrap };
            }
        }

        /// <summary>
        /// Makes obj reachable from the page's scripts under name.
        /// </summary>
        public void RegisterJsObject(string name, object obj, bool isAsync)
        {
            JsObjects[name] = obj;
        }

        /// <summary>
        /// Releases the page.
        /// </summary>
        public void Dispose()
        {
            JsObjects.Clear();
            this.Content = null;
        }
    }
}
