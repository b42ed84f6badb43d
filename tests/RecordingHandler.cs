/*
 * Implements the V65 callback interface by queuing each call as an object array that holds the
 * callback name first and its arguments after it. Tests can then wait for a callback that arrives
 * on another thread and check its values. The static Parts and Platform helpers build sample V65
 * data with distinct values. SameParts and SamePlatform compare that data field by field rather
 * than by reference, since what comes back has passed through conversions or the service.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using Nordeno.eRP.Magics.Communication.ServiceV65;
using Xunit;

namespace Nordeno.eRP.Magics.Communication.Tests
{
    /// <summary>
    /// The caller's V65 handler: records each callback with its values, in the order they arrive.
    /// </summary>
    internal class RecordingHandler : IServiceCallback
    {
        /// <summary>
        /// A BlockingCollection lets the service's callback thread add calls while a test thread
        /// waits for them in Next.
        /// </summary>
        private readonly BlockingCollection<object[]> _calls = new BlockingCollection<object[]>();

        /// <summary>
        /// The values of the next call of that name, passing over the calls of other names.
        /// </summary>
        public object[] Next(string name)
        {
            object[] call;
            // Each wait lasts up to 10 seconds, and calls of other names are taken and dropped, so
            // a later Next can't find them; for example, Next("LoadPlatform") with
            // OnPlatformCommitted queued first discards it. The TimeoutException is thrown only
            // once a 10-second wait brings nothing.
            while (_calls.TryTake(out call, TimeSpan.FromSeconds(10)))
            {
                if ((string)call[0] == name)
                    return call;
            }
            throw new TimeoutException(name + " did not arrive");
        }

        public void OnPartCommitted(int id, string guid, string destPath, long syncObject) { _calls.Add(new object[] { "OnPartCommitted", id, guid, destPath, syncObject }); }
        public void OnPlatformCommitted(int id, long syncObject) { _calls.Add(new object[] { "OnPlatformCommitted", id, syncObject }); }
        public void LoadParts(List<PartInfo> partList, PartLoadSetting loadingScene, PartMemorySetting memorySetting) { _calls.Add(new object[] { "LoadParts", partList, loadingScene, memorySetting }); }
        public void LoadPlatform(PlatformInfo info) { _calls.Add(new object[] { "LoadPlatform", info }); }
        public void BringWindowToFront() { _calls.Add(new object[] { "BringWindowToFront" }); }
        public void SelectParts(List<Guid> revisionGuids) { _calls.Add(new object[] { "SelectParts", revisionGuids }); }
        public void SelectVirtualParts(List<Guid> guids) { _calls.Add(new object[] { "SelectVirtualParts", guids }); }

        public string GetClientInfo()
        {
            // Recorded too, so a test can tell the service asked; StandInTests expects the answer
            // "tests" to show in the service's printed output.
            _calls.Add(new object[] { "GetClientInfo" });
            return "tests";
        }

        /// <summary>
        /// Two parts with four distinct values each, as the caller hands them in.
        /// </summary>
        public static List<PartInfo> Parts(string folder = "")
        {
            // New guids on every call keep parts from different calls apart; ids 1 and 2 and sync
            // objects 101 and 102 keep the values within one call apart. With the default empty
            // folder, Path.Combine gives the bare names "first.stl" and "second.stl".
            return new List<PartInfo>
            {
                new PartInfo { Id = 1, Guid = Guid.NewGuid(), PartFile = System.IO.Path.Combine(folder, "first.stl"), SyncObject = 101 },
                new PartInfo { Id = 2, Guid = Guid.NewGuid(), PartFile = System.IO.Path.Combine(folder, "second.stl"), SyncObject = 102 }
            };
        }

        public static PlatformInfo Platform(List<PartInfo> parts, string file = "platform.magics")
        {
            // The tests assert SyncObject 303 and estimate 42 after round trips, so changing them
            // here means changing those checks.
            return new PlatformInfo { ParentId = 5, PlatformFile = file, PreviewFiles = new List<string> { "preview.png" }, Parts = parts, SyncObject = 303, BuildTimeEstimation = 42 };
        }

        public static void SameParts(List<PartInfo> expected, List<PartInfo> actual)
        {
            Assert.Equal(expected.Count, actual.Count);
            for (int i = 0; i < expected.Count; i++)
            {
                Assert.Equal(expected[i].Id, actual[i].Id);
                Assert.Equal(expected[i].Guid, actual[i].Guid);
                Assert.Equal(expected[i].PartFile, actual[i].PartFile);
                Assert.Equal(expected[i].SyncObject, actual[i].SyncObject);
            }
        }

        public static void SamePlatform(PlatformInfo expected, PlatformInfo actual)
        {
            Assert.Equal(expected.ParentId, actual.ParentId);
            Assert.Equal(expected.PlatformFile, actual.PlatformFile);
            // Assert.Equal compares the two preview lists item by item, so a different list
            // holding the same file names passes.
            Assert.Equal(expected.PreviewFiles, actual.PreviewFiles);
            SameParts(expected.Parts, actual.Parts);
            Assert.Equal(expected.SyncObject, actual.SyncObject);
            Assert.Equal(expected.BuildTimeEstimation, actual.BuildTimeEstimation);
        }
    }
}
