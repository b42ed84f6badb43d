/*
 * Adapts between several versions of one duplex service contract, so that code written against the
 * v65 types can talk to a peer speaking v50, v60, v63 or v65. The three callback adapters receive
 * calls arriving in an older contract's shape, convert any argument objects with ToV65, and
 * forward each call to one v65 callback handler. The four connection adapters go the other way:
 * each exposes the same IErpAdapter members, converts outgoing v65 objects to the version it
 * speaks, and converts replies back to v65. Each connection adapter opens and probes its client
 * inside its constructor, so an instance exists only if that version answered.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Diagnostics;

using Nordeno.eRP.Magics.Communication.ServiceV65;

namespace Nordeno.eRP.Magics.Communication.Compatibility
{
    /// <summary>
    /// class handling the compatibility between the old (v63) erp client and the new (v65) erp server
    /// </summary>
    internal class V63CallbackAdapter : Nordeno.eRP.Magics.Communication.ServiceV63.IServiceCallback
    {
        /// <summary>
        /// The single v65 handler that every callback below forwards to; it is set once in the
        /// constructor and never replaced.
        /// </summary>
        readonly IServiceCallback _v65CallbacksHandler;

        public V63CallbackAdapter(IServiceCallback v65CallbacksHandler)
        {
            _v65CallbacksHandler = v65CallbacksHandler;
        }

        #region IServiceCallback Members

        public void OnPartCommitted(int id, string guid, string destPath, long syncObject)
        {
            _v65CallbacksHandler.OnPartCommitted(id, guid, destPath, syncObject);
        }

        public void OnPlatformCommitted(int id, long syncObject)
        {
            _v65CallbacksHandler.OnPlatformCommitted(id, syncObject);
        }

        public void LoadParts(List<Nordeno.eRP.Magics.Communication.ServiceV63.PartInfo> partList, Nordeno.eRP.Magics.Communication.ServiceV63.PartLoadSetting loadingScene, Nordeno.eRP.Magics.Communication.ServiceV63.PartMemorySetting memorySetting)
        {
            // Select keeps the count and order of the incoming list, and ToList builds the whole
            // converted list before the handler is called. Three v63 parts therefore arrive as
            // three v65 parts in the same order. A null partList makes Select throw
            // ArgumentNullException before the handler sees anything.
            _v65CallbacksHandler.LoadParts(partList.Select(info => info.ToV65()).ToList(), loadingScene.ToV65(), memorySetting.ToV65());
        }

        public void LoadPlatform(Nordeno.eRP.Magics.Communication.ServiceV63.PlatformInfo info)
        {
            _v65CallbacksHandler.LoadPlatform(info.ToV65());
        }

        public void BringWindowToFront()
        {
            _v65CallbacksHandler.BringWindowToFront();
        }

        public string GetClientInfo()
        {
            return _v65CallbacksHandler.GetClientInfo();
        }

        public void SelectParts(List<Guid> revisionGuids)
        {
            // Guid lists are the same type in both contracts, so they are passed through without
            // conversion.
            _v65CallbacksHandler.SelectParts(revisionGuids);
        }

        public void SelectVirtualParts(List<Guid> guids)
        {
            _v65CallbacksHandler.SelectVirtualParts(guids);
        }

        #endregion
    }

    /// <summary>
    /// class handling the compatibility between the old (v60) erplocal software and the new (v65) erp server
    /// </summary>
    internal class V60CallbackAdapter : Nordeno.eRP.Magics.Communication.ServiceV60.IServiceCallback
    {
        /// <summary>
        /// Same role as in the v63 adapter: the target of every forwarded v60 callback.
        /// </summary>
        readonly IServiceCallback _v65CallbacksHandler;

        public V60CallbackAdapter(IServiceCallback v65CallbacksHandler)
        {
            _v65CallbacksHandler = v65CallbacksHandler;
        }

        #region IServiceCallback Members

        public void OnPartCommitted(int id, string guid, string destPath, long syncObject)
        {
            _v65CallbacksHandler.OnPartCommitted(id, guid, destPath, syncObject);
        }

        public void OnPlatformCommitted(int id, long syncObject)
        {
            _v65CallbacksHandler.OnPlatformCommitted(id, syncObject);
        }

        public void LoadParts(List<Nordeno.eRP.Magics.Communication.ServiceV60.PartInfo> partList, Nordeno.eRP.Magics.Communication.ServiceV60.PartLoadSetting loadingScene, Nordeno.eRP.Magics.Communication.ServiceV60.PartMemorySetting memorySetting)
        {
            // Converts each part and both settings to v65 in one pass. The v60 callback contract
            // has no selection callbacks, so this adapter forwards fewer members than the v63 one.
            _v65CallbacksHandler.LoadParts(partList.Select(info => info.ToV65()).ToList(), loadingScene.ToV65(), memorySetting.ToV65());
        }

        public void LoadPlatform(Nordeno.eRP.Magics.Communication.ServiceV60.PlatformInfo info)
        {
            _v65CallbacksHandler.LoadPlatform(info.ToV65());
        }

        public void BringWindowToFront()
        {
            _v65CallbacksHandler.BringWindowToFront();
        }

        public string GetClientInfo()
        {
            return _v65CallbacksHandler.GetClientInfo();
        }

        #endregion
    }

    /// <summary>
    /// class handling the compatibility between the oldest (v50) erp client and the new (v65) erp server
    /// </summary>
    internal class V50CallbackAdapter : Nordeno.eRP.Magics.Communication.ServiceV50.IClientServiceCallback
    {
        readonly IServiceCallback _v65CallbacksHandler;

        public V50CallbackAdapter(IServiceCallback v65CallbacksHandler)
        {
            _v65CallbacksHandler = v65CallbacksHandler;
        }

        #region IClientServiceCallback Members

        /// <summary>
        /// The v50 contract spells these callbacks "Commited"; they are mapped onto the correctly
        /// spelled v65 handler methods with unchanged arguments.
        /// </summary>
        public void OnPartCommited(int id, string guid, string destPath, long syncObject)
        {
            _v65CallbacksHandler.OnPartCommitted(id, guid, destPath, syncObject);
        }

        public void OnPlatformCommited(int id, long syncObject)
        {
            _v65CallbacksHandler.OnPlatformCommitted(id, syncObject);
        }

        public void OnPartDownloaded(List<Nordeno.eRP.Magics.Communication.ServiceV50.PartInfo> partList, Nordeno.eRP.Magics.Communication.ServiceV50.PartLoadSetting loadSettings, Nordeno.eRP.Magics.Communication.ServiceV50.PartMemorySetting memorySettings)
        {
            // In v50 the parts arrive as a "downloaded" notification. The v65 handler receives
            // them as a LoadParts request after each part and both settings are converted.
            _v65CallbacksHandler.LoadParts(partList.Select(info => info.ToV65()).ToList(), loadSettings.ToV65(), memorySettings.ToV65());
        }

        public void OnPlatformDownloaded(Nordeno.eRP.Magics.Communication.ServiceV50.PlatformInfo info)
        {
            // The v50 platform-downloaded notification maps onto LoadPlatform in the same way.
            _v65CallbacksHandler.LoadPlatform(info.ToV65());
        }

        public void BringWindowToFront()
        {
            _v65CallbacksHandler.BringWindowToFront();
        }

        public string GetClientInfo()
        {
            return _v65CallbacksHandler.GetClientInfo();
        }

        #endregion
    }

    /// <summary>
    /// erp connection handling the compatibility between the old (v50) erp client and the new (v65) erp server
    /// </summary>
    internal class V50ErpConnectionAdapter : ErpConnection<Nordeno.eRP.Magics.Communication.ServiceV50.IClientService>, IErpAdapter
    {
        /// <summary>
        /// Not readonly because it is assigned inside Connect rather than directly in the
        /// constructor body. It stays null until Connect creates the client.
        /// </summary>
        Nordeno.eRP.Magics.Communication.ServiceV50.ClientServiceClient _v50Connection;
        /// <summary>
        /// The v50-shaped callback object that is wrapped in the InstanceContext, so that
        /// server-to-client calls land on it.
        /// </summary>
        readonly Nordeno.eRP.Magics.Communication.ServiceV50.IClientServiceCallback _callbacksHandler;

        /// <summary>
        /// Rejects a null handler before any network work is done, then connects immediately. A
        /// failed connection escapes from the constructor, so a half-built adapter is never
        /// returned.
        /// </summary>
        public V50ErpConnectionAdapter(Nordeno.eRP.Magics.Communication.ServiceV50.IClientServiceCallback callbacksHandler)
        {
            if (callbacksHandler == null)
            {
                throw new ArgumentNullException("callbacksHandler");
            }

            _callbacksHandler = callbacksHandler;
            Connect();
        }

        #region IErpAdapter members

        public void CommitParts(List<PartInfo> commitPartList)
        {
            // Converts every v65 part to its v50 form, keeping order and count, before making a
            // single remote call. The v50 operation is named CommitPart rather than CommitParts.
            _v50Connection.CommitPart(commitPartList.Select(info => info.ToV50()).ToList());
        }

        public void CommitPlatform(PlatformInfo platformInfo)
        {
            _v50Connection.CommitPlatform(platformInfo.ToV50());
        }

        public void CreateOrder(List<PartInfo> partsToCommit)
        {
            _v50Connection.CreateOrder(partsToCommit.Select(info => info.ToV50()).ToList());
        }

        public void CreateQuote(List<PartInfo> partsToCommit)
        {
            _v50Connection.CreateQuote(partsToCommit.Select(info => info.ToV50()).ToList());
        }

        public void OpenMainWindow()
        {
            _v50Connection.OpenMainWindow();
        }

        public string GetLocalTempPath()
        {
            return _v50Connection.GetLocalTempPath();
        }

        public void Ping()
        {
            _v50Connection.Ping();
        }

        public OrderedPartInfo GetOrderedPartInfo(int orderedPartId, int partId)
        {
            // The v50 reply is converted back to the v65 type, so callers never see v50 objects.
            return _v50Connection.GetOrderedPartInfo(orderedPartId, partId).ToV65();
        }

        /// <summary>
        /// Callers must be ready for null here, because the v50 contract has no label-tag
        /// operation.
        /// </summary>
        public LabelTagSet GetLabelTags()
        {
            // not supported in this version of the protocol
            return null;
        }

        /// <summary>
        /// The selection request is silently dropped. Callers get no error and no sign that nothing
        /// was selected.
        /// </summary>
        public void SelectPartsInStreamics(List<PartInfo> parts)
        {
            // nop
        }

        public void SelectVirtualPartsInStreamics(PlatformInfo platform, List<Guid> guids)
        {
            // nop
        }

        /// <summary>
        /// Returning false tells the caller the window was not brought to the front, without making
        /// a remote call.
        /// </summary>
        public bool BringWindowToFrontInStreamics()
        {
            // not supported in this version of the protocol
            return false;
        }

        #endregion

        /// <summary>
        /// Hands the base class the current v50 client. This is null for any base-class code that
        /// runs before Connect has assigned it.
        /// </summary>
        protected override DuplexClientBase<Nordeno.eRP.Magics.Communication.ServiceV50.IClientService> Connection
        {
            get { return _v50Connection; }
        }

        #region Private methods
        /// <summary>
        /// Creates the duplex client, opens it, attaches fault logging and then makes two real
        /// calls. Any failure along the way is logged, the client is shut down according to its
        /// state, and the original exception is rethrown.
        /// </summary>
        void Connect()
        {
            try
            {
                Trace.WriteLine("Connecting to Streamics using interface v50...");

                // The InstanceContext binds the callback object to this client, so calls initiated
                // by the server are dispatched to _callbacksHandler.
                InstanceContext instanceContext = new InstanceContext(_callbacksHandler);
                _v50Connection = new Nordeno.eRP.Magics.Communication.ServiceV50.ClientServiceClient(instanceContext);
                _v50Connection.Open();
                // Each of the two channels is checked for null separately, and its fault handler
                // is attached only if that channel exists.
                if (_v50Connection.InnerChannel != null)
                {
                    _v50Connection.InnerChannel.Faulted += OnInnerChannelFaulted;
                }
                if (_v50Connection.InnerDuplexChannel != null)
                {
                    _v50Connection.InnerDuplexChannel.Faulted += OnInnerDuplexChannelFaulted;
                }

                // we use one method to check the connection and to check compatibility.
                _v50Connection.Ping();
                // The returned path is discarded. This call only proves that the remote side
                // actually implements this contract version, since an opened channel alone does
                // not show that.
                _v50Connection.GetLocalTempPath();
            }
            catch (Exception e)
            {
                Trace.WriteLine("\tCould not connect to Streamics using interface v50. Exception: " + e);
                // The cleanup depends on how far the client got. If it is Opened, it gets a
                // graceful Close. If it is Faulted or in any other state past Created, it is
                // aborted. If construction of the client itself threw, the field is null and
                // nothing is done.
                if (_v50Connection != null) 
                {
                    if (_v50Connection.State == CommunicationState.Opened)
                    {
                        _v50Connection.Close();
                    }
                    else if (_v50Connection.State != CommunicationState.Created)
                    {
                        // A client still Created holds no channel; its Abort would try to make one.
                        _v50Connection.Abort();
                    }
                }
                
                // A bare throw rethrows the original exception with its stack trace intact, so the
                // constructor fails with the real cause.
                throw;
            }
        }

        /// <summary>
        /// Only writes a trace line. The client is not reopened or replaced, so later calls through
        /// this adapter on a faulted channel will throw.
        /// </summary>
        void OnInnerChannelFaulted(object sender, EventArgs e)
        {
            Trace.WriteLine("V50ErpConnectionAdapter: InnerChannel faulted");
        }

        void OnInnerDuplexChannelFaulted(object sender, EventArgs e)
        {
            Trace.WriteLine("V50ErpConnectionAdapter: InnerDuplexChannel faulted");
        }
        #endregion
    }

    /// <summary>
    /// erp connection handling the compatibility between the old (v65) erp client and the new (v65) erp server, i.e. no conversion
    /// </summary>
    internal class V65ErpConnectionAdapter : ErpConnection<IService>, IErpAdapter
    {
        /// <summary>
        /// The v65 client. Like the other versions, it is assigned only by Connect.
        /// </summary>
        ServiceClient _v65Connection;
        readonly IServiceCallback _callbacksHandler;

        /// <summary>
        /// The v65 callback handler is used directly, with no adapter in between, because the
        /// contract versions match.
        /// </summary>
        public V65ErpConnectionAdapter(IServiceCallback callbacksHandler)
        {
            if (callbacksHandler == null)
            {
                throw new ArgumentNullException("callbacksHandler");
            }

            _callbacksHandler = callbacksHandler;
            Connect();
        }

        #region IErpAdapter members

        public void CommitParts(List<PartInfo> commitPartList)
        {
            // No conversion is needed at this version, so the caller's list object itself is sent.
            _v65Connection.CommitParts(commitPartList);
        }

        public void CommitPlatform(PlatformInfo platformInfo)
        {
            _v65Connection.CommitPlatform(platformInfo);
        }

        public void CreateOrder(List<PartInfo> partsToCommit)
        {
            _v65Connection.CreateOrder(partsToCommit);
        }

        public void CreateQuote(List<PartInfo> partsToCommit)
        {
            _v65Connection.CreateQuote(partsToCommit);
        }

        public void OpenMainWindow()
        {
            _v65Connection.OpenMainWindow();
        }

        public string GetLocalTempPath()
        {
            return _v65Connection.GetLocalTempPath();
        }

        public void Ping()
        {
            _v65Connection.Ping();
        }

        public OrderedPartInfo GetOrderedPartInfo(int orderedPartId, int partId)
        {
            // The reply is already of the v65 type and is returned as received.
            return _v65Connection.GetOrderedPartInfo(orderedPartId, partId);
        }

        public LabelTagSet GetLabelTags()
        {
            // This is the only connection adapter here whose selection and window calls reach the
            // remote side; the older versions answer them locally.
            return _v65Connection.GetLabelTags();
        }

        public void SelectPartsInStreamics(List<PartInfo> parts)
        {
            _v65Connection.SelectPartsInStreamics(parts);
        }

        public void SelectVirtualPartsInStreamics(PlatformInfo platform, List<Guid> guids)
        {
            _v65Connection.SelectVirtualPartsInStreamics(platform, guids);
        }

        public bool BringWindowToFrontInStreamics()
        {
            return _v65Connection.BringWindowToFrontInStreamics();
        }

        #endregion

        /// <summary>
        /// Exposes the v65 client to the base class; it is null until Connect has run.
        /// </summary>
        protected override DuplexClientBase<IService> Connection
        {
            get { return _v65Connection; }
        }

        #region Private methods
        /// <summary>
        /// Follows the same open, attach, probe and clean-up sequence as the v50 version, using the
        /// v65 client type.
        /// </summary>
        void Connect()
        {
            try
            {
                Trace.WriteLine("Connecting to Streamics using interface v65...");

                InstanceContext instanceContext = new InstanceContext(_callbacksHandler);
                _v65Connection = new ServiceClient(instanceContext);
                // Open must succeed before the inner channels exist to attach fault handlers to,
                // and before any remote call is made.
                _v65Connection.Open();
                if (_v65Connection.InnerChannel != null)
                {
                    _v65Connection.InnerChannel.Faulted += OnInnerChannelFaulted;
                }
                if (_v65Connection.InnerDuplexChannel != null)
                {
                    _v65Connection.InnerDuplexChannel.Faulted += OnInnerDuplexChannelFaulted;
                }

                // we use one method to check the connection and to check compatibility.
                _v65Connection.Ping();
                // Like the v50 probe, this result is ignored. A peer that does not implement v65
                // fails here rather than on a later real call.
                _v65Connection.GetLocalTempPath();
            }
            catch (Exception e)
            {
                Trace.WriteLine("\tCould not connect to Streamics using interface v65. Exception: " + e);
                // Close is used only for an Opened client and Abort only for states past Created.
                // A client that was never created leaves the field null and is skipped.
                if (_v65Connection != null)
                {
                    if (_v65Connection.State == CommunicationState.Opened)
                    {
                        _v65Connection.Close();
                    }
                    else if (_v65Connection.State != CommunicationState.Created)
                    {
                        // A client still Created holds no channel; its Abort would try to make one.
                        _v65Connection.Abort();
                    }
                }
                
                // The exception reaches the constructor's caller, so no V65ErpConnectionAdapter is
                // produced for a peer that failed the probe.
                throw;
            }
        }

        /// <summary>
        /// Logging only; no recovery is attempted after a fault.
        /// </summary>
        void OnInnerChannelFaulted(object sender, EventArgs e)
        {
            Trace.WriteLine("V65ErpConnectionAdapter: InnerChannel faulted");
        }

        void OnInnerDuplexChannelFaulted(object sender, EventArgs e)
        {
            Trace.WriteLine("V65ErpConnectionAdapter: InnerDuplexChannel faulted");
        }
        #endregion
    }

    /// <summary>
    /// erp connection handling the compatibility between the old (v63) erp client and the new (v65) erp server
    /// </summary>
    internal class V63ErpConnectionAdapter : ErpConnection<Nordeno.eRP.Magics.Communication.ServiceV63.IService>, IErpAdapter
    {
        /// <summary>
        /// The v63 client. It is not readonly because Connect assigns it.
        /// </summary>
        Nordeno.eRP.Magics.Communication.ServiceV63.ServiceClient _v63Connection;
        readonly Nordeno.eRP.Magics.Communication.ServiceV63.IServiceCallback _callbacksHandler;

        public V63ErpConnectionAdapter(Nordeno.eRP.Magics.Communication.ServiceV63.IServiceCallback callbacksHandler)
        {
            if (callbacksHandler == null)
            {
                throw new ArgumentNullException("callbacksHandler");
            }

            _callbacksHandler = callbacksHandler;
            Connect();
        }

        #region IErpAdapter members

        public void CommitParts(List<PartInfo> commitPartList)
        {
            // Each v65 part is converted to v63 form. Order and count are kept, and the list is
            // fully built before it is sent.
            _v63Connection.CommitParts(commitPartList.Select(info => info.ToV63()).ToList());
        }

        public void CommitPlatform(PlatformInfo platformInfo)
        {
            _v63Connection.CommitPlatform(platformInfo.ToV63());
        }

        public void CreateOrder(List<PartInfo> partsToCommit)
        {
            _v63Connection.CreateOrder(partsToCommit.Select(info => info.ToV63()).ToList());
        }

        public void CreateQuote(List<PartInfo> partsToCommit)
        {
            _v63Connection.CreateQuote(partsToCommit.Select(info => info.ToV63()).ToList());
        }

        public void OpenMainWindow()
        {
            _v63Connection.OpenMainWindow();
        }

        public string GetLocalTempPath()
        {
            return _v63Connection.GetLocalTempPath();
        }

        public void Ping()
        {
            _v63Connection.Ping();
        }

        public OrderedPartInfo GetOrderedPartInfo(int orderedPartId, int partId)
        {
            return _v63Connection.GetOrderedPartInfo(orderedPartId, partId).ToV65();
        }

        public LabelTagSet GetLabelTags()
        {
            // Unlike v50, v63 does support label tags, so the reply is converted to the v65 type
            // rather than replaced by null.
            return _v63Connection.GetLabelTags().ToV65();
        }

        /// <summary>
        /// v63 has no selection operation, so the request is ignored with no remote call and no
        /// error.
        /// </summary>
        public void SelectPartsInStreamics(List<PartInfo> parts)
        {
            // nop
        }

        public void SelectVirtualPartsInStreamics(PlatformInfo platform, List<Guid> guids)
        {
            // nop
        }

        /// <summary>
        /// The constant false signals to the caller that the window was not raised.
        /// </summary>
        public bool BringWindowToFrontInStreamics()
        {
            // not supported in this version of the protocol
            return false;
        }

        #endregion

        /// <summary>
        /// Exposes the v63 client to the base class; it is null until Connect has assigned it.
        /// </summary>
        protected override DuplexClientBase<Nordeno.eRP.Magics.Communication.ServiceV63.IService> Connection
        {
            get { return _v63Connection; }
        }

        #region Private methods
        /// <summary>
        /// Follows the same connect and probe sequence as the other adapters, using the v63 client
        /// and the v63 callback object.
        /// </summary>
        void Connect()
        {
            try
            {
                Trace.WriteLine("Connecting to Streamics using interface v63...");

                InstanceContext instanceContext = new InstanceContext(_callbacksHandler);
                _v63Connection = new Nordeno.eRP.Magics.Communication.ServiceV63.ServiceClient(instanceContext);
                _v63Connection.Open();
                if (_v63Connection.InnerChannel != null)
                {
                    _v63Connection.InnerChannel.Faulted += OnInnerChannelFaulted;
                }
                if (_v63Connection.InnerDuplexChannel != null)
                {
                    _v63Connection.InnerDuplexChannel.Faulted += OnInnerDuplexChannelFaulted;
                }

                // we use one method to check the connection and to check compatibility.
                _v63Connection.Ping();
                // The probe result is discarded. Only the success or failure of this call matters.
                _v63Connection.GetLocalTempPath();
            }
            catch (Exception e)
            {
                Trace.WriteLine("\tCould not connect to Streamics using interface v63. Exception: " + e);
                if (_v63Connection != null)
                {
                    // An Opened client is closed gracefully. One past Created that is not Opened,
                    // for example Faulted, is aborted instead.
                    if (_v63Connection.State == CommunicationState.Opened)
                    {
                        _v63Connection.Close();
                    }
                    else if (_v63Connection.State != CommunicationState.Created)
                    {
                        // A client still Created holds no channel; its Abort would try to make one.
                        _v63Connection.Abort();
                    }
                }
                
                // The original exception is rethrown unchanged after the cleanup.
                throw;
            }
        }

        /// <summary>
        /// Logs the fault only; the client stays in place in its faulted state.
        /// </summary>
        void OnInnerChannelFaulted(object sender, EventArgs e)
        {
            Trace.WriteLine("V63ErpConnectionAdapter: InnerChannel faulted");
        }

        void OnInnerDuplexChannelFaulted(object sender, EventArgs e)
        {
            Trace.WriteLine("V63ErpConnectionAdapter: InnerDuplexChannel faulted");
        }
        #endregion
    }

    /// <summary>
    /// erp connection handling the compatibility between the old (v60) erp client and the new (v65) erp server
    /// </summary>
    internal class V60ErpConnectionAdapter : ErpConnection<Nordeno.eRP.Magics.Communication.ServiceV60.IService>, IErpAdapter
    {
        /// <summary>
        /// The v60 client, assigned only by Connect.
        /// </summary>
        Nordeno.eRP.Magics.Communication.ServiceV60.ServiceClient _v60Connection;
        readonly Nordeno.eRP.Magics.Communication.ServiceV60.IServiceCallback _callbacksHandler;

        public V60ErpConnectionAdapter(Nordeno.eRP.Magics.Communication.ServiceV60.IServiceCallback callbacksHandler)
        {
            if (callbacksHandler == null)
            {
                throw new ArgumentNullException("callbacksHandler");
            }

            _callbacksHandler = callbacksHandler;
            Connect();
        }

        #region IErpAdapter members

        public void CommitParts(List<PartInfo> commitPartList)
        {
            // Converts each part to v60 form in the original order before making a single remote
            // call.
            _v60Connection.CommitParts(commitPartList.Select(info => info.ToV60()).ToList());
        }

        public void CommitPlatform(PlatformInfo platformInfo)
        {
            _v60Connection.CommitPlatform(platformInfo.ToV60());
        }

        public void CreateOrder(List<PartInfo> partsToCommit)
        {
            _v60Connection.CreateOrder(partsToCommit.Select(info => info.ToV60()).ToList());
        }

        public void CreateQuote(List<PartInfo> partsToCommit)
        {
            _v60Connection.CreateQuote(partsToCommit.Select(info => info.ToV60()).ToList());
        }

        public void OpenMainWindow()
        {
            _v60Connection.OpenMainWindow();
        }

        public string GetLocalTempPath()
        {
            return _v60Connection.GetLocalTempPath();
        }

        public void Ping()
        {
            _v60Connection.Ping();
        }

        public OrderedPartInfo GetOrderedPartInfo(int orderedPartId, int partId)
        {
            // The v60 reply is converted to the v65 type before it is returned.
            return _v60Connection.GetOrderedPartInfo(orderedPartId, partId).ToV65();
        }

        public LabelTagSet GetLabelTags()
        {
            // v60 also supports label tags, so the result is converted rather than replaced by
            // null as in v50.
            return _v60Connection.GetLabelTags().ToV65();
        }

        public void SelectPartsInStreamics(List<PartInfo> parts)
        {
            // nop
        }

        /// <summary>
        /// The virtual-part selection request is dropped without a remote call.
        /// </summary>
        public void SelectVirtualPartsInStreamics(PlatformInfo platform, List<Guid> guids)
        {
            // nop
        }

        /// <summary>
        /// v60 has no window operation, so false is returned locally.
        /// </summary>
        public bool BringWindowToFrontInStreamics()
        {
            // not supported in this version of the protocol
            return false;
        }

        #endregion

        protected override DuplexClientBase<Nordeno.eRP.Magics.Communication.ServiceV60.IService> Connection
        {
            get { return _v60Connection; }
        }

        #region Private methods
        /// <summary>
        /// Follows the same open, attach, probe and clean-up sequence as the other connection
        /// adapters, using the v60 types.
        /// </summary>
        void Connect()
        {
            try
            {
                Trace.WriteLine("Connecting to Streamics using interface v60...");

                InstanceContext instanceContext = new InstanceContext(_callbacksHandler);
                // The client is bound to the v60 callback object through the InstanceContext, so
                // v60-shaped server callbacks arrive there.
                _v60Connection = new Nordeno.eRP.Magics.Communication.ServiceV60.ServiceClient(instanceContext);
                _v60Connection.Open();
                if (_v60Connection.InnerChannel != null)
                {
                    _v60Connection.InnerChannel.Faulted += OnInnerChannelFaulted;
                }
                if (_v60Connection.InnerDuplexChannel != null)
                {
                    _v60Connection.InnerDuplexChannel.Faulted += OnInnerDuplexChannelFaulted;
                }

                // we use one method to check the connection and to check compatibility.
                _v60Connection.Ping();
                // If the peer does not implement v60, this probe fails and the catch block below
                // takes over.
                _v60Connection.GetLocalTempPath();
            }
            catch (Exception e)
            {
                Trace.WriteLine("\tCould not connect to Streamics using interface v60. Exception: " + e);
                if (_v60Connection != null)
                {
                    if (_v60Connection.State == CommunicationState.Opened)
                    {
                        // Close applies only to an Opened client. Other states past Created fall
                        // through to Abort.
                        _v60Connection.Close();
                    }
                    else if (_v60Connection.State != CommunicationState.Created)
                    {
                        // A client still Created holds no channel; its Abort would try to make one.
                        _v60Connection.Abort();
                    }
                }
                
                // The rethrown exception leaves the constructor, so no adapter instance is
                // returned.
                throw;
            }
        }

        void OnInnerChannelFaulted(object sender, EventArgs e)
        {
            Trace.WriteLine("V60ErpConnectionAdapter: InnerChannel faulted");
        }

        /// <summary>
        /// Only records that the duplex channel faulted; the adapter itself does not react further.
        /// </summary>
        void OnInnerDuplexChannelFaulted(object sender, EventArgs e)
        {
            Trace.WriteLine("V60ErpConnectionAdapter: InnerDuplexChannel faulted");
        }
        #endregion
    }
}
