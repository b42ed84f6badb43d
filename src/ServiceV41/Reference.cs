namespace Nordeno.eRP.Magics.Communication.ServiceV41 {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="PartLoadSetting", Namespace="http://schemas.datacontract.org/2004/07/Nordeno.eRP.Entities")]
    public enum PartLoadSetting : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Active = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Modeler = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        New = 2,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="PartMemorySetting", Namespace="http://schemas.datacontract.org/2004/07/Nordeno.eRP.Entities")]
    public enum PartMemorySetting : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Standard = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Compact = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        OnDisk = 2,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="PartInfo", Namespace="http://schemas.datacontract.org/2004/07/Nordeno.eRP.Entities")]
    public partial class PartInfo {
        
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
    public partial class PlatformInfo {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ParentId { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PlatformFile { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<string> PreviewFiles { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<Nordeno.eRP.Magics.Communication.ServiceV41.PartInfo> Parts { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long SyncObject { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int BuildTimeEstimation { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://nordeno.com/eRP/Client/Service/v41", ConfigurationName="ServiceV41.IClientService", CallbackContract=typeof(IClientServiceCallback))]
    public interface IClientService {
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://nordeno.com/eRP/Client/Service/v41/IClientService/CommitPart")]
        void CommitPart(System.Collections.Generic.List<Nordeno.eRP.Magics.Communication.ServiceV41.PartInfo> commitPartList);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://nordeno.com/eRP/Client/Service/v41/IClientService/CommitPlatform")]
        void CommitPlatform(Nordeno.eRP.Magics.Communication.ServiceV41.PlatformInfo platformInfo);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://nordeno.com/eRP/Client/Service/v41/IClientService/CreateOrder")]
        void CreateOrder(System.Collections.Generic.List<Nordeno.eRP.Magics.Communication.ServiceV41.PartInfo> partsToCommit);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://nordeno.com/eRP/Client/Service/v41/IClientService/CreateQuote")]
        void CreateQuote(System.Collections.Generic.List<Nordeno.eRP.Magics.Communication.ServiceV41.PartInfo> partsToCommit);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://nordeno.com/eRP/Client/Service/v41/IClientService/OpenMainWindow")]
        void OpenMainWindow();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://nordeno.com/eRP/Client/Service/v41/IClientService/GetLocalTempPath", ReplyAction="http://nordeno.com/eRP/Client/Service/v41/IClientService/GetLocalTempPathResponse")]
        string GetLocalTempPath();
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://nordeno.com/eRP/Client/Service/v41/IClientService/Ping")]
        void Ping();
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public interface IClientServiceCallback {
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://nordeno.com/eRP/Client/Service/v41/IClientService/OnPartCommited")]
        void OnPartCommited(int id, string guid, string destPath, long syncObject);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://nordeno.com/eRP/Client/Service/v41/IClientService/OnPlatformCommited")]
        void OnPlatformCommited(int id, long syncObject);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://nordeno.com/eRP/Client/Service/v41/IClientService/OnPartDownloaded")]
        void OnPartDownloaded(System.Collections.Generic.List<Nordeno.eRP.Magics.Communication.ServiceV41.PartInfo> partList, Nordeno.eRP.Magics.Communication.ServiceV41.PartLoadSetting loadSettings, Nordeno.eRP.Magics.Communication.ServiceV41.PartMemorySetting memorySettings);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://nordeno.com/eRP/Client/Service/v41/IClientService/OnPlatformDownloaded")]
        void OnPlatformDownloaded(Nordeno.eRP.Magics.Communication.ServiceV41.PlatformInfo info);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://nordeno.com/eRP/Client/Service/v41/IClientService/BringWindowToFront")]
        void BringWindowToFront();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://nordeno.com/eRP/Client/Service/v41/IClientService/GetClientInfo", ReplyAction="http://nordeno.com/eRP/Client/Service/v41/IClientService/GetClientInfoResponse")]
        string GetClientInfo();
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class ClientServiceClient : System.ServiceModel.DuplexClientBase<Nordeno.eRP.Magics.Communication.ServiceV41.IClientService>, Nordeno.eRP.Magics.Communication.ServiceV41.IClientService {
        
        public ClientServiceClient(System.ServiceModel.InstanceContext callbackInstance) : 
                base(callbackInstance) {
        }
        
        public void CommitPart(System.Collections.Generic.List<Nordeno.eRP.Magics.Communication.ServiceV41.PartInfo> commitPartList) {
            base.Channel.CommitPart(commitPartList);
        }
        
        public void CommitPlatform(Nordeno.eRP.Magics.Communication.ServiceV41.PlatformInfo platformInfo) {
            base.Channel.CommitPlatform(platformInfo);
        }
        
        public void CreateOrder(System.Collections.Generic.List<Nordeno.eRP.Magics.Communication.ServiceV41.PartInfo> partsToCommit) {
            base.Channel.CreateOrder(partsToCommit);
        }
        
        public void CreateQuote(System.Collections.Generic.List<Nordeno.eRP.Magics.Communication.ServiceV41.PartInfo> partsToCommit) {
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
    }
}
