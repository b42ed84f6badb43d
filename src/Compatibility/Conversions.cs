/*
 * Maps data between the older service contracts' types and the V65 types that the library's
 * callers use, as extension methods, so an adapter can write info.ToV65() on an answer or callback
 * and part.ToV50() on what it sends. Each object method copies the members one by one into a new
 * object of the target version. The PlatformInfo methods also rebuild PreviewFiles through Copy
 * and turn each part into the target version through ConvertAll with the matching PartInfo method.
 * The settings methods are plain casts, and GetDoubleExtProperty reads a number out of a property
 * bag.
 */
using System;
using System.Collections.Generic;

namespace Nordeno.eRP.Magics.Communication.Compatibility
{
    /// <summary>
    /// Converts the older interface versions' types to the V65 types and back, member by member.
    /// A null object or list converts to null, because an older service may answer null. Enums
    /// keep their value.
    /// </summary>
    internal static class Conversions
    {
        #region PartInfo
        /// <summary>
        /// The PartInfo methods copy the same four members in every version, so a member added to
        /// one version's PartInfo is dropped on conversion until it is copied here as well.
        /// </summary>
        public static ServiceV65.PartInfo ToV65(this ServiceV40.PartInfo info)
        {
            return info == null ? null : new ServiceV65.PartInfo { Id = info.Id, Guid = info.Guid, PartFile = info.PartFile, SyncObject = info.SyncObject };
        }

        public static ServiceV65.PartInfo ToV65(this ServiceV41.PartInfo info)
        {
            return info == null ? null : new ServiceV65.PartInfo { Id = info.Id, Guid = info.Guid, PartFile = info.PartFile, SyncObject = info.SyncObject };
        }

        public static ServiceV65.PartInfo ToV65(this ServiceV50.PartInfo info)
        {
            return info == null ? null : new ServiceV65.PartInfo { Id = info.Id, Guid = info.Guid, PartFile = info.PartFile, SyncObject = info.SyncObject };
        }

        public static ServiceV65.PartInfo ToV65(this ServiceV60.PartInfo info)
        {
            return info == null ? null : new ServiceV65.PartInfo { Id = info.Id, Guid = info.Guid, PartFile = info.PartFile, SyncObject = info.SyncObject };
        }

        public static ServiceV65.PartInfo ToV65(this ServiceV63.PartInfo info)
        {
            return info == null ? null : new ServiceV65.PartInfo { Id = info.Id, Guid = info.Guid, PartFile = info.PartFile, SyncObject = info.SyncObject };
        }

        /// <summary>
        /// These methods go the other way, from V65 to an older version, with the method name
        /// giving the target version.
        /// </summary>
        public static ServiceV40.PartInfo ToV40(this ServiceV65.PartInfo info)
        {
            return info == null ? null : new ServiceV40.PartInfo { Id = info.Id, Guid = info.Guid, PartFile = info.PartFile, SyncObject = info.SyncObject };
        }

        public static ServiceV41.PartInfo ToV41(this ServiceV65.PartInfo info)
        {
            return info == null ? null : new ServiceV41.PartInfo { Id = info.Id, Guid = info.Guid, PartFile = info.PartFile, SyncObject = info.SyncObject };
        }

        public static ServiceV50.PartInfo ToV50(this ServiceV65.PartInfo info)
        {
            return info == null ? null : new ServiceV50.PartInfo { Id = info.Id, Guid = info.Guid, PartFile = info.PartFile, SyncObject = info.SyncObject };
        }

        public static ServiceV60.PartInfo ToV60(this ServiceV65.PartInfo info)
        {
            return info == null ? null : new ServiceV60.PartInfo { Id = info.Id, Guid = info.Guid, PartFile = info.PartFile, SyncObject = info.SyncObject };
        }

        public static ServiceV63.PartInfo ToV63(this ServiceV65.PartInfo info)
        {
            return info == null ? null : new ServiceV63.PartInfo { Id = info.Id, Guid = info.Guid, PartFile = info.PartFile, SyncObject = info.SyncObject };
        }
        #endregion

