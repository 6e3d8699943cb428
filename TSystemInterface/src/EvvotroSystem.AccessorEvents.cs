#pragma warning disable 1591

namespace TSystemInterface {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    public partial class EvvotroSystem : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Starts as null, as every reference field does, and returns to null when the last handler
        /// is removed, because removing the only entry of a delegate list gives null.
        /// </summary>
        private EvvoTro_WebSiteExistCompletedEventHandler evvoTro_WebSiteExistCompletedField;
        
        /// <summary>
        /// Raising code should copy this field to a local before testing it for null and invoking
        /// it; reading it twice lets a remove between the reads leave a null to call.
        /// </summary>
        private EvvoTro_InfoStatusUpdateCompletedEventHandler evvoTro_InfoStatusUpdateCompletedField;
        
        /// <summary>
        /// A delegate list is immutable: += builds a new list and stores it here, so a copy taken
        /// for raising keeps its handlers even if one is removed meanwhile.
        /// </summary>
        private EvvoTro_VersionNewCompletedEventHandler evvoTro_VersionNewCompletedField;
        
        private EvvoTro_FtpServerNewCompletedEventHandler evvoTro_FtpServerNewCompletedField;
        
        private EvvoTro_ExitsCDKeyCompletedEventHandler evvoTro_ExitsCDKeyCompletedField;
        
        private EvvoTro_CDKeyUpdateCompletedEventHandler evvoTro_CDKeyUpdateCompletedField;
        
        private SendEmailCompletedEventHandler sendEmailCompletedField;
        
        private GetMediaNewsListByPageCompletedEventHandler getMediaNewsListByPageCompletedField;
        
        private MediaNewsEditCompletedEventHandler mediaNewsEditCompletedField;
        
        private MediaNewsGetIdCompletedEventHandler mediaNewsGetIdCompletedField;
        
        private MediaNewsDelCompletedEventHandler mediaNewsDelCompletedField;
        
        private GetMediaListCompletedEventHandler getMediaListCompletedField;
        
        private GetMediaTypeCompletedEventHandler getMediaTypeCompletedField;
        
        private GetPriceListCompletedEventHandler getPriceListCompletedField;
        
        private BaiDuKnowGetIdCompletedEventHandler baiDuKnowGetIdCompletedField;
        
        private GetBaiDuKnowListByPageCompletedEventHandler getBaiDuKnowListByPageCompletedField;
        
        private BaiDuKnowEditCompletedEventHandler baiDuKnowEditCompletedField;
        
        private BaiDuKnowDelCompletedEventHandler baiDuKnowDelCompletedField;
        
        private GetSystemInfoCompletedEventHandler getSystemInfoCompletedField;
        
        private GetSeoOriginalCompletedEventHandler getSeoOriginalCompletedField;
        
        /// <summary>
        /// The fields are private, so the parts of this partial class are the only code that can
        /// read or raise them.
        /// </summary>
        private Seo_KeywordPriceCompletedEventHandler seo_KeywordPriceCompletedField;
        
        private Seo_KeywordAccuracyCompletedEventHandler seo_KeywordAccuracyCompletedField;
        
        private Seo_KeywordRecommendIndexCompletedEventHandler seo_KeywordRecommendIndexCompletedField;
        
        private Seo_KeywordDifficultyCompletedEventHandler seo_KeywordDifficultyCompletedField;
        
        private Seo_KeywordPageCompletedEventHandler seo_KeywordPageCompletedField;
        
        private Seo_User_Target_DefualtCompletedEventHandler seo_User_Target_DefualtCompletedField;
        
        /// <summary>
        /// These are instance fields, so their lists belong to one client object: handlers added on
        /// one EvvotroSystem never hear the completions of another.
        /// </summary>
        private Seo_KeywordSaveCompletedEventHandler seo_KeywordSaveCompletedField;
        
        /// <remarks/>
        public event EvvoTro_WebSiteExistCompletedEventHandler EvvoTro_WebSiteExistCompleted {
            // Add and remove must name the same storage. If either one pointed elsewhere, removing
            // a handler would quietly leave it subscribed. Every event below keeps this pairing.
            add { evvoTro_WebSiteExistCompletedField += value; }
            remove { evvoTro_WebSiteExistCompletedField -= value; }
        }
        
