namespace EvvoTro.Client.UI
{
    using System.Windows;
    using EvvoTro.Client.UI.Tool;

    /// <summary>
    /// 登录CS（账号密码或手机验证码）
    /// </summary>
    public partial class Login
    {
        #region 变量

        /// <summary>
        /// 登录表单逻辑（在InitializeComponent之后创建）
        /// </summary>
        private WindowLogin login = null;

        #endregion

        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        public Login()
        {
            // 将当前用户生成为null
            CommonTool.loginUser = null;

            // 初始化组件
            this.InitializeComponent();

            login = new WindowLogin(this);
        }

        #endregion

        #region 按钮点击事件

        /// <summary>
        /// 登录按扭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnLogin_Click(object sender, RoutedEventArgs e)
        {
            login.btnLogin_Click(sender, e);
        }

        /// <summary>
        /// 注册按扭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRegister_Click(object sender, RoutedEventArgs e)
        {
            login.btnRegister_Click(sender, e);
        }

        /// <summary>
        /// 发送验证码
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSendCode_Click(object sender, RoutedEventArgs e)
        {
            login.btnSendCode_Click(sender, e);
        }

        /// <summary>
        /// 页面加载自动执行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void EvvoTroWindow_Loaded_1(object sender, RoutedEventArgs e)
        {
            this.Head.isLoginWindow = true;
            login.EvvoTroWindow_Loaded_1(sender, e);
        }

        #endregion
    }
}
