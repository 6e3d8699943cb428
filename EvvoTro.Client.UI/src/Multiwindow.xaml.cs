/*
 * Hosts a tabbed window in which each tab holds a Frame showing either a relative XAML page or a
 * Chromium browser loaded from an address that ClientUrl resolves. AddTabItem reselects a tab
 * whose header text matches the requested title, or else builds a new tab and appends it. Tab
 * headers scroll sideways in a template ScrollViewer in steps of item_width; ScrollToSelectedTab
 * and the arrow handlers treat eight tab widths as the visible strip and enable or show the arrows
 * to match. Removing a tab disposes its browser and closes the window once no tabs remain, and on
 * close MinMainWindow becomes the application's main window again.
 */
#region

using System;
using System.Collections.Generic;
using System.Configuration;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Linq;
using EvvoTro.Client.TabControl;
using EvvoTro.Client.UI.CefWindow;
using EvvoTro.Client.UI.Tool;
using System.Windows.Navigation;
using CefSharp.Wpf;

#endregion

namespace EvvoTro.Client.UI
{
    #region 类

    /// <summary>
    ///     与Multiwindow.xaml 交互逻辑
    /// </summary>
    public partial class Multiwindow : EvvoTroWindow
    {
        #region 变量

        /// <summary>
        ///     浏览器控件
        /// </summary>
        internal ChromiumWebBrowser webView;

        /// <summary>
        /// 加载时间
        /// </summary>
        public EvvoTro_LoadingTime LoadingTime = new EvvoTro_LoadingTime();

        /// <summary>
        ///     域名
        /// </summary>
        private readonly string Domain = ConfigurationManager.AppSettings["Domain"];

        /// <summary>
        ///     TABITEM宽度
        /// </summary>
        private double item_width = 99.5;

        /// <summary>
        ///     TAB左移动
        /// </summary>
        private System.Windows.Controls.Button Button_Left = null;

        /// <summary>
        ///     TAB右移动
        /// </summary>
        private System.Windows.Controls.Button Button_Right = null;

        /// <summary>
        /// TAB滚动容器
        /// </summary>
        private ScrollViewer PART_HorizontalScrollBar = null;

        #endregion

        #region 构造函数

        /// <summary>
        /// Read once, when the window object is created; Loaded binds it as the background's
        /// DataContext, while AddTabItem fetches a fresh style for each XAML tab.
        /// </summary>
        private SkinStyle SkinStyle = CommonTool.ClientChooseStyle();

        /// <summary>
        /// TABITEM滚动
        /// </summary>
        public TabPanel HeaderPanel = null;

        /// <summary>
        /// 头部TAB
        /// </summary>
        public Grid Grid_Header = null;

        /// <summary>
        /// 增加变量用以
        /// 兼容Win10的最小化问题
        /// </summary>
        private bool IsTriggered = true;

        /// <summary>
        /// 构造函数
        /// </summary>
        public Multiwindow()
        {
            this.InitializeComponent();
        }

        #endregion
        #region 属性

        /// <summary>
        ///     属性
        /// </summary>
        public int userid { get; set; }
        #endregion

        #region 事件
        #region 窗体操作

