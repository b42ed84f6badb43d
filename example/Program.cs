// An example of the library's caller: it does the desktop program's part and no more.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Nordeno.eRP.Magics.Communication;
using Nordeno.eRP.Magics.Communication.Compatibility;
using Nordeno.eRP.Magics.Communication.ServiceV65;

namespace Example
{
    /// <summary>
    /// Prints every callback of the service as it arrives.
    /// </summary>
    internal class Callbacks : IServiceCallback
    {
        /// <summary>
        /// Each callback writes one line to the console and does nothing else, so the order of the
        /// lines is the order in which the calls arrived.
        /// </summary>
        public void OnPartCommitted(int id, string guid, string destPath, long syncObject) { Console.WriteLine("OnPartCommitted: part " + id + ", " + guid + ", " + destPath + ", sync " + syncObject); }
        public void OnPlatformCommitted(int id, long syncObject) { Console.WriteLine("OnPlatformCommitted: platform " + id + ", sync " + syncObject); }
        /// <summary>
        /// Describe prints "no parts" for a null list, which can come from an older service through
        /// the conversions.
        /// </summary>
        public void LoadParts(List<PartInfo> partList, PartLoadSetting loadingScene, PartMemorySetting memorySetting) { Console.WriteLine("LoadParts " + loadingScene + " " + memorySetting + ": " + Program.Describe(partList)); }
        public void LoadPlatform(PlatformInfo info) { Console.WriteLine("LoadPlatform: " + info.PlatformFile + ", build time " + info.BuildTimeEstimation + ", sync " + info.SyncObject + ", " + Program.Describe(info.Parts)); }
        public void BringWindowToFront() { Console.WriteLine("BringWindowToFront"); }
        public void SelectParts(List<Guid> revisionGuids) { Console.WriteLine("SelectParts: " + string.Join(", ", revisionGuids)); }
        public void SelectVirtualParts(List<Guid> guids) { Console.WriteLine("SelectVirtualParts: " + string.Join(", ", guids)); }

        /// <summary>
        /// This is the only callback that returns a value, and "Example" is the answer the service
        /// receives.
        /// </summary>
        public string GetClientInfo()
        {
            Console.WriteLine("GetClientInfo");
            return "Example";
        }
    }

    internal static class Program
    {
        /// <summary>
        /// Keyed by the command word. Only platform and ordered read or parse further words, so
        /// only they can reach the usage catch in Main.
        /// </summary>
        private static readonly Dictionary<string, string> Usage = new Dictionary<string, string>
        {
            { "platform", "platform FILE BUILDTIME" }, { "ordered", "ordered ORDEREDPARTID PARTID" }
        };

        /// <summary>
        /// The parts list is built once in Main and shared by every command. _platform stays null
        /// until a "platform" command has parsed its arguments.
        /// </summary>
        private static List<PartInfo> _parts;
        private static PlatformInfo _platform;

        /// <summary>
        /// mono Example.exe FILE...: the files are the caller's parts.
        /// </summary>
        private static void Main(string[] args)
        {
            // Ids and SyncObject count up from 1 by argument position. For example, "a.stl b.stl"
            // gives parts 1 and 2 with sync 1 and 2, and each part gets a new Guid on every run.
            // Relative paths are resolved against the current directory.
            _parts = args.Select((file, i) => new PartInfo { Id = i + 1, Guid = Guid.NewGuid(), PartFile = Path.GetFullPath(file), SyncObject = i + 1 }).ToList();
            // Connect has no catch around it here, so if no version connects, Main ends with the
            // last failure.
            var adapter = ErpAdapterFactory.Connect(new Callbacks());
            Console.WriteLine("Parts: " + Describe(_parts));
            Console.WriteLine("Commands: commit, platform FILE BUILDTIME, order, quote, open, temp, ping, ordered ORDEREDPARTID PARTID, tags, select, select-virtual, front, state, close");
            string line;
            // The loop ends at end of input or on a line that reads "close" with surrounding
            // spaces ignored. Both paths then close the connection.
            while ((line = Console.ReadLine()) != null && line.Trim() != "close")
            {
                // RemoveEmptyEntries keeps repeated spaces from making empty words. A blank line
                // gives zero words and is skipped.
                var words = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                try
                {
                    if (words.Length > 0)
                        Console.WriteLine(Run(adapter, words));
                }
                catch (Exception e) when (e is IndexOutOfRangeException || e is FormatException)
                {
                    // words[0] is platform or ordered here. For example, "platform a.stl" fails on
                    // words[2] and prints "Usage: platform FILE BUILDTIME".
                    Console.WriteLine("Usage: " + Usage[words[0]]);
                }
            }
            adapter.CloseConnection();
            // This prints the state after the close, which is the aborted state when the close
            // timed out.
            Console.WriteLine(adapter.State);
        }

        /// <summary>
        /// Runs one command and gives what the call returns ("sent" for a call that returns nothing).
        /// </summary>
        private static object Run(IErpAdapter adapter, string[] words)
        {
            // The result is printed through ToString, so a bool prints as True or False and the
            // state prints as its enum name.
            switch (words[0])
            {
                case "commit": adapter.CommitParts(_parts); break;
                case "platform":
                    var file = Path.GetFullPath(words[1]);
                    // The previews hold the platform file itself, and Parts is the shared _parts
                    // list itself, not a copy. If int.Parse fails, _platform keeps its earlier
                    // value.
                    _platform = new PlatformInfo { PlatformFile = file, PreviewFiles = new List<string> { file }, Parts = _parts, BuildTimeEstimation = int.Parse(words[2]) };
                    adapter.CommitPlatform(_platform);
                    break;
                case "order": adapter.CreateOrder(_parts); break;
                case "quote": adapter.CreateQuote(_parts); break;
                case "open": adapter.OpenMainWindow(); break;
                case "temp": return adapter.GetLocalTempPath();
                case "ping": adapter.Ping(); break;
                case "ordered":
                    var info = adapter.GetOrderedPartInfo(int.Parse(words[1]), int.Parse(words[2]));
                    return info == null ? "none" : "ordered part " + info.OrderedPartId + " of part " + info.PartId + " in order " + info.OrderId;
                case "tags":
                    var tags = adapter.GetLabelTags();
                    return tags == null ? "none" : "tags: " + string.Join(", ", tags.Tags);
                case "select": adapter.SelectPartsInStreamics(_parts); break;
                case "select-virtual":
                    if (_platform == null)
                        return "Commit a platform first: platform FILE BUILDTIME";
                    adapter.SelectVirtualPartsInStreamics(_platform, _platform.Parts.Select(p => p.Guid).ToList());
                    break;
                case "front": return adapter.BringWindowToFrontInStreamics();
                case "state": return adapter.State;
                default: return "Unknown command: " + words[0];
            }
            // Calls that return nothing reach this line, so "sent" only means that the call went
            // out.
            return "sent";
        }

        /// <summary>
        /// Describe is public because the Callbacks class uses it. An empty list gives an empty
        /// string.
        /// </summary>
        public static string Describe(List<PartInfo> parts)
        {
            return parts == null ? "no parts" : string.Join("; ", parts.Select(p => "part " + p.Id + " " + p.Guid + " " + p.PartFile + " sync " + p.SyncObject));
        }
    }
}
