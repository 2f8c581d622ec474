namespace GameClient.ServiceReference {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.ComponentModel;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "3.0.30319.1")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://test.wan_1105.elritec.com/")]
    [System.ServiceModel.XmlSerializerFormatAttribute()]
    public interface api_router_GameclientPort {
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://test.wan_1105.elritec.com/login", ReplyAction="http://test.wan_1105.elritec.com/loginResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Use=System.ServiceModel.OperationFormatUse.Literal, SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        string login(string username, string password, string sign);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://test.wan_1105.elritec.com/login", ReplyAction="http://test.wan_1105.elritec.com/loginResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Use=System.ServiceModel.OperationFormatUse.Literal, SupportFaults=true)]
        System.IAsyncResult Beginlogin(string username, string password, string sign, System.AsyncCallback callback, object asyncState);
        
        /// <remarks/>
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        string Endlogin(System.IAsyncResult result);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://test.wan_1105.elritec.com/logout", ReplyAction="http://test.wan_1105.elritec.com/logoutResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Use=System.ServiceModel.OperationFormatUse.Literal, SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        string logout(string sid, string sign);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://test.wan_1105.elritec.com/logout", ReplyAction="http://test.wan_1105.elritec.com/logoutResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Use=System.ServiceModel.OperationFormatUse.Literal, SupportFaults=true)]
        System.IAsyncResult Beginlogout(string sid, string sign, System.AsyncCallback callback, object asyncState);
        
        /// <remarks/>
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        string Endlogout(System.IAsyncResult result);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://test.wan_1105.elritec.com/getonlinestatus", ReplyAction="http://test.wan_1105.elritec.com/getonlinestatusResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Use=System.ServiceModel.OperationFormatUse.Literal, SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        string getonlinestatus(int userid, string sid, string sign);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://test.wan_1105.elritec.com/getonlinestatus", ReplyAction="http://test.wan_1105.elritec.com/getonlinestatusResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Use=System.ServiceModel.OperationFormatUse.Literal, SupportFaults=true)]
        System.IAsyncResult Begingetonlinestatus(int userid, string sid, string sign, System.AsyncCallback callback, object asyncState);
        
        /// <remarks/>
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        string Endgetonlinestatus(System.IAsyncResult result);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://test.wan_1105.elritec.com/getcategorys", ReplyAction="http://test.wan_1105.elritec.com/getcategorysResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Use=System.ServiceModel.OperationFormatUse.Literal, SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        string getcategorys(string sid);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://test.wan_1105.elritec.com/getcategorys", ReplyAction="http://test.wan_1105.elritec.com/getcategorysResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Use=System.ServiceModel.OperationFormatUse.Literal, SupportFaults=true)]
        System.IAsyncResult Begingetcategorys(string sid, System.AsyncCallback callback, object asyncState);
        
        /// <remarks/>
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        string Endgetcategorys(System.IAsyncResult result);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://test.wan_1105.elritec.com/getgamelist", ReplyAction="http://test.wan_1105.elritec.com/getgamelistResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Use=System.ServiceModel.OperationFormatUse.Literal, SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        string getgamelist(int categoryid, int offset, int length, string sid);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://test.wan_1105.elritec.com/getgamelist", ReplyAction="http://test.wan_1105.elritec.com/getgamelistResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Use=System.ServiceModel.OperationFormatUse.Literal, SupportFaults=true)]
        System.IAsyncResult Begingetgamelist(int categoryid, int offset, int length, string sid, System.AsyncCallback callback, object asyncState);
        
        /// <remarks/>
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        string Endgetgamelist(System.IAsyncResult result);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://test.wan_1105.elritec.com/getgoodsdetail", ReplyAction="http://test.wan_1105.elritec.com/getgoodsdetailResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Use=System.ServiceModel.OperationFormatUse.Literal, SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        string getgoodsdetail(int goodsid);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://test.wan_1105.elritec.com/getgoodsdetail", ReplyAction="http://test.wan_1105.elritec.com/getgoodsdetailResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Use=System.ServiceModel.OperationFormatUse.Literal, SupportFaults=true)]
        System.IAsyncResult Begingetgoodsdetail(int goodsid, System.AsyncCallback callback, object asyncState);
        
        /// <remarks/>
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        string Endgetgoodsdetail(System.IAsyncResult result);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://test.wan_1105.elritec.com/getpaidlist", ReplyAction="http://test.wan_1105.elritec.com/getpaidlistResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Use=System.ServiceModel.OperationFormatUse.Literal, SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        string getpaidlist(string sid, string sign);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://test.wan_1105.elritec.com/getpaidlist", ReplyAction="http://test.wan_1105.elritec.com/getpaidlistResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Use=System.ServiceModel.OperationFormatUse.Literal, SupportFaults=true)]
        System.IAsyncResult Begingetpaidlist(string sid, string sign, System.AsyncCallback callback, object asyncState);
        
        /// <remarks/>
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        string Endgetpaidlist(System.IAsyncResult result);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://test.wan_1105.elritec.com/checkbluetooth", ReplyAction="http://test.wan_1105.elritec.com/checkbluetoothResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Use=System.ServiceModel.OperationFormatUse.Literal, SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        string checkbluetooth(string bluetooth, string sign);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://test.wan_1105.elritec.com/checkbluetooth", ReplyAction="http://test.wan_1105.elritec.com/checkbluetoothResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Use=System.ServiceModel.OperationFormatUse.Literal, SupportFaults=true)]
        System.IAsyncResult Begincheckbluetooth(string bluetooth, string sign, System.AsyncCallback callback, object asyncState);
        
        /// <remarks/>
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        string Endcheckbluetooth(System.IAsyncResult result);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://test.wan_1105.elritec.com/getmessage", ReplyAction="http://test.wan_1105.elritec.com/getmessageResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Use=System.ServiceModel.OperationFormatUse.Literal, SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        string getmessage();
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://test.wan_1105.elritec.com/getmessage", ReplyAction="http://test.wan_1105.elritec.com/getmessageResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Use=System.ServiceModel.OperationFormatUse.Literal, SupportFaults=true)]
        System.IAsyncResult Begingetmessage(System.AsyncCallback callback, object asyncState);
        
        /// <remarks/>
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        string Endgetmessage(System.IAsyncResult result);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://test.wan_1105.elritec.com/getconfig1", ReplyAction="http://test.wan_1105.elritec.com/getconfig1Response")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Use=System.ServiceModel.OperationFormatUse.Literal, SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        string getconfig1(string key);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://test.wan_1105.elritec.com/getconfig1", ReplyAction="http://test.wan_1105.elritec.com/getconfig1Response")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Use=System.ServiceModel.OperationFormatUse.Literal, SupportFaults=true)]
        System.IAsyncResult Begingetconfig1(string key, System.AsyncCallback callback, object asyncState);
        
        /// <remarks/>
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        string Endgetconfig1(System.IAsyncResult result);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://test.wan_1105.elritec.com/getconfig2", ReplyAction="http://test.wan_1105.elritec.com/getconfig2Response")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Use=System.ServiceModel.OperationFormatUse.Literal, SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        string getconfig2(string key);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://test.wan_1105.elritec.com/getconfig2", ReplyAction="http://test.wan_1105.elritec.com/getconfig2Response")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Use=System.ServiceModel.OperationFormatUse.Literal, SupportFaults=true)]
        System.IAsyncResult Begingetconfig2(string key, System.AsyncCallback callback, object asyncState);
        
        /// <remarks/>
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        string Endgetconfig2(System.IAsyncResult result);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://test.wan_1105.elritec.com/checkpaidgoods", ReplyAction="http://test.wan_1105.elritec.com/checkpaidgoodsResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Use=System.ServiceModel.OperationFormatUse.Literal, SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        string checkpaidgoods(int goodsid, string sid, string sign);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://test.wan_1105.elritec.com/checkpaidgoods", ReplyAction="http://test.wan_1105.elritec.com/checkpaidgoodsResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Use=System.ServiceModel.OperationFormatUse.Literal, SupportFaults=true)]
        System.IAsyncResult Begincheckpaidgoods(int goodsid, string sid, string sign, System.AsyncCallback callback, object asyncState);
        
        /// <remarks/>
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        string Endcheckpaidgoods(System.IAsyncResult result);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://test.wan_1105.elritec.com/coderesponce", ReplyAction="http://test.wan_1105.elritec.com/coderesponceResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Use=System.ServiceModel.OperationFormatUse.Literal, SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        string coderesponce(string orderid, string result, string sign);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://test.wan_1105.elritec.com/coderesponce", ReplyAction="http://test.wan_1105.elritec.com/coderesponceResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Use=System.ServiceModel.OperationFormatUse.Literal, SupportFaults=true)]
        System.IAsyncResult Begincoderesponce(string orderid, string result, string sign, System.AsyncCallback callback, object asyncState);
        
        /// <remarks/>
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        string Endcoderesponce(System.IAsyncResult result);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://test.wan_1105.elritec.com/sendapkmsg", ReplyAction="http://test.wan_1105.elritec.com/sendapkmsgResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Use=System.ServiceModel.OperationFormatUse.Literal, SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        string sendapkmsg(object s);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://test.wan_1105.elritec.com/sendapkmsg", ReplyAction="http://test.wan_1105.elritec.com/sendapkmsgResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Use=System.ServiceModel.OperationFormatUse.Literal, SupportFaults=true)]
        System.IAsyncResult Beginsendapkmsg(object s, System.AsyncCallback callback, object asyncState);
        
        /// <remarks/>
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        string Endsendapkmsg(System.IAsyncResult result);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://test.wan_1105.elritec.com/getsandaiadmsg", ReplyAction="http://test.wan_1105.elritec.com/getsandaiadmsgResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Use=System.ServiceModel.OperationFormatUse.Literal, SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        string getsandaiadmsg();
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://test.wan_1105.elritec.com/getsandaiadmsg", ReplyAction="http://test.wan_1105.elritec.com/getsandaiadmsgResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Use=System.ServiceModel.OperationFormatUse.Literal, SupportFaults=true)]
        System.IAsyncResult Begingetsandaiadmsg(System.AsyncCallback callback, object asyncState);
        
        /// <remarks/>
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        string Endgetsandaiadmsg(System.IAsyncResult result);
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3053")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://test.wan_1105.elritec.com/")]
    public partial class loginResponse : object, System.ComponentModel.INotifyPropertyChanged {
        #region INotifyPropertyChanged implementation
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        #endregion
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3053")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://test.wan_1105.elritec.com/")]
    public partial class logoutResponse : object, System.ComponentModel.INotifyPropertyChanged {
        #region INotifyPropertyChanged implementation
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        #endregion
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3053")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://test.wan_1105.elritec.com/")]
    public partial class getonlinestatusResponse : object, System.ComponentModel.INotifyPropertyChanged {
        #region INotifyPropertyChanged implementation
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        #endregion
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3053")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://test.wan_1105.elritec.com/")]
    public partial class getcategorysResponse : object, System.ComponentModel.INotifyPropertyChanged {
        #region INotifyPropertyChanged implementation
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        #endregion
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3053")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://test.wan_1105.elritec.com/")]
    public partial class getgamelistResponse : object, System.ComponentModel.INotifyPropertyChanged {
        #region INotifyPropertyChanged implementation
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        #endregion
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3053")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://test.wan_1105.elritec.com/")]
    public partial class getgoodsdetailResponse : object, System.ComponentModel.INotifyPropertyChanged {
        #region INotifyPropertyChanged implementation
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        #endregion
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3053")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://test.wan_1105.elritec.com/")]
    public partial class getpaidlistResponse : object, System.ComponentModel.INotifyPropertyChanged {
        #region INotifyPropertyChanged implementation
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        #endregion
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3053")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://test.wan_1105.elritec.com/")]
    public partial class checkbluetoothResponse : object, System.ComponentModel.INotifyPropertyChanged {
        #region INotifyPropertyChanged implementation
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        #endregion
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3053")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://test.wan_1105.elritec.com/")]
    public partial class getmessageResponse : object, System.ComponentModel.INotifyPropertyChanged {
        #region INotifyPropertyChanged implementation
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        #endregion
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3053")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://test.wan_1105.elritec.com/")]
    public partial class getconfig1Response : object, System.ComponentModel.INotifyPropertyChanged {
        #region INotifyPropertyChanged implementation
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        #endregion
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3053")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://test.wan_1105.elritec.com/")]
    public partial class getconfig2Response : object, System.ComponentModel.INotifyPropertyChanged {
        #region INotifyPropertyChanged implementation
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        #endregion
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3053")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://test.wan_1105.elritec.com/")]
    public partial class checkpaidgoodsResponse : object, System.ComponentModel.INotifyPropertyChanged {
        #region INotifyPropertyChanged implementation
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        #endregion
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3053")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://test.wan_1105.elritec.com/")]
    public partial class coderesponceResponse : object, System.ComponentModel.INotifyPropertyChanged {
        #region INotifyPropertyChanged implementation
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        #endregion
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3053")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://test.wan_1105.elritec.com/")]
    public partial class sendapkmsgResponse : object, System.ComponentModel.INotifyPropertyChanged {
        #region INotifyPropertyChanged implementation
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        #endregion
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3053")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://test.wan_1105.elritec.com/")]
    public partial class getsandaiadmsgResponse : object, System.ComponentModel.INotifyPropertyChanged {
        #region INotifyPropertyChanged implementation
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        #endregion
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "3.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class loginCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        
        public loginCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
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
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "3.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class logoutCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        
        public logoutCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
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
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "3.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class getonlinestatusCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        
        public getonlinestatusCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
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
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "3.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class getcategorysCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        
        public getcategorysCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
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
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "3.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class getgamelistCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        
        public getgamelistCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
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
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "3.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class getgoodsdetailCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        
        public getgoodsdetailCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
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
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "3.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class getpaidlistCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        
        public getpaidlistCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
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
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "3.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class checkbluetoothCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        
        public checkbluetoothCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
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
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "3.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class getmessageCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        
        public getmessageCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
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
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "3.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class getconfig1CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        
        public getconfig1CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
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
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "3.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class getconfig2CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        
        public getconfig2CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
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
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "3.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class checkpaidgoodsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        
        public checkpaidgoodsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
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
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "3.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class coderesponceCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        
        public coderesponceCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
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
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "3.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class sendapkmsgCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        
        public sendapkmsgCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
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
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "3.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class getsandaiadmsgCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        
        public getsandaiadmsgCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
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
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public class api_router_GameclientPortClient : System.ServiceModel.ClientBase<api_router_GameclientPort>, api_router_GameclientPort {
        
        private BeginOperationDelegate onBeginloginDelegate;
        
        private EndOperationDelegate onEndloginDelegate;
        
        private System.Threading.SendOrPostCallback onloginCompletedDelegate;
        
        private BeginOperationDelegate onBeginlogoutDelegate;
        
        private EndOperationDelegate onEndlogoutDelegate;
        
        private System.Threading.SendOrPostCallback onlogoutCompletedDelegate;
        
        private BeginOperationDelegate onBegingetonlinestatusDelegate;
        
        private EndOperationDelegate onEndgetonlinestatusDelegate;
        
        private System.Threading.SendOrPostCallback ongetonlinestatusCompletedDelegate;
        
        private BeginOperationDelegate onBegingetcategorysDelegate;
        
        private EndOperationDelegate onEndgetcategorysDelegate;
        
        private System.Threading.SendOrPostCallback ongetcategorysCompletedDelegate;
        
        private BeginOperationDelegate onBegingetgamelistDelegate;
        
        private EndOperationDelegate onEndgetgamelistDelegate;
        
        private System.Threading.SendOrPostCallback ongetgamelistCompletedDelegate;
        
        private BeginOperationDelegate onBegingetgoodsdetailDelegate;
        
        private EndOperationDelegate onEndgetgoodsdetailDelegate;
        
        private System.Threading.SendOrPostCallback ongetgoodsdetailCompletedDelegate;
        
        private BeginOperationDelegate onBegingetpaidlistDelegate;
        
        private EndOperationDelegate onEndgetpaidlistDelegate;
        
        private System.Threading.SendOrPostCallback ongetpaidlistCompletedDelegate;
        
        private BeginOperationDelegate onBegincheckbluetoothDelegate;
        
        private EndOperationDelegate onEndcheckbluetoothDelegate;
        
        private System.Threading.SendOrPostCallback oncheckbluetoothCompletedDelegate;
        
        private BeginOperationDelegate onBegingetmessageDelegate;
        
        private EndOperationDelegate onEndgetmessageDelegate;
        
        private System.Threading.SendOrPostCallback ongetmessageCompletedDelegate;
        
        private BeginOperationDelegate onBegingetconfig1Delegate;
        
        private EndOperationDelegate onEndgetconfig1Delegate;
        
        private System.Threading.SendOrPostCallback ongetconfig1CompletedDelegate;
        
        private BeginOperationDelegate onBegingetconfig2Delegate;
        
        private EndOperationDelegate onEndgetconfig2Delegate;
        
        private System.Threading.SendOrPostCallback ongetconfig2CompletedDelegate;
        
        private BeginOperationDelegate onBegincheckpaidgoodsDelegate;
        
        private EndOperationDelegate onEndcheckpaidgoodsDelegate;
        
        private System.Threading.SendOrPostCallback oncheckpaidgoodsCompletedDelegate;
        
        private BeginOperationDelegate onBegincoderesponceDelegate;
        
        private EndOperationDelegate onEndcoderesponceDelegate;
        
        private System.Threading.SendOrPostCallback oncoderesponceCompletedDelegate;
        
        private BeginOperationDelegate onBeginsendapkmsgDelegate;
        
        private EndOperationDelegate onEndsendapkmsgDelegate;
        
        private System.Threading.SendOrPostCallback onsendapkmsgCompletedDelegate;
        
        private BeginOperationDelegate onBegingetsandaiadmsgDelegate;
        
        private EndOperationDelegate onEndgetsandaiadmsgDelegate;
        
        private System.Threading.SendOrPostCallback ongetsandaiadmsgCompletedDelegate;
        
        public api_router_GameclientPortClient() {
        }
        
        public api_router_GameclientPortClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public api_router_GameclientPortClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public api_router_GameclientPortClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public api_router_GameclientPortClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public event System.EventHandler<loginCompletedEventArgs> loginCompleted;
        
        public event System.EventHandler<logoutCompletedEventArgs> logoutCompleted;
        
        public event System.EventHandler<getonlinestatusCompletedEventArgs> getonlinestatusCompleted;
        
        public event System.EventHandler<getcategorysCompletedEventArgs> getcategorysCompleted;
        
        public event System.EventHandler<getgamelistCompletedEventArgs> getgamelistCompleted;
        
        public event System.EventHandler<getgoodsdetailCompletedEventArgs> getgoodsdetailCompleted;
        
        public event System.EventHandler<getpaidlistCompletedEventArgs> getpaidlistCompleted;
        
        public event System.EventHandler<checkbluetoothCompletedEventArgs> checkbluetoothCompleted;
        
        public event System.EventHandler<getmessageCompletedEventArgs> getmessageCompleted;
        
        public event System.EventHandler<getconfig1CompletedEventArgs> getconfig1Completed;
        
        public event System.EventHandler<getconfig2CompletedEventArgs> getconfig2Completed;
        
        public event System.EventHandler<checkpaidgoodsCompletedEventArgs> checkpaidgoodsCompleted;
        
        public event System.EventHandler<coderesponceCompletedEventArgs> coderesponceCompleted;
        
        public event System.EventHandler<sendapkmsgCompletedEventArgs> sendapkmsgCompleted;
        
        public event System.EventHandler<getsandaiadmsgCompletedEventArgs> getsandaiadmsgCompleted;
        
        public string login(string username, string password, string sign) {
            return base.Channel.login(username, password, sign);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult Beginlogin(string username, string password, string sign, System.AsyncCallback callback, object asyncState) {
            return base.Channel.Beginlogin(username, password, sign, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string Endlogin(System.IAsyncResult result) {
            return base.Channel.Endlogin(result);
        }
        
        private System.IAsyncResult OnBeginlogin(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string sign = ((string)(inValues[2]));
            return this.Beginlogin(username, password, sign, callback, asyncState);
        }
        
        private object[] OnEndlogin(System.IAsyncResult result) {
            string retVal = this.Endlogin(result);
            return new object[] {
                    retVal};
        }
        
        private void OnloginCompleted(object state) {
            if ((this.loginCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.loginCompleted(this, new loginCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void loginAsync(string username, string password, string sign) {
            this.loginAsync(username, password, sign, null);
        }
        
        public void loginAsync(string username, string password, string sign, object userState) {
            if ((this.onBeginloginDelegate == null)) {
                this.onBeginloginDelegate = new BeginOperationDelegate(this.OnBeginlogin);
            }
            if ((this.onEndloginDelegate == null)) {
                this.onEndloginDelegate = new EndOperationDelegate(this.OnEndlogin);
            }
            if ((this.onloginCompletedDelegate == null)) {
                this.onloginCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnloginCompleted);
            }
            base.InvokeAsync(this.onBeginloginDelegate, new object[] {
                        username,
                        password,
                        sign}, this.onEndloginDelegate, this.onloginCompletedDelegate, userState);
        }
        
        public string logout(string sid, string sign) {
            return base.Channel.logout(sid, sign);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult Beginlogout(string sid, string sign, System.AsyncCallback callback, object asyncState) {
            return base.Channel.Beginlogout(sid, sign, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string Endlogout(System.IAsyncResult result) {
            return base.Channel.Endlogout(result);
        }
        
        private System.IAsyncResult OnBeginlogout(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string sid = ((string)(inValues[0]));
            string sign = ((string)(inValues[1]));
            return this.Beginlogout(sid, sign, callback, asyncState);
        }
        
        private object[] OnEndlogout(System.IAsyncResult result) {
            string retVal = this.Endlogout(result);
            return new object[] {
                    retVal};
        }
        
        private void OnlogoutCompleted(object state) {
            if ((this.logoutCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.logoutCompleted(this, new logoutCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void logoutAsync(string sid, string sign) {
            this.logoutAsync(sid, sign, null);
        }
        
        public void logoutAsync(string sid, string sign, object userState) {
            if ((this.onBeginlogoutDelegate == null)) {
                this.onBeginlogoutDelegate = new BeginOperationDelegate(this.OnBeginlogout);
            }
            if ((this.onEndlogoutDelegate == null)) {
                this.onEndlogoutDelegate = new EndOperationDelegate(this.OnEndlogout);
            }
            if ((this.onlogoutCompletedDelegate == null)) {
                this.onlogoutCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnlogoutCompleted);
            }
            base.InvokeAsync(this.onBeginlogoutDelegate, new object[] {
                        sid,
                        sign}, this.onEndlogoutDelegate, this.onlogoutCompletedDelegate, userState);
        }
        
        public string getonlinestatus(int userid, string sid, string sign) {
            return base.Channel.getonlinestatus(userid, sid, sign);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult Begingetonlinestatus(int userid, string sid, string sign, System.AsyncCallback callback, object asyncState) {
            return base.Channel.Begingetonlinestatus(userid, sid, sign, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string Endgetonlinestatus(System.IAsyncResult result) {
            return base.Channel.Endgetonlinestatus(result);
        }
        
        private System.IAsyncResult OnBegingetonlinestatus(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int userid = ((int)(inValues[0]));
            string sid = ((string)(inValues[1]));
            string sign = ((string)(inValues[2]));
            return this.Begingetonlinestatus(userid, sid, sign, callback, asyncState);
        }
        
        private object[] OnEndgetonlinestatus(System.IAsyncResult result) {
            string retVal = this.Endgetonlinestatus(result);
            return new object[] {
                    retVal};
        }
        
        private void OngetonlinestatusCompleted(object state) {
            if ((this.getonlinestatusCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.getonlinestatusCompleted(this, new getonlinestatusCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void getonlinestatusAsync(int userid, string sid, string sign) {
            this.getonlinestatusAsync(userid, sid, sign, null);
        }
        
        public void getonlinestatusAsync(int userid, string sid, string sign, object userState) {
            if ((this.onBegingetonlinestatusDelegate == null)) {
                this.onBegingetonlinestatusDelegate = new BeginOperationDelegate(this.OnBegingetonlinestatus);
            }
            if ((this.onEndgetonlinestatusDelegate == null)) {
                this.onEndgetonlinestatusDelegate = new EndOperationDelegate(this.OnEndgetonlinestatus);
            }
            if ((this.ongetonlinestatusCompletedDelegate == null)) {
                this.ongetonlinestatusCompletedDelegate = new System.Threading.SendOrPostCallback(this.OngetonlinestatusCompleted);
            }
            base.InvokeAsync(this.onBegingetonlinestatusDelegate, new object[] {
                        userid,
                        sid,
                        sign}, this.onEndgetonlinestatusDelegate, this.ongetonlinestatusCompletedDelegate, userState);
        }
        
        public string getcategorys(string sid) {
            return base.Channel.getcategorys(sid);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult Begingetcategorys(string sid, System.AsyncCallback callback, object asyncState) {
            return base.Channel.Begingetcategorys(sid, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string Endgetcategorys(System.IAsyncResult result) {
            return base.Channel.Endgetcategorys(result);
        }
        
        private System.IAsyncResult OnBegingetcategorys(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string sid = ((string)(inValues[0]));
            return this.Begingetcategorys(sid, callback, asyncState);
        }
        
        private object[] OnEndgetcategorys(System.IAsyncResult result) {
            string retVal = this.Endgetcategorys(result);
            return new object[] {
                    retVal};
        }
        
        private void OngetcategorysCompleted(object state) {
            if ((this.getcategorysCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.getcategorysCompleted(this, new getcategorysCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void getcategorysAsync(string sid) {
            this.getcategorysAsync(sid, null);
        }
        
        public void getcategorysAsync(string sid, object userState) {
            if ((this.onBegingetcategorysDelegate == null)) {
                this.onBegingetcategorysDelegate = new BeginOperationDelegate(this.OnBegingetcategorys);
            }
            if ((this.onEndgetcategorysDelegate == null)) {
                this.onEndgetcategorysDelegate = new EndOperationDelegate(this.OnEndgetcategorys);
            }
            if ((this.ongetcategorysCompletedDelegate == null)) {
                this.ongetcategorysCompletedDelegate = new System.Threading.SendOrPostCallback(this.OngetcategorysCompleted);
            }
            base.InvokeAsync(this.onBegingetcategorysDelegate, new object[] {
                        sid}, this.onEndgetcategorysDelegate, this.ongetcategorysCompletedDelegate, userState);
        }
        
        public string getgamelist(int categoryid, int offset, int length, string sid) {
            return base.Channel.getgamelist(categoryid, offset, length, sid);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult Begingetgamelist(int categoryid, int offset, int length, string sid, System.AsyncCallback callback, object asyncState) {
            return base.Channel.Begingetgamelist(categoryid, offset, length, sid, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string Endgetgamelist(System.IAsyncResult result) {
            return base.Channel.Endgetgamelist(result);
        }
        
        private System.IAsyncResult OnBegingetgamelist(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int categoryid = ((int)(inValues[0]));
            int offset = ((int)(inValues[1]));
            int length = ((int)(inValues[2]));
            string sid = ((string)(inValues[3]));
            return this.Begingetgamelist(categoryid, offset, length, sid, callback, asyncState);
        }
        
        private object[] OnEndgetgamelist(System.IAsyncResult result) {
            string retVal = this.Endgetgamelist(result);
            return new object[] {
                    retVal};
        }
        
        private void OngetgamelistCompleted(object state) {
            if ((this.getgamelistCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.getgamelistCompleted(this, new getgamelistCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void getgamelistAsync(int categoryid, int offset, int length, string sid) {
            this.getgamelistAsync(categoryid, offset, length, sid, null);
        }
        
        public void getgamelistAsync(int categoryid, int offset, int length, string sid, object userState) {
            if ((this.onBegingetgamelistDelegate == null)) {
                this.onBegingetgamelistDelegate = new BeginOperationDelegate(this.OnBegingetgamelist);
            }
            if ((this.onEndgetgamelistDelegate == null)) {
                this.onEndgetgamelistDelegate = new EndOperationDelegate(this.OnEndgetgamelist);
            }
            if ((this.ongetgamelistCompletedDelegate == null)) {
                this.ongetgamelistCompletedDelegate = new System.Threading.SendOrPostCallback(this.OngetgamelistCompleted);
            }
            base.InvokeAsync(this.onBegingetgamelistDelegate, new object[] {
                        categoryid,
                        offset,
                        length,
                        sid}, this.onEndgetgamelistDelegate, this.ongetgamelistCompletedDelegate, userState);
        }
        
        public string getgoodsdetail(int goodsid) {
            return base.Channel.getgoodsdetail(goodsid);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult Begingetgoodsdetail(int goodsid, System.AsyncCallback callback, object asyncState) {
            return base.Channel.Begingetgoodsdetail(goodsid, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string Endgetgoodsdetail(System.IAsyncResult result) {
            return base.Channel.Endgetgoodsdetail(result);
        }
        
        private System.IAsyncResult OnBegingetgoodsdetail(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int goodsid = ((int)(inValues[0]));
            return this.Begingetgoodsdetail(goodsid, callback, asyncState);
        }
        
        private object[] OnEndgetgoodsdetail(System.IAsyncResult result) {
            string retVal = this.Endgetgoodsdetail(result);
            return new object[] {
                    retVal};
        }
        
        private void OngetgoodsdetailCompleted(object state) {
            if ((this.getgoodsdetailCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.getgoodsdetailCompleted(this, new getgoodsdetailCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void getgoodsdetailAsync(int goodsid) {
            this.getgoodsdetailAsync(goodsid, null);
        }
        
        public void getgoodsdetailAsync(int goodsid, object userState) {
            if ((this.onBegingetgoodsdetailDelegate == null)) {
                this.onBegingetgoodsdetailDelegate = new BeginOperationDelegate(this.OnBegingetgoodsdetail);
            }
            if ((this.onEndgetgoodsdetailDelegate == null)) {
                this.onEndgetgoodsdetailDelegate = new EndOperationDelegate(this.OnEndgetgoodsdetail);
            }
            if ((this.ongetgoodsdetailCompletedDelegate == null)) {
                this.ongetgoodsdetailCompletedDelegate = new System.Threading.SendOrPostCallback(this.OngetgoodsdetailCompleted);
            }
            base.InvokeAsync(this.onBegingetgoodsdetailDelegate, new object[] {
                        goodsid}, this.onEndgetgoodsdetailDelegate, this.ongetgoodsdetailCompletedDelegate, userState);
        }
        
        public string getpaidlist(string sid, string sign) {
            return base.Channel.getpaidlist(sid, sign);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult Begingetpaidlist(string sid, string sign, System.AsyncCallback callback, object asyncState) {
            return base.Channel.Begingetpaidlist(sid, sign, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string Endgetpaidlist(System.IAsyncResult result) {
            return base.Channel.Endgetpaidlist(result);
        }
        
        private System.IAsyncResult OnBegingetpaidlist(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string sid = ((string)(inValues[0]));
            string sign = ((string)(inValues[1]));
            return this.Begingetpaidlist(sid, sign, callback, asyncState);
        }
        
        private object[] OnEndgetpaidlist(System.IAsyncResult result) {
            string retVal = this.Endgetpaidlist(result);
            return new object[] {
                    retVal};
        }
        
        private void OngetpaidlistCompleted(object state) {
            if ((this.getpaidlistCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.getpaidlistCompleted(this, new getpaidlistCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void getpaidlistAsync(string sid, string sign) {
            this.getpaidlistAsync(sid, sign, null);
        }
        
        public void getpaidlistAsync(string sid, string sign, object userState) {
            if ((this.onBegingetpaidlistDelegate == null)) {
                this.onBegingetpaidlistDelegate = new BeginOperationDelegate(this.OnBegingetpaidlist);
            }
            if ((this.onEndgetpaidlistDelegate == null)) {
                this.onEndgetpaidlistDelegate = new EndOperationDelegate(this.OnEndgetpaidlist);
            }
            if ((this.ongetpaidlistCompletedDelegate == null)) {
                this.ongetpaidlistCompletedDelegate = new System.Threading.SendOrPostCallback(this.OngetpaidlistCompleted);
            }
            base.InvokeAsync(this.onBegingetpaidlistDelegate, new object[] {
                        sid,
                        sign}, this.onEndgetpaidlistDelegate, this.ongetpaidlistCompletedDelegate, userState);
        }
        
        public string checkbluetooth(string bluetooth, string sign) {
            return base.Channel.checkbluetooth(bluetooth, sign);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult Begincheckbluetooth(string bluetooth, string sign, System.AsyncCallback callback, object asyncState) {
            return base.Channel.Begincheckbluetooth(bluetooth, sign, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string Endcheckbluetooth(System.IAsyncResult result) {
            return base.Channel.Endcheckbluetooth(result);
        }
        
        private System.IAsyncResult OnBegincheckbluetooth(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string bluetooth = ((string)(inValues[0]));
            string sign = ((string)(inValues[1]));
            return this.Begincheckbluetooth(bluetooth, sign, callback, asyncState);
        }
        
        private object[] OnEndcheckbluetooth(System.IAsyncResult result) {
            string retVal = this.Endcheckbluetooth(result);
            return new object[] {
                    retVal};
        }
        
        private void OncheckbluetoothCompleted(object state) {
            if ((this.checkbluetoothCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.checkbluetoothCompleted(this, new checkbluetoothCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void checkbluetoothAsync(string bluetooth, string sign) {
            this.checkbluetoothAsync(bluetooth, sign, null);
        }
        
        public void checkbluetoothAsync(string bluetooth, string sign, object userState) {
            if ((this.onBegincheckbluetoothDelegate == null)) {
                this.onBegincheckbluetoothDelegate = new BeginOperationDelegate(this.OnBegincheckbluetooth);
            }
            if ((this.onEndcheckbluetoothDelegate == null)) {
                this.onEndcheckbluetoothDelegate = new EndOperationDelegate(this.OnEndcheckbluetooth);
            }
            if ((this.oncheckbluetoothCompletedDelegate == null)) {
                this.oncheckbluetoothCompletedDelegate = new System.Threading.SendOrPostCallback(this.OncheckbluetoothCompleted);
            }
            base.InvokeAsync(this.onBegincheckbluetoothDelegate, new object[] {
                        bluetooth,
                        sign}, this.onEndcheckbluetoothDelegate, this.oncheckbluetoothCompletedDelegate, userState);
        }
        
        public string getmessage() {
            return base.Channel.getmessage();
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult Begingetmessage(System.AsyncCallback callback, object asyncState) {
            return base.Channel.Begingetmessage(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string Endgetmessage(System.IAsyncResult result) {
            return base.Channel.Endgetmessage(result);
        }
        
        private System.IAsyncResult OnBegingetmessage(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.Begingetmessage(callback, asyncState);
        }
        
        private object[] OnEndgetmessage(System.IAsyncResult result) {
            string retVal = this.Endgetmessage(result);
            return new object[] {
                    retVal};
        }
        
        private void OngetmessageCompleted(object state) {
            if ((this.getmessageCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.getmessageCompleted(this, new getmessageCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void getmessageAsync() {
            this.getmessageAsync(null);
        }
        
        public void getmessageAsync(object userState) {
            if ((this.onBegingetmessageDelegate == null)) {
                this.onBegingetmessageDelegate = new BeginOperationDelegate(this.OnBegingetmessage);
            }
            if ((this.onEndgetmessageDelegate == null)) {
                this.onEndgetmessageDelegate = new EndOperationDelegate(this.OnEndgetmessage);
            }
            if ((this.ongetmessageCompletedDelegate == null)) {
                this.ongetmessageCompletedDelegate = new System.Threading.SendOrPostCallback(this.OngetmessageCompleted);
            }
            base.InvokeAsync(this.onBegingetmessageDelegate, null, this.onEndgetmessageDelegate, this.ongetmessageCompletedDelegate, userState);
        }
        
        public string getconfig1(string key) {
            return base.Channel.getconfig1(key);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult Begingetconfig1(string key, System.AsyncCallback callback, object asyncState) {
            return base.Channel.Begingetconfig1(key, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string Endgetconfig1(System.IAsyncResult result) {
            return base.Channel.Endgetconfig1(result);
        }
        
        private System.IAsyncResult OnBegingetconfig1(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string key = ((string)(inValues[0]));
            return this.Begingetconfig1(key, callback, asyncState);
        }
        
        private object[] OnEndgetconfig1(System.IAsyncResult result) {
            string retVal = this.Endgetconfig1(result);
            return new object[] {
                    retVal};
        }
        
        private void Ongetconfig1Completed(object state) {
            if ((this.getconfig1Completed != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.getconfig1Completed(this, new getconfig1CompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void getconfig1Async(string key) {
            this.getconfig1Async(key, null);
        }
        
        public void getconfig1Async(string key, object userState) {
            if ((this.onBegingetconfig1Delegate == null)) {
                this.onBegingetconfig1Delegate = new BeginOperationDelegate(this.OnBegingetconfig1);
            }
            if ((this.onEndgetconfig1Delegate == null)) {
                this.onEndgetconfig1Delegate = new EndOperationDelegate(this.OnEndgetconfig1);
            }
            if ((this.ongetconfig1CompletedDelegate == null)) {
                this.ongetconfig1CompletedDelegate = new System.Threading.SendOrPostCallback(this.Ongetconfig1Completed);
            }
            base.InvokeAsync(this.onBegingetconfig1Delegate, new object[] {
                        key}, this.onEndgetconfig1Delegate, this.ongetconfig1CompletedDelegate, userState);
        }
        
        public string getconfig2(string key) {
            return base.Channel.getconfig2(key);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult Begingetconfig2(string key, System.AsyncCallback callback, object asyncState) {
            return base.Channel.Begingetconfig2(key, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string Endgetconfig2(System.IAsyncResult result) {
            return base.Channel.Endgetconfig2(result);
        }
        
        private System.IAsyncResult OnBegingetconfig2(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string key = ((string)(inValues[0]));
            return this.Begingetconfig2(key, callback, asyncState);
        }
        
        private object[] OnEndgetconfig2(System.IAsyncResult result) {
            string retVal = this.Endgetconfig2(result);
            return new object[] {
                    retVal};
        }
        
        private void Ongetconfig2Completed(object state) {
            if ((this.getconfig2Completed != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.getconfig2Completed(this, new getconfig2CompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void getconfig2Async(string key) {
            this.getconfig2Async(key, null);
        }
        
        public void getconfig2Async(string key, object userState) {
            if ((this.onBegingetconfig2Delegate == null)) {
                this.onBegingetconfig2Delegate = new BeginOperationDelegate(this.OnBegingetconfig2);
            }
            if ((this.onEndgetconfig2Delegate == null)) {
                this.onEndgetconfig2Delegate = new EndOperationDelegate(this.OnEndgetconfig2);
            }
            if ((this.ongetconfig2CompletedDelegate == null)) {
                this.ongetconfig2CompletedDelegate = new System.Threading.SendOrPostCallback(this.Ongetconfig2Completed);
            }
            base.InvokeAsync(this.onBegingetconfig2Delegate, new object[] {
                        key}, this.onEndgetconfig2Delegate, this.ongetconfig2CompletedDelegate, userState);
        }
        
        public string checkpaidgoods(int goodsid, string sid, string sign) {
            return base.Channel.checkpaidgoods(goodsid, sid, sign);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult Begincheckpaidgoods(int goodsid, string sid, string sign, System.AsyncCallback callback, object asyncState) {
            return base.Channel.Begincheckpaidgoods(goodsid, sid, sign, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string Endcheckpaidgoods(System.IAsyncResult result) {
            return base.Channel.Endcheckpaidgoods(result);
        }
        
        private System.IAsyncResult OnBegincheckpaidgoods(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int goodsid = ((int)(inValues[0]));
            string sid = ((string)(inValues[1]));
            string sign = ((string)(inValues[2]));
            return this.Begincheckpaidgoods(goodsid, sid, sign, callback, asyncState);
        }
        
        private object[] OnEndcheckpaidgoods(System.IAsyncResult result) {
            string retVal = this.Endcheckpaidgoods(result);
            return new object[] {
                    retVal};
        }
        
        private void OncheckpaidgoodsCompleted(object state) {
            if ((this.checkpaidgoodsCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.checkpaidgoodsCompleted(this, new checkpaidgoodsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void checkpaidgoodsAsync(int goodsid, string sid, string sign) {
            this.checkpaidgoodsAsync(goodsid, sid, sign, null);
        }
        
        public void checkpaidgoodsAsync(int goodsid, string sid, string sign, object userState) {
            if ((this.onBegincheckpaidgoodsDelegate == null)) {
                this.onBegincheckpaidgoodsDelegate = new BeginOperationDelegate(this.OnBegincheckpaidgoods);
            }
            if ((this.onEndcheckpaidgoodsDelegate == null)) {
                this.onEndcheckpaidgoodsDelegate = new EndOperationDelegate(this.OnEndcheckpaidgoods);
            }
            if ((this.oncheckpaidgoodsCompletedDelegate == null)) {
                this.oncheckpaidgoodsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OncheckpaidgoodsCompleted);
            }
            base.InvokeAsync(this.onBegincheckpaidgoodsDelegate, new object[] {
                        goodsid,
                        sid,
                        sign}, this.onEndcheckpaidgoodsDelegate, this.oncheckpaidgoodsCompletedDelegate, userState);
        }
        
        public string coderesponce(string orderid, string result, string sign) {
            return base.Channel.coderesponce(orderid, result, sign);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult Begincoderesponce(string orderid, string result, string sign, System.AsyncCallback callback, object asyncState) {
            return base.Channel.Begincoderesponce(orderid, result, sign, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string Endcoderesponce(System.IAsyncResult result) {
            return base.Channel.Endcoderesponce(result);
        }
        
        private System.IAsyncResult OnBegincoderesponce(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string orderid = ((string)(inValues[0]));
            string result = ((string)(inValues[1]));
            string sign = ((string)(inValues[2]));
            return this.Begincoderesponce(orderid, result, sign, callback, asyncState);
        }
        
        private object[] OnEndcoderesponce(System.IAsyncResult result) {
            string retVal = this.Endcoderesponce(result);
            return new object[] {
                    retVal};
        }
        
        private void OncoderesponceCompleted(object state) {
            if ((this.coderesponceCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.coderesponceCompleted(this, new coderesponceCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void coderesponceAsync(string orderid, string result, string sign) {
            this.coderesponceAsync(orderid, result, sign, null);
        }
        
        public void coderesponceAsync(string orderid, string result, string sign, object userState) {
            if ((this.onBegincoderesponceDelegate == null)) {
                this.onBegincoderesponceDelegate = new BeginOperationDelegate(this.OnBegincoderesponce);
            }
            if ((this.onEndcoderesponceDelegate == null)) {
                this.onEndcoderesponceDelegate = new EndOperationDelegate(this.OnEndcoderesponce);
            }
            if ((this.oncoderesponceCompletedDelegate == null)) {
                this.oncoderesponceCompletedDelegate = new System.Threading.SendOrPostCallback(this.OncoderesponceCompleted);
            }
            base.InvokeAsync(this.onBegincoderesponceDelegate, new object[] {
                        orderid,
                        result,
                        sign}, this.onEndcoderesponceDelegate, this.oncoderesponceCompletedDelegate, userState);
        }
        
        public string sendapkmsg(object s) {
            return base.Channel.sendapkmsg(s);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult Beginsendapkmsg(object s, System.AsyncCallback callback, object asyncState) {
            return base.Channel.Beginsendapkmsg(s, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string Endsendapkmsg(System.IAsyncResult result) {
            return base.Channel.Endsendapkmsg(result);
        }
        
        private System.IAsyncResult OnBeginsendapkmsg(object[] inValues, System.AsyncCallback callback, object asyncState) {
            object s = inValues[0];
            return this.Beginsendapkmsg(s, callback, asyncState);
        }
        
        private object[] OnEndsendapkmsg(System.IAsyncResult result) {
            string retVal = this.Endsendapkmsg(result);
            return new object[] {
                    retVal};
        }
        
        private void OnsendapkmsgCompleted(object state) {
            if ((this.sendapkmsgCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.sendapkmsgCompleted(this, new sendapkmsgCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void sendapkmsgAsync(object s) {
            this.sendapkmsgAsync(s, null);
        }
        
        public void sendapkmsgAsync(object s, object userState) {
            if ((this.onBeginsendapkmsgDelegate == null)) {
                this.onBeginsendapkmsgDelegate = new BeginOperationDelegate(this.OnBeginsendapkmsg);
            }
            if ((this.onEndsendapkmsgDelegate == null)) {
                this.onEndsendapkmsgDelegate = new EndOperationDelegate(this.OnEndsendapkmsg);
            }
            if ((this.onsendapkmsgCompletedDelegate == null)) {
                this.onsendapkmsgCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnsendapkmsgCompleted);
            }
            base.InvokeAsync(this.onBeginsendapkmsgDelegate, new object[] {
                        s}, this.onEndsendapkmsgDelegate, this.onsendapkmsgCompletedDelegate, userState);
        }
        
        public string getsandaiadmsg() {
            return base.Channel.getsandaiadmsg();
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult Begingetsandaiadmsg(System.AsyncCallback callback, object asyncState) {
            return base.Channel.Begingetsandaiadmsg(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string Endgetsandaiadmsg(System.IAsyncResult result) {
            return base.Channel.Endgetsandaiadmsg(result);
        }
        
        private System.IAsyncResult OnBegingetsandaiadmsg(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.Begingetsandaiadmsg(callback, asyncState);
        }
        
        private object[] OnEndgetsandaiadmsg(System.IAsyncResult result) {
            string retVal = this.Endgetsandaiadmsg(result);
            return new object[] {
                    retVal};
        }
        
        private void OngetsandaiadmsgCompleted(object state) {
            if ((this.getsandaiadmsgCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.getsandaiadmsgCompleted(this, new getsandaiadmsgCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void getsandaiadmsgAsync() {
            this.getsandaiadmsgAsync(null);
        }
        
        public void getsandaiadmsgAsync(object userState) {
            if ((this.onBegingetsandaiadmsgDelegate == null)) {
                this.onBegingetsandaiadmsgDelegate = new BeginOperationDelegate(this.OnBegingetsandaiadmsg);
            }
            if ((this.onEndgetsandaiadmsgDelegate == null)) {
                this.onEndgetsandaiadmsgDelegate = new EndOperationDelegate(this.OnEndgetsandaiadmsg);
            }
            if ((this.ongetsandaiadmsgCompletedDelegate == null)) {
                this.ongetsandaiadmsgCompletedDelegate = new System.Threading.SendOrPostCallback(this.OngetsandaiadmsgCompleted);
            }
            base.InvokeAsync(this.onBegingetsandaiadmsgDelegate, null, this.onEndgetsandaiadmsgDelegate, this.ongetsandaiadmsgCompletedDelegate, userState);
        }
    }
}