        #region PlatformInfo
        public static ServiceV65.PlatformInfo ToV65(this ServiceV41.PlatformInfo info)
        {
            // The method group ToV65 resolves to the ServiceV41 PartInfo overload, because
            // ConvertAll needs a converter from ServiceV41.PartInfo. A platform with three parts
            // gives a new list of three new V65 parts in the same order. A null Parts gives null.
            return info == null ? null : new ServiceV65.PlatformInfo { ParentId = info.ParentId, PlatformFile = info.PlatformFile, PreviewFiles = Copy(info.PreviewFiles), Parts = ConvertAll(info.Parts, ToV65), SyncObject = info.SyncObject, BuildTimeEstimation = info.BuildTimeEstimation };
        }

        public static ServiceV65.PlatformInfo ToV65(this ServiceV50.PlatformInfo info)
        {
            return info == null ? null : new ServiceV65.PlatformInfo { ParentId = info.ParentId, PlatformFile = info.PlatformFile, PreviewFiles = Copy(info.PreviewFiles), Parts = ConvertAll(info.Parts, ToV65), SyncObject = info.SyncObject, BuildTimeEstimation = info.BuildTimeEstimation };
        }

        public static ServiceV65.PlatformInfo ToV65(this ServiceV60.PlatformInfo info)
        {
            return info == null ? null : new ServiceV65.PlatformInfo { ParentId = info.ParentId, PlatformFile = info.PlatformFile, PreviewFiles = Copy(info.PreviewFiles), Parts = ConvertAll(info.Parts, ToV65), SyncObject = info.SyncObject, BuildTimeEstimation = info.BuildTimeEstimation };
        }

        public static ServiceV65.PlatformInfo ToV65(this ServiceV63.PlatformInfo info)
        {
            return info == null ? null : new ServiceV65.PlatformInfo { ParentId = info.ParentId, PlatformFile = info.PlatformFile, PreviewFiles = Copy(info.PreviewFiles), Parts = ConvertAll(info.Parts, ToV65), SyncObject = info.SyncObject, BuildTimeEstimation = info.BuildTimeEstimation };
        }

        public static ServiceV41.PlatformInfo ToV41(this ServiceV65.PlatformInfo info)
        {
            // Here ToV41 resolves to the V65-to-V41 PartInfo overload, so the parts go down one
            // version together with the platform.
            return info == null ? null : new ServiceV41.PlatformInfo { ParentId = info.ParentId, PlatformFile = info.PlatformFile, PreviewFiles = Copy(info.PreviewFiles), Parts = ConvertAll(info.Parts, ToV41), SyncObject = info.SyncObject, BuildTimeEstimation = info.BuildTimeEstimation };
        }

        public static ServiceV50.PlatformInfo ToV50(this ServiceV65.PlatformInfo info)
        {
            return info == null ? null : new ServiceV50.PlatformInfo { ParentId = info.ParentId, PlatformFile = info.PlatformFile, PreviewFiles = Copy(info.PreviewFiles), Parts = ConvertAll(info.Parts, ToV50), SyncObject = info.SyncObject, BuildTimeEstimation = info.BuildTimeEstimation };
        }

        public static ServiceV60.PlatformInfo ToV60(this ServiceV65.PlatformInfo info)
        {
            return info == null ? null : new ServiceV60.PlatformInfo { ParentId = info.ParentId, PlatformFile = info.PlatformFile, PreviewFiles = Copy(info.PreviewFiles), Parts = ConvertAll(info.Parts, ToV60), SyncObject = info.SyncObject, BuildTimeEstimation = info.BuildTimeEstimation };
        }

        public static ServiceV63.PlatformInfo ToV63(this ServiceV65.PlatformInfo info)
        {
            return info == null ? null : new ServiceV63.PlatformInfo { ParentId = info.ParentId, PlatformFile = info.PlatformFile, PreviewFiles = Copy(info.PreviewFiles), Parts = ConvertAll(info.Parts, ToV63), SyncObject = info.SyncObject, BuildTimeEstimation = info.BuildTimeEstimation };
        }
        #endregion

        #region OrderedPartInfo and LabelTagSet
        /// <summary>
        /// OrderedPartInfo carries only the three ids, copied as they are.
        /// </summary>
        public static ServiceV65.OrderedPartInfo ToV65(this ServiceV50.OrderedPartInfo info)
        {
            return info == null ? null : new ServiceV65.OrderedPartInfo { OrderedPartId = info.OrderedPartId, PartId = info.PartId, OrderId = info.OrderId };
        }

