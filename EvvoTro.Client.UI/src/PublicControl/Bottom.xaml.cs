/*
 * Bottom navigation bar with five menu buttons. A click reads the button's numeric Tag into
 * ChooseID, sets the main window background, loads page "Main{ChooseID}.xaml" into the main frame,
 * and moves the selected style to that button. The tb, btnMenu and img elements are looked up by
 * name suffix 1 to 5, so ChooseID must stay in that range.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using EvvoTro.Client.UI.Tool;

namespace EvvoTro.Client.UI.PublicControl
{
    /// <summary>
    /// Bottom.xaml 的交互逻辑
    /// </summary>
    public partial class Bottom : UserControl
    {
        public Bottom()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Index of the selected menu, 1 to 5; it starts at 1, so the first button is highlighted
        /// when the control loads.
        /// </summary>
        public int ChooseID = 1;

        private void UserControl_Loaded_1(object sender, RoutedEventArgs e)
        {
            InitChooseButton();
        }

        private void btnMenu_Click(object sender, RoutedEventArgs e)
        {
            // Convert.ToInt32 throws if a button's Tag is not numeric. For example, Tag "3" loads
            // /FramePage/Main3.xaml and highlights tb3, btnMenu3 and img3.
            ChooseID = Convert.ToInt32((sender as Button).Tag.ToString());
            MainWindow mainWindow = Window.GetWindow(this) as MainWindow;
            if(ChooseID == 5)
            {
                Tool.SkinStyle backDrop = CommonTool.ClientChooseStyle();
                // Menu 5 uses the skin's insidepage value as its background; every other menu uses
                // the skin as it is.
                backDrop.backgroud = backDrop.insidepage;
                mainWindow.grid_backgroud.DataContext = backDrop;
            }
            else
            {
                mainWindow.grid_backgroud.DataContext = CommonTool.ClientChooseStyle();
            }
            Frame frame = Application.Current.MainWindow.FindName("Frame_Main") as Frame;
            frame.Source = new Uri("/FramePage/Main" + ChooseID + ".xaml", UriKind.Relative);
            // Clear runs before Init so that only the newly chosen button keeps the selected
            // styles. Setting Style directly replaces the dynamic resource reference left by the
            // last selection.
            ClearButtonStyle();
            InitChooseButton();
        }

        private void ClearButtonStyle()
        {
            for (int i = 1; i <= 5; i++)
            {
                (this.FindName("tb" + i) as TextBlock).Style = this.FindResource("BottomTextBlock") as Style;
                (this.FindName("btnMenu" + i) as Button).Style = this.FindResource("TextButton") as Style;
                (this.FindName("img" + i) as Image).Style = this.FindResource("BottomImgMenu" + i) as Style;
            }
        }

        private void InitChooseButton()
        {
            //给相应的按钮设置选中样式
            TextBlock text = this.FindName("tb" + ChooseID) as TextBlock;
            // SetResourceReference tracks the resource key, so the selected styles follow a later
            // theme dictionary reload.
            text.SetResourceReference(FrameworkElement.StyleProperty, "ChooseBottomTextBlock");
            Button btn = this.FindName("btnMenu" + ChooseID) as Button;
            btn.SetResourceReference(FrameworkElement.StyleProperty, "ChooseMenuButton");
            Image img = this.FindName("img" + ChooseID) as Image;
            img.SetResourceReference(FrameworkElement.StyleProperty, "BottomImgMenuHover" + ChooseID);
        }
    }
}
