#pragma warning disable 1591

namespace TSystemInterface {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    public partial class EvvotroSystem : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private EvvoTro_WebSiteExistCompletedEventHandler at;
        
        private EvvoTro_InfoStatusUpdateCompletedEventHandler au;
        
        private EvvoTro_VersionNewCompletedEventHandler av;
        
        private EvvoTro_FtpServerNewCompletedEventHandler aw;
        
        private EvvoTro_ExitsCDKeyCompletedEventHandler ax;
        
        private EvvoTro_CDKeyUpdateCompletedEventHandler ay;
        
        private SendEmailCompletedEventHandler az;
        
        private GetMediaNewsListByPageCompletedEventHandler ba;
        
        private MediaNewsEditCompletedEventHandler bb;
        
        private MediaNewsGetIdCompletedEventHandler bc;
        
        private MediaNewsDelCompletedEventHandler bd;
        
        private GetMediaListCompletedEventHandler be;
        
        private GetMediaTypeCompletedEventHandler bf;
        
        private GetPriceListCompletedEventHandler bg;
        
        private BaiDuKnowGetIdCompletedEventHandler bh;
        
        private GetBaiDuKnowListByPageCompletedEventHandler bi;
        
        private BaiDuKnowEditCompletedEventHandler bj;
        
        private BaiDuKnowDelCompletedEventHandler bk;
        
        private GetSystemInfoCompletedEventHandler bl;
        
        private GetSeoOriginalCompletedEventHandler bm;
        
        private Seo_KeywordPriceCompletedEventHandler bn;
        
        private Seo_KeywordAccuracyCompletedEventHandler bo;
        
        private Seo_KeywordRecommendIndexCompletedEventHandler bp;
        
        private Seo_KeywordDifficultyCompletedEventHandler bq;
        
        private Seo_KeywordPageCompletedEventHandler br;
        
        private Seo_User_Target_DefualtCompletedEventHandler bs;
        
        private Seo_KeywordSaveCompletedEventHandler bt;
        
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
    
    /// <remarks/>
    public delegate void EvvoTro_WebSiteExistCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    public delegate void EvvoTro_InfoStatusUpdateCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    public delegate void EvvoTro_VersionNewCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    public delegate void EvvoTro_FtpServerNewCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    public delegate void EvvoTro_ExitsCDKeyCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    public delegate void EvvoTro_CDKeyUpdateCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    public delegate void SendEmailCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    public delegate void GetMediaNewsListByPageCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    public delegate void MediaNewsEditCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    public delegate void MediaNewsGetIdCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    public delegate void MediaNewsDelCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    public delegate void GetMediaListCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    public delegate void GetMediaTypeCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    public delegate void GetPriceListCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    public delegate void BaiDuKnowGetIdCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    public delegate void GetBaiDuKnowListByPageCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    public delegate void BaiDuKnowEditCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    public delegate void BaiDuKnowDelCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    public delegate void GetSystemInfoCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    public delegate void GetSeoOriginalCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    public delegate void Seo_KeywordPriceCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    public delegate void Seo_KeywordAccuracyCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    public delegate void Seo_KeywordRecommendIndexCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    public delegate void Seo_KeywordDifficultyCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    public delegate void Seo_KeywordPageCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    public delegate void Seo_User_Target_DefualtCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    public delegate void Seo_KeywordSaveCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
}

#pragma warning restore 1591