        /// <remarks/>
        public event EvvoTro_InfoStatusUpdateCompletedEventHandler EvvoTro_InfoStatusUpdateCompleted {
            // Each event has its own storage, so a handler added here is never called when another
            // operation completes. If two events shared one store, each result would reach both
            // sets of handlers.
            add { evvoTro_InfoStatusUpdateCompletedField += value; }
            remove { evvoTro_InfoStatusUpdateCompletedField -= value; }
        }
        
        /// <remarks/>
        public event EvvoTro_VersionNewCompletedEventHandler EvvoTro_VersionNewCompleted {
            // Combining with null leaves the field as it was, so adding a null handler subscribes
            // nothing.
            add { evvoTro_VersionNewCompletedField += value; }
            // Removing a handler that was never added leaves the field unchanged and throws
            // nothing.
            remove { evvoTro_VersionNewCompletedField -= value; }
        }
        
        /// <remarks/>
        public event EvvoTro_FtpServerNewCompletedEventHandler EvvoTro_FtpServerNewCompleted {
            // Adding the same handler twice stores it twice, so it runs twice per completion; one
            // -= then takes away only the last copy, and the handler still runs once.
            add { evvoTro_FtpServerNewCompletedField += value; }
            remove { evvoTro_FtpServerNewCompletedField -= value; }
        }
        
        /// <remarks/>
        public event EvvoTro_ExitsCDKeyCompletedEventHandler EvvoTro_ExitsCDKeyCompleted {
            // Handlers run in the order they were added. For example, add h1 then h2 and the list
            // calls h1 then h2; remove h1 and only h2 remains.
            add { evvoTro_ExitsCDKeyCompletedField += value; }
            remove { evvoTro_ExitsCDKeyCompletedField -= value; }
        }
        
        /// <remarks/>
        public event EvvoTro_CDKeyUpdateCompletedEventHandler EvvoTro_CDKeyUpdateCompleted {
            // If a handler throws while the list is invoked, the handlers after it in the list are
            // not called.
            add { evvoTro_CDKeyUpdateCompletedField += value; }
            remove { evvoTro_CDKeyUpdateCompletedField -= value; }
        }
        
        /// <remarks/>
        public event SendEmailCompletedEventHandler SendEmailCompleted {
            // A lambda written twice gives two delegates that do not match, so to unsubscribe
            // later, keep the instance that was added and pass that to -=.
            add { sendEmailCompletedField += value; }
            remove { sendEmailCompletedField -= value; }
        }
        
        /// <remarks/>
        public event GetMediaNewsListByPageCompletedEventHandler GetMediaNewsListByPageCompleted {
            // The field holds a reference to each handler's target object, so a subscriber stays
            // reachable for as long as this client does, until it is removed.
            add { getMediaNewsListByPageCompletedField += value; }
            remove { getMediaNewsListByPageCompletedField -= value; }
        }
        
        /// <remarks/>
        public event MediaNewsEditCompletedEventHandler MediaNewsEditCompleted {
            // Because this event has explicit accessors, even code inside the class cannot invoke
            // or assign it by the event name; raising goes through the private field, and outside
            // code gets only += and -=.
            add { mediaNewsEditCompletedField += value; }
            remove { mediaNewsEditCompletedField -= value; }
        }
        
        /// <remarks/>
        public event MediaNewsGetIdCompletedEventHandler MediaNewsGetIdCompleted {
            add { mediaNewsGetIdCompletedField += value; }
            remove { mediaNewsGetIdCompletedField -= value; }
        }
        
        /// <remarks/>
        public event MediaNewsDelCompletedEventHandler MediaNewsDelCompleted {
            add { mediaNewsDelCompletedField += value; }
            remove { mediaNewsDelCompletedField -= value; }
        }
        
        /// <remarks/>
        public event GetMediaListCompletedEventHandler GetMediaListCompleted {
            add { getMediaListCompletedField += value; }
            remove { getMediaListCompletedField -= value; }
        }
        
        /// <remarks/>
        public event GetMediaTypeCompletedEventHandler GetMediaTypeCompleted {
            // Removing a handler while the list is being invoked does not stop the current round:
            // the invoker holds the old list, so a just-removed handler can still run once.
            add { getMediaTypeCompletedField += value; }
            remove { getMediaTypeCompletedField -= value; }
        }
        
