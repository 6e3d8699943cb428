namespace EvvoTro.Client.UI
{
    using System.Windows;
    using System.Windows.Controls;
    using EvvoTro.Client.UI.Tool;
    using System.Windows.Forms;

    /// <summary>
    /// 精简注册CS
    /// </summary>
    public partial class MinRegister
    {
        #region 变量

        /// <summary>
        /// WindowRegister holds all of the form logic. Every handler below only forwards to it, so
        /// it must be created after InitializeComponent has built the named controls.
        /// </summary>
        private WindowRegister register = null;

        #endregion

        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        public MinRegister()
        {
            // 将当前用户生成为null
            CommonTool.loginUser = null;

            // 初始化组件
            this.InitializeComponent();

            // 增加注册事件
            register = new WindowRegister(this);

        }

        #endregion

        #region 按钮点击事件
        #region 按扭事件
        /// <summary>
        /// 注册按扭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRegister_Click_1(object sender, RoutedEventArgs e)
        {
            register.btnRegister_Click_1(sender, e);
        }

        /// <summary>
        /// 登录按扭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnLogin_Click_1(object sender, RoutedEventArgs e)
        {
            // Reuses a MinLogin window that is already open instead of creating a second one. The
            // match is by type name.
            MinLogin login = null;
            foreach (Window win in System.Windows.Application.Current.Windows)
            {
                if (win.GetType().Name == "MinLogin")
                {
                    login = (MinLogin)win;
                    break;
                }
            }
            if (login == null)
            {
                login = new MinLogin();

                double width = SystemInformation.WorkingArea.Width;
                double height = SystemInformation.WorkingArea.Height;
                login.WindowStartupLocation = WindowStartupLocation.Manual;
                // Places a new login window 100 units in from the right edge of the working area
                // and centres it vertically. Both area sizes are divided by the DPI factor, since
                // the window size is already in device-independent units. For example, width
                // 1920, factor 1.25 and login width 400 give 1536 - 400 - 100 = 1036.
                login.Left = width / CommonTool.getDpi() - login.Width - 100;
                login.Top = (height / CommonTool.getDpi() - login.Height) / 2;

            }
            login.Show();
            login.Activate();  //把窗体调至最前面
            // MainWindow is moved to the login window before this window closes, so the
            // application's main window is still an open window afterwards.
            System.Windows.Application.Current.MainWindow = login;
            this.Close();
        }

        #endregion

        #region 其它事件

        /// <summary>
        /// 页面加载自动执行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void EvvoTroWindow_Loaded_1(object sender, RoutedEventArgs e)
        {
            // The flag is set before the shared load logic runs, so that logic already sees this
            // header as a login header.
            this.Head.isLoginWindow = true;
            register.EvvoTroWindow_Loaded_1(sender, e);
        }

        /// <summary>
        /// 发送验证码
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSendCode_Click(object sender, RoutedEventArgs e)
        {
            register.btnSendCode_Click(sender, e);
        }

        /// <summary>
        /// 客户选择级联下拉框
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbClass_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // All three category combo boxes share this handler in the XAML.
            register.cbClass_SelectionChanged(sender, e);
        }

        #endregion
        #endregion
    }
}
