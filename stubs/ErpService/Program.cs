// Stands in for the eRP service, another program that can't be had here: it hosts one endpoint per
// interface version, keeps what the clients send, and sends the callbacks that its user types.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Threading;

namespace ErpService
{
    internal static class Program
    {
        private static readonly Dictionary<string, Func<StandIn>> Versions = new Dictionary<string, Func<StandIn>>
        {
            { "65", () => new Service65() }, { "63", () => new Service63() }, { "60", () => new Service60() },
            { "50", () => new Service50() }, { "41", () => new Service41() }, { "40", () => new Service40() }
        };

        /// <summary>
        /// mono ErpService.exe [VERSION...]: serves the versions named, all six when none is, until
        /// quit or the end of input.
        /// </summary>
        private static void Main(string[] args)
        {
            var services = Start(args);
            string line;
            while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
            {
                Command(services, line);
            }
            foreach (var service in services)
            {
                service.Host.Close();
            }
        }

        /// <summary>
        /// Hosts each version named (all six when none is) at net.tcp://localhost:87VV/ErpService.
        /// </summary>
        public static List<StandIn> Start(params string[] versions)
        {
            var services = new List<StandIn>();
            foreach (var version in versions.Length > 0 ? versions : Versions.Keys.ToArray())
            {
                var service = Versions[version]();
                var contract = service.GetType().GetInterfaces().Single(i => i.IsDefined(typeof(ServiceContractAttribute), false));
                service.Host = new ServiceHost(service);
                service.Host.AddServiceEndpoint(contract, new CustomBinding(new TextMessageEncodingBindingElement(), new TcpTransportBindingElement()),
                                                "net.tcp://localhost:" + (8700 + int.Parse(version)) + "/ErpService");
                service.Host.Open();
                Console.WriteLine("Serving interface v" + version + " at " + service.Host.Description.Endpoints[0].Address);
                services.Add(service);
            }
            return services;
        }

        /// <summary>
        /// What the service's user types: parts [load] [memory], platform, front, select,
        /// select-virtual, tags TAG...
        /// </summary>
        public static void Command(List<StandIn> services, string line)
        {
            var words = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0)
                return;
            if (words[0] == "tags")
            {
                StandIn.Tags = words.Skip(1).ToList();
                return;
            }
            foreach (var service in services)
            {
                try
                {
                    service.Command(words[0], words.Skip(1).ToArray());
                }
                catch (Exception e)
                {
                    Console.WriteLine(service.GetType().Name + ": " + e.Message);
                }
            }
        }
    }

    /// <summary>
    /// What the six versions share: the storage folder, one counter for ids, the label tags.
    /// </summary>
    internal abstract class StandIn
    {
        public static readonly string Folder = Path.Combine(Path.GetTempPath(), "ErpService");
        public static List<string> Tags = new List<string>();
        private static int _lastId;
        public ServiceHost Host;

        public abstract void Command(string verb, string[] args);

        protected static int NextId()
        {
            return Interlocked.Increment(ref _lastId);
        }

        /// <summary>
        /// Copies a client's file into the storage folder and gives the copy's path.
        /// </summary>
        protected static string Copy(string file)
        {
            Directory.CreateDirectory(Folder);
            var copy = Path.Combine(Folder, Path.GetFileName(file));
            File.Copy(file, copy, true);
            Console.WriteLine("Stored " + copy);
            return copy;
        }

        protected static string TempPath(string clientInfo)
        {
            Console.WriteLine("Client info: " + clientInfo);
            return Folder;
        }

        /// <summary>
        /// Creates an order of the parts, with an ordered-part id for each, and prints it.
        /// </summary>
        protected static void Order(IEnumerable<int> partIds, Action<int, int, int> keep)
        {
            int orderId = NextId();
            foreach (var partId in partIds)
            {
                int orderedPartId = NextId();
                if (keep != null)
                    keep(orderedPartId, partId, orderId);
                Console.WriteLine("Order " + orderId + ": ordered part " + orderedPartId + " for part " + partId);
            }
        }

        protected static void Quote(IEnumerable<int> partIds)
        {
            Console.WriteLine("Quote " + NextId() + " for parts " + string.Join(", ", partIds));
        }

        protected static int PlatformCommitted(string file)
        {
            int id = NextId();
            Console.WriteLine("Platform " + id + ": " + file);
            return id;
        }

        protected static List<Guid> Selected(string what, IEnumerable<Guid> guids)
        {
            var selected = guids.ToList();
            Console.WriteLine("Selected " + what + ": " + string.Join(", ", selected));
            return selected;
        }

        protected static T Setting<T>(string[] args, int index)
        {
            return index < args.Length ? (T)Enum.Parse(typeof(T), args[index], true) : default(T);
        }
    }

    /// <summary>
    /// The remembered clients of one version, each reached through its callback channel.
    /// </summary>
    internal abstract class StandIn<TCallback> : StandIn where TCallback : class
    {
        private readonly Dictionary<string, TCallback> _clients = new Dictionary<string, TCallback>();

        protected static TCallback Caller
        {
            get { return OperationContext.Current.GetCallbackChannel<TCallback>(); }
        }

        protected void Remember()
        {
            lock (_clients)
                _clients[OperationContext.Current.SessionId] = Caller;
        }

        /// <summary>
        /// Sends a callback to every remembered client; one that can't be reached is forgotten.
        /// </summary>
        protected void Send(Action<TCallback> callback)
        {
            foreach (var client in _clients.ToArray())
            {
                try
                {
                    callback(client.Value);
                }
                catch (Exception e)
                {
                    Console.WriteLine("Forgot a client: " + e.Message);
                    lock (_clients)
                        _clients.Remove(client.Key);
                }
            }
        }
    }
}