        /// <remarks/>
        public event GetPriceListCompletedEventHandler GetPriceListCompleted {
            add { getPriceListCompletedField += value; }
            remove { getPriceListCompletedField -= value; }
        }
        
        /// <remarks/>
        public event BaiDuKnowGetIdCompletedEventHandler BaiDuKnowGetIdCompleted {
            add { baiDuKnowGetIdCompletedField += value; }
            remove { baiDuKnowGetIdCompletedField -= value; }
        }
        
        /// <remarks/>
        public event GetBaiDuKnowListByPageCompletedEventHandler GetBaiDuKnowListByPageCompleted {
            add { getBaiDuKnowListByPageCompletedField += value; }
            remove { getBaiDuKnowListByPageCompletedField -= value; }
        }
        
        /// <remarks/>
        public event BaiDuKnowEditCompletedEventHandler BaiDuKnowEditCompleted {
            // C# does not allow an explicit accessor pair with only one of add or remove, so each
            // event carries both bodies.
            add { baiDuKnowEditCompletedField += value; }
            remove { baiDuKnowEditCompletedField -= value; }
        }
        
        /// <remarks/>
        public event BaiDuKnowDelCompletedEventHandler BaiDuKnowDelCompleted {
            add { baiDuKnowDelCompletedField += value; }
            remove { baiDuKnowDelCompletedField -= value; }
        }
        
        /// <remarks/>
        public event GetSystemInfoCompletedEventHandler GetSystemInfoCompleted {
            // Each event has its own delegate type even where the signatures match. A delegate
            // instance of one type therefore cannot be added to another event, though the same
            // method group converts to any of them.
            add { getSystemInfoCompletedField += value; }
            remove { getSystemInfoCompletedField -= value; }
        }
        
        /// <remarks/>
        public event GetSeoOriginalCompletedEventHandler GetSeoOriginalCompleted {
            // A handler should check e.Error and e.Cancelled before treating the call as done,
            // since AsyncCompletedEventArgs carries a failure instead of throwing it.
            add { getSeoOriginalCompletedField += value; }
            remove { getSeoOriginalCompletedField -= value; }
        }
        
        /// <remarks/>
        public event Seo_KeywordPriceCompletedEventHandler Seo_KeywordPriceCompleted {
            add { seo_KeywordPriceCompletedField += value; }
            remove { seo_KeywordPriceCompletedField -= value; }
        }
        
        /// <remarks/>
        public event Seo_KeywordAccuracyCompletedEventHandler Seo_KeywordAccuracyCompleted {
            add { seo_KeywordAccuracyCompletedField += value; }
            remove { seo_KeywordAccuracyCompletedField -= value; }
        }
        
        /// <remarks/>
        public event Seo_KeywordRecommendIndexCompletedEventHandler Seo_KeywordRecommendIndexCompleted {
            add { seo_KeywordRecommendIndexCompletedField += value; }
            remove { seo_KeywordRecommendIndexCompletedField -= value; }
        }
        
        /// <remarks/>
        public event Seo_KeywordDifficultyCompletedEventHandler Seo_KeywordDifficultyCompleted {
            add { seo_KeywordDifficultyCompletedField += value; }
            remove { seo_KeywordDifficultyCompletedField -= value; }
        }
        
        /// <remarks/>
        public event Seo_KeywordPageCompletedEventHandler Seo_KeywordPageCompleted {
            // With hand-written accessors the compiler emits no backing field for the event, so
            // the private field above is its only storage.
            add { seo_KeywordPageCompletedField += value; }
            remove { seo_KeywordPageCompletedField -= value; }
        }
        
        /// <remarks/>
        public event Seo_User_Target_DefualtCompletedEventHandler Seo_User_Target_DefualtCompleted {
            // -= compares by target and method, so removing a delegate built from the same method
            // on the same object works even if it is a new instance.
            add { seo_User_Target_DefualtCompletedField += value; }
            remove { seo_User_Target_DefualtCompletedField -= value; }
        }
        
        /// <remarks/>
        public event Seo_KeywordSaveCompletedEventHandler Seo_KeywordSaveCompleted {
            // Subscribing does not start an operation, and a handler stays attached across calls
            // until it is removed.
            add { seo_KeywordSaveCompletedField += value; }
            remove { seo_KeywordSaveCompletedField -= value; }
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
