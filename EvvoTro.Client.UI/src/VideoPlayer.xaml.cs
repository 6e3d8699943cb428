using System;
using System.Windows;
using EvvoTro.Client.TabControl;

namespace EvvoTro.Client.UI
{
    /// <summary>
    /// 视频播放窗口
    /// </summary>
    public partial class VideoPlayer : EvvoTroWindow
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="url">视频地址</param>
        /// <param name="title">视频标题</param>
        public VideoPlayer(string url, string title)
        {
            InitializeComponent();
            Play(url, title);
        }

        /// <summary>
        /// 播放视频（已打开的播放窗口换播新视频）
        /// </summary>
        /// <param name="url">视频地址</param>
        /// <param name="title">视频标题</param>
        public void Play(string url, string title)
        {
            Title = title;
            TitleName.Text = title;
            Media.Source = new Uri(url, UriKind.RelativeOrAbsolute);
            Media.Play();
        }

        /// <summary>
        /// 关闭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        /// <summary>
        /// 关闭时停止播放
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void EvvoTroWindow_Closed(object sender, EventArgs e)
        {
            Media.Close();
        }
    }
}
