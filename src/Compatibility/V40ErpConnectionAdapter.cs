/*
 * Implements IErpAdapter on top of the V40 duplex service. Each call converts V65 parts to V40
 * types and is sent on one proxy, while service callbacks arrive on the handler given to the
 * constructor. The constructor connects at once, so an instance exists only if the proxy opened
 * and a first Ping was sent; otherwise the exception propagates to the caller. Operations that the
 * V40 contract lacks do nothing or return null or false. The ErpConnection base reaches the proxy
 * through the Connection property.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.ServiceModel;
using Nordeno.eRP.Magics.Communication.ServiceV40;

namespace Nordeno.eRP.Magics.Communication.Compatibility
{
    /// <summary>
    /// This is the adapter for <see cref="Nordeno.eRP.Magics.Communication.ServiceV40.IClientService"/> service.
    /// It converts IErpAdapter calls to V40 service calls.
    /// </summary>
    internal class V40ErpConnectionAdapter : 
        ErpConnection<global::Nordeno.eRP.Magics.Communication.ServiceV40.IClientService>,
        IErpAdapter
    {
        /// <summary>
        /// Assigned only inside Connect; every IErpAdapter call goes through it.
        /// </summary>
        private ServiceV40.ClientServiceClient _v40Connection;
        private readonly IClientServiceCallback _callbacksHandler;

        /// <summary>
        /// Constructor of v40 adapter.
        /// </summary>
        /// <param name="callbacksHandler">The callback handler for v40 service.</param>
        public V40ErpConnectionAdapter(IClientServiceCallback callbacksHandler)
        {
            // Checked before Connect, so a null handler fails here with a named parameter rather
            // than inside the proxy setup.
            if (callbacksHandler == null)
                throw new ArgumentNullException("callbacksHandler");

            _callbacksHandler = callbacksHandler;
            Connect();
        }

        #region IErpAdapter methods
        public void CommitParts(List<ServiceV65.PartInfo> commitPartList)
        {
            _v40Connection.CommitPart(commitPartList.Select(Conversions.ToV40).ToList());
        }

        public void CommitPlatform(ServiceV65.PlatformInfo platformInfo)
        {
            var extProps = new System.Collections.Generic.Dictionary<string, object>();
            // V40 has no build-time field, so the estimate travels as an extended property. It
            // uses the same key that V40CallbackAdapter.OnPlatformDownloaded reads back.
            extProps.Add("Build Time Estimate", platformInfo.BuildTimeEstimation);
            // Only the first preview file is sent, because V40 takes a single preview image. A
            // null list or an empty one sends null.
            _v40Connection.CommitPlatform(platformInfo.ParentId,
                                           platformInfo.PreviewFiles != null ? platformInfo.PreviewFiles.FirstOrDefault() : null,
                                           platformInfo.PlatformFile,
                                           extProps,
                                           platformInfo.Parts.Select(Conversions.ToV40).ToList(),
                                           platformInfo.SyncObject);
        }

        public void CreateOrder(List<ServiceV65.PartInfo> partsToCommit)
        {
            _v40Connection.CreateOrder(partsToCommit.Select(Conversions.ToV40).ToList());
        }

        public void CreateQuote(List<ServiceV65.PartInfo> partsToCommit)
        {
            _v40Connection.CreateQuote(partsToCommit.Select(Conversions.ToV40).ToList());
        }

        public void OpenMainWindow()
        {
            // V40 has no dedicated call for this, so it opens the dialog named MainWindow
            // non-modally. The operation is one-way, so no confirmation comes back.
            _v40Connection.OpenDialog("MainWindow", false);
        }

        public string GetLocalTempPath()
        {
            // This is the only request–reply operation in the V40 contract, so the call waits for
            // the service's answer.
            return _v40Connection.GetLocalTempPath(1);
        }

        public void Ping()
        {
            _v40Connection.Ping();
        }

        public ServiceV65.OrderedPartInfo GetOrderedPartInfo(int orderedPartId, int partId)
        {
            // The V40 contract has no such query, so callers always get null here and must handle
            // it.
            return null;
        }

        public ServiceV65.LabelTagSet GetLabelTags()
        {
            return null;
        }

        /// <summary>
        /// No V40 operation selects parts, so the selection calls do nothing and
        /// BringWindowToFrontInStreamics reports false.
        /// </summary>
        public void SelectPartsInStreamics(List<ServiceV65.PartInfo> parts)
        {
        }

        public void SelectVirtualPartsInStreamics(ServiceV65.PlatformInfo platform, List<Guid> guids)
        {
        }

        public bool BringWindowToFrontInStreamics()
        {
            return false;
        }
        #endregion

        protected override DuplexClientBase<ServiceV40.IClientService> Connection
        {
            // Hands the proxy to the ErpConnection base class; it is the same object every
            // IErpAdapter call uses.
            get { return _v40Connection; }
        }

        private void Connect()
        {
            try
            {
                Trace.WriteLine("Connecting to Streamics using interface v40...");
                // Callbacks that the service sends over the duplex channel are dispatched to the
                // handler wrapped here.
                var instanceContext = new InstanceContext(_callbacksHandler);
                _v40Connection = new ServiceV40.ClientServiceClient(instanceContext);
                // Opened explicitly, before the fault handlers are attached and before the first
                // call.
                _v40Connection.Open();

                if (_v40Connection.InnerChannel != null)
                    _v40Connection.InnerChannel.Faulted += OnInnerChannelFaulted;
                if (_v40Connection.InnerDuplexChannel != null)
                    _v40Connection.InnerDuplexChannel.Faulted += OnInnerDuplexChannelFaulted;

                // Ping is one-way, so it sends without waiting for an answer; a failure to send
                // still throws into the catch below.
                _v40Connection.Ping();               
            }
            catch (Exception ex)
            {
                Trace.WriteLine("\tCould not connect to Streamics using interface v40. Exception: " + ex);
                // A faulted proxy is aborted, not closed, because Close would throw over the
                // original exception. A client still Created holds no channel; its Abort would try
                // to make one.
                if (_v40Connection != null && _v40Connection.State == CommunicationState.Opened)
                    _v40Connection.Close();
                else if (_v40Connection != null && _v40Connection.State != CommunicationState.Created)
                    _v40Connection.Abort();
                // Rethrown with its original stack, so the constructor fails and no half-built
                // adapter reaches the caller.
                throw;
            }
        }

        /// <summary>
        /// Both fault handlers only write a trace line; nothing here closes, aborts or reconnects
        /// the proxy.
        /// </summary>
        private void OnInnerChannelFaulted(object sender, EventArgs e)
        {
            Trace.WriteLine("V40ErpConnectionAdapter: InnerChannel faulted");
        }

        private void OnInnerDuplexChannelFaulted(object sender, EventArgs e)
        {
            Trace.WriteLine("V40ErpConnectionAdapter: InnerDuplexChannel faulted");
        }
    }
}
