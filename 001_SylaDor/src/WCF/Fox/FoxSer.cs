using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Web.Services;
using System.Xml.Serialization;

namespace SylaDor.WCF.Fox {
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
    public partial class MarketModel {
        
        public decimal Cprice;
        
        public decimal Endprice;
        
        public System.DateTime Endtime;
        
        public int Fight;
        
        public int Geneation;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Genes;
        
        public int Grow;
        
        public int Lucky;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Picture;
        
        public decimal Startprice;
        
        public int Tokenid;
    }
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XamarinStudio", "7.4.2.12")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/FoxModel")]
    public partial class FoxAttrModel {
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Attrname;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Attrvalue;
    }
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XamarinStudio", "7.4.2.12")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/FoxModel")]
    public partial class tFoxBase {
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://schemas.microsoft.com/2003/10/Serialization/Arrays")]
        public string[] _calls;
        
        public decimal _charm;
        
        public int _cooldownindex;
        
        public int _generation;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string _genes;
        
        public int _id;
        
        public bool _isgestating;
        
        public bool _isready;
        
        public long _nextactionat;
        
        public long _siringwithid;
        
        public int _sta;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string _tokenid;
    }
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XamarinStudio", "7.4.2.12")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/FoxModel")]
    public partial class trecive {
        
        public System.DateTime _addtime;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string _allmoney;
        
        public int _id;
        
        public int _intype;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string _lefteth;
        
        public int _sta;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string _thiseth;
        
        public decimal _thispersnt;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string _tokenid;
    }
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XamarinStudio", "7.4.2.12")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/FoxModel")]
    public partial class tFeedLog {
        
        public System.DateTime _addtime;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string _eth;
        
        public int _id;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string _tokenid;
    }
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XamarinStudio", "7.4.2.12")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/FoxModel")]
    public partial class tTrvalLog {
        
        public System.DateTime _addtime;
        
        public int _id;
        
        public int _sta;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string _tokenid;
        
        public int backtype;
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XamarinStudio", "7.4.2.12")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="BasicHttpBinding_IFoxCtrl", Namespace="http://tempuri.org/")]
    public partial class FoxCtrl : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        public FoxCtrl() {
            this.Url = SylaDor.actJava.foxbase.CommonUtils.SERVER_ADDRESS + "FoxCtrl.svc";
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/IFoxCtrl/GetMarketList", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [return: System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://schemas.datacontract.org/2004/07/FoxModel")]
        public MarketModel[] GetMarketList(int stype, [System.Xml.Serialization.XmlIgnoreAttribute()] bool stypeSpecified, int pageSize, [System.Xml.Serialization.XmlIgnoreAttribute()] bool pageSizeSpecified, int pageIndex, [System.Xml.Serialization.XmlIgnoreAttribute()] bool pageIndexSpecified, int daishu, [System.Xml.Serialization.XmlIgnoreAttribute()] bool daishuSpecified, int property, [System.Xml.Serialization.XmlIgnoreAttribute()] bool propertySpecified, int paixu, [System.Xml.Serialization.XmlIgnoreAttribute()] bool paixuSpecified, int tokenid, [System.Xml.Serialization.XmlIgnoreAttribute()] bool tokenidSpecified, out int pagecount, [System.Xml.Serialization.XmlIgnoreAttribute()] out bool pagecountSpecified, out int allcount, [System.Xml.Serialization.XmlIgnoreAttribute()] out bool allcountSpecified) {
            object[] results = this.Invoke("GetMarketList", new object[] {
                        stype,
                        stypeSpecified,
                        pageSize,
                        pageSizeSpecified,
                        pageIndex,
                        pageIndexSpecified,
                        daishu,
                        daishuSpecified,
                        property,
                        propertySpecified,
                        paixu,
                        paixuSpecified,
                        tokenid,
                        tokenidSpecified});
            pagecount = ((int)(results[1]));
            pagecountSpecified = ((bool)(results[2]));
            allcount = ((int)(results[3]));
            allcountSpecified = ((bool)(results[4]));
            return ((MarketModel[])(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/IFoxCtrl/ViewFox", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public tFoxBase ViewFox(int tokenid, [System.Xml.Serialization.XmlIgnoreAttribute()] bool tokenidSpecified, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] AccountModel model) {
            object[] results = this.Invoke("ViewFox", new object[] {
                        tokenid,
                        tokenidSpecified,
                        model});
            return ((tFoxBase)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/IFoxCtrl/GetInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [return: System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://schemas.datacontract.org/2004/07/FoxModel")]
        public FoxAttrModel[] GetInfo([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string genes, int tokenid, [System.Xml.Serialization.XmlIgnoreAttribute()] bool tokenidSpecified) {
            object[] results = this.Invoke("GetInfo", new object[] {
                        genes,
                        tokenid,
                        tokenidSpecified});
            return ((FoxAttrModel[])(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/IFoxCtrl/GetInfo2", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [return: System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://schemas.datacontract.org/2004/07/FoxModel")]
        public FoxAttrModel[] GetInfo2([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string genes, int tokenid, [System.Xml.Serialization.XmlIgnoreAttribute()] bool tokenidSpecified) {
            object[] results = this.Invoke("GetInfo2", new object[] {
                        genes,
                        tokenid,
                        tokenidSpecified});
            return ((FoxAttrModel[])(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/IFoxCtrl/GetAttrList", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("ArrayOfstring", Namespace="http://schemas.microsoft.com/2003/10/Serialization/Arrays")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://schemas.microsoft.com/2003/10/Serialization/Arrays", NestingLevel=1)]
        public string[][] GetAttrList([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string genes, int tokenid, [System.Xml.Serialization.XmlIgnoreAttribute()] bool tokenidSpecified) {
            object[] results = this.Invoke("GetAttrList", new object[] {
                        genes,
                        tokenid,
                        tokenidSpecified});
            return ((string[][])(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/IFoxCtrl/GetMyFox", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [return: System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://schemas.datacontract.org/2004/07/FoxModel")]
        public tFoxBase[] GetMyFox(int pageSize, [System.Xml.Serialization.XmlIgnoreAttribute()] bool pageSizeSpecified, int pageIndex, [System.Xml.Serialization.XmlIgnoreAttribute()] bool pageIndexSpecified, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string address, int tokenid, [System.Xml.Serialization.XmlIgnoreAttribute()] bool tokenidSpecified, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string privateKey, int isGestating, [System.Xml.Serialization.XmlIgnoreAttribute()] bool isGestatingSpecified, int isready, [System.Xml.Serialization.XmlIgnoreAttribute()] bool isreadySpecified, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string sta, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string genes) {
            object[] results = this.Invoke("GetMyFox", new object[] {
                        pageSize,
                        pageSizeSpecified,
                        pageIndex,
                        pageIndexSpecified,
                        address,
                        tokenid,
                        tokenidSpecified,
                        privateKey,
                        isGestating,
                        isGestatingSpecified,
                        isready,
                        isreadySpecified,
                        sta,
                        genes});
            return ((tFoxBase[])(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/IFoxCtrl/GetCalls", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [return: System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://schemas.microsoft.com/2003/10/Serialization/Arrays")]
        public string[] GetCalls([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string tokenid) {
            object[] results = this.Invoke("GetCalls", new object[] {
                        tokenid});
            return ((string[])(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/IFoxCtrl/GetTrecive", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [return: System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://schemas.datacontract.org/2004/07/FoxModel")]
        public trecive[] GetTrecive(int pageSize, [System.Xml.Serialization.XmlIgnoreAttribute()] bool pageSizeSpecified, int pageIndex, [System.Xml.Serialization.XmlIgnoreAttribute()] bool pageIndexSpecified, long tokenid, [System.Xml.Serialization.XmlIgnoreAttribute()] bool tokenidSpecified, out int pagecount, [System.Xml.Serialization.XmlIgnoreAttribute()] out bool pagecountSpecified, out int allcount, [System.Xml.Serialization.XmlIgnoreAttribute()] out bool allcountSpecified) {
            object[] results = this.Invoke("GetTrecive", new object[] {
                        pageSize,
                        pageSizeSpecified,
                        pageIndex,
                        pageIndexSpecified,
                        tokenid,
                        tokenidSpecified});
            pagecount = ((int)(results[1]));
            pagecountSpecified = ((bool)(results[2]));
            allcount = ((int)(results[3]));
            allcountSpecified = ((bool)(results[4]));
            return ((trecive[])(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/IFoxCtrl/GetFeedList", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [return: System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://schemas.datacontract.org/2004/07/FoxModel")]
        public tFeedLog[] GetFeedList(int pageSize, [System.Xml.Serialization.XmlIgnoreAttribute()] bool pageSizeSpecified, int pageIndex, [System.Xml.Serialization.XmlIgnoreAttribute()] bool pageIndexSpecified, long tokenid, [System.Xml.Serialization.XmlIgnoreAttribute()] bool tokenidSpecified, out int pagecount, [System.Xml.Serialization.XmlIgnoreAttribute()] out bool pagecountSpecified, out int allcount, [System.Xml.Serialization.XmlIgnoreAttribute()] out bool allcountSpecified) {
            object[] results = this.Invoke("GetFeedList", new object[] {
                        pageSize,
                        pageSizeSpecified,
                        pageIndex,
                        pageIndexSpecified,
                        tokenid,
                        tokenidSpecified});
            pagecount = ((int)(results[1]));
            pagecountSpecified = ((bool)(results[2]));
            allcount = ((int)(results[3]));
            allcountSpecified = ((bool)(results[4]));
            return ((tFeedLog[])(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/IFoxCtrl/GetTravelList", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [return: System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://schemas.datacontract.org/2004/07/FoxModel")]
        public tTrvalLog[] GetTravelList(int pageSize, [System.Xml.Serialization.XmlIgnoreAttribute()] bool pageSizeSpecified, int pageIndex, [System.Xml.Serialization.XmlIgnoreAttribute()] bool pageIndexSpecified, long tokenid, [System.Xml.Serialization.XmlIgnoreAttribute()] bool tokenidSpecified, out int pagecount, [System.Xml.Serialization.XmlIgnoreAttribute()] out bool pagecountSpecified, out int allcount, [System.Xml.Serialization.XmlIgnoreAttribute()] out bool allcountSpecified) {
            object[] results = this.Invoke("GetTravelList", new object[] {
                        pageSize,
                        pageSizeSpecified,
                        pageIndex,
                        pageIndexSpecified,
                        tokenid,
                        tokenidSpecified});
            pagecount = ((int)(results[1]));
            pagecountSpecified = ((bool)(results[2]));
            allcount = ((int)(results[3]));
            allcountSpecified = ((bool)(results[4]));
            return ((tTrvalLog[])(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/IFoxCtrl/GetWords", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string GetWords([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string phone) {
            object[] results = this.Invoke("GetWords", new object[] {
                        phone});
            return ((string)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/IFoxCtrl/CreateWallet", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string CreateWallet([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string pwd, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string words) {
            object[] results = this.Invoke("CreateWallet", new object[] {
                        pwd,
                        words});
            return ((string)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/IFoxCtrl/ImportWallet", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ImportWallet([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string privateKey) {
            object[] results = this.Invoke("ImportWallet", new object[] {
                        privateKey});
            return ((string)(results[0]));
        }
    }
}
