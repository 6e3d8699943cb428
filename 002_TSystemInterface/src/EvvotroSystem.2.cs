#pragma warning disable 1591

namespace TSystemInterface {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    public partial class EvvotroSystem : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public event EvvoTro_WebSiteExistCompletedEventHandler EvvoTro_WebSiteExistCompleted {
            // Add and remove must name the same storage. If either one pointed elsewhere, removing
            // a handler would quietly leave it subscribed. Every event below keeps this pairing.
            add { at += value; }
            remove { at -= value; }
        }
        
        /// <remarks/>
        public event EvvoTro_InfoStatusUpdateCompletedEventHandler EvvoTro_InfoStatusUpdateCompleted {
            // Each event has its own storage, so a handler added here is never called when another
            // operation completes. If two events shared one store, each result would reach both
            // sets of handlers.
            add { au += value; }
            remove { au -= value; }
        }
        
        /// <remarks/>
        public event EvvoTro_VersionNewCompletedEventHandler EvvoTro_VersionNewCompleted {
            add { av += value; }
            remove { av -= value; }
        }
        
        /// <remarks/>
        public event EvvoTro_FtpServerNewCompletedEventHandler EvvoTro_FtpServerNewCompleted {
            add { aw += value; }
            remove { aw -= value; }
        }
        
        /// <remarks/>
        public event EvvoTro_ExitsCDKeyCompletedEventHandler EvvoTro_ExitsCDKeyCompleted {
            add { ax += value; }
            remove { ax -= value; }
        }
        
        /// <remarks/>
        public event EvvoTro_CDKeyUpdateCompletedEventHandler EvvoTro_CDKeyUpdateCompleted {
            add { ay += value; }
            remove { ay -= value; }
        }
        
        /// <remarks/>
        public event SendEmailCompletedEventHandler SendEmailCompleted {
            add { az += value; }
            remove { az -= value; }
        }
        
        /// <remarks/>
        public event GetMediaNewsListByPageCompletedEventHandler GetMediaNewsListByPageCompleted {
            add { ba += value; }
            remove { ba -= value; }
        }
        
        /// <remarks/>
        public event MediaNewsEditCompletedEventHandler MediaNewsEditCompleted {
            add { bb += value; }
            remove { bb -= value; }
        }
        
        /// <remarks/>
        public event MediaNewsGetIdCompletedEventHandler MediaNewsGetIdCompleted {
            add { bc += value; }
            remove { bc -= value; }
        }
        
        /// <remarks/>
        public event MediaNewsDelCompletedEventHandler MediaNewsDelCompleted {
            add { bd += value; }
            remove { bd -= value; }
        }
        
        /// <remarks/>
        public event GetMediaListCompletedEventHandler GetMediaListCompleted {
            add { be += value; }
            remove { be -= value; }
        }
        
        /// <remarks/>
        public event GetMediaTypeCompletedEventHandler GetMediaTypeCompleted {
            add { bf += value; }
            remove { bf -= value; }
        }
        
        /// <remarks/>
        public event GetPriceListCompletedEventHandler GetPriceListCompleted {
            add { bg += value; }
            remove { bg -= value; }
        }
        
        /// <remarks/>
        public event BaiDuKnowGetIdCompletedEventHandler BaiDuKnowGetIdCompleted {
            add { bh += value; }
            remove { bh -= value; }
        }
        
        /// <remarks/>
        public event GetBaiDuKnowListByPageCompletedEventHandler GetBaiDuKnowListByPageCompleted {
            add { bi += value; }
            remove { bi -= value; }
        }
        
        /// <remarks/>
        public event BaiDuKnowEditCompletedEventHandler BaiDuKnowEditCompleted {
            add { bj += value; }
            remove { bj -= value; }
        }
        
        /// <remarks/>
        public event BaiDuKnowDelCompletedEventHandler BaiDuKnowDelCompleted {
            add { bk += value; }
            remove { bk -= value; }
        }
        
        /// <remarks/>
        public event GetSystemInfoCompletedEventHandler GetSystemInfoCompleted {
            add { bl += value; }
            remove { bl -= value; }
        }
        
        /// <remarks/>
        public event GetSeoOriginalCompletedEventHandler GetSeoOriginalCompleted {
            add { bm += value; }
            remove { bm -= value; }
        }
        
        /// <remarks/>
        public event Seo_KeywordPriceCompletedEventHandler Seo_KeywordPriceCompleted {
            add { bn += value; }
            remove { bn -= value; }
        }
        
        /// <remarks/>
        public event Seo_KeywordAccuracyCompletedEventHandler Seo_KeywordAccuracyCompleted {
            add { bo += value; }
            remove { bo -= value; }
        }
        
        /// <remarks/>
        public event Seo_KeywordRecommendIndexCompletedEventHandler Seo_KeywordRecommendIndexCompleted {
            add { bp += value; }
            remove { bp -= value; }
        }
        
        /// <remarks/>
        public event Seo_KeywordDifficultyCompletedEventHandler Seo_KeywordDifficultyCompleted {
            add { bq += value; }
            remove { bq -= value; }
        }
        
        /// <remarks/>
        public event Seo_KeywordPageCompletedEventHandler Seo_KeywordPageCompleted {
            add { br += value; }
            remove { br -= value; }
        }
        
        /// <remarks/>
        public event Seo_User_Target_DefualtCompletedEventHandler Seo_User_Target_DefualtCompleted {
            add { bs += value; }
            remove { bs -= value; }
        }
        
        /// <remarks/>
        public event Seo_KeywordSaveCompletedEventHandler Seo_KeywordSaveCompleted {
            add { bt += value; }
            remove { bt -= value; }
        }
    }
}

#pragma warning restore 1591
