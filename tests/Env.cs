/*
 * Sets up the shared test world once per run. It makes a temp documents folder, starts a
 * conference server on a free loopback port and sets the config URL variable. It then runs one
 * conference and one exhibitor update. Creating any WithEvent subclass triggers this first.
 * Parallel runs are off for the assembly, since all tests share these variables and one database.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using Core.BL.Managers;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// Starts the conference server stand-in once, points the config setting at it, and loads the
    /// event into a database in a fresh personal folder.
    /// </summary>
    public static class Env
    {
        static readonly Lazy<int> port = new Lazy<int>(() =>
        {
            Environment.SetEnvironmentVariable("XDG_DOCUMENTS_DIR", Directory.CreateTempSubdirectory("soltetor").FullName);
            var free = StartServer(false);
            Environment.SetEnvironmentVariable("SOLTETOR_CONFIG_URL", ConfigUrl(free));
            UpdateManager.UpdateConference();
            UpdateManager.UpdateExhibitors();
            return free;
        });

        public static int Port => port.Value;

        public static string ConfigUrl(int port) => "http://127.0.0.1:" + port + "/ConfigService.asmx";

        /// <summary>
        /// The system picks a free port for port 0; the probe releases it and the server is started
        /// there.
        /// </summary>
        public static int StartServer(bool primaryDown)
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var free = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            ConferenceServer.Program.Start(free, primaryDown);
            return free;
        }

        public static string Data(string name) => File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Data", name));
    }

    public abstract class WithEvent
    {
        protected WithEvent()
        {
            _ = Env.Port;
        }
    }
}
