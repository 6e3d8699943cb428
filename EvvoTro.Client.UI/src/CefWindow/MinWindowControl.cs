/*
 * Exposes a set of commands to hosted page script and carries each one out in the desktop client.
 * Most methods wrap their work in Dispatcher.Invoke so that WPF windows, tabs and the shared
 * AlertTray are only touched on the UI thread. Settings are kept in User.xml through XmlHelper.
 * Search history and city choices live in KeywordSource.xml, which each method reads, changes and
 * fully rewrites. Shared state sits in CommonTool statics such as loginUser, Version and
 * alertTray, so the tray-related setters only take effect after openTray has created the tray.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Web;
using EvvoTro.Client.UI.Tool;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.IO;
using System.Xml.Serialization;

namespace EvvoTro.Client.UI.CefWindow
{
    /// <summary>
    /// Holds the window that created it and, optionally, the frame it is hosted in. The window
    /// decides which branch setWindowTitle and setWinClose take.
    /// </summary>
    public class MinWindowControl : PublicJSControl
    {
        /// <summary>
        /// Only the two-argument constructor sets this field. When it is null, setWindowTitle skips
        /// the tab-header branch.
        /// </summary>
        private System.Windows.Controls.Frame frame;
        /// <summary>
        /// Holds the level, BusinessType, BusinessCaptcha and MobileCaptcha keys used by the
        /// methods below.
        /// </summary>
        private readonly String xmlPath = System.AppDomain.CurrentDomain.BaseDirectory + @"/User.xml";

        public MinWindowControl(Window home)
        {
            this.home = home;
        }

        public MinWindowControl(Window home, Frame frame)
        {
            this.home = home;
            this.frame = frame;
        }

        public void setWindowTitle(String titleName)
        {
            // The owner is recognised by type name. An AlertTray gets its TitleName text changed.
            // In a Multiwindow, the frame's parent must be a TabItem whose Header is a Label, or
            // the cast chain throws.
            Application.Current.Dispatcher.Invoke(new Action(
            () =>
            {
                if (home.GetType().Name == "AlertTray")
                {
                    AlertTray tray = (AlertTray)home;
                    tray.TitleName.Text = titleName;
                }
                else if (home is Multiwindow && frame != null)
                {
                    ((frame.Parent as TabItem).Header as Label).Content = titleName;
                }
            }));
        }

        public void openTabItem(String url, String title)
        {
            // Pages already in CommonTool.page_list are matched by exact URL. They get a stable
            // key, "s" plus the PageID with its hyphens removed, and their catalogued URL and
            // title; the passed title is ignored. Any other URL gets a random key.
            Application.Current.Dispatcher.Invoke(new Action(
            () =>
            {
                Multiwindow multiwindow = CommonTool.GetMultiwindow();
                EvvoTro_User_Page page = CommonTool.page_list.FirstOrDefault(i => i.PageUrl == url);
                if (page != null)
                {
                    multiwindow.AddTabItem("s" + page.PageID.ToString().Replace("-", ""), page.PageUrl, page.Title);
                }
                else
                {
                    // Random.Next has an exclusive upper bound, so keys run from s10000 to s99998.
                    // Two tabs can draw the same key.
                    multiwindow.AddTabItem("s" + new Random().Next(10000, 99999), url, title);
                }
            }));
        }

        public void openUser_Detection_CompleteData()
        {
            home.Dispatcher.Invoke(new Action(() =>
            {
                Multiwindow multiwindow = CommonTool.GetMultiwindow();
                // Opens the fixed health-index page under a random key, the same way as
                // openTabItem's fallback branch.
                multiwindow.AddTabItem("s" + new Random().Next(10000, 99999), "/HealthIndex/HealthIndex.xaml", "T云健康指数");
            }));
        }

        public void clearCookie()
        {
            // ClearCookie returning false and ClearCookie throwing both show the same advice
            // message. Only the exception path is also logged through WriteError.
            home.Dispatcher.Invoke(new Action(() =>
            {
                try
                {
                    if (EvvoTro.Client.UI.Tool.CommonTool.ClearCookie())
                        CommonTool.AlertShow(home, "Cookie已清除");
                    else
                        CommonTool.AlertShow(home, "请确保所有浏览器关闭，如浏览器关闭还无法清空，请手动清空");
                }
                catch (Exception ex)
                {
                    CommonTool.AlertShow(home, "请确保所有浏览器关闭，如浏览器关闭还无法清空，请手动清空");
                    CommonTool.WriteError(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.FullName, System.Reflection.MethodBase.GetCurrentMethod().Name, home, ex, false);
                }
            }));
        }

        public bool openOnlineTool()
        {
            home.Dispatcher.Invoke(new Action(() =>
                {
                    // Service accounts get an alert, and the lambda returns without opening
                    // anything.
                    if (CommonTool.loginUser["usertype"].ToString() == "Service")
                    {
                        CommonTool.AlertShow(home, "客服帐号无法使用在线客服");
                        return;
                    }
                    // The login name and ticket are URL-encoded separately and appended to the
                    // AppSettings "TT" base address. The base value must end with the separator
                    // that "Login/..." needs.
                    String TTUrl = System.Configuration.ConfigurationManager.AppSettings["TT"] + "Login/LoginByTicket" +
                       "?LoginName=" + HttpUtility.UrlEncode(CommonTool.loginUser["data"]["LoginName"].ToString()) +
                       "&Ticket=" + HttpUtility.UrlEncode(CommonTool.Ticket);
                    CommonTool.openUrl(TTUrl);
                }));
            // Returns true in every case, including when a Service account was refused.
            return true;
        }

        public bool openZdCmC()
        {
            // Runs on the calling thread without the dispatcher. The token is the MD5 from
            // EncryptionMD5 of the timestamp, login name and key joined in that order. For
            // example, stamp 12345 and name abc hash "12345abc" followed by the key.
            String LoginName = CommonTool.GetLoginUserName();
            int TimeStamp = CommonTool.DateTimeToStamp();
            String key = "YOUR_LOGIN_SIGNING_KEY";
            String Token = CommonTool.EncryptionMD5(TimeStamp + LoginName + key);
            // Only userName is URL-encoded. The numeric timestamp and the hash token are appended
            // as they are.
            String zdCmCUrl = System.Configuration.ConfigurationManager.AppSettings["ZdCmC"] +
                "/tcloudlogin" +
                "?userName=" + HttpUtility.UrlEncode(LoginName) +
                "&timeStamp=" + TimeStamp +
                "&token=" + Token;
            CommonTool.openUrl(zdCmCUrl);
            return true;
        }

        public bool changeLevel(String level)
        {
            // Stores the text exactly as given, with no range or numeric check. getLevel converts
            // it later.
            XmlHelper.SetXmlValue(xmlPath, "level", level);
            return true;
        }

        public int getLevel()
        {
            try
            {
                // Non-numeric text such as "high" throws, and the catch returns 5. A null value is
                // converted to 0 by Convert.ToInt32 rather than reaching the catch.
                return Convert.ToInt32(XmlHelper.GetXmlValue(xmlPath, "level"));
            }
            catch
            {
                return 5;
            }
        }

        public void setMessageBox(String msg)
        {
            // Shows the message owned by home but runs on the application dispatcher rather than
            // home's.
            Application.Current.Dispatcher.Invoke(new Action(
            () =>
            {
                CommonTool.AlertShow(home, msg);
            }));
        }

        public void setProduct(string version, string sys_start_time, string sys_end_time)
        {
            // These static assignments happen on the calling thread. GetProductService runs last,
            // after all three fields hold the new values.
            CommonTool.Version = version;
            CommonTool.sys_start_time = sys_start_time;
            CommonTool.sys_end_time = sys_end_time;
            CommonTool.ProductService = CommonTool.GetProductService();
        }

        public void setWinClose()
        {
            // In the multi-tab window only a tab is removed through TabControlItemRemove, so the
            // window stays open. Any other owner window is closed outright.
            if (home is Multiwindow)
            {
                Multiwindow multiwindow = (Multiwindow)home;
                multiwindow.Dispatcher.Invoke(new Action(() =>
                {
                    multiwindow.TabControlItemRemove();
                }));
            }
            else
            {
                home.Dispatcher.Invoke(new Action(() =>
                {
                    home.Close();
                }));
            }
        }

        public void openCasePK(int userid)
        {
            Application.Current.Dispatcher.Invoke(new Action(
            () =>
            {
                Multiwindow multiwindow = CommonTool.GetMultiwindow();
                // userid is stored on the window before the fixed "casepk" tab is added.
                // Reordering these two lines would add the tab before the value is present.
                multiwindow.userid = userid;
                multiwindow.AddTabItem("casepk", "/Widget/CasePK.xaml", "案例PK");
            }));
        }

        public String getSearchKeywords()
        {
            // Builds a "|"-joined string from the stored keywords in stored order. The length test
            // runs before each append, so the result can exceed 50. For example, at 48 characters
            // a 10-character keyword is still added, giving 59, and every later keyword is
            // skipped.
            String keywords = "";
            KeywordSource keywordSource;
            XmlSerializer serializer = new XmlSerializer(typeof(KeywordSource));
            using (StreamReader fs = new StreamReader(System.AppDomain.CurrentDomain.BaseDirectory + "KeywordSource.xml"))
            {
                keywordSource = (KeywordSource)serializer.Deserialize(fs);
                foreach (var item in keywordSource.SearchKeywords)
                {
                    if (keywords.Length < 50)
                    {
                        keywords += item.Value + "|";
                    }
                }
                // This guard keeps LastIndexOf from returning -1 into Remove when no keyword was
                // appended. Only the trailing separator is removed.
                if (keywords.IndexOf("|") > -1)
                {
                    keywords = keywords.Remove(keywords.LastIndexOf("|"));
                }
                // An empty string is mapped to an empty array, because splitting "" would give one
                // empty element. A keyword that itself contains "|" comes back split into pieces.
                return JsonConvert.SerializeObject(keywords.Length == 0 ? new string[0] : keywords.Split('|'));
            }
        }

        /// <summary>
        /// 获取所有搜索词
        /// </summary>
        /// <returns></returns>
        public String getSearchAllKeywords()
        {
            // Unlike getSearchKeywords, this returns every stored value with no length cap. The
            // order is newest first, because setSearchKeywords inserts at index 0.
            KeywordSource keywordSource;
            XmlSerializer serializer = new XmlSerializer(typeof(KeywordSource));
            using (StreamReader fs = new StreamReader(System.AppDomain.CurrentDomain.BaseDirectory + "KeywordSource.xml"))
            {
                keywordSource = (KeywordSource)serializer.Deserialize(fs);
                return JsonConvert.SerializeObject(keywordSource.SearchKeywords.Select(i => i.Value));
            }
        }

        public String getRecommendCitys()
        {
            KeywordSource keywordSource;
            XmlSerializer serializer = new XmlSerializer(typeof(KeywordSource));
            using (StreamReader fs = new StreamReader(System.AppDomain.CurrentDomain.BaseDirectory + "KeywordSource.xml"))
            {
                keywordSource = (KeywordSource)serializer.Deserialize(fs);
                // Each city is wrapped as an object with an ID property. That matches the "ID"
                // field setSelectedCitys reads from its JSON input.
                return JsonConvert.SerializeObject(keywordSource.SelectedCitys.Select(i => new { ID = i.Value }));
            }
        }

        public void setSearchKeywords(String value)
        {
            KeywordSource keywordSource;
            XmlSerializer serializer = new XmlSerializer(typeof(KeywordSource));
            // The reader is disposed before the StreamWriter below reopens the same path. The
            // writer truncates the file, so both streams must not be open at once.
            using (StreamReader fs = new StreamReader(System.AppDomain.CurrentDomain.BaseDirectory + "KeywordSource.xml"))
            {
                keywordSource = (KeywordSource)serializer.Deserialize(fs);
                // Removes the first equal entry and stops, so a repeated search moves to the front
                // instead of being duplicated. The break also ends the enumeration before the
                // changed list is iterated again.
                foreach (var item in keywordSource.SearchKeywords)
                {
                    if (item.Value == value)
                    {
                        keywordSource.SearchKeywords.Remove(item);
                        break;
                    }
                }
                keywordSource.SearchKeywords.Insert(0,new SearchKeyword()
                {
                    Value = value
                });
                // At most one entry is dropped per call. A list of 1000 grows to 1001 and is cut
                // back to 1000 by removing the oldest entry.
                if (keywordSource.SearchKeywords.Count > 1000)
                    keywordSource.SearchKeywords.RemoveAt(keywordSource.SearchKeywords.Count - 1);
            }
            // The whole object is serialized again, so every field read above is written back
            // unchanged apart from the edits.
            using (StreamWriter fs = new StreamWriter(System.AppDomain.CurrentDomain.BaseDirectory + "KeywordSource.xml"))
            {
                serializer.Serialize(fs, keywordSource);
            }
        }

        public void setKeywordsSelected(String value)
        {
            KeywordSource keywordSource;
            XmlSerializer serializer = new XmlSerializer(typeof(KeywordSource));
            using (StreamReader fs = new StreamReader(System.AppDomain.CurrentDomain.BaseDirectory + "KeywordSource.xml"))
            {
                keywordSource = (KeywordSource)serializer.Deserialize(fs);
                // The value is stored as an opaque string, read back verbatim by
                // getKeywordsSelected.
                keywordSource.KeywordsSelected = value;
            }
            using (StreamWriter fs = new StreamWriter(System.AppDomain.CurrentDomain.BaseDirectory + "KeywordSource.xml"))
            {
                serializer.Serialize(fs, keywordSource);
            }
        }

        public void setSelectedCitys(String value)
        {
            try
            {
                KeywordSource keywordSource;
                XmlSerializer serializer = new XmlSerializer(typeof(KeywordSource));
                using (StreamReader fs = new StreamReader(System.AppDomain.CurrentDomain.BaseDirectory + "KeywordSource.xml"))
                {
                    keywordSource = (KeywordSource)serializer.Deserialize(fs);
                    // The raw JSON is kept in CitysSelected for getCitysSelected. Separately,
                    // SelectedCitys is maintained as a most-recent list.
                    keywordSource.CitysSelected = value;
                    JArray jArray = JArray.Parse(value);
                    foreach (var item in jArray)
                    {
                        // A missing "selected" property gives a null token, which
                        // Convert.ToBoolean treats as false, so that city is skipped.
                        if (Convert.ToBoolean(item["selected"]))
                        {
                            var cityId = item["ID"].ToString();
                            foreach (var savedCity in keywordSource.SelectedCitys)
                            {
                                if (savedCity.Value == cityId)
                                {
                                    keywordSource.SelectedCitys.Remove(savedCity);
                                    break;
                                }
                            }
                            // Each selected ID moves to the front, so the last selected item in
                            // input order ends up first. For example, saved [A,B] with input
                            // selecting B then C becomes [B,A] and then [C,B,A].
                            keywordSource.SelectedCitys.Insert(0, new SelectedCity()
                            {
                                Value = cityId
                            });
                            // Capped at 6 by dropping the oldest city after each insertion.
                            if (keywordSource.SelectedCitys.Count > 6)
                            {
                                keywordSource.SelectedCitys.RemoveAt(keywordSource.SelectedCitys.Count - 1);
                            }
                        }
                    }
                }
                using (StreamWriter fs = new StreamWriter(System.AppDomain.CurrentDomain.BaseDirectory + "KeywordSource.xml"))
                {
                    serializer.Serialize(fs, keywordSource);
                }
            }
            catch (Exception e)
            {
                // Any failure, such as bad JSON, a missing file or a non-object array item, is
                // shown and logged against the main window. If the failure comes before the writer
                // opens, the file is left as it was.
                MessageBox.Show(e.Message);
                EvvoTro.Client.UI.Tool.CommonTool.WriteError(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.FullName, System.Reflection.MethodBase.GetCurrentMethod().Name, Application.Current.MainWindow, e, false);
            }
        }

        public String getKeywordsSelected()
        {
            KeywordSource keywordSource;
            XmlSerializer serializer = new XmlSerializer(typeof(KeywordSource));
            using (StreamReader fs = new StreamReader(System.AppDomain.CurrentDomain.BaseDirectory + "KeywordSource.xml"))
            {
                keywordSource = (KeywordSource)serializer.Deserialize(fs);
            }
            // Returns whatever string was last stored by setKeywordsSelected.
            return keywordSource.KeywordsSelected;
        }

        public String getCitysSelected()
        {
            KeywordSource keywordSource;
            XmlSerializer serializer = new XmlSerializer(typeof(KeywordSource));
            using (StreamReader fs = new StreamReader(System.AppDomain.CurrentDomain.BaseDirectory + "KeywordSource.xml"))
            {
                keywordSource = (KeywordSource)serializer.Deserialize(fs);
            }
            return keywordSource.CitysSelected;
        }

        public void dspClick(int type)
        {
            home.Dispatcher.Invoke(new Action(() =>
            {
                // When no product version is known yet, it is filled in from the login data.
                // Employee and Service accounts carry ProductID under data.UserInfo; other
                // accounts carry it directly under data. Writing CommonTool.Version means later
                // calls skip this lookup.
                if (string.IsNullOrEmpty(CommonTool.Version) || CommonTool.Version == System.Guid.Empty.ToString())
                {
                    if (CommonTool.loginUser["usertype"].ToString() == "Employee" || CommonTool.loginUser["usertype"].ToString() == "Service")
                    {
                        if (CommonTool.loginUser["data"]["UserInfo"]["ProductID"] != null && !string.IsNullOrEmpty(CommonTool.loginUser["data"]["UserInfo"]["ProductID"].ToString()))
                        {
                            CommonTool.Version = CommonTool.loginUser["data"]["UserInfo"]["ProductID"].ToString();
                        }
                    }
                    else
                    {
                        if (CommonTool.loginUser["data"]["ProductID"] != null && !string.IsNullOrEmpty(CommonTool.loginUser["data"]["ProductID"].ToString()))
                        {
                            CommonTool.Version = CommonTool.loginUser["data"]["ProductID"].ToString();
                        }
                    }
                }
                // The check is repeated after the lookup. An empty Guid string counts as having no
                // product, the same as null or empty.
                if (string.IsNullOrEmpty(CommonTool.Version) || CommonTool.Version == System.Guid.Empty.ToString())
                {
                    CommonTool.AlertShow(home, "没有权限");
                }
                else
                {
                    // Type 0 calls clearCookie. Its own Dispatcher.Invoke runs inline, because
                    // this code is already on home's dispatcher thread. Types 1 and 2 open fixed
                    // addresses, and any other value does nothing.
                    switch (type)
                    {
                        case 0:
                            clearCookie();
                            break;
                        case 1:
                            openBrowser("http://www.sina.com.cn/#ad_45990");
                            break;
                        case 2:
                            openBrowser("http://www.portal.example/");
                            break;
                    }
                }
                
            }));
        }

        public bool isPublish()
        {
            // Reports only whether CommonTool.alertTray currently holds a tray instance.
            return CommonTool.alertTray != null;
        }

        public bool isWebRegister()
        {
            bool WebRegister = false;
            // The flag is captured by the lambda. Invoke is synchronous, so the flag is final
            // before the return below.
            Application.Current.Dispatcher.Invoke(new Action(() =>
            {
                foreach (var window in Application.Current.Windows)
                {
                    // Only the first Multiwindow found is examined, because of the break. The
                    // match is an exact comparison against the header Label's text.
                    if (window.GetType().Name == "Multiwindow")
                    {
                        Multiwindow multiwindow = (Multiwindow)window;
                        foreach (TabItem item in multiwindow.TabControlList.Items)
                        {
                            if ((item.Header as Label).Content.ToString() == "黄页注册")
                            {
                                WebRegister = true;
                            }
                        }
                        break;
                    }
                }
            }));
            return WebRegister;
        }

        public void openTray(string url,string issuetype,int allcount)
        {
            // Called without the dispatcher. Thread handling is left to OpenAlertTray.
            CommonTool.OpenAlertTray(home,url,issuetype,allcount);
        }

        public void setPublishCount(string total, string progress)
        {
            Application.Current.Dispatcher.Invoke(new Action(
            () =>
            {
                if (CommonTool.alertTray != null)
                {
                    // Both strings go through int.Parse, so non-numeric input throws out of Invoke
                    // to the caller. With no tray open, the call does nothing.
                    CommonTool.alertTray.SetPluginMessage(int.Parse(total), int.Parse(progress));
                }
            }));
        }

        /// <summary>
        /// 显示验证码解析进度
        /// </summary>
        /// <param name="progress"></param>
        /// <param name="message"></param>
        public void setCaptchaMessage(string progress, string message)
        {
            Application.Current.Dispatcher.Invoke(new Action(
           () =>
           {
               if (CommonTool.alertTray != null)
               {
                   // Parses progress the same way as setPublishCount and is likewise ignored when
                   // no tray is open.
                   CommonTool.alertTray.setCaptchaMessage(int.Parse(progress), message);
               }
           }));
        }

        /// <summary>
        /// 发布结束 关闭发布顶部提示框
        /// </summary>
        /// <param name="text"></param>
        public void publishAlert(String text)
        {
            Application.Current.Dispatcher.Invoke(new Action(
            () =>
            {
                // The message is shown before the tray is closed, and both happen in one
                // dispatcher call.
                CommonTool.AlertShow(home, text);
                CommonTool.CloseAlertTray();
            }));
        }

        public void alertTrayActive()
        {
            Application.Current.Dispatcher.Invoke(new Action(
            () =>
            {
                if (CommonTool.alertTray != null)
                {
                    CommonTool.alertTray.Activate();
                }
            }));
        }

        public void setKeyType(int keytype)
        {
            Application.Current.Dispatcher.Invoke(new Action(
            () =>
            {
                if (CommonTool.alertTray != null)
                {
                    // The key type is only stored on an existing tray. A call made before openTray
                    // is dropped.
                    CommonTool.alertTray.KeyType = keytype;
                }
            }));
        }

        public void setPictureCaptcha(int width)
        {
            Application.Current.Dispatcher.Invoke(new Action(
            () =>
            {
                // Requires CommonTool.alertTray to be set. The working-area width is divided by
                // getDpi(), and the tray is placed 10 units from the right edge. For example, with
                // 1920 divided by 1.5 giving 1280 and width 620, Left is 650.
                var dpiWidth = System.Windows.Forms.SystemInformation.WorkingArea.Width / getDpi();
                CommonTool.alertTray.Width = width;
                CommonTool.alertTray.Frame_Main.Width = width;
                CommonTool.alertTray.Left = dpiWidth - CommonTool.alertTray.Width - 10;
                // A width of exactly 620 selects BusinessCaptcha. Every other width selects
                // Business.
                if (width == 620) CommonTool.alertTray.PublishType = "BusinessCaptcha";
                else CommonTool.alertTray.PublishType = "Business";
            }));
        }

        /// <summary>
        /// 招商站长平台配置
        /// </summary>
        /// <param name="BusinessGears">挡位</param>
        /// <param name="BusinessType">电话/OA</param>
        /// <param name="BusinessCaptcha">黄页验证码</param>
        /// <param name="MobileCaptcha">手机验证码</param>
        public void setBusinessConfig(string BusinessGears, string BusinessType, string BusinessCaptcha, string MobileCaptcha)
        {
            // Each value is written in a separate XmlHelper call. BusinessGears goes to the
            // "level" key, which is the same key changeLevel writes and getLevel reads.
            XmlHelper.SetXmlValue(xmlPath, "BusinessType", BusinessType);
            XmlHelper.SetXmlValue(xmlPath, "level", BusinessGears);
            XmlHelper.SetXmlValue(xmlPath, "BusinessCaptcha", BusinessCaptcha);
            XmlHelper.SetXmlValue(xmlPath, "MobileCaptcha", MobileCaptcha);
        }
        /// <summary>
        /// 获取招商站长平台平台设置中保存的发布类型（电话\OA）
        /// </summary>
        /// <returns></returns>
        public string getBusinessType()
        {
            return XmlHelper.GetXmlValue(xmlPath, "BusinessType");
        }
        
        public bool getBusinessCaptcha()
        {
            // A missing or blank value defaults to true. Text other than true or false, in any
            // letter case, throws a FormatException.
            var BusinessCaptcha = XmlHelper.GetXmlValue(xmlPath, "BusinessCaptcha");
            return string.IsNullOrWhiteSpace(BusinessCaptcha) ? true : Convert.ToBoolean(BusinessCaptcha);
        }
        public bool getMobileCaptcha()
        {
            // Same parsing as getBusinessCaptcha, except that a missing or blank value defaults to
            // false.
            var MobileCaptcha = XmlHelper.GetXmlValue(xmlPath, "MobileCaptcha");
            return string.IsNullOrWhiteSpace(MobileCaptcha) ? false : Convert.ToBoolean(MobileCaptcha);
        }

        public void openVideoPlayer(String MediaUrl, String MediaTitle)
        {
            home.Dispatcher.Invoke(new Action(() =>
            {
                // Keeps one player window. An open VideoPlayer, found by type name, is reused
                // through Play with the new media; otherwise a new one is built. Show runs in both
                // cases, so a reused player is shown again.
                VideoPlayer subVideoPlayer = null;
                foreach (var window in Application.Current.Windows)
                {
                    if (window.GetType().Name == "VideoPlayer")
                    {
                        subVideoPlayer = (VideoPlayer)window;
                        break;
                    }
                }
                if (subVideoPlayer == null) subVideoPlayer = new VideoPlayer(MediaUrl, MediaTitle);
                else subVideoPlayer.Play(MediaUrl, MediaTitle);
                subVideoPlayer.Show();
            }));
        }
    }
}