        public static ServiceV65.OrderedPartInfo ToV65(this ServiceV60.OrderedPartInfo info)
        {
            return info == null ? null : new ServiceV65.OrderedPartInfo { OrderedPartId = info.OrderedPartId, PartId = info.PartId, OrderId = info.OrderId };
        }

        public static ServiceV65.OrderedPartInfo ToV65(this ServiceV63.OrderedPartInfo info)
        {
            return info == null ? null : new ServiceV65.OrderedPartInfo { OrderedPartId = info.OrderedPartId, PartId = info.PartId, OrderId = info.OrderId };
        }

        public static ServiceV65.LabelTagSet ToV65(this ServiceV60.LabelTagSet tags)
        {
            // Copy gives the result its own list, so adding to or removing from the returned Tags
            // leaves the source's list unchanged.
            return tags == null ? null : new ServiceV65.LabelTagSet { Tags = Copy(tags.Tags) };
        }

        public static ServiceV65.LabelTagSet ToV65(this ServiceV63.LabelTagSet tags)
        {
            return tags == null ? null : new ServiceV65.LabelTagSet { Tags = Copy(tags.Tags) };
        }
        #endregion

        #region Settings
        public static ServiceV65.PartLoadSetting ToV65(this ServiceV40.PartLoadSetting setting)
        {
            // The cast keeps the underlying int. For example, Modeler = 1 comes out as the V65
            // member numbered 1. A number with no named member in the target enum still passes
            // unchecked.
            return (ServiceV65.PartLoadSetting)setting;
        }

        public static ServiceV65.PartLoadSetting ToV65(this ServiceV41.PartLoadSetting setting)
        {
            return (ServiceV65.PartLoadSetting)setting;
        }

        public static ServiceV65.PartLoadSetting ToV65(this ServiceV50.PartLoadSetting setting)
        {
            return (ServiceV65.PartLoadSetting)setting;
        }

        public static ServiceV65.PartLoadSetting ToV65(this ServiceV60.PartLoadSetting setting)
        {
            return (ServiceV65.PartLoadSetting)setting;
        }

        public static ServiceV65.PartLoadSetting ToV65(this ServiceV63.PartLoadSetting setting)
        {
            return (ServiceV65.PartLoadSetting)setting;
        }

        public static ServiceV65.PartMemorySetting ToV65(this ServiceV40.PartMemorySetting setting)
        {
            // This cast works like the PartLoadSetting casts: Compact = 1 stays 1 and OnDisk = 2
            // stays 2, with no check that the target has a member of that number.
            return (ServiceV65.PartMemorySetting)setting;
        }

        public static ServiceV65.PartMemorySetting ToV65(this ServiceV41.PartMemorySetting setting)
        {
            return (ServiceV65.PartMemorySetting)setting;
        }

        public static ServiceV65.PartMemorySetting ToV65(this ServiceV50.PartMemorySetting setting)
        {
            return (ServiceV65.PartMemorySetting)setting;
        }

        public static ServiceV65.PartMemorySetting ToV65(this ServiceV60.PartMemorySetting setting)
        {
            return (ServiceV65.PartMemorySetting)setting;
        }

        public static ServiceV65.PartMemorySetting ToV65(this ServiceV63.PartMemorySetting setting)
        {
            return (ServiceV65.PartMemorySetting)setting;
        }
        #endregion

        /// <summary>
        /// The value under the key as a double, 0 when the key is absent. The value may be stored as
        /// an int (see V40ErpConnectionAdapter.CommitPlatform) or a double.
        /// </summary>
        public static double GetDoubleExtProperty(Dictionary<string, object> extProperties, string key)
        {
            object value;
            return extProperties.TryGetValue(key, out value) ? Convert.ToDouble(value) : 0;
        }

        private static List<string> Copy(List<string> list)
        {
            // This is a shallow copy into a new list of the same count and order. Because strings
            // cannot change, the copy is fully independent of the source.
            return list == null ? null : new List<string>(list);
        }

        private static List<TOut> ConvertAll<TIn, TOut>(List<TIn> list, Converter<TIn, TOut> convert)
        {
            // List.ConvertAll builds a new list of the same length and order, calling the
            // converter once for each element.
            return list == null ? null : list.ConvertAll(convert);
        }
    }
}