        /// <summary>
        ///     窗体加载事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void EvvoTroWindow_Loaded_1(object sender, RoutedEventArgs e)
        {

            // A top edge at or above zero is moved to 1.
            if (this.Top <= 0)
            {
                this.Top = 1;
            }
            //资源
            this.grid_backgroud.DataContext = SkinStyle;

            // This window acts as the application's main window while it is open;
            // EvvoTroWindow_Closed hands that role back to MinMainWindow.
            Application.Current.MainWindow = this;
            // Detaches the shared left-button handler from the whole window, so that only the
            // header panel, the header grid and the logo route presses to it below.
            this.MouseLeftButtonDown -= EvvoTroWindow_MouseLeftButtonDown;
            // Template parts exist only once the template is applied, which is why they are looked
            // up in Loaded rather than in the constructor; the lines below assume every part is
            // present.
            HeaderPanel = TabControlList.Template.FindName("HeaderPanel", TabControlList) as TabPanel;
            Grid_Header = TabControlList.Template.FindName("Grid_Header", TabControlList) as Grid;
            HeaderPanel.MouseLeftButtonDown += EvvoTroWindow_MouseLeftButtonDown;
            Grid_Header.MouseLeftButtonDown += EvvoTroWindow_MouseLeftButtonDown;

            imglogo.MouseLeftButtonDown += EvvoTroWindow_MouseLeftButtonDown;

            // The Close command removes the current tab instead of closing the window; the window
            // closes only when its last tab goes.
            CommandBinding cb = new CommandBinding(ApplicationCommands.Close);
            cb.Executed += new ExecutedRoutedEventHandler(CloseCommand_Executed);
            this.CommandBindings.Add(cb);

            Button_Left = TabControlList.Template.FindName("Button_Left", TabControlList) as System.Windows.Controls.Button;
            Button_Left.Click += Button_Left_Click;
            Button_Right = TabControlList.Template.FindName("Button_Right", TabControlList) as System.Windows.Controls.Button;
            Button_Right.Click += Button_Right_Click;

            // The scroller that holds the tab headers; every offset used below is measured against
            // it.
            PART_HorizontalScrollBar = TabControlList.Template.FindName("PART_HorizontalScrollBar", TabControlList) as ScrollViewer;

            // When the FirstLogin value in the XML settings file is not blank, switch button 2 and
            // its image are shown; btnClose_Click checks the same value.
            if (!string.IsNullOrWhiteSpace(XmlHelper.GetXmlValue(CommonTool.xmlPath, "FirstLogin")))
            {
                this.img2.Visibility = Visibility.Visible;
                this.btn2.Visibility = Visibility.Visible;
            }

        }

        /// <summary>
        ///     快捷键
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CloseCommand_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            TabControlItemRemove();
        }

        #endregion


        #region 增删拖拽选项卡

        /// <summary>
        ///     tab选项卡删除事件
        /// </summary>
        public void TabControlItemRemove()
        {
            // Only the selected tab is removed; with nothing selected (index -1) removal is
            // skipped, but the empty check below still runs.
            int removeindex = TabControlList.SelectedIndex;
            if (removeindex>=0)
            {
                //销毁cef进程
                var content = ((TabControlList.Items[removeindex] as TabItem).Content as Frame).Content;//CEF
                // The content is captured before the tab is removed, and disposal is queued on the
                // dispatcher, so the browser is disposed in a later dispatcher pass, after the tab
                // has left Items.
                Dispatcher.BeginInvoke((Action)(() =>
                {
                    if (content is ChromiumWebBrowser)
                    {
                        ChromiumWebBrowser browser = (ChromiumWebBrowser)content;
                        browser.Dispose();
                    }
                }));
                TabControlList.Items.Remove(TabControlList.Items[removeindex]);
            }
            // WPF has moved the selection by now, so ScrollToSelectedTab recomputes offset and
            // arrow state for the newly selected tab.
            if (TabControlList.Items.Count == 0)
            {
                this.Close();
            }
            else
            {
                ScrollToSelectedTab();
            }
        }

        /// <summary>
        /// TAB左移动
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void Button_Left_Click(object sender, RoutedEventArgs e)
        {
            // Steps back one tab width. ScrollViewer clamps a negative offset at 0, and left <= 0
            // disables the left arrow; e.g. offset 99.5 gives 0, so the arrow is disabled. After
            // any step left there is room on the right again.
            double left = PART_HorizontalScrollBar.HorizontalOffset - item_width;
            PART_HorizontalScrollBar.ScrollToHorizontalOffset(left);
            if (left <= 0) Button_Left.IsEnabled = false;
            Button_Right.IsEnabled = true;
        }

        /// <summary>
        /// TAB右移动
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void Button_Right_Click(object sender, RoutedEventArgs e)
        {
            // UpdateLayout makes the queued scroll take effect, so IsHorizontalScrollBarAtEnd
            // reads the new HorizontalOffset rather than the old one.
            double right = PART_HorizontalScrollBar.HorizontalOffset + item_width;
            PART_HorizontalScrollBar.ScrollToHorizontalOffset(right);
            PART_HorizontalScrollBar.UpdateLayout();
            if (IsHorizontalScrollBarAtEnd() == true) Button_Right.IsEnabled = false;
            Button_Left.IsEnabled = true;
        }

