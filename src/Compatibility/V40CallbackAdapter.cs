/*
 * Receives the V40 service's duplex callbacks and forwards each one to a V65 callback handler, so
 * code written against the V65 interface also serves V40. Part lists and load and memory settings
 * are converted with Conversions.ToV65 on the way. V40 delivers the platform callback as separate
 * arguments, and it is rebuilt here into one V65 object. The adapter keeps no state besides the
 * handler it wraps.
 */
using System;
using System.Linq;
using Nordeno.eRP.Magics.Communication.ServiceV40;

namespace Nordeno.eRP.Magics.Communication.Compatibility
{
    /// <summary>
    /// This is adapter for <see cref="IClientServiceCallback"/>
    /// </summary>
    internal class V40CallbackAdapter : IClientServiceCallback
    {
        /// <summary>
        /// Target of every forwarded callback. It is set once in the constructor and never
        /// replaced.
        /// </summary>
        private readonly ServiceV65.IServiceCallback _v65CallbacksHandler;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="v65CallbacksHandler">Callbacks handler for <see cref="ServiceV65.IServiceCallback"/>.</param>
        public V40CallbackAdapter(ServiceV65.IServiceCallback v65CallbacksHandler)
        {
            _v65CallbacksHandler = v65CallbacksHandler;
        }

        #region IClientServiceCallback methods
        public void OnPartCommited(int id, string guid, string destPath, long syncObject)
        {
            // Only the callback name differs between versions; all four arguments pass through
            // unchanged.
            _v65CallbacksHandler.OnPartCommitted(id, guid, destPath, syncObject);
        }

        public void OnPartLoadFinished(System.Collections.Generic.List<PartInfo> partList, PartLoadSetting loadSetting, PartMemorySetting memorySetting)
        {
            // Each V40 part is converted one by one into a new list, so the handler receives V65
            // types only.
            _v65CallbacksHandler.LoadParts(partList.Select(Conversions.ToV65).ToList(),
                                            Conversions.ToV65(loadSetting),
                                            Conversions.ToV65(memorySetting));
        }

        /// <summary>
        /// V40 sends the platform as loose arguments, so a V65 PlatformInfo is assembled here. Its
        /// id becomes the ParentId, which a later CommitPlatform sends back.
        /// </summary>
        public void OnPlatformDownloaded(int id, string destPath, System.Collections.Generic.Dictionary<string, object> extProperties,
            System.Collections.Generic.List<PartInfo> partList, long syncObject)
        {
            var v40Platform = new ServiceV65.PlatformInfo
            {
                ParentId = id,
                BuildTimeEstimation = (int)Math.Round(Conversions.GetDoubleExtProperty(extProperties, "Build Time Estimate")),
                PlatformFile = destPath,
                Parts = partList.Select(Conversions.ToV65).ToList(),
                SyncObject = syncObject
            };
            // V40 sends no preview files, so none are set on the object passed on here.
            _v65CallbacksHandler.LoadPlatform(v40Platform);
        }

        public void OnPlatformCommited(int id, long syncObject)
        {
            _v65CallbacksHandler.OnPlatformCommitted(id, syncObject);
        }

        public void BringWindowToFront()
        {
            _v65CallbacksHandler.BringWindowToFront();
        }

        public string GetClientInfo()
        {
            // GetClientInfo is request–reply in the V40 contract, so the handler's string goes
            // back to the service as the reply.
            return _v65CallbacksHandler.GetClientInfo();
        }
        #endregion
    }
}
