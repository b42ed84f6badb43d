// Stands in for the eRP service: one class a version, each in its own contract's types.
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using S40 = Nordeno.eRP.Magics.Communication.ServiceV40;
using S41 = Nordeno.eRP.Magics.Communication.ServiceV41;
using S50 = Nordeno.eRP.Magics.Communication.ServiceV50;
using S60 = Nordeno.eRP.Magics.Communication.ServiceV60;
using S63 = Nordeno.eRP.Magics.Communication.ServiceV63;
using S65 = Nordeno.eRP.Magics.Communication.ServiceV65;

namespace ErpService
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Reentrant)]
    internal class Service65 : StandIn<S65.IServiceCallback>, S65.IService
    {
        private readonly List<S65.PartInfo> _parts = new List<S65.PartInfo>();
        private readonly List<S65.OrderedPartInfo> _ordered = new List<S65.OrderedPartInfo>();
        private S65.PlatformInfo _platform;
        private List<Guid> _selected;

        public void Ping() { Remember(); }
        public string GetLocalTempPath() { return TempPath(Caller.GetClientInfo()); }
        public void CommitParts(List<S65.PartInfo> parts) { parts.ForEach(p => { p.PartFile = Copy(p.PartFile); _parts.Add(p); Caller.OnPartCommitted(p.Id, p.Guid.ToString(), p.PartFile, p.SyncObject); }); }
        public void CommitPlatform(S65.PlatformInfo platform) { platform.PlatformFile = Copy(platform.PlatformFile); _platform = platform; Caller.OnPlatformCommitted(PlatformCommitted(platform.PlatformFile), platform.SyncObject); }
        public void CreateOrder(List<S65.PartInfo> parts) { Order(parts.Select(p => p.Id), (o, p, order) => _ordered.Add(new S65.OrderedPartInfo { OrderedPartId = o, PartId = p, OrderId = order })); }
        public void CreateQuote(List<S65.PartInfo> parts) { Quote(parts.Select(p => p.Id)); }
        public void OpenMainWindow() { Console.WriteLine("Opening the main window"); }
        public S65.OrderedPartInfo GetOrderedPartInfo(int orderedPartId, int partId) { return _ordered.FirstOrDefault(o => o.OrderedPartId == orderedPartId && o.PartId == partId); }
        public S65.LabelTagSet GetLabelTags() { return new S65.LabelTagSet { Tags = Tags.ToList() }; }
        public void SelectPartsInStreamics(List<S65.PartInfo> parts) { _selected = Selected("parts", parts.Select(p => p.Guid)); }
        public void SelectVirtualPartsInStreamics(S65.PlatformInfo platform, List<Guid> guids) { _selected = Selected("virtual parts of " + platform.PlatformFile, guids); }
        public bool BringWindowToFrontInStreamics() { Console.WriteLine("Bringing the window to front"); return true; }

        public override void Command(string verb, string[] args)
        {
            var parts = _parts.ToList();
            if (verb == "parts") Send(c => c.LoadParts(parts, Setting<S65.PartLoadSetting>(args, 0), Setting<S65.PartMemorySetting>(args, 1)));
            if (verb == "platform" && _platform != null) Send(c => c.LoadPlatform(_platform));
            if (verb == "front") Send(c => c.BringWindowToFront());
            if (verb == "select") Send(c => c.SelectParts(parts.Select(p => p.Guid).ToList()));
            if (verb == "select-virtual" && _platform != null) { var guids = _platform.Parts.Select(p => p.Guid).ToList(); Send(c => c.SelectVirtualParts(guids)); }
        }
    }

    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Reentrant)]
    internal class Service63 : StandIn<S63.IServiceCallback>, S63.IService
    {
        private readonly List<S63.PartInfo> _parts = new List<S63.PartInfo>();
        private readonly List<S63.OrderedPartInfo> _ordered = new List<S63.OrderedPartInfo>();
        private S63.PlatformInfo _platform;

        public void Ping() { Remember(); }
        public string GetLocalTempPath() { return TempPath(Caller.GetClientInfo()); }
        public void CommitParts(List<S63.PartInfo> parts) { parts.ForEach(p => { p.PartFile = Copy(p.PartFile); _parts.Add(p); Caller.OnPartCommitted(p.Id, p.Guid.ToString(), p.PartFile, p.SyncObject); }); }
        public void CommitPlatform(S63.PlatformInfo platform) { platform.PlatformFile = Copy(platform.PlatformFile); _platform = platform; Caller.OnPlatformCommitted(PlatformCommitted(platform.PlatformFile), platform.SyncObject); }
        public void CreateOrder(List<S63.PartInfo> parts) { Order(parts.Select(p => p.Id), (o, p, order) => _ordered.Add(new S63.OrderedPartInfo { OrderedPartId = o, PartId = p, OrderId = order })); }
        public void CreateQuote(List<S63.PartInfo> parts) { Quote(parts.Select(p => p.Id)); }
        public void OpenMainWindow() { Console.WriteLine("Opening the main window"); }
        public S63.OrderedPartInfo GetOrderedPartInfo(int orderedPartId, int partId) { return _ordered.FirstOrDefault(o => o.OrderedPartId == orderedPartId && o.PartId == partId); }
        public S63.LabelTagSet GetLabelTags() { return new S63.LabelTagSet { Tags = Tags.ToList() }; }

        public override void Command(string verb, string[] args)
        {
            var parts = _parts.ToList();
            if (verb == "parts") Send(c => c.LoadParts(parts, Setting<S63.PartLoadSetting>(args, 0), Setting<S63.PartMemorySetting>(args, 1)));
            if (verb == "platform" && _platform != null) Send(c => c.LoadPlatform(_platform));
            if (verb == "front") Send(c => c.BringWindowToFront());
            if (verb == "select") Send(c => c.SelectParts(parts.Select(p => p.Guid).ToList()));
            if (verb == "select-virtual" && _platform != null) { var guids = _platform.Parts.Select(p => p.Guid).ToList(); Send(c => c.SelectVirtualParts(guids)); }
        }
    }

    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Reentrant)]
    internal class Service60 : StandIn<S60.IServiceCallback>, S60.IService
    {
        private readonly List<S60.PartInfo> _parts = new List<S60.PartInfo>();
        private readonly List<S60.OrderedPartInfo> _ordered = new List<S60.OrderedPartInfo>();
        private S60.PlatformInfo _platform;

        public void Ping() { Remember(); }
        public string GetLocalTempPath() { return TempPath(Caller.GetClientInfo()); }
        public void CommitParts(List<S60.PartInfo> parts) { parts.ForEach(p => { p.PartFile = Copy(p.PartFile); _parts.Add(p); Caller.OnPartCommitted(p.Id, p.Guid.ToString(), p.PartFile, p.SyncObject); }); }
        public void CommitPlatform(S60.PlatformInfo platform) { platform.PlatformFile = Copy(platform.PlatformFile); _platform = platform; Caller.OnPlatformCommitted(PlatformCommitted(platform.PlatformFile), platform.SyncObject); }
        public void CreateOrder(List<S60.PartInfo> parts) { Order(parts.Select(p => p.Id), (o, p, order) => _ordered.Add(new S60.OrderedPartInfo { OrderedPartId = o, PartId = p, OrderId = order })); }
        public void CreateQuote(List<S60.PartInfo> parts) { Quote(parts.Select(p => p.Id)); }
        public void OpenMainWindow() { Console.WriteLine("Opening the main window"); }
        public S60.OrderedPartInfo GetOrderedPartInfo(int orderedPartId, int partId) { return _ordered.FirstOrDefault(o => o.OrderedPartId == orderedPartId && o.PartId == partId); }
        public S60.LabelTagSet GetLabelTags() { return new S60.LabelTagSet { Tags = Tags.ToList() }; }

        public override void Command(string verb, string[] args)
        {
            if (verb == "parts") { var parts = _parts.ToList(); Send(c => c.LoadParts(parts, Setting<S60.PartLoadSetting>(args, 0), Setting<S60.PartMemorySetting>(args, 1))); }
            if (verb == "platform" && _platform != null) Send(c => c.LoadPlatform(_platform));
            if (verb == "front") Send(c => c.BringWindowToFront());
        }
    }

    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Reentrant)]
    internal class Service50 : StandIn<S50.IClientServiceCallback>, S50.IClientService
    {
        private readonly List<S50.PartInfo> _parts = new List<S50.PartInfo>();
        private readonly List<S50.OrderedPartInfo> _ordered = new List<S50.OrderedPartInfo>();
        private S50.PlatformInfo _platform;

        public void Ping() { Remember(); }
        public string GetLocalTempPath() { return TempPath(Caller.GetClientInfo()); }
        public void CommitPart(List<S50.PartInfo> parts) { parts.ForEach(p => { p.PartFile = Copy(p.PartFile); _parts.Add(p); Caller.OnPartCommited(p.Id, p.Guid.ToString(), p.PartFile, p.SyncObject); }); }
        public void CommitPlatform(S50.PlatformInfo platform) { platform.PlatformFile = Copy(platform.PlatformFile); _platform = platform; Caller.OnPlatformCommited(PlatformCommitted(platform.PlatformFile), platform.SyncObject); }
        public void CreateOrder(List<S50.PartInfo> parts) { Order(parts.Select(p => p.Id), (o, p, order) => _ordered.Add(new S50.OrderedPartInfo { OrderedPartId = o, PartId = p, OrderId = order })); }
        public void CreateQuote(List<S50.PartInfo> parts) { Quote(parts.Select(p => p.Id)); }
        public void OpenMainWindow() { Console.WriteLine("Opening the main window"); }
        public S50.OrderedPartInfo GetOrderedPartInfo(int orderedPartId, int partId) { return _ordered.FirstOrDefault(o => o.OrderedPartId == orderedPartId && o.PartId == partId); }

        public override void Command(string verb, string[] args)
        {
            if (verb == "parts") { var parts = _parts.ToList(); Send(c => c.OnPartDownloaded(parts, Setting<S50.PartLoadSetting>(args, 0), Setting<S50.PartMemorySetting>(args, 1))); }
            if (verb == "platform" && _platform != null) Send(c => c.OnPlatformDownloaded(_platform));
            if (verb == "front") Send(c => c.BringWindowToFront());
        }
    }

    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Reentrant)]
    internal class Service41 : StandIn<S41.IClientServiceCallback>, S41.IClientService
    {
        private readonly List<S41.PartInfo> _parts = new List<S41.PartInfo>();
        private S41.PlatformInfo _platform;

        public void Ping() { Remember(); }
        public string GetLocalTempPath() { return TempPath(Caller.GetClientInfo()); }
        public void CommitPart(List<S41.PartInfo> parts) { parts.ForEach(p => { p.PartFile = Copy(p.PartFile); _parts.Add(p); Caller.OnPartCommited(p.Id, p.Guid.ToString(), p.PartFile, p.SyncObject); }); }
        public void CommitPlatform(S41.PlatformInfo platform) { platform.PlatformFile = Copy(platform.PlatformFile); _platform = platform; Caller.OnPlatformCommited(PlatformCommitted(platform.PlatformFile), platform.SyncObject); }
        public void CreateOrder(List<S41.PartInfo> parts) { Order(parts.Select(p => p.Id), null); }
        public void CreateQuote(List<S41.PartInfo> parts) { Quote(parts.Select(p => p.Id)); }
        public void OpenMainWindow() { Console.WriteLine("Opening the main window"); }

        public override void Command(string verb, string[] args)
        {
            if (verb == "parts") { var parts = _parts.ToList(); Send(c => c.OnPartDownloaded(parts, Setting<S41.PartLoadSetting>(args, 0), Setting<S41.PartMemorySetting>(args, 1))); }
            if (verb == "platform" && _platform != null) Send(c => c.OnPlatformDownloaded(_platform));
            if (verb == "front") Send(c => c.BringWindowToFront());
        }
    }

    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Reentrant)]
    internal class Service40 : StandIn<S40.IClientServiceCallback>, S40.IClientService
    {
        private readonly List<S40.PartInfo> _parts = new List<S40.PartInfo>();
        private int _platformId;
        private string _platformFile;
        private Dictionary<string, object> _extProperties;
        private List<S40.PartInfo> _platformParts;
        private long _platformSyncObject;

        public void Ping() { Remember(); }
        public string GetLocalTempPath(int id) { return TempPath(Caller.GetClientInfo()); }
        public void CommitPart(List<S40.PartInfo> parts) { parts.ForEach(p => { p.PartFile = Copy(p.PartFile); _parts.Add(p); Caller.OnPartCommited(p.Id, p.Guid.ToString(), p.PartFile, p.SyncObject); }); }
        public void CreateOrder(List<S40.PartInfo> parts) { Order(parts.Select(p => p.Id), null); }
        public void CreateQuote(List<S40.PartInfo> parts) { Quote(parts.Select(p => p.Id)); }
        public void OpenDialog(string dialogName, bool showModal) { Console.WriteLine("Opening " + dialogName + (showModal ? ", modal" : "")); }

        public void CommitPlatform(int parentId, string prevImageFile, string machineFile, Dictionary<string, object> extProperties, List<S40.PartInfo> commitPartList, long syncObject)
        {
            _platformFile = Copy(machineFile);
            _extProperties = extProperties;
            _platformParts = commitPartList;
            _platformSyncObject = syncObject;
            _platformId = PlatformCommitted(_platformFile);
            Caller.OnPlatformCommited(_platformId, syncObject);
        }

        public override void Command(string verb, string[] args)
        {
            if (verb == "parts") { var parts = _parts.ToList(); Send(c => c.OnPartLoadFinished(parts, Setting<S40.PartLoadSetting>(args, 0), Setting<S40.PartMemorySetting>(args, 1))); }
            if (verb == "platform" && _platformFile != null) Send(c => c.OnPlatformDownloaded(_platformId, _platformFile, _extProperties, _platformParts, _platformSyncObject));
            if (verb == "front") Send(c => c.BringWindowToFront());
        }
    }
}
