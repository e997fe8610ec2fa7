using System;
using System.Diagnostics;
using System.IO;
using SmsP_Engine;

namespace SmsPerformer.Tests
{
    /// <summary>
    /// A stand-in from stubs/ run as its README says, stopped with SIGTERM.
    /// </summary>
    public class StandIn : IDisposable
    {
        public static readonly string Stubs = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", "stubs"));

        private readonly Process Server;

        public StandIn(string file, string arguments, string readyText)
        {
            ProcessStartInfo info = new ProcessStartInfo(file, arguments);
            info.UseShellExecute = false;
            info.RedirectStandardOutput = true;
            Server = Process.Start(info);
            string line;
            while ((line = Server.StandardOutput.ReadLine()) != null && !line.Contains(readyText))
            {
            }
            if (line == null)
            {
                throw new InvalidOperationException(file + " did not start");
            }
        }

        /// <summary>
        /// A port no one listens on.
        /// </summary>
        public static int FreePort()
        {
            System.Net.Sockets.TcpListener listener = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            listener.Start();
            int port = ((System.Net.IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        public void Dispose()
        {
            Process.Start("kill", "-TERM " + Server.Id).WaitForExit();
            Server.WaitForExit(5000);
        }
    }

    /// <summary>
    /// The HTTP SMS gateway stand-in, taking login smsp, password secret and sender SMSP.
    /// </summary>
    public class GatewayStandIn : StandIn
    {
        public GatewayStandIn(int port)
            : base("mono", string.Format("{0}/gateway/bin/Debug/GatewayStub.exe {1} smsp secret SMSP", Stubs, port), "listening")
        {
            Options = new SmsP_Processor.GatewayOptions { URL = "http://127.0.0.1:" + port + "/", UserName = "smsp", Password = "secret", AlphaName = "SMSP" };
        }

        public SmsP_Processor.GatewayOptions Options { get; private set; }
    }

    /// <summary>
    /// The SQL Server stand-in hosting sp_DbTest.
    /// </summary>
    public class SqlServerStandIn : StandIn
    {
        public SqlServerStandIn(int port)
            : base("mono", string.Format("{0}/sqlserver/bin/Debug/SqlServerStub.exe {1}", Stubs, port), "listening")
        {
            ConnectionString = "Data Source=127.0.0.1," + port + ";Initial Catalog=testdb;User ID=sa;Password=x";
        }

        public string ConnectionString { get; private set; }
    }

    /// <summary>
    /// The GSM modem stand-in on port COM5 of the current folder, with its inbox, sent record and
    /// failure flag in that folder.
    /// </summary>
    public class ModemStandIn : StandIn
    {
        public const string PortName = "COM5";

        public ModemStandIn(TempFolder folder)
            : base("bash", string.Format("{0}/modem/start.sh {1} 5 --inbox {1}/inbox --sent {1}/sent --fail {1}/fail --slow {1}/slow --mute {1}/mute --balance 123.45 --maker TestMaker --imei 350000000000001",
                Stubs, folder.Path), "LD_PRELOAD")
        {
            Folder = folder;
        }

        private TempFolder Folder { get; set; }

        /// <summary>
        /// Puts a message from the given sender into the modem's inbox.
        /// </summary>
        public void Receive(string name, string sender, string text)
        {
            Directory.CreateDirectory(Folder.File("inbox"));
            File.WriteAllText(Folder.File("inbox/" + name), sender + "\n" + text);
        }

        /// <summary>
        /// Each message the modem sent, as "number: text".
        /// </summary>
        public string[] Sent()
        {
            string[] files = Directory.Exists(Folder.File("sent")) ? Directory.GetFiles(Folder.File("sent"), "*.txt") : new string[0];
            Array.Sort(files);
            return Array.ConvertAll(files, f =>
            {
                string[] parts = File.ReadAllText(f).Split(new[] { "\n\n" }, 2, StringSplitOptions.None);
                return parts[0].Split('\n')[0].Replace("Number: ", string.Empty) + ": " + parts[1].TrimEnd('\n');
            });
        }

        public void Fail(bool fail)
        {
            if (fail)
            {
                File.WriteAllText(Folder.File("fail"), string.Empty);
            }
            else
            {
                File.Delete(Folder.File("fail"));
            }
        }

        /// <summary>
        /// A core set as the main window sets it, logging to process.log in the folder.
        /// </summary>
        public static SmsPCore Core(TempFolder folder)
        {
            SmsPCore core = new SmsPCore();
            core.SetOnUsingResources(new ResourceTextValue("RU"));
            core.SetOnLogging(new Logging(LoggingMode.File, folder.File("process.log"), string.Empty), new Logging(LoggingMode.File, folder.File("messages.log"), string.Empty));
            core.PortName = PortName;
            core.EnableDeleteAfterReceiving = true;
            return core;
        }

        public static string Log(TempFolder folder)
        {
            return File.Exists(folder.File("process.log")) ? File.ReadAllText(folder.File("process.log"), System.Text.Encoding.GetEncoding(1251)) : string.Empty;
        }
    }
}
