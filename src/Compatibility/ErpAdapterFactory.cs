using System;
using System.Runtime.ExceptionServices;

namespace Nordeno.eRP.Magics.Communication.Compatibility
{
    /// <summary>
    /// The start of the library: connects through the newest interface version the service speaks.
    /// </summary>
    internal static class ErpAdapterFactory
    {
        /// <summary>
        /// Tries v65, v63, v60, v50, v41 and v40 in that order, the older ones through the callback
        /// adapter of their version around the caller's handler, and returns the first adapter that
        /// connects. When none does, the last failure is thrown.
        /// </summary>
        /// <param name="v65CallbacksHandler">The caller's handler of the service's callbacks.</param>
        public static IErpAdapter Connect(ServiceV65.IServiceCallback v65CallbacksHandler)
        {
            var versions = new Func<IErpAdapter>[]
            {
                () => new V65ErpConnectionAdapter(v65CallbacksHandler),
                () => new V63ErpConnectionAdapter(new V63CallbackAdapter(v65CallbacksHandler)),
                () => new V60ErpConnectionAdapter(new V60CallbackAdapter(v65CallbacksHandler)),
                () => new V50ErpConnectionAdapter(new V50CallbackAdapter(v65CallbacksHandler)),
                () => new V41ErpConnectionAdapter(new V41CallbackAdapter(v65CallbacksHandler)),
                () => new V40ErpConnectionAdapter(new V40CallbackAdapter(v65CallbacksHandler))
            };
            ExceptionDispatchInfo lastFailure = null;
            foreach (var connect in versions)
            {
                try
                {
                    return connect();
                }
                catch (Exception e)
                {
                    lastFailure = ExceptionDispatchInfo.Capture(e);
                }
            }
            lastFailure.Throw();
            return null;
        }
    }
}
