/*
 * Implements IErpAdapter over the V41 duplex service, converting V65 parts and platforms to V41
 * types before each one-way send. The constructor connects immediately. The object exists only if
 * a Ping was sent and a GetLocalTempPath round trip succeeded. Callbacks from the service are
 * delivered to the handler passed in. Calls that V41 has no operation for do nothing or return
 * null or false.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.ServiceModel;
using Nordeno.eRP.Magics.Communication.ServiceV41;

namespace Nordeno.eRP.Magics.Communication.Compatibility
{
    /// <summary>
    /// This is adapter for interface <see cref="Nordeno.eRP.Magics.Communication.ServiceV41.IClientService"/> service.
    /// It converts IErpAdapter calls to calls to V41 service.
    /// </summary>
    internal class V41ErpConnectionAdapter :
        ErpConnection<global::Nordeno.eRP.Magics.Communication.ServiceV41.IClientService>,
        IErpAdapter
    {
        /// <summary>
        /// Created in Connect and used by every adapter method afterwards.
        /// </summary>
        private global::Nordeno.eRP.Magics.Communication.ServiceV41.ClientServiceClient _v41Connection;
        private readonly IClientServiceCallback _callbacksHandler;

        /// <summary>
        /// Constructor of v41 adapter
        /// </summary>
        /// <param name="callbacksHandler">The callbacks handler for V41 service.</param>
        public V41ErpConnectionAdapter(IClientServiceCallback callbacksHandler)
        {
            // Rejected before Connect, so a null handler fails fast with a named parameter instead
            // of inside the proxy setup.
            if (callbacksHandler == null)
                throw new  ArgumentNullException("callbacksHandler");

            _callbacksHandler = callbacksHandler;
            Connect();
        }

        #region IErpAdapter methods
        public void CommitParts(List<ServiceV65.PartInfo> commitPartList)
        {
            _v41Connection.CommitPart(
                commitPartList.Select(Conversions.ToV41).ToList());
        }

        public void CommitPlatform(ServiceV65.PlatformInfo platformInfo)
        {
            // V41 has its own PlatformInfo with BuildTimeEstimation and PreviewFiles fields. The
            // object is therefore converted whole, rather than split into arguments and an
            // extended property as for V40.
            _v41Connection.CommitPlatform(Conversions.ToV41(platformInfo));
        }

        public void CreateOrder(List<ServiceV65.PartInfo> partsToCommit)
        {
            _v41Connection.CreateOrder(
               partsToCommit.Select(Conversions.ToV41).ToList());
        }

        public void CreateQuote(List<ServiceV65.PartInfo> partsToCommit)
        {
            _v41Connection.CreateQuote(
               partsToCommit.Select(Conversions.ToV41).ToList());
        }

        public void OpenMainWindow()
        {
            // V41 has a dedicated one-way operation for this, unlike the named-dialog call that
            // V40 needs.
            _v41Connection.OpenMainWindow();
        }

        public string GetLocalTempPath()
        {
            // In V41 this is request–reply with no argument, so the call blocks until the service
            // answers.
            return _v41Connection.GetLocalTempPath();
        }

        public void Ping()
        {
            _v41Connection.Ping();
        }

        public ServiceV65.OrderedPartInfo GetOrderedPartInfo(int orderedPartId, int partId)
        {
            // Not in the V41 contract, so callers always get null here.
            return null;
        }

        public ServiceV65.LabelTagSet GetLabelTags()
        {
            return null;
        }

        /// <summary>
        /// The selection and window calls have no V41 operation: they do nothing, and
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

        protected override DuplexClientBase<global::Nordeno.eRP.Magics.Communication.ServiceV41.IClientService> Connection
        {
            get { return _v41Connection; }
        }

        private void Connect()
        {
            try
            {
                Trace.WriteLine("Connecting to Streamics using interface v41...");
                var instanceContext = new InstanceContext(_callbacksHandler);
                _v41Connection = new global::Nordeno.eRP.Magics.Communication.ServiceV41.ClientServiceClient(instanceContext);
                // The proxy is not opened explicitly; the first call below opens it, as ClientBase
                // does, so the fault handlers are attached before it opens.
                if (_v41Connection.InnerChannel != null)
                    _v41Connection.InnerChannel.Faulted += OnInnerChannelFaulted;
                if (_v41Connection.InnerDuplexChannel != null)
                    _v41Connection.InnerDuplexChannel.Faulted += OnInnerDuplexChannelFaulted;

                _v41Connection.Ping();
                // Ping is one-way and returns without a reply. This request–reply call waits for
                // the service, so a service that does not answer makes Connect throw. The returned
                // path is discarded.
                _v41Connection.GetLocalTempPath();
            }
            catch (Exception ex)
            {
                Trace.WriteLine("\tCould not connect to Streamics using interface v41. Exception: " + ex);
                // Only an Opened proxy is closed. Close on a faulted channel would throw and hide
                // the original exception.
                // Any other is aborted, but a client still Created holds no channel; its Abort
                // would try to make one.
                if (_v41Connection != null && _v41Connection.State == CommunicationState.Opened)
                    _v41Connection.Close();
                else if (_v41Connection != null && _v41Connection.State != CommunicationState.Created)
                    _v41Connection.Abort();
                // Rethrown unchanged, so the constructor fails and the caller gets the original
                // exception.
                throw;
            }
        }

        /// <summary>
        /// Both fault handlers only trace the fault; nothing here closes, aborts or reconnects the
        /// proxy.
        /// </summary>
        private void OnInnerChannelFaulted(object sender, EventArgs e)
        {
            Trace.WriteLine("V41ErpConnectionAdapter: InnerChannel faulted");
        }

        private void OnInnerDuplexChannelFaulted(object sender, EventArgs e)
        {
            Trace.WriteLine("V41ErpConnectionAdapter: InnerDuplexChannel faulted");
        }
    }
}
