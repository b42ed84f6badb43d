namespace Nordeno.eRP.Magics.Communication.ServiceV60 {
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
        public System.Collections.Generic.List<Nordeno.eRP.Magics.Communication.ServiceV60.PartInfo> Parts { get; set; }
        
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="LabelTagSet", Namespace="http://schemas.datacontract.org/2004/07/Nordeno.eRP.Entities")]
    internal partial class LabelTagSet {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<string> Tags { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://nordeno.com/eRP/Client/Service/v60", ConfigurationName="ServiceV60.IService", CallbackContract=typeof(IServiceCallback))]
    internal interface IService {
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://nordeno.com/eRP/Client/Service/v60/IService/CommitParts")]
        void CommitParts(System.Collections.Generic.List<Nordeno.eRP.Magics.Communication.ServiceV60.PartInfo> commitPartList);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://nordeno.com/eRP/Client/Service/v60/IService/CommitPlatform")]
        void CommitPlatform(Nordeno.eRP.Magics.Communication.ServiceV60.PlatformInfo platformInfo);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://nordeno.com/eRP/Client/Service/v60/IService/CreateOrder")]
        void CreateOrder(System.Collections.Generic.List<Nordeno.eRP.Magics.Communication.ServiceV60.PartInfo> partsToCommit);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://nordeno.com/eRP/Client/Service/v60/IService/CreateQuote")]
        void CreateQuote(System.Collections.Generic.List<Nordeno.eRP.Magics.Communication.ServiceV60.PartInfo> partsToCommit);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://nordeno.com/eRP/Client/Service/v60/IService/OpenMainWindow")]
        void OpenMainWindow();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://nordeno.com/eRP/Client/Service/v60/IService/GetLocalTempPath", ReplyAction="http://nordeno.com/eRP/Client/Service/v60/IService/GetLocalTempPathResponse")]
        string GetLocalTempPath();
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://nordeno.com/eRP/Client/Service/v60/IService/Ping")]
        void Ping();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://nordeno.com/eRP/Client/Service/v60/IService/GetOrderedPartInfo", ReplyAction="http://nordeno.com/eRP/Client/Service/v60/IService/GetOrderedPartInfoResponse")]
        Nordeno.eRP.Magics.Communication.ServiceV60.OrderedPartInfo GetOrderedPartInfo(int orderedPartId, int partId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://nordeno.com/eRP/Client/Service/v60/IService/GetLabelTags", ReplyAction="http://nordeno.com/eRP/Client/Service/v60/IService/GetLabelTagsResponse")]
        Nordeno.eRP.Magics.Communication.ServiceV60.LabelTagSet GetLabelTags();
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    internal interface IServiceCallback {
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://nordeno.com/eRP/Client/Service/v60/IService/OnPartCommitted")]
        void OnPartCommitted(int id, string guid, string destPath, long syncObject);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://nordeno.com/eRP/Client/Service/v60/IService/OnPlatformCommitted")]
        void OnPlatformCommitted(int id, long syncObject);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://nordeno.com/eRP/Client/Service/v60/IService/LoadParts")]
        void LoadParts(System.Collections.Generic.List<Nordeno.eRP.Magics.Communication.ServiceV60.PartInfo> partList, Nordeno.eRP.Magics.Communication.ServiceV60.PartLoadSetting loadingScene, Nordeno.eRP.Magics.Communication.ServiceV60.PartMemorySetting memorySetting);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://nordeno.com/eRP/Client/Service/v60/IService/LoadPlatform")]
        void LoadPlatform(Nordeno.eRP.Magics.Communication.ServiceV60.PlatformInfo info);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://nordeno.com/eRP/Client/Service/v60/IService/BringWindowToFront")]
        void BringWindowToFront();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://nordeno.com/eRP/Client/Service/v60/IService/GetClientInfo", ReplyAction="http://nordeno.com/eRP/Client/Service/v60/IService/GetClientInfoResponse")]
        string GetClientInfo();
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    internal partial class ServiceClient : System.ServiceModel.DuplexClientBase<Nordeno.eRP.Magics.Communication.ServiceV60.IService>, Nordeno.eRP.Magics.Communication.ServiceV60.IService {
        
        public ServiceClient(System.ServiceModel.InstanceContext callbackInstance) : 
                base(callbackInstance) {
        }
        
        public void CommitParts(System.Collections.Generic.List<Nordeno.eRP.Magics.Communication.ServiceV60.PartInfo> commitPartList) {
            base.Channel.CommitParts(commitPartList);
        }
        
        public void CommitPlatform(Nordeno.eRP.Magics.Communication.ServiceV60.PlatformInfo platformInfo) {
            base.Channel.CommitPlatform(platformInfo);
        }
        
        public void CreateOrder(System.Collections.Generic.List<Nordeno.eRP.Magics.Communication.ServiceV60.PartInfo> partsToCommit) {
            base.Channel.CreateOrder(partsToCommit);
        }
        
        public void CreateQuote(System.Collections.Generic.List<Nordeno.eRP.Magics.Communication.ServiceV60.PartInfo> partsToCommit) {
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
        
        public Nordeno.eRP.Magics.Communication.ServiceV60.OrderedPartInfo GetOrderedPartInfo(int orderedPartId, int partId) {
            return base.Channel.GetOrderedPartInfo(orderedPartId, partId);
        }
        
        public Nordeno.eRP.Magics.Communication.ServiceV60.LabelTagSet GetLabelTags() {
            return base.Channel.GetLabelTags();
        }
    }
}
