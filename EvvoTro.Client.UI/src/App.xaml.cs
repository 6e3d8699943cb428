using System.Linq;
using System.Windows;
using System.Windows.Forms;
using EvvoTro.Client.UI.NotifyIconWindow;
using EvvoTro.Client.UI.Tool;

namespace EvvoTro.Client.UI
{
    /// <summary>
    /// 程序入口：加载主题、托盘图标，显示登录窗口；程序只在显式退出时结束（托盘的退出、未登录时的关闭）
    /// </summary>
    public partial class App : System.Windows.Application
    {
        private void Application_Startup(object sender, StartupEventArgs e)
        {
            CommonTool.LoadDictionary();
            ContextMenuStrip menu = new ContextMenuStrip();
            menu.Items.Add("设置", null, (s, a) => new SetupConfig().Show());
            menu.Items.Add("环境检测", null, (s, a) => OpenCheckSysConfig());
            menu.Items.Add("退出", null, (s, a) => Quit());
            CommonTool.notifyIcon = new NotifyIcon
            {
                Icon = System.Drawing.SystemIcons.Application,
                Text = "T云",
                ContextMenuStrip = menu,
                Visible = true
            };
            CommonTool.notifyIcon.DoubleClick += (s, a) => ShowMainWindow();
            CommonTool.LoginOut();
        }

        /// <summary>
        /// 环境检测：已打开时调到前面，同时只开一个
        /// </summary>
        private void OpenCheckSysConfig()
        {
            if (CommonTool.winCheckSysConfig != null && CommonTool.winCheckSysConfig.IsVisible)
            {
                CommonTool.winCheckSysConfig.WindowState = WindowState.Normal;
                CommonTool.winCheckSysConfig.Activate();
                return;
            }
            CommonTool.winCheckSysConfig = new CheckSysConfig { WindowStartupLocation = WindowStartupLocation.CenterScreen };
            CommonTool.winCheckSysConfig.Show();
        }

        /// <summary>
        /// 托盘双击：显示并激活打开的主窗口（完整或精简，关闭时只是隐藏）；都没有时不做什么
        /// </summary>
        private void ShowMainWindow()
        {
            Window main = Windows.OfType<Window>().FirstOrDefault(w => w is MainWindow || w is MinMainWindow);
            if (main != null)
            {
                main.Show();
                main.WindowState = WindowState.Normal;
                main.Activate();
            }
        }

        /// <summary>
        /// 退出程序
        /// </summary>
        private void Quit()
        {
            CefSharp.Cef.Shutdown();
            CommonTool.notifyIcon.Dispose();
            Shutdown();
        }
    }
}
