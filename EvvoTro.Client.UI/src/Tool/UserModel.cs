/*
 * Plain data classes for the login reply's page list, the tab loading times and the keyword cache;
 * they hold no logic, so the code that fills them does all reading and checking.
 */
using System;
using System.Collections.Generic;

namespace EvvoTro.Client.UI.Tool
{
    /// <summary>
    /// 选项卡浏览器的创建和加载时间
    /// </summary>
    public class EvvoTro_LoadingTime
    {
        public DateTime CefNew { get; set; }

        public DateTime Load { get; set; }
    }

    /// <summary>
    /// 用户的功能（登录时返回），Menu为所在的底部菜单（1..5）
    /// </summary>
    public class EvvoTro_User_Page
    {
        public Guid PageID { get; set; }

        public string PageUrl { get; set; }

        public string Title { get; set; }

        public int Menu { get; set; }
    }

    /// <summary>
    /// KeywordSource.xml：搜索过的关键词、选过的城市和页面保存的选择
    /// </summary>
    public class KeywordSource
    {
        /// <summary>
        /// Both lists start empty rather than null, so callers can add entries without creating the
        /// list first.
        /// </summary>
        public List<SearchKeyword> SearchKeywords { get; set; } = new List<SearchKeyword>();

        public List<SelectedCity> SelectedCitys { get; set; } = new List<SelectedCity>();

        public string KeywordsSelected { get; set; }

        public string CitysSelected { get; set; }
    }

    /// <summary>
    /// 搜索过的关键词
    /// </summary>
    public class SearchKeyword
    {
        public string Value { get; set; }
    }

    /// <summary>
    /// 选过的城市
    /// </summary>
    public class SelectedCity
    {
        public string Value { get; set; }
    }
}
