/*
 * Checks that each older interface version's callback adapter forwards its callbacks to a
 * RecordingHandler as the V65 calls, with parts, platforms, settings and guid lists turned back
 * into V65 types. Each test builds V65 data and converts it down with Conversions or the ToVxx
 * extensions. It feeds that data to the adapter, takes the matching recorded call with Next, and
 * compares it field by field with the original. xUnit makes a new instance of the class for each
 * test, so each test starts with its own handler and an empty queue.
 */
using System.Collections.Generic;
using System.Linq;
using Nordeno.eRP.Magics.Communication.Compatibility;
using Nordeno.eRP.Magics.Communication.ServiceV65;
using Xunit;

namespace Nordeno.eRP.Magics.Communication.Tests
{
    /// <summary>
    /// Each older version's callback adapter hands every callback to the caller's V65 handler,
    /// converted.
    /// </summary>
    public class CallbackAdapterTests
    {
        private readonly RecordingHandler _handler = new RecordingHandler();
        /// <summary>
        /// Two parts with ids 1 and 2 and fresh guids; the round trip through an older type must
        /// bring back exactly these values.
        /// </summary>
        private readonly List<PartInfo> _parts = RecordingHandler.Parts();

        /// <summary>
        /// Each recorded call holds its name at index 0, so the part list is at 1 and the two
        /// settings at 2 and 3; every test passes Modeler and OnDisk in its own version's enums.
        /// </summary>
        private void LoadedParts()
        {
            var call = _handler.Next("LoadParts");
            RecordingHandler.SameParts(_parts, (List<PartInfo>)call[1]);
            Assert.Equal(PartLoadSetting.Modeler, call[2]);
            Assert.Equal(PartMemorySetting.OnDisk, call[3]);
        }

        [Fact]
        public void V40CallbacksReachTheV65Handler()
        {
            var adapter = new V40CallbackAdapter(_handler);
            // The v40 part callback is named OnPartLoadFinished, yet the handler must still see it
            // as LoadParts.
            var parts = _parts.Select(Conversions.ToV40).ToList();
            adapter.OnPartLoadFinished(parts, ServiceV40.PartLoadSetting.Modeler, ServiceV40.PartMemorySetting.OnDisk);
            LoadedParts();

            // The build time travels in the extension properties and is rounded to int.
            foreach (var buildTime in new Dictionary<object, int> { { 12.6, 13 }, { 12.5, 12 }, { 42, 42 } })
            {
                // The expected values fit rounding to the nearest even on a tie: 12.6 gives 13,
                // 12.5 gives 12, and the int 42 stays 42; parent id 7 must come back as ParentId
                // and 303 as SyncObject.
                adapter.OnPlatformDownloaded(7, "platform.magics", new Dictionary<string, object> { { "Build Time Estimate", buildTime.Key } }, parts, 303);
                var platform = (PlatformInfo)_handler.Next("LoadPlatform")[1];
                Assert.Equal(buildTime.Value, platform.BuildTimeEstimation);
                Assert.Equal(7, platform.ParentId);
                Assert.Equal("platform.magics", platform.PlatformFile);
                Assert.Equal(303, platform.SyncObject);
                RecordingHandler.SameParts(_parts, platform.Parts);
            }
            // With no build-time entry in the dictionary, the estimate is expected to come out as
            // 0 rather than as an error.
            adapter.OnPlatformDownloaded(7, "platform.magics", new Dictionary<string, object>(), parts, 303);
            Assert.Equal(0, ((PlatformInfo)_handler.Next("LoadPlatform")[1]).BuildTimeEstimation);
        }

        [Fact]
        public void V41CallbacksReachTheV65Handler()
        {
            var adapter = new V41CallbackAdapter(_handler);
            adapter.OnPartDownloaded(_parts.Select(Conversions.ToV41).ToList(), ServiceV41.PartLoadSetting.Modeler, ServiceV41.PartMemorySetting.OnDisk);
            LoadedParts();
            // Platform sets ParentId 5, one preview file and estimate 42, so SamePlatform checks
            // that each of these survives ToV41 and the way back.
            var platform = RecordingHandler.Platform(_parts);
            adapter.OnPlatformDownloaded(platform.ToV41());
            RecordingHandler.SamePlatform(platform, (PlatformInfo)_handler.Next("LoadPlatform")[1]);
        }

        [Fact]
        public void V50CallbacksReachTheV65Handler()
        {
            var adapter = new V50CallbackAdapter(_handler);
            adapter.OnPartDownloaded(_parts.Select(Conversions.ToV50).ToList(), ServiceV50.PartLoadSetting.Modeler, ServiceV50.PartMemorySetting.OnDisk);
            LoadedParts();
            var platform = RecordingHandler.Platform(_parts);
            adapter.OnPlatformDownloaded(platform.ToV50());
            RecordingHandler.SamePlatform(platform, (PlatformInfo)_handler.Next("LoadPlatform")[1]);
        }

        [Fact]
        public void V60CallbacksReachTheV65Handler()
        {
            var adapter = new V60CallbackAdapter(_handler);
            // From v60 on, the callback names match the V65 ones, so only the types differ between
            // the adapter's call and the recorded one.
            adapter.LoadParts(_parts.Select(Conversions.ToV60).ToList(), ServiceV60.PartLoadSetting.Modeler, ServiceV60.PartMemorySetting.OnDisk);
            LoadedParts();
            var platform = RecordingHandler.Platform(_parts);
            adapter.LoadPlatform(platform.ToV60());
            RecordingHandler.SamePlatform(platform, (PlatformInfo)_handler.Next("LoadPlatform")[1]);
        }

        [Fact]
        public void V63CallbacksReachTheV65Handler()
        {
            var adapter = new V63CallbackAdapter(_handler);
            adapter.LoadParts(_parts.Select(Conversions.ToV63).ToList(), ServiceV63.PartLoadSetting.Modeler, ServiceV63.PartMemorySetting.OnDisk);
            LoadedParts();
            var platform = RecordingHandler.Platform(_parts);
            adapter.LoadPlatform(platform.ToV63());
            RecordingHandler.SamePlatform(platform, (PlatformInfo)_handler.Next("LoadPlatform")[1]);
            // Version 63 also has the two selection callbacks; each guid list must reach the
            // handler with the same guids in the same order.
            var guids = _parts.Select(p => p.Guid).ToList();
            adapter.SelectParts(guids);
            Assert.Equal(guids, _handler.Next("SelectParts")[1]);
            adapter.SelectVirtualParts(guids);
            Assert.Equal(guids, _handler.Next("SelectVirtualParts")[1]);
        }
    }
}
