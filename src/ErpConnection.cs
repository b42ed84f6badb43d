using System;
using System.ServiceModel;

namespace Nordeno.eRP.Magics.Communication
{
    /// <summary>
    /// Base of the adapters: the part of the connection that is the same in all versions, over the
    /// client each adapter creates for its own interface version.
    /// </summary>
    /// <typeparam name="T">The service contract of the interface version.</typeparam>
    internal abstract class ErpConnection<T> : IErpConnection where T : class
    {
        /// <summary>
        /// The adapter's client of its interface version.
        /// </summary>
        protected abstract DuplexClientBase<T> Connection { get; }

        /// <summary>
        /// State of the connection.
        /// </summary>
        public CommunicationState State
        {
            get { return Connection.State; }
        }

        /// <summary>
        /// Close connection. When the service does not confirm the close within the binding's
        /// close timeout, the connection is aborted instead.
        /// </summary>
        public void CloseConnection()
        {
            try
            {
                // The binding's timeout is passed on, because Mono's client otherwise waits a
                // minute of its own, and under Mono the close of a duplex channel is never
                // confirmed.
                ((ICommunicationObject)Connection).Close(Connection.Endpoint.Binding.CloseTimeout);
            }
            catch (TimeoutException)
            {
                Connection.Abort();
            }
        }
    }
}