        /// <summary>
        /// 选项卡切换
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TabControlList_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The catch also covers an empty tab list: once the last tab is removed, Items[Count -
            // 1] throws and the exception is swallowed here.
            try{
                // All tabs drop to z-index 0 and the selected one rises to 1, so its header draws
                // above the others.
                foreach(TabItem o in TabControlList.Items)
                {
                    Panel.SetZIndex(o, 0);
                }
                if(TabControlList.SelectedIndex>=0)
                {
                    Panel.SetZIndex(TabControlList.Items[TabControlList.SelectedIndex] as TabItem, 1);
                }
                (TabControlList.Items[TabControlList.Items.Count - 1] as TabItem).SetResourceReference(StyleProperty, "TabItemLast");
            }catch{}
        }

        /// <summary>
        /// 滚动条是否在末尾
        /// </summary>
        /// <returns>bool</returns>
        private bool IsHorizontalScrollBarAtEnd()
        {
            // The end test allows half a unit of rounding. An offset of 0 always counts as not at
            // the end, even if everything fits in view.
            bool flag = false;
            double left = PART_HorizontalScrollBar.HorizontalOffset;
            double viewport = PART_HorizontalScrollBar.ViewportWidth;
            double all = PART_HorizontalScrollBar.ExtentWidth;
            if (left != 0)
            {
                // Example: offset 300, viewport 500 and extent 800.3 give 800 >= 799.8, so the
                // strip counts as at its end.
                if ((left + viewport) >= all - 0.5)
                {
                    flag = true;
                }
                else
                {
                    flag = false;
                }
            }
            else
            {
                flag = false;
            }
            return flag;
        }

        /// <summary>
        /// 滑动到指定的Tab位置
        /// </summary>
        private void ScrollToSelectedTab()
        {
            // Indexes 0 to 7 fit in the first eight slots, so the strip returns to the start. A
            // higher index is scrolled to the eighth visible slot; e.g. index 10 gives 99.5 × 3 =
            // 298.5, hiding tabs 0 to 2 and showing 3 to 10.
            if (TabControlList.SelectedIndex > 7)
            {
                double offset = item_width * (TabControlList.SelectedIndex - 7);
                PART_HorizontalScrollBar.ScrollToHorizontalOffset(offset);
                Button_Left.IsEnabled = true;
                // With the last tab selected, ScrollToRightEnd snaps to the true end, covering any
                // width that multiples of item_width miss, and the right arrow is disabled.
                if (TabControlList.SelectedIndex + 1 == TabControlList.Items.Count)
                {
                    Button_Right.IsEnabled = false;
                    PART_HorizontalScrollBar.ScrollToRightEnd();
                }
            }
            else
            {
                // The right arrow is enabled even with few tabs; the arrows are then collapsed by
                // the check below anyway.
                PART_HorizontalScrollBar.ScrollToHorizontalOffset(0);
                Button_Left.IsEnabled = false;
                Button_Right.IsEnabled = true;
            }
            // The arrows appear only when there are more than eight tabs, that is, more than the
            // strip shows at once.
            if (TabControlList.Items.Count > 8)
            {
                Button_Left.Visibility = Visibility.Visible;
                Button_Right.Visibility = Visibility.Visible;
            }
            else
            {
                Button_Left.Visibility = Visibility.Collapsed;
                Button_Right.Visibility = Visibility.Collapsed;
            }
            (TabControlList.Items[TabControlList.Items.Count - 1] as TabItem).SetResourceReference(StyleProperty, "TabItemLast");
        }

        #endregion

        #region 选项卡
        /// <summary>
        /// 增加选项卡
        /// </summary>
        /// <param name="name">按钮名字</param>
        /// <param name="tag">功能链接</param>
        /// <param name="title">功能名称</param>
        internal void AddTabItem(string name, string tag, string title)
        {
            // Wraps the arguments in a throwaway Button inside a StackPanel, because the Button
            // overload reads the title from the parent panel's Tag.
            Button button = new Button { Name = name, Tag = tag };
            StackPanel stackPanel = new StackPanel { Tag = title };
            stackPanel.Children.Add(button);
            AddTabItem(button);
        }

