/*
 * The skin dialog lists the current theme's skins and preselects the one ClientChooseStyle
 * resolves. On OK it writes the selected skin's key to the Skin value of User.xml and closes with
 * DialogResult true.
 */
namespace EvvoTro.Client.UI
{
    using System.Linq;
    using System.Windows;
    using EvvoTro.Client.UI.Tool;

    /// <summary>
    /// 换肤对话框：选中的皮肤存入User.xml的Skin
    /// </summary>
    public partial class SkinPeeler
    {
        /// <summary>
        /// 构造函数：列出主题的皮肤，选中当前皮肤
        /// </summary>
        public SkinPeeler()
        {
            this.InitializeComponent();
            string key = CommonTool.ClientChooseStyle().key;
            SkinStyle[] skins = CommonTool.ClientChooseTheme().Skins;
            lbSkins.ItemsSource = skins;
            // Each ClientChooseTheme call deserializes new objects, so the match is by key, not by
            // reference. The fallback in ClientChooseStyle takes its key from this same list.
            lbSkins.SelectedItem = skins.First(s => s.key == key);
        }

        /// <summary>
        /// 确定：保存选择
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOk_Click(object sender, RoutedEventArgs e)
        {
            SkinStyle skin = lbSkins.SelectedItem as SkinStyle;
            // With nothing selected, OK does nothing and the dialog stays open.
            if (skin != null)
            {
                XmlHelper.SetXmlValue(CommonTool.xmlPath, "Skin", skin.key);
                this.DialogResult = true;
            }
        }
    }
}
