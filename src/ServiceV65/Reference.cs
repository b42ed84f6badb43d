namespace Nordeno.eRP.Magics.Communication.ServiceV65 {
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
        public System.Collections.Generic.List<Nordeno.eRP.Magics.Communication.ServiceV65.PartInfo> Parts { get; set; }
        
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
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://nordeno.com/eRP/Client/Service/v65", ConfigurationName="ServiceV65.IService", CallbackContract=typeof(IServiceCallback))]
    internal interface IService {
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://nordeno.com/eRP/Client/Service/v65/IService/CommitParts")]
        void CommitParts(System.Collections.Generic.List<Nordeno.eRP.Magics.Communication.ServiceV65.PartInfo> commitPartList);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://nordeno.com/eRP/Client/Service/v65/IService/CommitPlatform")]
        void CommitPlatform(Nordeno.eRP.Magics.Communication.ServiceV65.PlatformInfo platformInfo);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://nordeno.com/eRP/Client/Service/v65/IService/CreateOrder")]
        void CreateOrder(System.Collections.Generic.List<Nordeno.eRP.Magics.Communication.ServiceV65.PartInfo> partsToCommit);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://nordeno.com/eRP/Client/Service/v65/IService/CreateQuote")]
        void CreateQuote(System.Collections.Generic.List<Nordeno.eRP.Magics.Communication.ServiceV65.PartInfo> partsToCommit);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://nordeno.com/eRP/Client/Service/v65/IService/OpenMainWindow")]
        void OpenMainWindow();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://nordeno.com/eRP/Client/Service/v65/IService/GetLocalTempPath", ReplyAction="http://nordeno.com/eRP/Client/Service/v65/IService/GetLocalTempPathResponse")]
        string GetLocalTempPath();
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://nordeno.com/eRP/Client/Service/v65/IService/Ping")]
        void Ping();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://nordeno.com/eRP/Client/Service/v65/IService/GetOrderedPartInfo", ReplyAction="http://nordeno.com/eRP/Client/Service/v65/IService/GetOrderedPartInfoResponse")]
        Nordeno.eRP.Magics.Communication.ServiceV65.OrderedPartInfo GetOrderedPartInfo(int orderedPartId, int partId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://nordeno.com/eRP/Client/Service/v65/IService/GetLabelTags", ReplyAction="http://nordeno.com/eRP/Client/Service/v65/IService/GetLabelTagsResponse")]
        Nordeno.eRP.Magics.Communication.ServiceV65.LabelTagSet GetLabelTags();
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://nordeno.com/eRP/Client/Service/v65/IService/SelectPartsInStreamics")]
        void SelectPartsInStreamics(System.Collections.Generic.List<Nordeno.eRP.Magics.Communication.ServiceV65.PartInfo> parts);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://nordeno.com/eRP/Client/Service/v65/IService/SelectVirtualPartsInStreamics")]
        void SelectVirtualPartsInStreamics(Nordeno.eRP.Magics.Communication.ServiceV65.PlatformInfo platform, System.Collections.Generic.List<System.Guid> guids);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://nordeno.com/eRP/Client/Service/v65/IService/BringWindowToFrontInStreamics", ReplyAction="http://nordeno.com/eRP/Client/Service/v65/IService/BringWindowToFrontInStreamicsResponse")]
        bool BringWindowToFrontInStreamics();
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    internal interface IServiceCallback {
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://nordeno.com/eRP/Client/Service/v65/IService/OnPartCommitted")]
        void OnPartCommitted(int id, string guid, string destPath, long syncObject);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://nordeno.com/eRP/Client/Service/v65/IService/OnPlatformCommitted")]
        void OnPlatformCommitted(int id, long syncObject);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://nordeno.com/eRP/Client/Service/v65/IService/LoadParts")]
        void LoadParts(System.Collections.Generic.List<Nordeno.eRP.Magics.Communication.ServiceV65.PartInfo> partList, Nordeno.eRP.Magics.Communication.ServiceV65.PartLoadSetting loadingScene, Nordeno.eRP.Magics.Communication.ServiceV65.PartMemorySetting memorySetting);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://nordeno.com/eRP/Client/Service/v65/IService/LoadPlatform")]
        void LoadPlatform(Nordeno.eRP.Magics.Communication.ServiceV65.PlatformInfo info);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://nordeno.com/eRP/Client/Service/v65/IService/BringWindowToFront")]
        void BringWindowToFront();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://nordeno.com/eRP/Client/Service/v65/IService/GetClientInfo", ReplyAction="http://nordeno.com/eRP/Client/Service/v65/IService/GetClientInfoResponse")]
        string GetClientInfo();
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://nordeno.com/eRP/Client/Service/v65/IService/SelectParts")]
        void SelectParts(System.Collections.Generic.List<System.Guid> revisionGuids);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://nordeno.com/eRP/Client/Service/v65/IService/SelectVirtualParts")]
        void SelectVirtualParts(System.Collections.Generic.List<System.Guid> guids);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    internal partial class ServiceClient : System.ServiceModel.DuplexClientBase<Nordeno.eRP.Magics.Communication.ServiceV65.IService>, Nordeno.eRP.Magics.Communication.ServiceV65.IService {
        
        public ServiceClient(System.ServiceModel.InstanceContext callbackInstance) : 
                base(callbackInstance) {
        }
        
        public void CommitParts(System.Collections.Generic.List<Nordeno.eRP.Magics.Communication.ServiceV65.PartInfo> commitPartList) {
            base.Channel.CommitParts(commitPartList);
        }
        
        public void CommitPlatform(Nordeno.eRP.Magics.Communication.ServiceV65.PlatformInfo platformInfo) {
            base.Channel.CommitPlatform(platformInfo);
        }
        
        public void CreateOrder(System.Collections.Generic.List<Nordeno.eRP.Magics.Communication.ServiceV65.PartInfo> partsToCommit) {
            base.Channel.CreateOrder(partsToCommit);
        }
        
        public void CreateQuote(System.Collections.Generic.List<Nordeno.eRP.Magics.Communication.ServiceV65.PartInfo> partsToCommit) {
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
        
        public Nordeno.eRP.Magics.Communication.ServiceV65.OrderedPartInfo GetOrderedPartInfo(int orderedPartId, int partId) {
            return base.Channel.GetOrderedPartInfo(orderedPartId, partId);
        }
        
        public Nordeno.eRP.Magics.Communication.ServiceV65.LabelTagSet GetLabelTags() {
            return base.Channel.GetLabelTags();
        }
        
        public void SelectPartsInStreamics(System.Collections.Generic.List<Nordeno.eRP.Magics.Communication.ServiceV65.PartInfo> parts) {
            base.Channel.SelectPartsInStreamics(parts);
        }
        
        public void SelectVirtualPartsInStreamics(Nordeno.eRP.Magics.Communication.ServiceV65.PlatformInfo platform, System.Collections.Generic.List<System.Guid> guids) {
            base.Channel.SelectVirtualPartsInStreamics(platform, guids);
        }
        
        public bool BringWindowToFrontInStreamics() {
            return base.Channel.BringWindowToFrontInStreamics();
        }
    }
}