        /// <summary>
        /// 增加选项卡
        /// </summary>
        /// <param name="btn">按钮</param>
        internal void AddTabItem(System.Windows.Controls.Button btn)
        {
            // Marks when tab creation starts; OpenClientUrl later stamps LoadingTime.Load when a
            // browser begins loading.
            LoadingTime.CefNew = DateTime.Now;

            // Brings the window forward; setting Normal also restores it from a minimized or
            // maximized state.
            this.Activate();
            this.WindowState = WindowState.Normal;
            int index = TabControlList.SelectedIndex;
            TabItem existingTab = null;//已存在的选项卡
            int i = 0;
            // The button must sit in a StackPanel whose Tag holds the title; that title is also
            // the tab's header text.
            string title = ((btn.Parent as System.Windows.Controls.StackPanel).Tag).ToString();
            // Every tab is reset to the plain style and z-index 0, then matched on its header
            // Label text. Each match is selected and raised; if several tabs share the title, the
            // last match stays selected.
            foreach (TabItem item in TabControlList.Items)
            {
                item.SetResourceReference(StyleProperty, "TabItemStyle");
                Panel.SetZIndex(item, 0);
                string itemName = (item.Header as System.Windows.Controls.Label).Content.ToString();
                if (itemName == title)
                {
                    existingTab = item;
                    if (i != index) TabControlList.SelectedIndex = i;
                    Panel.SetZIndex(item, 1);
                }
                i++;
            }
            if (existingTab != null)
            {
                // left is the number of tab widths scrolled off the left; max is the offset minus
                // eight widths; selectedLeft is the offset that would put the selected tab in the
                // eighth slot.
                double left = PART_HorizontalScrollBar.ContentHorizontalOffset / item_width;//已存在的左侧隐藏项的数量
                double max = PART_HorizontalScrollBar.ContentHorizontalOffset - (item_width * 8);
                double selectedLeft = (TabControlList.SelectedIndex - 7) * item_width;
                double offsetLeft = PART_HorizontalScrollBar.ContentHorizontalOffset;
                // Rescrolls when the selected tab lies left of the view or beyond its right edge.
                // With offset 298.5 (left 3): index 12 gives 5 > 3, so scroll; index 2 gives
                // -497.5 <= -497.5, so scroll; index 5 gives neither, so only the last tab's style
                // is restored, since the loop above reset it.
                if ((offsetLeft > selectedLeft) && selectedLeft <= max)
                {
                    ScrollToSelectedTab();
                }
                else if ((TabControlList.SelectedIndex - 7) > left)
                {
                    ScrollToSelectedTab();
                }
                else
                {
                    (TabControlList.Items[TabControlList.Items.Count - 1] as TabItem).SetResourceReference(StyleProperty, "TabItemLast");
                }
            }
            else
            {
                // The tab keeps the button's name and Tag; the Tag later tells
                // Label_MouseDoubleClick whether the content is a XAML page or an address.
                TabItem tabItem = new TabItem
                {
                    Name = btn.Name
                };
                System.Windows.Controls.Label lable = new System.Windows.Controls.Label();
                lable.Content = title;
                lable.SetResourceReference(StyleProperty, "TabItemHead");
                lable.MouseDoubleClick += Label_MouseDoubleClick;
                tabItem.Header = lable;
                // The new tab is last, so it takes TabItemLast; the previous last tab was given
                // TabItemStyle in the loop above.
                tabItem.SetResourceReference(StyleProperty, "TabItemLast");
                tabItem.Tag = btn.Tag;

                string tag = btn.Tag.ToString();
                // Each tab's content is a fixed 1020 × 700 frame with its navigation bar hidden.
                Frame MyContentFrame = new Frame
                {
                    Height = 700,
                    Width = 1020,
                    Margin = new Thickness(0, 0, 0, 0),
                    Padding = new Thickness(0, 0, 0, 0),
                    NavigationUIVisibility = NavigationUIVisibility.Hidden
                };

                // A tag containing ".xaml" is loaded as a relative page URI; any other tag goes to
                // OpenClientUrl as a web address.
                if (tag.Contains(".xaml"))
                {
                    #region  测评小工具

                    // For this one title, the frame is registered in the window's namescope as
                    // Frame_Main; any earlier registration is removed first, because RegisterName
                    // throws on a name already in use.
                    if (title == "测评小工具")
                    {
                        #region 窗体容器
                        //初始化页面容器
                        if (FindName("Frame_Main") != null)
                        {
                            UnregisterName("Frame_Main");
                        }
                        RegisterName("Frame_Main", MyContentFrame);
                        #endregion
                    }
                    #endregion

                    // The page's Loaded work is handled in WidgetTool; the background image comes
                    // from the skin's insidepage path as a pack URI.
                    MyContentFrame.Source = new Uri(btn.Tag.ToString(), UriKind.Relative);
                    MyContentFrame.Loaded += WidgetTool.MyContentFrame_Loaded;
                    SkinStyle skin = CommonTool.ClientChooseStyle();
                    MyContentFrame.Background =
                              new ImageBrush(new BitmapImage(new Uri("pack://application:,,," +
                             skin.insidepage, UriKind.RelativeOrAbsolute)))
                             {
                                 Stretch = Stretch.UniformToFill
                             };

                }
                else
                {
                    #region 外部链接
                    OpenClientUrl(tag, MyContentFrame);
                    #endregion
                }
                // Adding and selecting the tab raises SelectionChanged; ScrollToSelectedTab then
                // scrolls to the end, since the new tab is last.
                tabItem.Content = MyContentFrame;
                TabControlList.Items.Add(tabItem);
                TabControlList.SelectedIndex = TabControlList.Items.Count - 1;
                ScrollToSelectedTab();
            }
        }

