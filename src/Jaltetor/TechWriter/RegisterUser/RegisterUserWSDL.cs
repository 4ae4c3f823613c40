namespace Jaltetor.TechWriter.RegisterUser {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;

    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="RegisterUserSoap", Namespace="http://schema.jaltetor.com/user/register")]
    public class RegisterUser : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback RegisterOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;
        
        /// <remarks/>
        public RegisterUser() {
            this.Url = "http://services.jaltetor.com/Services/RegisterUser.asmx";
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
        public event RegisterCompletedEventHandler RegisterCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schema.jaltetor.com/user/register/Register", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("SendResponse", Namespace="http://schema.jaltetor.com/user/register")]
        public RegisterResponseType Register([System.Xml.Serialization.XmlElementAttribute(Namespace="http://schema.jaltetor.com/user/register")] RegisterRequestType RegisterRequest) {
            object[] results = this.Invoke("Register", new object[] {
                        RegisterRequest});
            return ((RegisterResponseType)(results[0]));
        }
        
        /// <remarks/>
        public void RegisterAsync(RegisterRequestType RegisterRequest) {
            this.RegisterAsync(RegisterRequest, null);
        }
        
        /// <remarks/>
        public void RegisterAsync(RegisterRequestType RegisterRequest, object userState) {
            if ((this.RegisterOperationCompleted == null)) {
                this.RegisterOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRegisterOperationCompleted);
            }
            this.InvokeAsync("Register", new object[] {
                        RegisterRequest}, this.RegisterOperationCompleted, userState);
        }
        
        private void OnRegisterOperationCompleted(object arg) {
            if ((this.RegisterCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RegisterCompleted(this, new RegisterCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3053")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schema.jaltetor.com/user/register")]
    public class RegisterRequestType {
        
        private string registerFirstNameField;
        
        private string registerLastNameField;
        
        private string registerCompanyField;
        
        private string registerEmailField;
        
        private string registerProductCodeField;
        
        /// <remarks/>
        public string RegisterFirstName {
            get {
                return this.registerFirstNameField;
            }
            set {
                this.registerFirstNameField = value;
            }
        }
        
        /// <remarks/>
        public string RegisterLastName {
            get {
                return this.registerLastNameField;
            }
            set {
                this.registerLastNameField = value;
            }
        }
        
        /// <remarks/>
        public string RegisterCompany {
            get {
                return this.registerCompanyField;
            }
            set {
                this.registerCompanyField = value;
            }
        }
        
        /// <remarks/>
        public string RegisterEmail {
            get {
                return this.registerEmailField;
            }
            set {
                this.registerEmailField = value;
            }
        }
        
        /// <remarks/>
        public string RegisterProductCode {
            get {
                return this.registerProductCodeField;
            }
            set {
                this.registerProductCodeField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3053")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schema.jaltetor.com/user/register")]
    public class RegisterResponseType {
        
        private bool registerSuccessfulField;
        
        private string registerStatusField;
        
        /// <remarks/>
        public bool RegisterSuccessful {
            get {
                return this.registerSuccessfulField;
            }
            set {
                this.registerSuccessfulField = value;
            }
        }
        
        /// <remarks/>
        public string RegisterStatus {
            get {
                return this.registerStatusField;
            }
            set {
                this.registerStatusField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    public delegate void RegisterCompletedEventHandler(object sender, RegisterCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class RegisterCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal RegisterCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public RegisterResponseType Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((RegisterResponseType)(this.results[0]));
            }
        }
    }
}
