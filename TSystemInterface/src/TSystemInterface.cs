#pragma warning disable 1591

namespace TSystemInterface {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    using System.Data;
    
    
    /// <remarks/>
    [System.Web.Services.WebServiceBindingAttribute(Name="EvvotroSystemSoap", Namespace="http://tempuri.org/")]
    public partial class EvvotroSystem : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback SEO_DomainPKOperationCompleted;
        
        private System.Threading.SendOrPostCallback SEO_DomainSaveOperationCompleted;
        
        private System.Threading.SendOrPostCallback SEO_DomainLoadOperationCompleted;
        
        private System.Threading.SendOrPostCallback SEO_DomainLoadByDomainOperationCompleted;
        
        private System.Threading.SendOrPostCallback Seo_DomainAddOperationCompleted;
        
        private System.Threading.SendOrPostCallback Seo_DomainListOperationCompleted;
        
        private System.Threading.SendOrPostCallback Seo_DomainDelOperationCompleted;
        
        private System.Threading.SendOrPostCallback Seo_BaiduExposureItemSaveOperationCompleted;
        
        private System.Threading.SendOrPostCallback Seo_BaiduExposureItemGetTimeOperationCompleted;
        
        private System.Threading.SendOrPostCallback Seo_BaiduExposureItemQueryOperationCompleted;
        
        /// <remarks/>
        public EvvotroSystem() {
            string urlSetting = System.Configuration.ConfigurationManager.AppSettings["TSystemInterface.EvvotroSystem"];
            if ((urlSetting != null)) {
                this.Url = urlSetting;
            }
            else {
                this.Url = "http://localhost/EvvotroSystem.asmx";
            }
        }
        
        /// <remarks/>
        public event SEO_DomainPKCompletedEventHandler SEO_DomainPKCompleted;
        
        /// <remarks/>
        public event SEO_DomainSaveCompletedEventHandler SEO_DomainSaveCompleted;
        
        /// <remarks/>
        public event SEO_DomainLoadCompletedEventHandler SEO_DomainLoadCompleted;
        
        /// <remarks/>
        public event SEO_DomainLoadByDomainCompletedEventHandler SEO_DomainLoadByDomainCompleted;
        
        /// <remarks/>
        public event Seo_DomainAddCompletedEventHandler Seo_DomainAddCompleted;
        
        /// <remarks/>
        public event Seo_DomainListCompletedEventHandler Seo_DomainListCompleted;
        
        /// <remarks/>
        public event Seo_DomainDelCompletedEventHandler Seo_DomainDelCompleted;
        
        /// <remarks/>
        public event Seo_BaiduExposureItemSaveCompletedEventHandler Seo_BaiduExposureItemSaveCompleted;
        
        /// <remarks/>
        public event Seo_BaiduExposureItemGetTimeCompletedEventHandler Seo_BaiduExposureItemGetTimeCompleted;
        
        /// <remarks/>
        public event Seo_BaiduExposureItemQueryCompletedEventHandler Seo_BaiduExposureItemQueryCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SEO_DomainPK", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SEO_Domain[] SEO_DomainPK(string domain1, string domain2, string secretkey, out int status) {
            object[] results = this.Invoke("SEO_DomainPK", new object[] {
                        domain1,
                        domain2,
                        secretkey});
            status = ((int)(results[1]));
            return ((SEO_Domain[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSEO_DomainPK(string domain1, string domain2, string secretkey, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SEO_DomainPK", new object[] {
                        domain1,
                        domain2,
                        secretkey}, callback, asyncState);
        }
        
        /// <remarks/>
        public SEO_Domain[] EndSEO_DomainPK(System.IAsyncResult asyncResult, out int status) {
            object[] results = this.EndInvoke(asyncResult);
            status = ((int)(results[1]));
            return ((SEO_Domain[])(results[0]));
        }
        
        /// <remarks/>
        public void SEO_DomainPKAsync(string domain1, string domain2, string secretkey) {
            this.SEO_DomainPKAsync(domain1, domain2, secretkey, null);
        }
        
        /// <remarks/>
        public void SEO_DomainPKAsync(string domain1, string domain2, string secretkey, object userState) {
            if ((this.SEO_DomainPKOperationCompleted == null)) {
                this.SEO_DomainPKOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSEO_DomainPKOperationCompleted);
            }
            this.InvokeAsync("SEO_DomainPK", new object[] {
                        domain1,
                        domain2,
                        secretkey}, this.SEO_DomainPKOperationCompleted, userState);
        }
        