        /// <summary>
        /// 双击选项卡
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Label_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // Acts on the selected tab, not necessarily the clicked one; the clicked label
            // supplies only the fallback title.
            System.Windows.Controls.Label label = sender as System.Windows.Controls.Label;
            if(TabControlList.SelectedIndex>=0)
            {
                TabItem tabItem = TabControlList.Items[TabControlList.SelectedIndex] as TabItem;
                string tag = tabItem.Tag.ToString();
                if(tag.Contains(".xaml"))
                {
                    // A XAML tab reopens in a Window1 that gets this window's userid, at this
                    // window's left edge and 35 units lower.
                    var window = new Window1();
                    window.WindowStartupLocation = WindowStartupLocation.Manual;
                    window.userid = this.userid;
                    window.Left = this.Left;
                    window.Top = this.Top+35;
                    window.Frame_Main.Source = new Uri(tag, UriKind.Relative);
                    window.Show();
                }
                else
                {
                    // A web tab reopens in a Home window at the resolved address. Its title comes
                    // from the page_list entry whose PageUrl equals the raw tag, or else from the
                    // label. The second WindowStartupLocation assignment replaces the first, so
                    // Left and Top apply.
                    string clienturl = ClientUrl(tag);
                    var page = CommonTool.page_list.FirstOrDefault(item => item.PageUrl == tag);
                    string title = page == null ? label.Content.ToString() : page.Title;
                    Home window = new Home(clienturl, title);
                    window.WindowStartupLocation = WindowStartupLocation.CenterOwner;
                    window.WindowStartupLocation = WindowStartupLocation.Manual;
                    window.Left = this.Left;
                    window.Top = this.Top + 40;
                    window.Show();
                }
                // The tab is then removed and its browser, if any, disposed; the new window loads
                // the page afresh from the tag.
                TabControlList.Items.Remove(tabItem);
                ((tabItem.Content as Frame).Content as ChromiumWebBrowser)?.Dispose();
            }
            // A double-click that leaves no tabs closes the window, as TabControlItemRemove does.
            if (TabControlList.Items.Count == 0) this.Close();
        }

        /// <summary>
        /// 跳转网页
        /// </summary>
        /// <param name="tag">链接</param>
        private void OpenClientUrl(string tag, Frame frame)
        {
            // A null frame opens the address in a separate Home window. Otherwise a new browser
            // fills the frame, and webView always refers to the browser created last.
            string clienturl = ClientUrl(tag);
            if(frame==null)
            {
                Home window = new Home(clienturl);
                window.WindowStartupLocation = WindowStartupLocation.CenterOwner;
                window.WindowStartupLocation = WindowStartupLocation.Manual;
                window.Left = this.Left;
                window.Top = this.Top + 40;
                window.Show();
            }
            else
            {
                webView = new ChromiumWebBrowser();
                frame.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#FFFFFF"));
                frame.Content = webView;
                LoadingTime.Load = DateTime.Now;
                webView.Address = clienturl;
                frame.Tag = clienturl;
                webView.MenuHandler = new Handlers.MenuHandler();
                // The frame's Tag keeps the address; page scripts reach the window and this frame
                // through the CefJS object, and the context menu comes from MenuHandler.
                webView.RegisterJsObject("CefJS", new CefWindow.MinWindowControl(this, frame), true);
            }
        }
        #endregion

        #region 客户地址
        /// <summary>
        /// 客户地址
        /// </summary>
        /// <param name="tag">链接</param>
        /// <returns>客户地址</returns>
        private string ClientUrl(string tag)
        {
            string clienturl = string.Empty;
            if (tag == "SEO")
            {
                clienturl = CommonTool.GetSeoUrl();
            }
            else if (tag == "OpenCMSAdminURL")
            {
                clienturl = "braratro://www.braratro.com/userWebExec.html#/";
            }
            else if (tag == "DSP")
            {
                clienturl = CommonTool.GetDSPUrl();
            }
            else if (tag.ToLower().IndexOf("http://") > -1 || tag.ToLower().IndexOf("https://") > -1)
            {
                clienturl = tag;
            }
            else
            {
                if(tag.IndexOf("braratro://") > -1)
                    clienturl = tag;
                else
                    clienturl = this.Domain + tag;
            }
            return clienturl;
        }
        #endregion

        #region 按钮事件

        /// <summary>
        /// 关闭按扭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            // The button closes the window only when the FirstLogin value is not blank; otherwise
            // a click does nothing.
            if (!string.IsNullOrWhiteSpace(XmlHelper.GetXmlValue(CommonTool.xmlPath, "FirstLogin")))
            {
                this.Close();
            }
        }
        #endregion

        #region 切换按扭
        /// <summary>
        /// 兼容Win10的最小化触发
        /// </summary>
        private void Button_MouseEnter_1(object sender, MouseEventArgs e)
        {
            // Swaps "img" + tag for the hover image "img" + tag + tag; e.g. tag "2" hides img2 and
            // shows img22. Resetting IsTriggered lets the next leave restore the normal image.
            IsTriggered = true;
            System.Windows.Controls.Button b = sender as System.Windows.Controls.Button;
            string tag = b.Tag.ToString();
            (this.FindName("img" + tag) as System.Windows.Controls.Image).Visibility = Visibility.Collapsed;
            (this.FindName("img" + tag + tag) as System.Windows.Controls.Image).Visibility = Visibility.Visible;
        }

        private void Button_MouseLeave_1(object sender, MouseEventArgs e)
        {
            // After Button_Click_1 clears IsTriggered, leaving does not restore the images, so
            // images hidden by the click stay hidden.
            if (IsTriggered == true)
            {
                System.Windows.Controls.Button b = sender as System.Windows.Controls.Button;
                string tag = b.Tag.ToString();
                (this.FindName("img" + tag) as System.Windows.Controls.Image).Visibility = Visibility.Visible;
                (this.FindName("img" + tag + tag) as System.Windows.Controls.Image).Visibility = Visibility.Hidden;
            }            
        }


        /// <summary>
        /// 切换按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Click_1(object sender, RoutedEventArgs e)
        {
            // Hides switch button 2 and its images. Tag "2" reveals button 3 here; any other tag
            // moves button 3 and the switch button to the first MinMainWindow found, activates it
            // and hides button 3 here. If no such window is found, nothing more happens.
            img2.Visibility = Visibility.Collapsed;
            img22.Visibility = Visibility.Collapsed;
            btn2.Visibility = Visibility.Collapsed;
            IsTriggered = false;
            if ((sender as System.Windows.Controls.Button).Tag.ToString() == "2")
            {
                img3.Visibility = Visibility.Visible;
                btn3.Visibility = Visibility.Visible;
            }
            else
            {
                foreach (Window win in Application.Current.Windows)
                {
                    if (win.GetType().Name == "MinMainWindow")
                    {
                        MinMainWindow minmain = (MinMainWindow)win;
                        minmain.img3.Visibility = Visibility.Visible;
                        minmain.btn3.Visibility = Visibility.Visible;
                        minmain.btnSwitchover.Visibility = Visibility.Visible;
                        minmain.Activate();
                        img3.Visibility = Visibility.Collapsed;
                        img33.Visibility = Visibility.Collapsed;
                        btn3.Visibility = Visibility.Collapsed;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// 窗体关闭方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void EvvoTroWindow_Closed(object sender, EventArgs e)
        {
            // Clears each MinMainWindow's reference to this window and makes that window the main
            // window again, undoing the assignment made in Loaded.
            foreach(Window win in Application.Current.Windows)
            {
                if(win.GetType().Name =="MinMainWindow")
                {
                    MinMainWindow minmain = (MinMainWindow)win;
                    minmain.multiwindow = null;
                    Application.Current.MainWindow = minmain;
                }
            }
        }

        #endregion
        #endregion
    }

    #endregion
}
