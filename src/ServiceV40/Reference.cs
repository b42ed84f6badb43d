namespace Nordeno.eRP.Magics.Communication.ServiceV40 {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="PartLoadSetting", Namespace="http://schemas.datacontract.org/2004/07/Nordeno.eRP.Entities")]
    internal enum PartLoadSetting : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Active = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Modeler = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        New = 2,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="PartMemorySetting", Namespace="http://schemas.datacontract.org/2004/07/Nordeno.eRP.Entities")]
    internal enum PartMemorySetting : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Standard = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Compact = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        OnDisk = 2,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="PartInfo", Namespace="http://schemas.datacontract.org/2004/07/Nordeno.eRP.Entities")]
    internal partial class PartInfo {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Id { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid Guid { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PartFile { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long SyncObject { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://nordeno.com/eRP/Client/Service", ConfigurationName="ServiceV40.IClientService", CallbackContract=typeof(IClientServiceCallback))]
    internal interface IClientService {
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://nordeno.com/eRP/Client/Service/IClientService/CommitPart")]
        void CommitPart(System.Collections.Generic.List<Nordeno.eRP.Magics.Communication.ServiceV40.PartInfo> commitPartList);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://nordeno.com/eRP/Client/Service/IClientService/CommitPlatform")]
        void CommitPlatform(int parentId, string prevImageFile, string machineFile, System.Collections.Generic.Dictionary<string, object> extProperties, System.Collections.Generic.List<Nordeno.eRP.Magics.Communication.ServiceV40.PartInfo> commitPartList, long syncObject);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://nordeno.com/eRP/Client/Service/IClientService/CreateOrder")]
        void CreateOrder(System.Collections.Generic.List<Nordeno.eRP.Magics.Communication.ServiceV40.PartInfo> commitPartList);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://nordeno.com/eRP/Client/Service/IClientService/CreateQuote")]
        void CreateQuote(System.Collections.Generic.List<Nordeno.eRP.Magics.Communication.ServiceV40.PartInfo> commitPartList);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://nordeno.com/eRP/Client/Service/IClientService/OpenDialog")]
        void OpenDialog(string dialogName, bool showModal);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://nordeno.com/eRP/Client/Service/IClientService/GetLocalTempPath", ReplyAction="http://nordeno.com/eRP/Client/Service/IClientService/GetLocalTempPathResponse")]
        string GetLocalTempPath(int id);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://nordeno.com/eRP/Client/Service/IClientService/Ping")]
        void Ping();
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    internal interface IClientServiceCallback {
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://nordeno.com/eRP/Client/Service/IClientService/OnPartCommited")]
        void OnPartCommited(int id, string guid, string destPath, long syncObject);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://nordeno.com/eRP/Client/Service/IClientService/OnPartLoadFinished")]
        void OnPartLoadFinished(System.Collections.Generic.List<Nordeno.eRP.Magics.Communication.ServiceV40.PartInfo> partList, Nordeno.eRP.Magics.Communication.ServiceV40.PartLoadSetting loadSettings, Nordeno.eRP.Magics.Communication.ServiceV40.PartMemorySetting memorySettings);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://nordeno.com/eRP/Client/Service/IClientService/OnPlatformDownloaded")]
        void OnPlatformDownloaded(int id, string destPath, System.Collections.Generic.Dictionary<string, object> extProperties, System.Collections.Generic.List<Nordeno.eRP.Magics.Communication.ServiceV40.PartInfo> partList, long syncObject);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://nordeno.com/eRP/Client/Service/IClientService/OnPlatformCommited")]
        void OnPlatformCommited(int id, long syncObject);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://nordeno.com/eRP/Client/Service/IClientService/BringWindowToFront")]
        void BringWindowToFront();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://nordeno.com/eRP/Client/Service/IClientService/GetClientInfo", ReplyAction="http://nordeno.com/eRP/Client/Service/IClientService/GetClientInfoResponse")]
        string GetClientInfo();
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="ServiceV40.IeRPClientService", CallbackContract=typeof(IeRPClientServiceCallback))]
    internal interface IeRPClientService {
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://tempuri.org/IeRPClientService/CommitPart")]
        void CommitPart(System.Collections.Generic.List<Nordeno.eRP.Magics.Communication.ServiceV40.PartInfo> commitPartList);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://tempuri.org/IeRPClientService/CommitPlatform")]
        void CommitPlatform(int parentId, string prevImageFile, string machineFile, System.Collections.Generic.Dictionary<string, object> extProperties, System.Collections.Generic.List<Nordeno.eRP.Magics.Communication.ServiceV40.PartInfo> commitPartList, long syncObject);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://tempuri.org/IeRPClientService/CreateOrder")]
        void CreateOrder(System.Collections.Generic.List<Nordeno.eRP.Magics.Communication.ServiceV40.PartInfo> commitPartList);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://tempuri.org/IeRPClientService/CreateQuote")]
        void CreateQuote(System.Collections.Generic.List<Nordeno.eRP.Magics.Communication.ServiceV40.PartInfo> commitPartList);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://tempuri.org/IeRPClientService/OpenDialog")]
        void OpenDialog(string dialogName, bool showModal);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IeRPClientService/GetLocalTempPath", ReplyAction="http://tempuri.org/IeRPClientService/GetLocalTempPathResponse")]
        string GetLocalTempPath(int id);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://tempuri.org/IeRPClientService/Ping")]
        void Ping();
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    internal interface IeRPClientServiceCallback {
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://tempuri.org/IeRPClientService/OnPartCommited")]
        void OnPartCommited(int id, string guid, string destPath, long syncObject);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://tempuri.org/IeRPClientService/OnPartLoadFinished")]
        void OnPartLoadFinished(System.Collections.Generic.List<Nordeno.eRP.Magics.Communication.ServiceV40.PartInfo> partList, Nordeno.eRP.Magics.Communication.ServiceV40.PartLoadSetting loadSettings, Nordeno.eRP.Magics.Communication.ServiceV40.PartMemorySetting memorySettings);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://tempuri.org/IeRPClientService/OnPlatformDownloaded")]
        void OnPlatformDownloaded(int id, string destPath, System.Collections.Generic.Dictionary<string, object> extProperties, System.Collections.Generic.List<Nordeno.eRP.Magics.Communication.ServiceV40.PartInfo> partList, long syncObject);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://tempuri.org/IeRPClientService/OnPlatformCommited")]
        void OnPlatformCommited(int id, long syncObject);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://tempuri.org/IeRPClientService/BringWindowToFront")]
        void BringWindowToFront();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IeRPClientService/GetClientInfo", ReplyAction="http://tempuri.org/IeRPClientService/GetClientInfoResponse")]
        string GetClientInfo();
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    internal partial class ClientServiceClient : System.ServiceModel.DuplexClientBase<Nordeno.eRP.Magics.Communication.ServiceV40.IClientService>, Nordeno.eRP.Magics.Communication.ServiceV40.IClientService {
        
        public ClientServiceClient(System.ServiceModel.InstanceContext callbackInstance) : 
                base(callbackInstance) {
        }
        
        public void CommitPart(System.Collections.Generic.List<Nordeno.eRP.Magics.Communication.ServiceV40.PartInfo> commitPartList) {
            base.Channel.CommitPart(commitPartList);
        }
        
        public void CommitPlatform(int parentId, string prevImageFile, string machineFile, System.Collections.Generic.Dictionary<string, object> extProperties, System.Collections.Generic.List<Nordeno.eRP.Magics.Communication.ServiceV40.PartInfo> commitPartList, long syncObject) {
            base.Channel.CommitPlatform(parentId, prevImageFile, machineFile, extProperties, commitPartList, syncObject);
        }
        
        public void CreateOrder(System.Collections.Generic.List<Nordeno.eRP.Magics.Communication.ServiceV40.PartInfo> commitPartList) {
            base.Channel.CreateOrder(commitPartList);
        }
        
        public void CreateQuote(System.Collections.Generic.List<Nordeno.eRP.Magics.Communication.ServiceV40.PartInfo> commitPartList) {
            base.Channel.CreateQuote(commitPartList);
        }
        
        public void OpenDialog(string dialogName, bool showModal) {
            base.Channel.OpenDialog(dialogName, showModal);
        }
        
        public string GetLocalTempPath(int id) {
            return base.Channel.GetLocalTempPath(id);
        }
        
        public void Ping() {
            base.Channel.Ping();
        }
    }
}
