/*
 * Runs the library against ErpService versions hosted over net.tcp in the test process, to check
 * that connecting picks the newest version served and that each call and callback gets across.
 * Served starts the chosen versions with Program.Start and sends Console output into one shared
 * StringWriter, so Printed can match what the services print. It then connects a RecordingHandler
 * through ErpAdapterFactory.Connect. V65Tests shares one Served across its tests, so the services
 * keep what earlier tests committed, while each FallbackTests test starts its own with fewer
 * versions. Parallel runs are off because the ports (8700 plus the version) and the console are
 * shared by all of them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.Text.RegularExpressions;
using System.Threading;
using ErpService;
using Nordeno.eRP.Magics.Communication.Compatibility;
using Nordeno.eRP.Magics.Communication.ServiceV65;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Nordeno.eRP.Magics.Communication.Tests
{
    /// <summary>
    /// The stand-in service hosted in the test process, with the caller connected through the
    /// library's start; what the stand-in prints is kept to be read.
    /// </summary>
    public class Served : IDisposable
    {
        /// <summary>
        /// Static, so every Served writes into one buffer; Printed searches the whole of it, so a
        /// line printed by an earlier test also matches.
        /// </summary>
        private static readonly StringWriter Output = new StringWriter();
        /// <summary>
        /// Writes from service threads go through this wrapper, and Printed locks on the same
        /// object while it reads Output.
        /// </summary>
        private static readonly TextWriter SynchronizedOutput = TextWriter.Synchronized(Output);
        internal readonly List<StandIn> Services;
        internal readonly RecordingHandler Handler = new RecordingHandler();
        internal readonly IErpAdapter Adapter;
        /// <summary>
        /// A folder apart from StandIn.Folder, so the originals written here and the copies the
        /// service stores are different files.
        /// </summary>
        internal readonly string Folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "ErpServiceTests")).FullName;

        /// <summary>
        /// xUnit's class fixture uses this constructor; passing no versions makes Program.Start
        /// serve all six.
        /// </summary>
        public Served() : this(new string[0])
        {
        }

        internal Served(params string[] versions)
        {
            // Set before Start so the "Serving interface" lines and everything after them land in
            // the buffer.
            Console.SetOut(SynchronizedOutput);
            Services = Program.Start(versions);
            // Connect runs only after the hosts are open; FallbackTests checks that the adapter
            // type depends on the versions served.
            Adapter = ErpAdapterFactory.Connect(Handler);
        }

        public void Dispose()
        {
            Adapter.CloseConnection();
            // Closing the hosts frees their ports for the next Served, which may open the same
            // versions again.
            Services.ForEach(s => s.Host.Close());
        }

        internal void Command(string line)
        {
            Program.Command(Services, line);
        }

        /// <summary>
        /// The parts, with files that exist.
        /// </summary>
        internal List<PartInfo> Parts()
        {
            var parts = RecordingHandler.Parts(Folder);
            // Each file holds its part's guid, so a test can tell from the contents that a stored
            // copy belongs to the right part.
            parts.ForEach(p => File.WriteAllText(p.PartFile, p.Guid.ToString()));
            return parts;
        }

        internal PlatformInfo Platform(List<PartInfo> parts)
        {
            var file = Path.Combine(Folder, "platform.magics");
            File.WriteAllText(file, "platform");
            return RecordingHandler.Platform(parts, file);
        }

        /// <summary>
        /// Waits until the stand-in has printed a line that matches.
        /// </summary>
        internal static Match Printed(string pattern)
        {
            // Polls 100 times, 100 ms apart, so about 10 seconds, because the service prints on
            // its own side of the connection.
            for (int i = 0; i < 100; i++)
            {
                Match match;
                lock (SynchronizedOutput)
                    match = Regex.Match(Output.ToString(), pattern);
                if (match.Success)
                    return match;
                Thread.Sleep(100);
            }
            throw new TimeoutException("Not printed: " + pattern);
        }
    }

    /// <summary>
    /// Every job over v65, the newest interface version, with all six served.
    /// </summary>
    public class V65Tests : IClassFixture<Served>
    {
        private readonly Served _served;
        private readonly IErpAdapter _adapter;
        private readonly RecordingHandler _handler;

        public V65Tests(Served served)
        {
            _served = served;
            _adapter = served.Adapter;
            _handler = served.Handler;
        }

        [Fact]
        public void CommitPartsCallsBackWithTheStoredCopies()
        {
            // All six versions are up, so connecting is expected to choose v65.
            Assert.IsType<V65ErpConnectionAdapter>(_adapter);
            var parts = _served.Parts();
            _adapter.CommitParts(parts);
            foreach (var part in parts)
            {
                var call = _handler.Next("OnPartCommitted");
                // call[3] is the destination path: its file must contain the part's guid, and the
                // path must differ from the original because the service stores a copy in its own
                // folder.
                Assert.Equal(new object[] { part.Id, part.Guid.ToString(), part.SyncObject }, new[] { call[1], call[2], call[4] });
                Assert.Equal(part.Guid.ToString(), File.ReadAllText((string)call[3]));
                Assert.NotEqual(part.PartFile, call[3]);
            }
        }

        [Fact]
        public void CommitPlatformCallsBackWithItsId()
        {
            _adapter.CommitPlatform(_served.Platform(_served.Parts()));
            var call = _handler.Next("OnPlatformCommitted");
            // The platform id is known only from the callback, so the printed line is matched with
            // that id and with the file name at the end of the stored path.
            Served.Printed("Platform " + call[1] + ": .*platform.magics");
            Assert.Equal(303L, call[2]);
        }

        [Fact]
        public void OrderThenOrderedPartInfo()
        {
            var parts = _served.Parts();
            // Id 77 picks out this test's part in the shared output; in the match, group 1 is the
            // order id and group 2 the ordered-part id.
            parts[1].Id = 77;
            _adapter.CreateOrder(parts);
            var order = Served.Printed("Order (\\d+): ordered part (\\d+) for part 77");
            var info = _adapter.GetOrderedPartInfo(int.Parse(order.Groups[2].Value), 77);
            Assert.Equal(new[] { order.Groups[2].Value, "77", order.Groups[1].Value }, new[] { info.OrderedPartId, info.PartId, info.OrderId }.Select(i => i.ToString()));
            // A lookup needs both ids to match: the same ordered-part id with part 1 gives null.
            Assert.Null(_adapter.GetOrderedPartInfo(info.OrderedPartId, 1));
        }

        [Fact]
        public void QuoteReachesTheService()
        {
            var parts = _served.Parts();
            // Id 88 and the second part's id 2 give the line "Quote N for parts 88, 2", with N the
            // service's next id.
            parts[0].Id = 88;
            _adapter.CreateQuote(parts);
            Served.Printed("Quote \\d+ for parts 88, 2");
        }

        [Fact]
        public void OpenMainWindowReachesTheService()
        {
            _adapter.OpenMainWindow();
            Served.Printed("Opening the main window");
        }

        [Fact]
        public void TempPathIsTheStorageFolderAndAsksForClientInfo()
        {
            // The answer is expected to be the service's storage folder, and the service is
            // expected to ask the caller for client info during this call.
            Assert.Equal(StandIn.Folder, _adapter.GetLocalTempPath());
            _handler.Next("GetClientInfo");
            Served.Printed("Client info: tests");
        }

        [Fact]
        public void PingedClientGetsTheFrontCallback()
        {
            // Ping is what gets this client remembered by the service, and "front" goes out only
            // to remembered clients.
            _adapter.Ping();
            _served.Command("front");
            _handler.Next("BringWindowToFront");
        }

        [Fact]
        public void LabelTagsAreTheOnesTheUserSet()
        {
            // "tags" with no words empties the list that all versions share, so the check doesn't
            // depend on tags set earlier.
            _served.Command("tags");
            Assert.Empty(_adapter.GetLabelTags().Tags);
            _served.Command("tags red blue");
            Assert.Equal(new[] { "red", "blue" }, _adapter.GetLabelTags().Tags);
        }

        [Fact]
        public void SelectionsAndFrontReachTheService()
        {
            var parts = _served.Parts();
            _adapter.SelectPartsInStreamics(parts);
            // The guids are printed in the order they were given, joined with ", ".
            Served.Printed("Selected parts: " + parts[0].Guid + ", " + parts[1].Guid);
            _adapter.SelectVirtualPartsInStreamics(_served.Platform(parts), new List<Guid> { parts[1].Guid });
            Served.Printed("Selected virtual parts of .*platform.magics: " + parts[1].Guid);
            Assert.True(_adapter.BringWindowToFrontInStreamics());
        }

        [Fact]
        public void CallbackCommandsReachTheHandler()
        {
            var parts = _served.Parts();
            _adapter.CommitParts(parts);
            var platform = _served.Platform(parts);
            _adapter.CommitPlatform(platform);
            _handler.Next("OnPlatformCommitted");

            // The stand-in loads every part it keeps; this test's parts are the last two.
            _served.Command("parts modeler ondisk");
            var call = _handler.Next("LoadParts");
            var loaded = ((List<PartInfo>)call[1]).Select(p => p.Guid).ToList();
            Assert.Equal(parts.Select(p => p.Guid), loaded.Skip(loaded.Count - 2));
            // The setting words are parsed case-insensitively, so "modeler ondisk" gives Modeler
            // and OnDisk; with no words, the default values of the two enums are expected instead.
            Assert.Equal(new object[] { PartLoadSetting.Modeler, PartMemorySetting.OnDisk }, call.Skip(2));
            _served.Command("parts");
            Assert.Equal(new object[] { PartLoadSetting.Active, PartMemorySetting.Standard }, _handler.Next("LoadParts").Skip(2));

            _served.Command("platform");
            var loadedPlatform = (PlatformInfo)_handler.Next("LoadPlatform")[1];
            // The loaded platform names the stored copy, not the committed file, so that file name
            // is set on the original before the whole platform is compared.
            Assert.Equal(Path.Combine(StandIn.Folder, "platform.magics"), loadedPlatform.PlatformFile);
            platform.PlatformFile = loadedPlatform.PlatformFile;
            RecordingHandler.SamePlatform(platform, loadedPlatform);

            _served.Command("select");
            // "select" sends every part the service keeps, the same list that was loaded, while
            // "select-virtual" sends only the parts of the last platform committed.
            Assert.Equal(loaded, _handler.Next("SelectParts")[1]);
            _served.Command("select-virtual");
            Assert.Equal(parts.Select(p => p.Guid), _handler.Next("SelectVirtualParts")[1]);
        }

        [Fact]
        public void StateAndClose()
        {
            // A second connection with its own handler, so closing it leaves the fixture's adapter
            // open for the other tests.
            var adapter = ErpAdapterFactory.Connect(new RecordingHandler());
            Assert.Equal(CommunicationState.Opened, adapter.State);
            adapter.CloseConnection();
            Assert.Equal(CommunicationState.Closed, adapter.State);
        }
    }

    /// <summary>
    /// The versions the start falls back to, and what their adapters answer for calls they lack.
    /// </summary>
    public class FallbackTests
    {
        [Fact]
        public void OnlyV41ServedFallsBackToV41()
        {
            using (var served = new Served("41", "40"))
            {
                // With 41 and 40 served, the newer of the two is expected.
                Assert.IsType<V41ErpConnectionAdapter>(served.Adapter);
                var parts = served.Parts();
                served.Adapter.CommitParts(parts);
                // Index 2 is the guid string, and the first part's commit is expected to arrive
                // first.
                Assert.Equal(parts[0].Guid.ToString(), served.Handler.Next("OnPartCommitted")[2]);
                served.Adapter.CommitPlatform(served.Platform(parts));
                served.Handler.Next("OnPlatformCommitted");
                served.Command("platform");
                // The estimate 42 set in Platform must survive the trip through the v41 types and
                // back.
                Assert.Equal(42, ((PlatformInfo)served.Handler.Next("LoadPlatform")[1]).BuildTimeEstimation);
                Lacking(served.Adapter);
            }
        }

        [Fact]
        public void OnlyV40ServedFallsBackToV40()
        {
            using (var served = new Served("40"))
            {
                Assert.IsType<V40ErpConnectionAdapter>(served.Adapter);
                var parts = served.Parts();
                served.Adapter.CommitPlatform(served.Platform(parts));
                served.Handler.Next("OnPlatformCommitted");
                served.Command("platform");
                var platform = (PlatformInfo)served.Handler.Next("LoadPlatform")[1];
                // Even from v40, the handler is expected to get a V65 platform that carries the
                // estimate 42 and the same parts.
                Assert.Equal(42, platform.BuildTimeEstimation);
                RecordingHandler.SameParts(parts, platform.Parts);
                Lacking(served.Adapter);
            }
        }

        [Fact]
        public void NothingServedThrows()
        {
            // Each Served closes its hosts on Dispose and the tests run one at a time, so no
            // version is open here and Connect is expected to throw.
            Assert.ThrowsAny<Exception>(() => ErpAdapterFactory.Connect(new RecordingHandler()));
        }

        /// <summary>
        /// Calls that the older adapters are expected to answer without a service call: the getters
        /// give null or false, and the two selections return without throwing.
        /// </summary>
        private static void Lacking(IErpAdapter adapter)
        {
            Assert.Null(adapter.GetOrderedPartInfo(1, 1));
            Assert.Null(adapter.GetLabelTags());
            Assert.False(adapter.BringWindowToFrontInStreamics());
            adapter.SelectPartsInStreamics(new List<PartInfo>());
            adapter.SelectVirtualPartsInStreamics(new PlatformInfo(), new List<Guid>());
        }
    }
}
