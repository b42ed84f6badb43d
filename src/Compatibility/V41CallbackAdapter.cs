/*
 * Forwards each V41 duplex callback to a V65 handler, converting parts, load and memory settings,
 * and the whole platform object with Conversions.ToV65. V41 already sends the platform as one
 * object, so unlike V40 nothing has to be assembled here. The wrapped handler is the adapter's
 * only state.
 */
using System.Linq;
using Nordeno.eRP.Magics.Communication.ServiceV41;

namespace Nordeno.eRP.Magics.Communication.Compatibility
{
    /// <summary>
    /// This is adapter for <see cref="IClientServiceCallback"/>.
    /// </summary>
    internal class V41CallbackAdapter : IClientServiceCallback
    {
        private readonly ServiceV65.IServiceCallback _v65CallbacksHandler;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="v65CallbacksHandler">Callbacks hadler for V65 service interface.</param>
        public V41CallbackAdapter(ServiceV65.IServiceCallback v65CallbacksHandler)
        {
            _v65CallbacksHandler = v65CallbacksHandler;
        }

        #region IClientServiceCallback methods

        public void OnPartCommited(int id, string guid, string destPath, long syncObject)
        {
            // Only the spelling of the callback name changes; all four arguments pass through
            // unchanged.
            _v65CallbacksHandler.OnPartCommitted(id, guid, destPath, syncObject);
        }

        public void OnPlatformCommited(int id, long syncObject)
        {
            _v65CallbacksHandler.OnPlatformCommitted(id, syncObject);
        }

        public void OnPartDownloaded(System.Collections.Generic.List<PartInfo> partList, PartLoadSetting loadSettings, PartMemorySetting memorySettings)
        {
            // V41 names this callback OnPartDownloaded, but it feeds the same LoadParts entry
            // point as the V40 OnPartLoadFinished.
            _v65CallbacksHandler.LoadParts(partList.Select(Conversions.ToV65).ToList(),
                                            Conversions.ToV65(loadSettings),
                                            Conversions.ToV65(memorySettings));
        }

        public void OnPlatformDownloaded(PlatformInfo info)
        {
            // The platform is converted whole, including its parts, in a single call.
            _v65CallbacksHandler.LoadPlatform(Conversions.ToV65(info));
        }

        public void BringWindowToFront()
        {
            _v65CallbacksHandler.BringWindowToFront();
        }

        public string GetClientInfo()
        {
            // This operation is request–reply in the contract, so this string is the reply
            // returned to the service.
            return _v65CallbacksHandler.GetClientInfo();
        }
        #endregion
    }
}
