namespace Ozon.ru.ozon.www {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    using System.Data;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="OzonWebSvcSoap", Namespace="http://www.ozon.ru/webservices/")]
    public class OzonWebSvc : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback ItemLstOperationCompleted;
        
        private System.Threading.SendOrPostCallback ItemDetailOperationCompleted;
        
        private System.Threading.SendOrPostCallback ItemInfoOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;
        
        public OzonWebSvc() {
            this.Url = "http://www.ozon.ru/webservices/OzonWebSvc.asmx";
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        public new string Url {
            get {
                return base.Url;
            }
            set {
                if ((((this.IsLocalFileSystemWebService(base.Url) == true) 
                            && (this.useDefaultCredentialsSetExplicitly == false)) 
                            && (this.IsLocalFileSystemWebService(value) == false))) {
                    base.UseDefaultCredentials = false;
                }
                base.Url = value;
            }
        }
        
        public new bool UseDefaultCredentials {
            get {
                return base.UseDefaultCredentials;
            }
            set {
                base.UseDefaultCredentials = value;
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        public event ItemLstCompletedEventHandler ItemLstCompleted;
        
        public event ItemDetailCompletedEventHandler ItemDetailCompleted;
        
        public event ItemInfoCompletedEventHandler ItemInfoCompleted;
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.ozon.ru/webservices/ItemLst", RequestNamespace="http://www.ozon.ru/webservices/", ResponseNamespace="http://www.ozon.ru/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet ItemLst(int CatalogID, int PageNumber, int PageItemCount, string SortName) {
            object[] results = this.Invoke("ItemLst", new object[] {
                        CatalogID,
                        PageNumber,
                        PageItemCount,
                        SortName});
            return ((System.Data.DataSet)(results[0]));
        }
        
        public void ItemLstAsync(int CatalogID, int PageNumber, int PageItemCount, string SortName) {
            this.ItemLstAsync(CatalogID, PageNumber, PageItemCount, SortName, null);
        }
        
        public void ItemLstAsync(int CatalogID, int PageNumber, int PageItemCount, string SortName, object userState) {
            if ((this.ItemLstOperationCompleted == null)) {
                this.ItemLstOperationCompleted = new System.Threading.SendOrPostCallback(this.OnItemLstOperationCompleted);
            }
            this.InvokeAsync("ItemLst", new object[] {
                        CatalogID,
                        PageNumber,
                        PageItemCount,
                        SortName}, this.ItemLstOperationCompleted, userState);
        }
        
        private void OnItemLstOperationCompleted(object arg) {
            if ((this.ItemLstCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ItemLstCompleted(this, new ItemLstCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.ozon.ru/webservices/ItemDetail", RequestNamespace="http://www.ozon.ru/webservices/", ResponseNamespace="http://www.ozon.ru/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet ItemDetail(int ID) {
            object[] results = this.Invoke("ItemDetail", new object[] {
                        ID});
            return ((System.Data.DataSet)(results[0]));
        }
        
        public void ItemDetailAsync(int ID) {
            this.ItemDetailAsync(ID, null);
        }
        
        public void ItemDetailAsync(int ID, object userState) {
            if ((this.ItemDetailOperationCompleted == null)) {
                this.ItemDetailOperationCompleted = new System.Threading.SendOrPostCallback(this.OnItemDetailOperationCompleted);
            }
            this.InvokeAsync("ItemDetail", new object[] {
                        ID}, this.ItemDetailOperationCompleted, userState);
        }
        
        private void OnItemDetailOperationCompleted(object arg) {
            if ((this.ItemDetailCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ItemDetailCompleted(this, new ItemDetailCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.ozon.ru/webservices/ItemInfo", RequestNamespace="http://www.ozon.ru/webservices/", ResponseNamespace="http://www.ozon.ru/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet ItemInfo(int ID) {
            object[] results = this.Invoke("ItemInfo", new object[] {
                        ID});
            return ((System.Data.DataSet)(results[0]));
        }
        
        public void ItemInfoAsync(int ID) {
            this.ItemInfoAsync(ID, null);
        }
        
        public void ItemInfoAsync(int ID, object userState) {
            if ((this.ItemInfoOperationCompleted == null)) {
                this.ItemInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnItemInfoOperationCompleted);
            }
            this.InvokeAsync("ItemInfo", new object[] {
                        ID}, this.ItemInfoOperationCompleted, userState);
        }
        
        private void OnItemInfoOperationCompleted(object arg) {
            if ((this.ItemInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ItemInfoCompleted(this, new ItemInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
        
        private bool IsLocalFileSystemWebService(string url) {
            if (((url == null) 
                        || (url == string.Empty))) {
                return false;
            }
            System.Uri wsUri = new System.Uri(url);
            if (((wsUri.Port >= 1024) 
                        && (string.Compare(wsUri.Host, "localHost", System.StringComparison.OrdinalIgnoreCase) == 0))) {
                return true;
            }
            return false;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.42")]
    public delegate void ItemLstCompletedEventHandler(object sender, ItemLstCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ItemLstCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal ItemLstCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public System.Data.DataSet Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((System.Data.DataSet)(this.results[0]));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.42")]
    public delegate void ItemDetailCompletedEventHandler(object sender, ItemDetailCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ItemDetailCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal ItemDetailCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public System.Data.DataSet Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((System.Data.DataSet)(this.results[0]));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.42")]
    public delegate void ItemInfoCompletedEventHandler(object sender, ItemInfoCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ItemInfoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal ItemInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public System.Data.DataSet Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((System.Data.DataSet)(this.results[0]));
            }
        }
    }
}
