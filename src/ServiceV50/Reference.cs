namespace Nordeno.eRP.Magics.Communication.ServiceV50 {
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="PlatformInfo", Namespace="http://schemas.datacontract.org/2004/07/Nordeno.eRP.Entities")]
    internal partial class PlatformInfo {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ParentId { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PlatformFile { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<string> PreviewFiles { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<Nordeno.eRP.Magics.Communication.ServiceV50.PartInfo> Parts { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long SyncObject { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int BuildTimeEstimation { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="OrderedPartInfo", Namespace="http://schemas.datacontract.org/2004/07/Nordeno.eRP.Entities")]
    internal partial class OrderedPartInfo {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int OrderedPartId { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int PartId { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int OrderId { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://nordeno.com/eRP/Client/Service/v50", ConfigurationName="ServiceV50.IClientService", CallbackContract=typeof(IClientServiceCallback))]
    internal interface IClientService {
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://nordeno.com/eRP/Client/Service/v50/IClientService/CommitPart")]
        void CommitPart(System.Collections.Generic.List<Nordeno.eRP.Magics.Communication.ServiceV50.PartInfo> commitPartList);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://nordeno.com/eRP/Client/Service/v50/IClientService/CommitPlatform")]
        void CommitPlatform(Nordeno.eRP.Magics.Communication.ServiceV50.PlatformInfo platformInfo);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://nordeno.com/eRP/Client/Service/v50/IClientService/CreateOrder")]
        void CreateOrder(System.Collections.Generic.List<Nordeno.eRP.Magics.Communication.ServiceV50.PartInfo> partsToCommit);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://nordeno.com/eRP/Client/Service/v50/IClientService/CreateQuote")]
        void CreateQuote(System.Collections.Generic.List<Nordeno.eRP.Magics.Communication.ServiceV50.PartInfo> partsToCommit);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://nordeno.com/eRP/Client/Service/v50/IClientService/OpenMainWindow")]
        void OpenMainWindow();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://nordeno.com/eRP/Client/Service/v50/IClientService/GetLocalTempPath", ReplyAction="http://nordeno.com/eRP/Client/Service/v50/IClientService/GetLocalTempPathResponse")]
        string GetLocalTempPath();
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://nordeno.com/eRP/Client/Service/v50/IClientService/Ping")]
        void Ping();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://nordeno.com/eRP/Client/Service/v50/IClientService/GetOrderedPartInfo", ReplyAction="http://nordeno.com/eRP/Client/Service/v50/IClientService/GetOrderedPartInfoResponse")]
        Nordeno.eRP.Magics.Communication.ServiceV50.OrderedPartInfo GetOrderedPartInfo(int orderedPartId, int partId);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    internal interface IClientServiceCallback {
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://nordeno.com/eRP/Client/Service/v50/IClientService/OnPartCommited")]
        void OnPartCommited(int id, string guid, string destPath, long syncObject);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://nordeno.com/eRP/Client/Service/v50/IClientService/OnPlatformCommited")]
        void OnPlatformCommited(int id, long syncObject);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://nordeno.com/eRP/Client/Service/v50/IClientService/OnPartDownloaded")]
        void OnPartDownloaded(System.Collections.Generic.List<Nordeno.eRP.Magics.Communication.ServiceV50.PartInfo> partList, Nordeno.eRP.Magics.Communication.ServiceV50.PartLoadSetting loadSettings, Nordeno.eRP.Magics.Communication.ServiceV50.PartMemorySetting memorySettings);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://nordeno.com/eRP/Client/Service/v50/IClientService/OnPlatformDownloaded")]
        void OnPlatformDownloaded(Nordeno.eRP.Magics.Communication.ServiceV50.PlatformInfo info);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://nordeno.com/eRP/Client/Service/v50/IClientService/BringWindowToFront")]
        void BringWindowToFront();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://nordeno.com/eRP/Client/Service/v50/IClientService/GetClientInfo", ReplyAction="http://nordeno.com/eRP/Client/Service/v50/IClientService/GetClientInfoResponse")]
        string GetClientInfo();
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    internal partial class ClientServiceClient : System.ServiceModel.DuplexClientBase<Nordeno.eRP.Magics.Communication.ServiceV50.IClientService>, Nordeno.eRP.Magics.Communication.ServiceV50.IClientService {
        
        public ClientServiceClient(System.ServiceModel.InstanceContext callbackInstance) : 
                base(callbackInstance) {
        }
        
        public void CommitPart(System.Collections.Generic.List<Nordeno.eRP.Magics.Communication.ServiceV50.PartInfo> commitPartList) {
            base.Channel.CommitPart(commitPartList);
        }
        
        public void CommitPlatform(Nordeno.eRP.Magics.Communication.ServiceV50.PlatformInfo platformInfo) {
            base.Channel.CommitPlatform(platformInfo);
        }
        
        public void CreateOrder(System.Collections.Generic.List<Nordeno.eRP.Magics.Communication.ServiceV50.PartInfo> partsToCommit) {
            base.Channel.CreateOrder(partsToCommit);
        }
        
        public void CreateQuote(System.Collections.Generic.List<Nordeno.eRP.Magics.Communication.ServiceV50.PartInfo> partsToCommit) {
            base.Channel.CreateQuote(partsToCommit);
        }
        
        public void OpenMainWindow() {
            base.Channel.OpenMainWindow();
        }
        
        public string GetLocalTempPath() {
            return base.Channel.GetLocalTempPath();
        }
        
        public void Ping() {
            base.Channel.Ping();
        }
        
        public Nordeno.eRP.Magics.Communication.ServiceV50.OrderedPartInfo GetOrderedPartInfo(int orderedPartId, int partId) {
            return base.Channel.GetOrderedPartInfo(orderedPartId, partId);
        }
    }
}
