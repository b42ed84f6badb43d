using System.ServiceModel;

namespace Nordeno.eRP.Magics.Communication
{
    /// <summary>
    /// Describes part of communication details that are the same in all versions.
    /// </summary>
    internal interface IErpConnection
    {
        /// <summary>
        /// State of the connection.
        /// </summary>
        CommunicationState State { get; }

        /// <summary>
        /// Close connection.
        /// </summary>
        void CloseConnection();
    }
}
