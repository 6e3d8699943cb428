namespace EvvoTro.Client.UI
{
    using System.Windows;
    using System.Windows.Controls;
    using EvvoTro.Client.UI.Tool;

    /// <summary>
    /// 注册CS（完整窗口）
    /// </summary>
    public partial class Register
    {
        #region 变量

        /// <summary>
        /// 注册表单逻辑（在InitializeComponent之后创建）
        /// </summary>
        private WindowRegister register = null;

        #endregion

        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        public Register()
        {
            // 将当前用户生成为null
            CommonTool.loginUser = null;

            // 初始化组件
            this.InitializeComponent();

            register = new WindowRegister(this);
        }

        #endregion

        #region 按钮点击事件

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
        /// 登录按扭：打开完整登录窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnLogin_Click_1(object sender, RoutedEventArgs e)
        {
            this.Head.OpenWindow(this, true, "Login");
        }

        /// <summary>
        /// 页面加载自动执行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void EvvoTroWindow_Loaded_1(object sender, RoutedEventArgs e)
        {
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
            register.cbClass_SelectionChanged(sender, e);
        }

        #endregion
    }
}
