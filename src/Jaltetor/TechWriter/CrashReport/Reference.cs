namespace Jaltetor.TechWriter.CrashReport {
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3053")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schema.jaltetor.com/reporting/crash")]
    public partial class SendRequestType {
        
        private string sendProductCodeField;
        
        private string sendProductNameField;
        
        private string sendProductVersionField;
        
        private string sendUserNameField;
        
        private string sendStackTraceField;
        
        private string sendMessageField;
        
        private string sendSourceField;
        
        private string sendExceptionCategoryField;
        
        private string sendContactEmailField;
        
        private string sendContactNameField;
        
        private bool sendOpenCaseField;
        
        /// <remarks/>
        public string SendProductCode {
            get {
                return this.sendProductCodeField;
            }
            set {
                this.sendProductCodeField = value;
            }
        }
        
        /// <remarks/>
        public string SendProductName {
            get {
                return this.sendProductNameField;
            }
            set {
                this.sendProductNameField = value;
            }
        }
        
        /// <remarks/>
        public string SendProductVersion {
            get {
                return this.sendProductVersionField;
            }
            set {
                this.sendProductVersionField = value;
            }
        }
        
        /// <remarks/>
        public string SendUserName {
            get {
                return this.sendUserNameField;
            }
            set {
                this.sendUserNameField = value;
            }
        }
        
        /// <remarks/>
        public string SendStackTrace {
            get {
                return this.sendStackTraceField;
            }
            set {
                this.sendStackTraceField = value;
            }
        }
        
        /// <remarks/>
        public string SendMessage {
            get {
                return this.sendMessageField;
            }
            set {
                this.sendMessageField = value;
            }
        }

        /// <remarks/>
        public string SendSource {
            get {
                return this.sendSourceField;
            }
            set {
                this.sendSourceField = value;
            }
        }
        
        /// <remarks/>
        public string SendExceptionCategory {
            get {
                return this.sendExceptionCategoryField;
            }
            set {
                this.sendExceptionCategoryField = value;
            }
        }
        
        /// <remarks/>
        public string SendContactEmail {
            get {
                return this.sendContactEmailField;
            }
            set {
                this.sendContactEmailField = value;
            }
        }
        
        /// <remarks/>
        public string SendContactName {
            get {
                return this.sendContactNameField;
            }
            set {
                this.sendContactNameField = value;
            }
        }
        
        /// <remarks/>
        public bool SendOpenCase {
            get {
                return this.sendOpenCaseField;
            }
            set {
                this.sendOpenCaseField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3053")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schema.jaltetor.com/reporting/crash")]
    public partial class SendResponseType {
        
        private bool sendSuccessfulField;
        
        private string sendStatusField;
        
        private string sendActionField;
        
        /// <remarks/>
        public bool SendSuccessful {
            get {
                return this.sendSuccessfulField;
            }
            set {
                this.sendSuccessfulField = value;
            }
        }
        
        /// <remarks/>
        public string SendStatus {
            get {
                return this.sendStatusField;
            }
            set {
                this.sendStatusField = value;
            }
        }
        
        /// <remarks/>
        public string SendAction {
            get {
                return this.sendActionField;
            }
            set {
                this.sendActionField = value;
            }
        }
    }
}

namespace Jaltetor.TechWriter.CrashReport
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="CrashReportSoap", Namespace="http://schema.jaltetor.com/reporting/crash")]
    public partial class CrashReport : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback SendOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;
        
        /// <remarks/>
        public CrashReport() {
            this.Url = "http://services.example/Services/CrashReport.asmx";
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
        public new bool UseDefaultCredentials {
            get {
                return base.UseDefaultCredentials;
            }
            set {
                base.UseDefaultCredentials = value;
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        /// <remarks/>
        public event SendCompletedEventHandler SendCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schema.jaltetor.com/reporting/crash/Send", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("SendResponse", Namespace="http://schema.jaltetor.com/reporting/crash")]
        public SendResponseType Send([System.Xml.Serialization.XmlElementAttribute(Namespace="http://schema.jaltetor.com/reporting/crash")] SendRequestType SendRequest) {
            object[] results = this.Invoke("Send", new object[] {
                        SendRequest});
            return ((SendResponseType)(results[0]));
        }
        
        /// <remarks/>
        public void SendAsync(SendRequestType SendRequest) {
            this.SendAsync(SendRequest, null);
        }
        
        /// <remarks/>
        public void SendAsync(SendRequestType SendRequest, object userState) {
            if ((this.SendOperationCompleted == null)) {
                this.SendOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSendOperationCompleted);
            }
            this.InvokeAsync("Send", new object[] {
                        SendRequest}, this.SendOperationCompleted, userState);
        }
        
        private void OnSendOperationCompleted(object arg) {
            if ((this.SendCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SendCompleted(this, new SendCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    public delegate void SendCompletedEventHandler(object sender, SendCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SendCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal SendCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }

        /// <remarks/>
        public SendResponseType Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((SendResponseType)(this.results[0]));
            }
        }
    }
}
