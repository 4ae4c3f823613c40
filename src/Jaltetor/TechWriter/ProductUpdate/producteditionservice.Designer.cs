using System;
using System.Xml.Serialization;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.ComponentModel;
using System.Diagnostics;

namespace Jaltetor.TechWriter.ProductUpdate
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Web.Services.WebServiceBindingAttribute(Name="ProductUpdateSoap", Namespace="http://schema.example/product/update")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ProductUpdate : System.Web.Services.Protocols.SoapHttpClientProtocol
    {
        private System.Threading.SendOrPostCallback GetLatestVersionOperationCompleted;

        private System.Threading.SendOrPostCallback GetLatestDownloadOperationCompleted;

        private bool useDefaultCredentialsSetExplicitly;

        /// <remarks/>
        public ProductUpdate()
        {
            this.Url = "http://services.example/Services/ProductUpdate.asmx";
            if ((this.IsLocalFileSystemWebService(this.Url) == true))
            {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else
            {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }

        /// <remarks/>
        public new string Url
        {
            get
            {
                return base.Url;
            }
            set
            {
                if ((((this.IsLocalFileSystemWebService(base.Url) == true) 
                            && (this.useDefaultCredentialsSetExplicitly == false)) 
                            && (this.IsLocalFileSystemWebService(value) == false)))
                {
                    base.UseDefaultCredentials = false;
                }
                base.Url = value;
            }
        }

        public new bool UseDefaultCredentials
        {
            get
            {
                return base.UseDefaultCredentials;
            }
            set
            {
                base.UseDefaultCredentials = value;
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }

        /// <remarks/>
        public event GetLatestVersionCompletedEventHandler GetLatestVersionCompleted;

        /// <remarks/>
        public event GetLatestDownloadCompletedEventHandler GetLatestDownloadCompleted;

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schema.example/product/update/GetLatestVersion", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("GetLatestVersionResponse", Namespace="http://schema.example/product/update")]
        public GetLatestVersionResponseType GetLatestVersion([System.Xml.Serialization.XmlElementAttribute(Namespace="http://schema.example/product/update")] GetLatestVersionRequestType GetLatestVersionRequest) 
        {
            object[] results = this.Invoke("GetLatestVersion", new object[] {
                        GetLatestVersionRequest});
            return ((GetLatestVersionResponseType)(results[0]));
        }

        /// <remarks/>
        public void GetLatestVersionAsync(GetLatestVersionRequestType GetLatestVersionRequest) 
        {
            this.GetLatestVersionAsync(GetLatestVersionRequest, null);
        }

        /// <remarks/>
        public void GetLatestVersionAsync(GetLatestVersionRequestType GetLatestVersionRequest, object userState) 
        {
            if ((this.GetLatestVersionOperationCompleted == null)) 
            {
                this.GetLatestVersionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetLatestVersionOperationCompleted);
            }
            this.InvokeAsync("GetLatestVersion", new object[] {
                        GetLatestVersionRequest}, this.GetLatestVersionOperationCompleted, userState);
        }

        private void OnGetLatestVersionOperationCompleted(object arg) 
        {
            if ((this.GetLatestVersionCompleted != null)) 
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetLatestVersionCompleted(this, new GetLatestVersionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schema.example/product/update/GetLatestDownload", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("GetLatestDownloadResponse", Namespace="http://schema.example/product/update")]
        public GetLatestDownloadResponseType GetLatestDownload([System.Xml.Serialization.XmlElementAttribute(Namespace="http://schema.example/product/update")] GetLatestDownloadRequestType GetLatestDownloadRequest) 
        {
            object[] results = this.Invoke("GetLatestDownload", new object[] {
                        GetLatestDownloadRequest});
            return ((GetLatestDownloadResponseType)(results[0]));
        }

        /// <remarks/>
        public void GetLatestDownloadAsync(GetLatestDownloadRequestType GetLatestDownloadRequest) 
        {
            this.GetLatestDownloadAsync(GetLatestDownloadRequest, null);
        }

        /// <remarks/>
        public void GetLatestDownloadAsync(GetLatestDownloadRequestType GetLatestDownloadRequest, object userState) 
        {
            if ((this.GetLatestDownloadOperationCompleted == null)) 
            {
                this.GetLatestDownloadOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetLatestDownloadOperationCompleted);
            }
            this.InvokeAsync("GetLatestDownload", new object[] {
                        GetLatestDownloadRequest}, this.GetLatestDownloadOperationCompleted, userState);
        }

        private void OnGetLatestDownloadOperationCompleted(object arg) 
        {
            if ((this.GetLatestDownloadCompleted != null)) 
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetLatestDownloadCompleted(this, new GetLatestDownloadCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        public new void CancelAsync(object userState) 
        {
            base.CancelAsync(userState);
        }

        private bool IsLocalFileSystemWebService(string url)
        {
            if (((url == null) 
                        || (url == string.Empty)))
            {
                return false;
            }
            System.Uri wsUri = new System.Uri(url);
            if (((wsUri.Port >= 1024) 
                        && (string.Compare(wsUri.Host, "localHost", System.StringComparison.OrdinalIgnoreCase) == 0)))
            {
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schema.example/product/update")]
    public partial class GetLatestVersionRequestType
    {

        private string getLatestVersionProductCodeField;

        /// <remarks/>
        public string GetLatestVersionProductCode
        {
            get
            {
                return this.getLatestVersionProductCodeField;
            }
            set
            {
                this.getLatestVersionProductCodeField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3053")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schema.example/product/update")]
    public partial class GetLatestDownloadResponseType
    {

        private bool getLatestDownloadSuccessfulField;

        private string getLatestDownloadStatusField;

        private string getLatestDownloadUrlField;

        /// <remarks/>
        public bool GetLatestDownloadSuccessful
        {
            get
            {
                return this.getLatestDownloadSuccessfulField;
            }
            set
            {
                this.getLatestDownloadSuccessfulField = value;
            }
        }

        /// <remarks/>
        public string GetLatestDownloadStatus
        {
            get
            {
                return this.getLatestDownloadStatusField;
            }
            set
            {
                this.getLatestDownloadStatusField = value;
            }
        }

        /// <remarks/>
        public string GetLatestDownloadUrl
        {
            get
            {
                return this.getLatestDownloadUrlField;
            }
            set
            {
                this.getLatestDownloadUrlField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3053")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schema.example/product/update")]
    public partial class GetLatestDownloadRequestType
    {

        private string getLatestDownloadProductCodeField;

        /// <remarks/>
        public string GetLatestDownloadProductCode
        {
            get
            {
                return this.getLatestDownloadProductCodeField;
            }
            set
            {
                this.getLatestDownloadProductCodeField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3053")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schema.example/product/update")]
    public partial class GetLatestVersionResponseType
    {

        private bool getLatestVersionSuccessfulField;

        private string getLatestVersionStatusField;

        private int getLatestVersionMajorField;

        private int getLatestVersionMinorField;

        private int getLatestVersionBuildField;

        private int getLatestVersionRevisionField;

        /// <remarks/>
        public bool GetLatestVersionSuccessful
        {
            get
            {
                return this.getLatestVersionSuccessfulField;
            }
            set
            {
                this.getLatestVersionSuccessfulField = value;
            }
        }

        /// <remarks/>
        public string GetLatestVersionStatus
        {
            get
            {
                return this.getLatestVersionStatusField;
            }
            set
            {
                this.getLatestVersionStatusField = value;
            }
        }

        /// <remarks/>
        public int GetLatestVersionMajor
        {
            get
            {
                return this.getLatestVersionMajorField;
            }
            set
            {
                this.getLatestVersionMajorField = value;
            }
        }

        /// <remarks/>
        public int GetLatestVersionMinor
        {
            get
            {
                return this.getLatestVersionMinorField;
            }
            set
            {
                this.getLatestVersionMinorField = value;
            }
        }

        /// <remarks/>
        public int GetLatestVersionBuild
        {
            get
            {
                return this.getLatestVersionBuildField;
            }
            set
            {
                this.getLatestVersionBuildField = value;
            }
        }

        /// <remarks/>
        public int GetLatestVersionRevision
        {
            get
            {
                return this.getLatestVersionRevisionField;
            }
            set
            {
                this.getLatestVersionRevisionField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetLatestVersionCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        private object[] results;

        internal GetLatestVersionCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState)
        {
            this.results = results;
        }

        /// <remarks/>
        public GetLatestVersionResponseType Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((GetLatestVersionResponseType)(this.results[0]));
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetLatestDownloadCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        private object[] results;

        internal GetLatestDownloadCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState)
        {
            this.results = results;
        }

        /// <remarks/>
        public GetLatestDownloadResponseType Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((GetLatestDownloadResponseType)(this.results[0]));
            }
        }
    }

public delegate void GetLatestVersionCompletedEventHandler(object sender, GetLatestVersionCompletedEventArgs e);

public delegate void GetLatestDownloadCompletedEventHandler(object sender, GetLatestDownloadCompletedEventArgs e);
}