        private void OnSEO_DomainPKOperationCompleted(object arg) {
            if ((this.SEO_DomainPKCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SEO_DomainPKCompleted(this, new SEO_DomainPKCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SEO_DomainSave", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SEO_DomainSave(SEO_Domain model, string secretkey, out int status) {
            object[] results = this.Invoke("SEO_DomainSave", new object[] {
                        model,
                        secretkey});
            status = ((int)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSEO_DomainSave(SEO_Domain model, string secretkey, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SEO_DomainSave", new object[] {
                        model,
                        secretkey}, callback, asyncState);
        }
        
        /// <remarks/>
        public bool EndSEO_DomainSave(System.IAsyncResult asyncResult, out int status) {
            object[] results = this.EndInvoke(asyncResult);
            status = ((int)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void SEO_DomainSaveAsync(SEO_Domain model, string secretkey) {
            this.SEO_DomainSaveAsync(model, secretkey, null);
        }
        
        /// <remarks/>
        public void SEO_DomainSaveAsync(SEO_Domain model, string secretkey, object userState) {
            if ((this.SEO_DomainSaveOperationCompleted == null)) {
                this.SEO_DomainSaveOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSEO_DomainSaveOperationCompleted);
            }
            this.InvokeAsync("SEO_DomainSave", new object[] {
                        model,
                        secretkey}, this.SEO_DomainSaveOperationCompleted, userState);
        }
        
        private void OnSEO_DomainSaveOperationCompleted(object arg) {
            if ((this.SEO_DomainSaveCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SEO_DomainSaveCompleted(this, new SEO_DomainSaveCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SEO_DomainLoad", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SEO_Domain SEO_DomainLoad(int day, string secretkey, out int status) {
            object[] results = this.Invoke("SEO_DomainLoad", new object[] {
                        day,
                        secretkey});
            status = ((int)(results[1]));
            return ((SEO_Domain)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSEO_DomainLoad(int day, string secretkey, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SEO_DomainLoad", new object[] {
                        day,
                        secretkey}, callback, asyncState);
        }
        
        /// <remarks/>
        public SEO_Domain EndSEO_DomainLoad(System.IAsyncResult asyncResult, out int status) {
            object[] results = this.EndInvoke(asyncResult);
            status = ((int)(results[1]));
            return ((SEO_Domain)(results[0]));
        }
        
        /// <remarks/>
        public void SEO_DomainLoadAsync(int day, string secretkey) {
            this.SEO_DomainLoadAsync(day, secretkey, null);
        }
        
        /// <remarks/>
        public void SEO_DomainLoadAsync(int day, string secretkey, object userState) {
            if ((this.SEO_DomainLoadOperationCompleted == null)) {
                this.SEO_DomainLoadOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSEO_DomainLoadOperationCompleted);
            }
            this.InvokeAsync("SEO_DomainLoad", new object[] {
                        day,
                        secretkey}, this.SEO_DomainLoadOperationCompleted, userState);
        }
        
        private void OnSEO_DomainLoadOperationCompleted(object arg) {
            if ((this.SEO_DomainLoadCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SEO_DomainLoadCompleted(this, new SEO_DomainLoadCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SEO_DomainLoadByDomain", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SEO_Domain SEO_DomainLoadByDomain(string domain, string secretkey, out int status) {
            object[] results = this.Invoke("SEO_DomainLoadByDomain", new object[] {
                        domain,
                        secretkey});
            status = ((int)(results[1]));
            return ((SEO_Domain)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSEO_DomainLoadByDomain(string domain, string secretkey, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SEO_DomainLoadByDomain", new object[] {
                        domain,
                        secretkey}, callback, asyncState);
        }
        
        /// <remarks/>
        public SEO_Domain EndSEO_DomainLoadByDomain(System.IAsyncResult asyncResult, out int status) {
            object[] results = this.EndInvoke(asyncResult);
            status = ((int)(results[1]));
            return ((SEO_Domain)(results[0]));
        }
        
        /// <remarks/>
        public void SEO_DomainLoadByDomainAsync(string domain, string secretkey) {
            this.SEO_DomainLoadByDomainAsync(domain, secretkey, null);
        }
        
        /// <remarks/>
        public void SEO_DomainLoadByDomainAsync(string domain, string secretkey, object userState) {
            if ((this.SEO_DomainLoadByDomainOperationCompleted == null)) {
                this.SEO_DomainLoadByDomainOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSEO_DomainLoadByDomainOperationCompleted);
            }
            this.InvokeAsync("SEO_DomainLoadByDomain", new object[] {
                        domain,
                        secretkey}, this.SEO_DomainLoadByDomainOperationCompleted, userState);
        }
        
        private void OnSEO_DomainLoadByDomainOperationCompleted(object arg) {
            if ((this.SEO_DomainLoadByDomainCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SEO_DomainLoadByDomainCompleted(this, new SEO_DomainLoadByDomainCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/Seo_DomainAdd", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool Seo_DomainAdd(string url, int UserID, string secretkey, out int status, out string msg) {
            object[] results = this.Invoke("Seo_DomainAdd", new object[] {
                        url,
                        UserID,
                        secretkey});
            status = ((int)(results[1]));
            msg = ((string)(results[2]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSeo_DomainAdd(string url, int UserID, string secretkey, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("Seo_DomainAdd", new object[] {
                        url,
                        UserID,
                        secretkey}, callback, asyncState);
        }
        
        /// <remarks/>
        public bool EndSeo_DomainAdd(System.IAsyncResult asyncResult, out int status, out string msg) {
            object[] results = this.EndInvoke(asyncResult);
            status = ((int)(results[1]));
            msg = ((string)(results[2]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void Seo_DomainAddAsync(string url, int UserID, string secretkey) {
            this.Seo_DomainAddAsync(url, UserID, secretkey, null);
        }
        
        /// <remarks/>
        public void Seo_DomainAddAsync(string url, int UserID, string secretkey, object userState) {
            if ((this.Seo_DomainAddOperationCompleted == null)) {
                this.Seo_DomainAddOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSeo_DomainAddOperationCompleted);
            }
            this.InvokeAsync("Seo_DomainAdd", new object[] {
                        url,
                        UserID,
                        secretkey}, this.Seo_DomainAddOperationCompleted, userState);
        }
        
        private void OnSeo_DomainAddOperationCompleted(object arg) {
            if ((this.Seo_DomainAddCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.Seo_DomainAddCompleted(this, new Seo_DomainAddCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/Seo_DomainList", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet Seo_DomainList(int UserID, string secretkey, out int status) {
            object[] results = this.Invoke("Seo_DomainList", new object[] {
                        UserID,
                        secretkey});
            status = ((int)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSeo_DomainList(int UserID, string secretkey, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("Seo_DomainList", new object[] {
                        UserID,
                        secretkey}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndSeo_DomainList(System.IAsyncResult asyncResult, out int status) {
            object[] results = this.EndInvoke(asyncResult);
            status = ((int)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void Seo_DomainListAsync(int UserID, string secretkey) {
            this.Seo_DomainListAsync(UserID, secretkey, null);
        }
        
        /// <remarks/>
        public void Seo_DomainListAsync(int UserID, string secretkey, object userState) {
            if ((this.Seo_DomainListOperationCompleted == null)) {
                this.Seo_DomainListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSeo_DomainListOperationCompleted);
            }
            this.InvokeAsync("Seo_DomainList", new object[] {
                        UserID,
                        secretkey}, this.Seo_DomainListOperationCompleted, userState);
        }
        
        private void OnSeo_DomainListOperationCompleted(object arg) {
            if ((this.Seo_DomainListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.Seo_DomainListCompleted(this, new Seo_DomainListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/Seo_DomainDel", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool Seo_DomainDel(int domainId, int userId, string secretkey, out int status) {
            object[] results = this.Invoke("Seo_DomainDel", new object[] {
                        domainId,
                        userId,
                        secretkey});
            status = ((int)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSeo_DomainDel(int domainId, int userId, string secretkey, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("Seo_DomainDel", new object[] {
                        domainId,
                        userId,
                        secretkey}, callback, asyncState);
        }
        
        /// <remarks/>
        public bool EndSeo_DomainDel(System.IAsyncResult asyncResult, out int status) {
            object[] results = this.EndInvoke(asyncResult);
            status = ((int)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void Seo_DomainDelAsync(int domainId, int userId, string secretkey) {
            this.Seo_DomainDelAsync(domainId, userId, secretkey, null);
        }
        
        /// <remarks/>
        public void Seo_DomainDelAsync(int domainId, int userId, string secretkey, object userState) {
            if ((this.Seo_DomainDelOperationCompleted == null)) {
                this.Seo_DomainDelOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSeo_DomainDelOperationCompleted);
            }
            this.InvokeAsync("Seo_DomainDel", new object[] {
                        domainId,
                        userId,
                        secretkey}, this.Seo_DomainDelOperationCompleted, userState);
        }
        
        private void OnSeo_DomainDelOperationCompleted(object arg) {
            if ((this.Seo_DomainDelCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.Seo_DomainDelCompleted(this, new Seo_DomainDelCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/Seo_BaiduExposureItemSave", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool Seo_BaiduExposureItemSave(string secretkey, int userId, Seo_BaiduExposureItem[] BaiduExposureItemList, out string Mess) {
            object[] results = this.Invoke("Seo_BaiduExposureItemSave", new object[] {
                        secretkey,
                        userId,
                        BaiduExposureItemList});
            Mess = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSeo_BaiduExposureItemSave(string secretkey, int userId, Seo_BaiduExposureItem[] BaiduExposureItemList, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("Seo_BaiduExposureItemSave", new object[] {
                        secretkey,
                        userId,
                        BaiduExposureItemList}, callback, asyncState);
        }
        
        /// <remarks/>
        public bool EndSeo_BaiduExposureItemSave(System.IAsyncResult asyncResult, out string Mess) {
            object[] results = this.EndInvoke(asyncResult);
            Mess = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void Seo_BaiduExposureItemSaveAsync(string secretkey, int userId, Seo_BaiduExposureItem[] BaiduExposureItemList) {
            this.Seo_BaiduExposureItemSaveAsync(secretkey, userId, BaiduExposureItemList, null);
        }
        
        /// <remarks/>
        public void Seo_BaiduExposureItemSaveAsync(string secretkey, int userId, Seo_BaiduExposureItem[] BaiduExposureItemList, object userState) {
            if ((this.Seo_BaiduExposureItemSaveOperationCompleted == null)) {
                this.Seo_BaiduExposureItemSaveOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSeo_BaiduExposureItemSaveOperationCompleted);
            }
            this.InvokeAsync("Seo_BaiduExposureItemSave", new object[] {
                        secretkey,
                        userId,
                        BaiduExposureItemList}, this.Seo_BaiduExposureItemSaveOperationCompleted, userState);
        }
        
        private void OnSeo_BaiduExposureItemSaveOperationCompleted(object arg) {
            if ((this.Seo_BaiduExposureItemSaveCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.Seo_BaiduExposureItemSaveCompleted(this, new Seo_BaiduExposureItemSaveCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/Seo_BaiduExposureItemGetTime", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string Seo_BaiduExposureItemGetTime(string secretkey, int userId, int hour, out string Mess) {
            object[] results = this.Invoke("Seo_BaiduExposureItemGetTime", new object[] {
                        secretkey,
                        userId,
                        hour});
            Mess = ((string)(results[1]));
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSeo_BaiduExposureItemGetTime(string secretkey, int userId, int hour, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("Seo_BaiduExposureItemGetTime", new object[] {
                        secretkey,
                        userId,
                        hour}, callback, asyncState);
        }
        
        /// <remarks/>
        public string EndSeo_BaiduExposureItemGetTime(System.IAsyncResult asyncResult, out string Mess) {
            object[] results = this.EndInvoke(asyncResult);
            Mess = ((string)(results[1]));
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void Seo_BaiduExposureItemGetTimeAsync(string secretkey, int userId, int hour) {
            this.Seo_BaiduExposureItemGetTimeAsync(secretkey, userId, hour, null);
        }
        
        /// <remarks/>
        public void Seo_BaiduExposureItemGetTimeAsync(string secretkey, int userId, int hour, object userState) {
            if ((this.Seo_BaiduExposureItemGetTimeOperationCompleted == null)) {
                this.Seo_BaiduExposureItemGetTimeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSeo_BaiduExposureItemGetTimeOperationCompleted);
            }
            this.InvokeAsync("Seo_BaiduExposureItemGetTime", new object[] {
                        secretkey,
                        userId,
                        hour}, this.Seo_BaiduExposureItemGetTimeOperationCompleted, userState);
        }
        
        private void OnSeo_BaiduExposureItemGetTimeOperationCompleted(object arg) {
            if ((this.Seo_BaiduExposureItemGetTimeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.Seo_BaiduExposureItemGetTimeCompleted(this, new Seo_BaiduExposureItemGetTimeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/Seo_BaiduExposureItemQuery", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable Seo_BaiduExposureItemQuery(string secretkey, int userId, string webSite, out string Mess) {
            object[] results = this.Invoke("Seo_BaiduExposureItemQuery", new object[] {
                        secretkey,
                        userId,
                        webSite});
            Mess = ((string)(results[1]));
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSeo_BaiduExposureItemQuery(string secretkey, int userId, string webSite, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("Seo_BaiduExposureItemQuery", new object[] {
                        secretkey,
                        userId,
                        webSite}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataTable EndSeo_BaiduExposureItemQuery(System.IAsyncResult asyncResult, out string Mess) {
            object[] results = this.EndInvoke(asyncResult);
            Mess = ((string)(results[1]));
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void Seo_BaiduExposureItemQueryAsync(string secretkey, int userId, string webSite) {
            this.Seo_BaiduExposureItemQueryAsync(secretkey, userId, webSite, null);
        }
        
        /// <remarks/>
        public void Seo_BaiduExposureItemQueryAsync(string secretkey, int userId, string webSite, object userState) {
            if ((this.Seo_BaiduExposureItemQueryOperationCompleted == null)) {
                this.Seo_BaiduExposureItemQueryOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSeo_BaiduExposureItemQueryOperationCompleted);
            }
            this.InvokeAsync("Seo_BaiduExposureItemQuery", new object[] {
                        secretkey,
                        userId,
                        webSite}, this.Seo_BaiduExposureItemQueryOperationCompleted, userState);
        }
        
        private void OnSeo_BaiduExposureItemQueryOperationCompleted(object arg) {
            if ((this.Seo_BaiduExposureItemQueryCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.Seo_BaiduExposureItemQueryCompleted(this, new Seo_BaiduExposureItemQueryCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class Seo_BaiduExposureItem {
        
        private int idField;
        
        private System.Nullable<int> userIDField;
        
        private System.Nullable<int> baiduIndexField;
        
        private string titleField;
        
        private string linkField;
        
        private System.Nullable<System.DateTime> createTimeField;
        
        /// <remarks/>
        public int ID {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> UserID {
            get {
                return this.userIDField;
            }
            set {
                this.userIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> BaiduIndex {
            get {
                return this.baiduIndexField;
            }
            set {
                this.baiduIndexField = value;
            }
        }
        
        /// <remarks/>
        public string Title {
            get {
                return this.titleField;
            }
            set {
                this.titleField = value;
            }
        }
        
        /// <remarks/>
        public string Link {
            get {
                return this.linkField;
            }
            set {
                this.linkField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> CreateTime {
            get {
                return this.createTimeField;
            }
            set {
                this.createTimeField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class SEO_Domain {
        
        private int idField;
        
        private string domainField;
        
        private string siteNameField;
        
        private string webMasterField;
        
        private string emailField;
        
        private string comprehensiveRankingField;
        
        private string nextPeriodRankingField;
        
        private string includeDateField;
        
        private string speedField;
        
        private string adultContentField;
        
        private string baidurankField;
        
        private string todayRankingField;
        
        private string weekRankingField;
        
        private string monthRankingField;
        
        private string keywordsCountField;
        
        private string baiduIPCountField;
        
        private string aRPTypeField;
        
        private string isZIPField;
        
        private string pageTypeField;
        
        private string pageOriginalSizeField;
        
        private string serverTypeField;
        
        private string pageZipSizeField;
        
        private string programField;
        
        private string zIPProportionField;
        
        private string domainAgeField;
        
        private string baiduReverselinkField;
        
        private string baiduIncludeCountField;
        
        private string haosouReverselinkField;
        
        private string haosouIncludeCountField;
        
        private string sougouReverselinkField;
        
        private string sougouIncludeCountField;
        
        private string month3RankingField;
        
        private string homebacklinkField;
        
        private string inpagebacklinkField;
        
        private string alexaIPField;
        
        private string alexaPVField;
        
        private string outboundlinksField;
        
        private string iPNumberField;
        
        private string iCPInfoField;
        
        private System.Nullable<System.DateTime> lastGetTaskTimeField;
        
        private System.Nullable<int> statusField;
        
        private System.Nullable<int> typeField;
        
        /// <remarks/>
        public int ID {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <remarks/>
        public string Domain {
            get {
                return this.domainField;
            }
            set {
                this.domainField = value;
            }
        }
        
        /// <remarks/>
        public string SiteName {
            get {
                return this.siteNameField;
            }
            set {
                this.siteNameField = value;
            }
        }
        
        /// <remarks/>
        public string WebMaster {
            get {
                return this.webMasterField;
            }
            set {
                this.webMasterField = value;
            }
        }
        
        /// <remarks/>
        public string Email {
            get {
                return this.emailField;
            }
            set {
                this.emailField = value;
            }
        }
        
        /// <remarks/>
        public string ComprehensiveRanking {
            get {
                return this.comprehensiveRankingField;
            }
            set {
                this.comprehensiveRankingField = value;
            }
        }
        
        /// <remarks/>
        public string NextPeriodRanking {
            get {
                return this.nextPeriodRankingField;
            }
            set {
                this.nextPeriodRankingField = value;
            }
        }
        
        /// <remarks/>
        public string IncludeDate {
            get {
                return this.includeDateField;
            }
            set {
                this.includeDateField = value;
            }
        }
        
        /// <remarks/>
        public string Speed {
            get {
                return this.speedField;
            }
            set {
                this.speedField = value;
            }
        }
        
        /// <remarks/>
        public string AdultContent {
            get {
                return this.adultContentField;
            }
            set {
                this.adultContentField = value;
            }
        }
        
        /// <remarks/>
        public string Baidurank {
            get {
                return this.baidurankField;
            }
            set {
                this.baidurankField = value;
            }
        }
        
        /// <remarks/>
        public string TodayRanking {
            get {
                return this.todayRankingField;
            }
            set {
                this.todayRankingField = value;
            }
        }
        
        /// <remarks/>
        public string WeekRanking {
            get {
                return this.weekRankingField;
            }
            set {
                this.weekRankingField = value;
            }
        }
        
        /// <remarks/>
        public string MonthRanking {
            get {
                return this.monthRankingField;
            }
            set {
                this.monthRankingField = value;
            }
        }
        
        /// <remarks/>
        public string KeywordsCount {
            get {
                return this.keywordsCountField;
            }
            set {
                this.keywordsCountField = value;
            }
        }
        
        /// <remarks/>
        public string BaiduIPCount {
            get {
                return this.baiduIPCountField;
            }
            set {
                this.baiduIPCountField = value;
            }
        }
        
        /// <remarks/>
        public string ARPType {
            get {
                return this.aRPTypeField;
            }
            set {
                this.aRPTypeField = value;
            }
        }
        
        /// <remarks/>
        public string IsZIP {
            get {
                return this.isZIPField;
            }
            set {
                this.isZIPField = value;
            }
        }
        
        /// <remarks/>
        public string PageType {
            get {
                return this.pageTypeField;
            }
            set {
                this.pageTypeField = value;
            }
        }
        
        /// <remarks/>
        public string PageOriginalSize {
            get {
                return this.pageOriginalSizeField;
            }
            set {
                this.pageOriginalSizeField = value;
            }
        }
        
        /// <remarks/>
        public string ServerType {
            get {
                return this.serverTypeField;
            }
            set {
                this.serverTypeField = value;
            }
        }
        
        /// <remarks/>
        public string PageZipSize {
            get {
                return this.pageZipSizeField;
            }
            set {
                this.pageZipSizeField = value;
            }
        }
        
        /// <remarks/>
        public string Program {
            get {
                return this.programField;
            }
            set {
                this.programField = value;
            }
        }
        
        /// <remarks/>
        public string ZIPProportion {
            get {
                return this.zIPProportionField;
            }
            set {
                this.zIPProportionField = value;
            }
        }
        
        /// <remarks/>
        public string DomainAge {
            get {
                return this.domainAgeField;
            }
            set {
                this.domainAgeField = value;
            }
        }
        
        /// <remarks/>
        public string BaiduReverselink {
            get {
                return this.baiduReverselinkField;
            }
            set {
                this.baiduReverselinkField = value;
            }
        }
        
        /// <remarks/>
        public string BaiduIncludeCount {
            get {
                return this.baiduIncludeCountField;
            }
            set {
                this.baiduIncludeCountField = value;
            }
        }
        
        /// <remarks/>
        public string HaosouReverselink {
            get {
                return this.haosouReverselinkField;
            }
            set {
                this.haosouReverselinkField = value;
            }
        }
        
        /// <remarks/>
        public string HaosouIncludeCount {
            get {
                return this.haosouIncludeCountField;
            }
            set {
                this.haosouIncludeCountField = value;
            }
        }
        
        /// <remarks/>
        public string SougouReverselink {
            get {
                return this.sougouReverselinkField;
            }
            set {
                this.sougouReverselinkField = value;
            }
        }
        
        /// <remarks/>
        public string SougouIncludeCount {
            get {
                return this.sougouIncludeCountField;
            }
            set {
                this.sougouIncludeCountField = value;
            }
        }
        
        /// <remarks/>
        public string Month3Ranking {
            get {
                return this.month3RankingField;
            }
            set {
                this.month3RankingField = value;
            }
        }
        
        /// <remarks/>
        public string Homebacklink {
            get {
                return this.homebacklinkField;
            }
            set {
                this.homebacklinkField = value;
            }
        }
        
        /// <remarks/>
        public string Inpagebacklink {
            get {
                return this.inpagebacklinkField;
            }
            set {
                this.inpagebacklinkField = value;
            }
        }
        
        /// <remarks/>
        public string AlexaIP {
            get {
                return this.alexaIPField;
            }
            set {
                this.alexaIPField = value;
            }
        }
        
        /// <remarks/>
        public string AlexaPV {
            get {
                return this.alexaPVField;
            }
            set {
                this.alexaPVField = value;
            }
        }
        
        /// <remarks/>
        public string Outboundlinks {
            get {
                return this.outboundlinksField;
            }
            set {
                this.outboundlinksField = value;
            }
        }
        
        /// <remarks/>
        public string IPNumber {
            get {
                return this.iPNumberField;
            }
            set {
                this.iPNumberField = value;
            }
        }
        
        /// <remarks/>
        public string ICPInfo {
            get {
                return this.iCPInfoField;
            }
            set {
                this.iCPInfoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> LastGetTaskTime {
            get {
                return this.lastGetTaskTimeField;
            }
            set {
                this.lastGetTaskTimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> Status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> Type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class Seo_Score {
        
        private int idField;
        
        private System.Nullable<int> userIDField;
        
        private System.Nullable<int> scoreField;
        
        private System.Nullable<System.DateTime> lastTimeField;
        
        /// <remarks/>
        public int ID {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> UserID {
            get {
                return this.userIDField;
            }
            set {
                this.userIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> Score {
            get {
                return this.scoreField;
            }
            set {
                this.scoreField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> LastTime {
            get {
                return this.lastTimeField;
            }
            set {
                this.lastTimeField = value;
            }
        }
    }
    
    /// <remarks/>
    public delegate void SEO_DomainPKCompletedEventHandler(object sender, SEO_DomainPKCompletedEventArgs e);
    
    /// <remarks/>
    public partial class SEO_DomainPKCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal SEO_DomainPKCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public SEO_Domain[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((SEO_Domain[])(this.results[0]));
            }
        }
        
        /// <remarks/>
        public int status {
            get {
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[1]));
            }
        }
    }
    
    /// <remarks/>
    public delegate void SEO_DomainSaveCompletedEventHandler(object sender, SEO_DomainSaveCompletedEventArgs e);
    
    /// <remarks/>
    public partial class SEO_DomainSaveCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal SEO_DomainSaveCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
        
        /// <remarks/>
        public int status {
            get {
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[1]));
            }
        }
    }
    
    /// <remarks/>
    public delegate void SEO_DomainLoadCompletedEventHandler(object sender, SEO_DomainLoadCompletedEventArgs e);
    
    /// <remarks/>
    public partial class SEO_DomainLoadCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal SEO_DomainLoadCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public SEO_Domain Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((SEO_Domain)(this.results[0]));
            }
        }
        
        /// <remarks/>
        public int status {
            get {
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[1]));
            }
        }
    }
    
    /// <remarks/>
    public delegate void SEO_DomainLoadByDomainCompletedEventHandler(object sender, SEO_DomainLoadByDomainCompletedEventArgs e);
    
    /// <remarks/>
    public partial class SEO_DomainLoadByDomainCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal SEO_DomainLoadByDomainCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public SEO_Domain Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((SEO_Domain)(this.results[0]));
            }
        }
        
        /// <remarks/>
        public int status {
            get {
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[1]));
            }
        }
    }
    
    /// <remarks/>
    public delegate void Seo_DomainAddCompletedEventHandler(object sender, Seo_DomainAddCompletedEventArgs e);
    
    /// <remarks/>
    public partial class Seo_DomainAddCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal Seo_DomainAddCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
        
        /// <remarks/>
        public int status {
            get {
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[1]));
            }
        }
        
        /// <remarks/>
        public string msg {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[2]));
            }
        }
    }
    
    /// <remarks/>
    public delegate void Seo_DomainListCompletedEventHandler(object sender, Seo_DomainListCompletedEventArgs e);
    
    /// <remarks/>
    public partial class Seo_DomainListCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal Seo_DomainListCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public System.Data.DataSet Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((System.Data.DataSet)(this.results[0]));
            }
        }
        
        /// <remarks/>
        public int status {
            get {
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[1]));
            }
        }
    }
    
    /// <remarks/>
    public delegate void Seo_DomainDelCompletedEventHandler(object sender, Seo_DomainDelCompletedEventArgs e);
    
    /// <remarks/>
    public partial class Seo_DomainDelCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal Seo_DomainDelCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
        
        /// <remarks/>
        public int status {
            get {
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[1]));
            }
        }
    }
    
    /// <remarks/>
    public delegate void Seo_BaiduExposureItemSaveCompletedEventHandler(object sender, Seo_BaiduExposureItemSaveCompletedEventArgs e);
    
    /// <remarks/>
    public partial class Seo_BaiduExposureItemSaveCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal Seo_BaiduExposureItemSaveCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
        
        /// <remarks/>
        public string Mess {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[1]));
            }
        }
    }
    
    /// <remarks/>
    public delegate void Seo_BaiduExposureItemGetTimeCompletedEventHandler(object sender, Seo_BaiduExposureItemGetTimeCompletedEventArgs e);
    
    /// <remarks/>
    public partial class Seo_BaiduExposureItemGetTimeCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal Seo_BaiduExposureItemGetTimeCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
        
        /// <remarks/>
        public string Mess {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[1]));
            }
        }
    }
    
    /// <remarks/>
    public delegate void Seo_BaiduExposureItemQueryCompletedEventHandler(object sender, Seo_BaiduExposureItemQueryCompletedEventArgs e);
    
    /// <remarks/>
    public partial class Seo_BaiduExposureItemQueryCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal Seo_BaiduExposureItemQueryCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public System.Data.DataTable Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((System.Data.DataTable)(this.results[0]));
            }
        }
        
        /// <remarks/>
        public string Mess {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[1]));
            }
        }
    }
}

#pragma warning restore 1591
