using System;
using System.Collections.Generic;
using Nordeno.eRP.Magics.Communication.ServiceV65;

namespace Nordeno.eRP.Magics.Communication
{
    /// <summary>
    /// What the caller does with the eRP service, in V65 types, whichever interface version the
    /// service speaks.
    /// </summary>
    internal interface IErpAdapter : IErpConnection
    {
        void CommitParts(List<PartInfo> commitPartList);

        void CommitPlatform(PlatformInfo platformInfo);

        void CreateOrder(List<PartInfo> partsToCommit);

        void CreateQuote(List<PartInfo> partsToCommit);

        void OpenMainWindow();

        string GetLocalTempPath();

        void Ping();

        /// <summary>
        /// Null when the service knows no such ordered part or its version has no such call.
        /// </summary>
        OrderedPartInfo GetOrderedPartInfo(int orderedPartId, int partId);

        /// <summary>
        /// Null when the service's version has no label tags.
        /// </summary>
        LabelTagSet GetLabelTags();

        void SelectPartsInStreamics(List<PartInfo> parts);

        void SelectVirtualPartsInStreamics(PlatformInfo platform, List<Guid> guids);

        /// <summary>
        /// False when the window was not brought to front.
        /// </summary>
        bool BringWindowToFrontInStreamics();
    }
}
