using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Web.Services;
using System.Xml.Serialization;

namespace SylaDor.WCF.User {
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XamarinStudio", "7.4.2.12")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/FoxModel")]
    public partial class AccountModel {
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string address;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string privateKey;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string walletname;
    }
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XamarinStudio", "7.4.2.12")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/FoxModel")]
    public partial class tTranLog {
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string _addr;
        
        public System.DateTime _addtime;
        
        public int _id;
        
        public int _sta;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string _tokenid;
        
        public int _ttype;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string _txhash;
    }
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XamarinStudio", "7.4.2.12")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/FoxModel")]
    public partial class v_UJuery {
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public decimal? _baseusepoint;
        
        public long _coateth;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string _ethaddress;
        
        public int _id;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string _imgurl;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string _introcn;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string _introen;
        
        public int _jherycount;
        
        public int _maxscore;
        
        public int _minscore;
        
        public int _step;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string _textcn;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string _texten;
        
        public int _typeid;
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XamarinStudio", "7.4.2.12")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ReSetOrNewUserCompletedEventArgs : AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal ReSetOrNewUserCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public int ReSetOrNewUserResult {
            get {
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[0]));
            }
        }
        
        public bool ReSetOrNewUserResultSpecified {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[1]));
            }
        }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XamarinStudio", "7.4.2.12")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetUserBalanceCompletedEventArgs : AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetUserBalanceCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public decimal GetUserBalanceResult {
            get {
                this.RaiseExceptionIfNecessary();
                return ((decimal)(this.results[0]));
            }
        }
        
        public bool GetUserBalanceResultSpecified {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[1]));
            }
        }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XamarinStudio", "7.4.2.12")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetUserJueryCompletedEventArgs : AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetUserJueryCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public v_UJuery[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((v_UJuery[])(this.results[0]));
            }
        }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XamarinStudio", "7.4.2.12")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetUserTranLogCompletedEventArgs : AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetUserTranLogCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public tTranLog[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((tTranLog[])(this.results[0]));
            }
        }
        
        public int pagecount {
            get {
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[1]));
            }
        }
        
        public bool pagecountSpecified {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[2]));
            }
        }
        
        public int allcount {
            get {
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[3]));
            }
        }
        
        public bool allcountSpecified {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[4]));
            }
        }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XamarinStudio", "7.4.2.12")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class CanGetMoneyCompletedEventArgs : AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal CanGetMoneyCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public decimal CanGetMoneyResult {
            get {
                this.RaiseExceptionIfNecessary();
                return ((decimal)(this.results[0]));
            }
        }
        
        public bool CanGetMoneyResultSpecified {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[1]));
            }
        }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XamarinStudio", "7.4.2.12")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetMoneyCompletedEventArgs : AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetMoneyCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public int GetMoneyResult {
            get {
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[0]));
            }
        }
        
        public bool GetMoneyResultSpecified {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[1]));
            }
        }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XamarinStudio", "7.4.2.12")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ReRreashFoxCompletedEventArgs : AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal ReRreashFoxCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public int ReRreashFoxResult {
            get {
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[0]));
            }
        }
        
        public bool ReRreashFoxResultSpecified {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[1]));
            }
        }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XamarinStudio", "7.4.2.12")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class UpdateTranCompletedEventArgs : AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal UpdateTranCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public int UpdateTranResult {
            get {
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[0]));
            }
        }
        
        public bool UpdateTranResultSpecified {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[1]));
            }
        }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XamarinStudio", "7.4.2.12")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetPaimaiStaCompletedEventArgs : AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetPaimaiStaCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public int GetPaimaiStaResult {
            get {
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[0]));
            }
        }
        
        public bool GetPaimaiStaResultSpecified {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[1]));
            }
        }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XamarinStudio", "7.4.2.12")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class UseJueryCompletedEventArgs : AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal UseJueryCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public int UseJueryResult {
            get {
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[0]));
            }
        }
        
        public bool UseJueryResultSpecified {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[1]));
            }
        }
        
        public int oldscoure {
            get {
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[2]));
            }
        }
        
        public bool oldscoureSpecified {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[3]));
            }
        }
        
        public int juerytype {
            get {
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[4]));
            }
        }
        
        public bool juerytypeSpecified {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[5]));
            }
        }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XamarinStudio", "7.4.2.12")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetInviteListCompletedEventArgs : AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetInviteListCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public tinvlog[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((tinvlog[])(this.results[0]));
            }
        }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XamarinStudio", "7.4.2.12")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetInvInfoCompletedEventArgs : AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetInvInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public int allcoin {
            get {
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[0]));
            }
        }
        
        public bool allcoinSpecified {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[1]));
            }
        }
        
        public int todayleft {
            get {
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[2]));
            }
        }
        
        public bool todayleftSpecified {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[3]));
            }
        }
        
        public int allleft {
            get {
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[4]));
            }
        }
        
        public bool allleftSpecified {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[5]));
            }
        }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XamarinStudio", "7.4.2.12")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class deluserCompletedEventArgs : AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal deluserCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public int deluserResult {
            get {
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[0]));
            }
        }
        
        public bool deluserResultSpecified {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[1]));
            }
        }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XamarinStudio", "7.4.2.12")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetPMCompletedEventArgs : AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetPMCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public int count {
            get {
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[0]));
            }
        }
        
        public bool countSpecified {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[1]));
            }
        }
        
        public System.DateTime dateTime {
            get {
                this.RaiseExceptionIfNecessary();
                return ((System.DateTime)(this.results[2]));
            }
        }
        
        public bool dateTimeSpecified {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[3]));
            }
        }
    }
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XamarinStudio", "7.4.2.12")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/FoxModel")]
    public partial class tinvlog {
        
        public System.DateTime _addtime;
        
        public int _id;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string _invitedphone;
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XamarinStudio", "7.4.2.12")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="BasicHttpBinding_IUserCtrl", Namespace="http://tempuri.org/")]
    public partial class UserCtrl : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        public UserCtrl() {
            this.Url = SylaDor.actJava.foxbase.CommonUtils.SERVER_ADDRESS + "UserCtrl.svc";
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/IUserCtrl/UserLogin", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string UserLogin([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string phone, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string pwd) {
            object[] results = this.Invoke("UserLogin", new object[] {
                        phone,
                        pwd});
            return ((string)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/IUserCtrl/SenMsg", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SenMsg([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string phone, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string code) {
            this.Invoke("SenMsg", new object[] {
                        phone,
                        code});
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/IUserCtrl/ReSetOrNewUser", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void ReSetOrNewUser([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string phone, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string pwd, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string invitecode, out int ReSetOrNewUserResult, [System.Xml.Serialization.XmlIgnoreAttribute()] out bool ReSetOrNewUserResultSpecified) {
            object[] results = this.Invoke("ReSetOrNewUser", new object[] {
                        phone,
                        pwd,
                        invitecode});
            ReSetOrNewUserResult = ((int)(results[0]));
            ReSetOrNewUserResultSpecified = ((bool)(results[1]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/IUserCtrl/GetQQGroupAndroid", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string GetQQGroupAndroid([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] out string key) {
            object[] results = this.Invoke("GetQQGroupAndroid", new object[0]);
            key = ((string)(results[1]));
            return ((string)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/IUserCtrl/GetPM", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void GetPM(out int count, [System.Xml.Serialization.XmlIgnoreAttribute()] out bool countSpecified, out System.DateTime dateTime, [System.Xml.Serialization.XmlIgnoreAttribute()] out bool dateTimeSpecified) {
            object[] results = this.Invoke("GetPM", new object[0]);
            count = ((int)(results[0]));
            countSpecified = ((bool)(results[1]));
            dateTime = ((System.DateTime)(results[2]));
            dateTimeSpecified = ((bool)(results[3]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/IUserCtrl/GetFoxCount", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string GetFoxCount([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] AccountModel model) {
            object[] results = this.Invoke("GetFoxCount", new object[] {
                        model});
            return ((string)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/IUserCtrl/ReRreashFox", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void ReRreashFox([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] AccountModel model, int index, [System.Xml.Serialization.XmlIgnoreAttribute()] bool indexSpecified, out int ReRreashFoxResult, [System.Xml.Serialization.XmlIgnoreAttribute()] out bool ReRreashFoxResultSpecified) {
            object[] results = this.Invoke("ReRreashFox", new object[] {
                        model,
                        index,
                        indexSpecified});
            ReRreashFoxResult = ((int)(results[0]));
            ReRreashFoxResultSpecified = ((bool)(results[1]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/IUserCtrl/GetUserBalance", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void GetUserBalance([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string address, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] AccountModel model, out decimal GetUserBalanceResult, [System.Xml.Serialization.XmlIgnoreAttribute()] out bool GetUserBalanceResultSpecified) {
            object[] results = this.Invoke("GetUserBalance", new object[] {
                        address,
                        model});
            GetUserBalanceResult = ((decimal)(results[0]));
            GetUserBalanceResultSpecified = ((bool)(results[1]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/IUserCtrl/CanGetMoney", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void CanGetMoney([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string address, int type, [System.Xml.Serialization.XmlIgnoreAttribute()] bool typeSpecified, out decimal CanGetMoneyResult, [System.Xml.Serialization.XmlIgnoreAttribute()] out bool CanGetMoneyResultSpecified) {
            object[] results = this.Invoke("CanGetMoney", new object[] {
                        address,
                        type,
                        typeSpecified});
            CanGetMoneyResult = ((decimal)(results[0]));
            CanGetMoneyResultSpecified = ((bool)(results[1]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/IUserCtrl/GetMoney", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void GetMoney([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string address, out int GetMoneyResult, [System.Xml.Serialization.XmlIgnoreAttribute()] out bool GetMoneyResultSpecified) {
            object[] results = this.Invoke("GetMoney", new object[] {
                        address});
            GetMoneyResult = ((int)(results[0]));
            GetMoneyResultSpecified = ((bool)(results[1]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/IUserCtrl/GetUserJuery", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [return: System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://schemas.datacontract.org/2004/07/FoxModel")]
        public v_UJuery[] GetUserJuery([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string address) {
            object[] results = this.Invoke("GetUserJuery", new object[] {
                        address});
            return ((v_UJuery[])(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/IUserCtrl/SetJueryTran", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string SetJueryTran([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string tokenid, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string jueryid, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string gasLimit, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string gas, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] AccountModel model) {
            object[] results = this.Invoke("SetJueryTran", new object[] {
                        tokenid,
                        jueryid,
                        gasLimit,
                        gas,
                        model});
            return ((string)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/IUserCtrl/UseJuery", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void UseJuery([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string txhash, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string address, out int UseJueryResult, [System.Xml.Serialization.XmlIgnoreAttribute()] out bool UseJueryResultSpecified, out int oldscoure, [System.Xml.Serialization.XmlIgnoreAttribute()] out bool oldscoureSpecified, out int juerytype, [System.Xml.Serialization.XmlIgnoreAttribute()] out bool juerytypeSpecified) {
            object[] results = this.Invoke("UseJuery", new object[] {
                        txhash,
                        address});
            UseJueryResult = ((int)(results[0]));
            UseJueryResultSpecified = ((bool)(results[1]));
            oldscoure = ((int)(results[2]));
            oldscoureSpecified = ((bool)(results[3]));
            juerytype = ((int)(results[4]));
            juerytypeSpecified = ((bool)(results[5]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/IUserCtrl/GetUserTranLog", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [return: System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://schemas.datacontract.org/2004/07/FoxModel")]
        public tTranLog[] GetUserTranLog(int pageSize, [System.Xml.Serialization.XmlIgnoreAttribute()] bool pageSizeSpecified, int pageIndex, [System.Xml.Serialization.XmlIgnoreAttribute()] bool pageIndexSpecified, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] AccountModel model, int ttype, [System.Xml.Serialization.XmlIgnoreAttribute()] bool ttypeSpecified, int sta, [System.Xml.Serialization.XmlIgnoreAttribute()] bool staSpecified, out int pagecount, [System.Xml.Serialization.XmlIgnoreAttribute()] out bool pagecountSpecified, out int allcount, [System.Xml.Serialization.XmlIgnoreAttribute()] out bool allcountSpecified) {
            object[] results = this.Invoke("GetUserTranLog", new object[] {
                        pageSize,
                        pageSizeSpecified,
                        pageIndex,
                        pageIndexSpecified,
                        model,
                        ttype,
                        ttypeSpecified,
                        sta,
                        staSpecified});
            pagecount = ((int)(results[1]));
            pagecountSpecified = ((bool)(results[2]));
            allcount = ((int)(results[3]));
            allcountSpecified = ((bool)(results[4]));
            return ((tTranLog[])(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/IUserCtrl/GetInvInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void GetInvInfo(int userid, [System.Xml.Serialization.XmlIgnoreAttribute()] bool useridSpecified, out int allcoin, [System.Xml.Serialization.XmlIgnoreAttribute()] out bool allcoinSpecified, out int todayleft, [System.Xml.Serialization.XmlIgnoreAttribute()] out bool todayleftSpecified, out int allleft, [System.Xml.Serialization.XmlIgnoreAttribute()] out bool allleftSpecified) {
            object[] results = this.Invoke("GetInvInfo", new object[] {
                        userid,
                        useridSpecified});
            allcoin = ((int)(results[0]));
            allcoinSpecified = ((bool)(results[1]));
            todayleft = ((int)(results[2]));
            todayleftSpecified = ((bool)(results[3]));
            allleft = ((int)(results[4]));
            allleftSpecified = ((bool)(results[5]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/IUserCtrl/GetInviteList", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [return: System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://schemas.datacontract.org/2004/07/FoxModel")]
        public tinvlog[] GetInviteList(int userid, [System.Xml.Serialization.XmlIgnoreAttribute()] bool useridSpecified) {
            object[] results = this.Invoke("GetInviteList", new object[] {
                        userid,
                        useridSpecified});
            return ((tinvlog[])(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/IUserCtrl/GetPaimaiSta", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void GetPaimaiSta(int pmid, [System.Xml.Serialization.XmlIgnoreAttribute()] bool pmidSpecified, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string phone, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] AccountModel model, out int GetPaimaiStaResult, [System.Xml.Serialization.XmlIgnoreAttribute()] out bool GetPaimaiStaResultSpecified) {
            object[] results = this.Invoke("GetPaimaiSta", new object[] {
                        pmid,
                        pmidSpecified,
                        phone,
                        model});
            GetPaimaiStaResult = ((int)(results[0]));
            GetPaimaiStaResultSpecified = ((bool)(results[1]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/IUserCtrl/SendEth", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string SendEth([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string value, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] AccountModel model, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string phone, int pmid, [System.Xml.Serialization.XmlIgnoreAttribute()] bool pmidSpecified) {
            object[] results = this.Invoke("SendEth", new object[] {
                        value,
                        model,
                        phone,
                        pmid,
                        pmidSpecified});
            return ((string)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/IUserCtrl/SetCannelSale", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string SetCannelSale([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string tokenid, int ttype, [System.Xml.Serialization.XmlIgnoreAttribute()] bool ttypeSpecified, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string gasLimit, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string gas, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] AccountModel model) {
            object[] results = this.Invoke("SetCannelSale", new object[] {
                        tokenid,
                        ttype,
                        ttypeSpecified,
                        gasLimit,
                        gas,
                        model});
            return ((string)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/IUserCtrl/setSaleTran", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string setSaleTran(int stype, [System.Xml.Serialization.XmlIgnoreAttribute()] bool stypeSpecified, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string tokenid, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string startprice, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string endprice, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string duration, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string gasLimit, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string gas, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] AccountModel model) {
            object[] results = this.Invoke("setSaleTran", new object[] {
                        stype,
                        stypeSpecified,
                        tokenid,
                        startprice,
                        endprice,
                        duration,
                        gasLimit,
                        gas,
                        model});
            return ((string)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/IUserCtrl/SetBreedTran", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string SetBreedTran([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string sireid, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string matronid, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string value, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string gasLimit, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string gas, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] AccountModel model) {
            object[] results = this.Invoke("SetBreedTran", new object[] {
                        sireid,
                        matronid,
                        value,
                        gasLimit,
                        gas,
                        model});
            return ((string)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/IUserCtrl/SetBuyTran", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string SetBuyTran([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string tokenid, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string value, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string gasLimit, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string gas, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] AccountModel model) {
            object[] results = this.Invoke("SetBuyTran", new object[] {
                        tokenid,
                        value,
                        gasLimit,
                        gas,
                        model});
            return ((string)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/IUserCtrl/SetBirthTran", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string SetBirthTran([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string tokenid, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string value, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string value2, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string gasLimit, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string gas, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] AccountModel model) {
            object[] results = this.Invoke("SetBirthTran", new object[] {
                        tokenid,
                        value,
                        value2,
                        gasLimit,
                        gas,
                        model});
            return ((string)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/IUserCtrl/SetFeedTran", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string SetFeedTran([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string tokenid, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string value, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string gasLimit, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string gas, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] AccountModel model) {
            object[] results = this.Invoke("SetFeedTran", new object[] {
                        tokenid,
                        value,
                        gasLimit,
                        gas,
                        model});
            return ((string)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/IUserCtrl/SetTrvelTran", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string SetTrvelTran([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string tokenid, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string value, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string gasLimit, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string gas, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] AccountModel model) {
            object[] results = this.Invoke("SetTrvelTran", new object[] {
                        tokenid,
                        value,
                        gasLimit,
                        gas,
                        model});
            return ((string)(results[0]));
        }
    }
}
