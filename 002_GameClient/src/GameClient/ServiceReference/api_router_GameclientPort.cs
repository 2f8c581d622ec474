namespace GameClient.ServiceReference {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://shop.gamevendor.example/api/gameclient.php", ConfigurationName="ServiceReference.api_router_GameclientPort")]
    public interface api_router_GameclientPort {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://shop.gamevendor.example/api/gameclient.php#login", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        string login(string username, string password, string sign);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://shop.gamevendor.example/api/gameclient.php#login", ReplyAction="*")]
        System.IAsyncResult Beginlogin(string username, string password, string sign, System.AsyncCallback callback, object asyncState);
        
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        string Endlogin(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://shop.gamevendor.example/api/gameclient.php#logout", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        string logout(string sid, string sign);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://shop.gamevendor.example/api/gameclient.php#logout", ReplyAction="*")]
        System.IAsyncResult Beginlogout(string sid, string sign, System.AsyncCallback callback, object asyncState);
        
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        string Endlogout(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://shop.gamevendor.example/api/gameclient.php#getonlinestatus", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        string getonlinestatus(int userid, string sid, string sign);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://shop.gamevendor.example/api/gameclient.php#getonlinestatus", ReplyAction="*")]
        System.IAsyncResult Begingetonlinestatus(int userid, string sid, string sign, System.AsyncCallback callback, object asyncState);
        
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        string Endgetonlinestatus(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://shop.gamevendor.example/api/gameclient.php#getcategorys", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        string getcategorys(string sid);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://shop.gamevendor.example/api/gameclient.php#getcategorys", ReplyAction="*")]
        System.IAsyncResult Begingetcategorys(string sid, System.AsyncCallback callback, object asyncState);
        
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        string Endgetcategorys(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://shop.gamevendor.example/api/gameclient.php#getgamelist", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        string getgamelist(int categoryid, int offset, int length, string sid);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://shop.gamevendor.example/api/gameclient.php#getgamelist", ReplyAction="*")]
        System.IAsyncResult Begingetgamelist(int categoryid, int offset, int length, string sid, System.AsyncCallback callback, object asyncState);
        
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        string Endgetgamelist(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://shop.gamevendor.example/api/gameclient.php#getgoodsdetail", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        string getgoodsdetail(int goodsid);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://shop.gamevendor.example/api/gameclient.php#getgoodsdetail", ReplyAction="*")]
        System.IAsyncResult Begingetgoodsdetail(int goodsid, System.AsyncCallback callback, object asyncState);
        
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        string Endgetgoodsdetail(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://shop.gamevendor.example/api/gameclient.php#getpaidlist", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        string getpaidlist(string sid, string sign);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://shop.gamevendor.example/api/gameclient.php#getpaidlist", ReplyAction="*")]
        System.IAsyncResult Begingetpaidlist(string sid, string sign, System.AsyncCallback callback, object asyncState);
        
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        string Endgetpaidlist(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://shop.gamevendor.example/api/gameclient.php#checkbluetooth", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        string checkbluetooth(string bluetooth, string sign);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://shop.gamevendor.example/api/gameclient.php#checkbluetooth", ReplyAction="*")]
        System.IAsyncResult Begincheckbluetooth(string bluetooth, string sign, System.AsyncCallback callback, object asyncState);
        
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        string Endcheckbluetooth(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://shop.gamevendor.example/api/gameclient.php#getmessage", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        string getmessage();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://shop.gamevendor.example/api/gameclient.php#getmessage", ReplyAction="*")]
        System.IAsyncResult Begingetmessage(System.AsyncCallback callback, object asyncState);
        
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        string Endgetmessage(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://shop.gamevendor.example/api/gameclient.php#getconfig1", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        string getconfig1(string key);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://shop.gamevendor.example/api/gameclient.php#getconfig1", ReplyAction="*")]
        System.IAsyncResult Begingetconfig1(string key, System.AsyncCallback callback, object asyncState);
        
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        string Endgetconfig1(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://shop.gamevendor.example/api/gameclient.php#getconfig2", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        string getconfig2(string key);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://shop.gamevendor.example/api/gameclient.php#getconfig2", ReplyAction="*")]
        System.IAsyncResult Begingetconfig2(string key, System.AsyncCallback callback, object asyncState);
        
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        string Endgetconfig2(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://shop.gamevendor.example/api/gameclient.php#checkpaidgoods", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        string checkpaidgoods(int goodsid, string sid, string sign);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://shop.gamevendor.example/api/gameclient.php#checkpaidgoods", ReplyAction="*")]
        System.IAsyncResult Begincheckpaidgoods(int goodsid, string sid, string sign, System.AsyncCallback callback, object asyncState);
        
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        string Endcheckpaidgoods(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://shop.gamevendor.example/api/gameclient.php#coderesponce", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        string coderesponce(string orderid, string result, string sign);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://shop.gamevendor.example/api/gameclient.php#coderesponce", ReplyAction="*")]
        System.IAsyncResult Begincoderesponce(string orderid, string result, string sign, System.AsyncCallback callback, object asyncState);
        
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        string Endcoderesponce(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://shop.gamevendor.example/api/gameclient.php#sendapkmsg", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        string sendapkmsg(object s);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://shop.gamevendor.example/api/gameclient.php#sendapkmsg", ReplyAction="*")]
        System.IAsyncResult Beginsendapkmsg(object s, System.AsyncCallback callback, object asyncState);
        
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        string Endsendapkmsg(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://shop.gamevendor.example/api/gameclient.php#getsandaiadmsg", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        string getsandaiadmsg();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://shop.gamevendor.example/api/gameclient.php#getsandaiadmsg", ReplyAction="*")]
        System.IAsyncResult Begingetsandaiadmsg(System.AsyncCallback callback, object asyncState);
        
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        string Endgetsandaiadmsg(System.IAsyncResult result);
    }
}
