/*
 * Settings window that keeps two ON/OFF switches and a level slider in User.xml, and opens the
 * environment check. Each switch shows its state by its button's alignment: right with ThemeBorder
 * means ON, left with GrayBorder means OFF. The click handlers read that alignment rather than the
 * file, flip it and save the new value. The check window is held in CommonTool.winCheckSysConfig,
 * so a visible one is reused instead of a second being opened.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

using EvvoTro.Client.TabControl;
using EvvoTro.Client.UI.Tool;

namespace EvvoTro.Client.UI.NotifyIconWindow
{
    /// <summary>
    /// SetupConfig.xaml 的交互逻辑
    /// </summary>
    public partial class SetupConfig : EvvoTroWindow
    {
        /// <summary>
        /// Same file and "level" key as CheckSysConfig, so both windows show and change one shared
        /// level.
        /// </summary>
        public string xmlPath = AppDomain.CurrentDomain.BaseDirectory + "User.xml";
        public SetupConfig()
        {
            InitializeComponent();

            // 获取关键词是否可以更新状态
            string AutoKeywordUpdate = "ON";
            // A read failure keeps "ON", and an empty value is also treated as ON. Any other text,
            // even "on" in lower case, turns the switch OFF.
            try
            {
                AutoKeywordUpdate = XmlHelper.GetXmlValue(xmlPath, "AutoKeywordUpdate");
            }
            catch
            { }

            Button AutoKeywordUpdateButton = bdAutoKeywordUpdate.Child as Button;

            Button AutoCheckUpdateButton = bdAutoCheckUpdate.Child as Button;


            // 如果没有此值，d第一次使用，默认打开
            if (AutoKeywordUpdate == "ON" || string.IsNullOrEmpty(AutoKeywordUpdate))
            {
                AutoKeywordUpdate = "ON";
                AutoKeywordUpdateButton.HorizontalAlignment = HorizontalAlignment.Right;
                bdAutoKeywordUpdate.Style = this.FindResource("ThemeBorder") as Style;
            }
            else
            {
                AutoKeywordUpdate = "OFF";
                AutoKeywordUpdateButton.HorizontalAlignment = HorizontalAlignment.Left;
                bdAutoKeywordUpdate.Style = this.FindResource("GrayBorder") as Style;
            }



            // 获取客户端是否可以自动更新状态
            string AutoCheckUpdate = "ON";
            try
            {
                AutoCheckUpdate = XmlHelper.GetXmlValue(xmlPath, "AutoCheckUpdate");
            }
            catch
            { }
            if (AutoCheckUpdate == "ON" || string.IsNullOrEmpty(AutoCheckUpdate))
            {
                AutoCheckUpdate = "ON";
                AutoCheckUpdateButton.HorizontalAlignment = HorizontalAlignment.Right;
                bdAutoCheckUpdate.Style = this.FindResource("ThemeBorder") as Style;
            }
            else
            {
                AutoCheckUpdate = "OFF";
                AutoCheckUpdateButton.HorizontalAlignment = HorizontalAlignment.Left;
                bdAutoCheckUpdate.Style = this.FindResource("GrayBorder") as Style;
            }


            // 获取配置几档
            try
            {
                // A missing or non-numeric level falls back to 1, as in CheckSysConfig.
                slLevel.Value = Convert.ToInt32(XmlHelper.GetXmlValue(xmlPath, "level"));
            }
            catch
            {
                slLevel.Value = 1;
            }
            // Passing true lets the save run even when the slider has already marked the mouse-up
            // as handled.
            slLevel.AddHandler(Slider.MouseLeftButtonUpEvent, new MouseButtonEventHandler(slLevel_MouseLeftButtonUp), true);

        }

        private void slLevel_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            Slider slider = sender as Slider;
            XmlHelper.SetXmlValue(xmlPath, "level", Convert.ToInt32(slider.Value).ToString());
        }

        private void bdAutoKeywordUpdate_PreviewMouseLeftButtonDown(object sender, RoutedEventArgs e)
        {
            Border border = sender as Border;

            Button button = border.Child as Button;
            string status = "ON";
            // Left alignment means the switch is currently OFF, so this click turns it ON; the new
            // state is saved on every click.
            if (button.HorizontalAlignment == HorizontalAlignment.Left)
            {
                status = "ON";
                button.HorizontalAlignment = HorizontalAlignment.Right;
                border.Style = this.FindResource("ThemeBorder") as Style;
            }
            else
            {
                status = "OFF";
                button.HorizontalAlignment = HorizontalAlignment.Left;
                border.Style = this.FindResource("GrayBorder") as Style;
            }
            XmlHelper.SetXmlValue(xmlPath, "AutoKeywordUpdate", status);
        }

        private void bdAutoCheckUpdate_PreviewMouseLeftButtonDown(object sender, RoutedEventArgs e)
        {

            Border border = sender as Border;

            Button button = border.Child as Button;
            string status = "ON";
            // Same flip as the keyword switch, but saved under the AutoCheckUpdate key.
            if (button.HorizontalAlignment == HorizontalAlignment.Left)
            {
                status = "ON";
                button.HorizontalAlignment = HorizontalAlignment.Right;
                border.Style = this.FindResource("ThemeBorder") as Style;
            }
            else
            {
                status = "OFF";
                button.HorizontalAlignment = HorizontalAlignment.Left;
                border.Style = this.FindResource("GrayBorder") as Style;
            }
            XmlHelper.SetXmlValue(xmlPath, "AutoCheckUpdate", status);
        }


        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void btnCheckSysConfig_Click(object sender, RoutedEventArgs e)
        {
            // A window that was closed or hidden has IsVisible false and is replaced by a new one;
            // in both paths this settings window closes.
            if (CommonTool.winCheckSysConfig != null && CommonTool.winCheckSysConfig.IsVisible == true)
            {
                CommonTool.winCheckSysConfig.Activate();
                CommonTool.winCheckSysConfig.WindowState = WindowState.Normal;
                this.Close();
                return;
            }
            CommonTool.winCheckSysConfig = new NotifyIconWindow.CheckSysConfig();
            CommonTool.winCheckSysConfig.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            CommonTool.winCheckSysConfig.Show();
            this.Close();
        }
    }
}
