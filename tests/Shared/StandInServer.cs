// Test fixture for the SQL Server stand-in (this machine cannot run SQL Server): starts
// bin/stubs/SqlServerStandIn.exe on a free loopback port with a fresh SQLite file built from
// src/SQLDBProvider/Database/*.sql, and stops it on Dispose. Self-contained so that other test
// projects can link or copy this file; use it as an xunit class fixture.
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;

namespace SqlServerStandIn.Tests
{
    public sealed class StandInServer : IDisposable
    {
        readonly Process process;
        readonly string tempDir;

        public int Port { get; }
        public string DatabaseFile { get; }
        public string ConnectionString { get; }

        public StandInServer()
        {
            // CodeBase, not Location: test runners may run a shadow copy from a temp folder.
            string here = Path.GetDirectoryName(new Uri(typeof(StandInServer).Assembly.CodeBase).LocalPath);
            string exe = FindUp(here, "stubs/SqlServerStandIn.exe", "bin/stubs/SqlServerStandIn.exe");
            string sql = FindUp(here, "src/SQLDBProvider/Database", "Database");
            tempDir = Path.Combine(Path.GetTempPath(), "standin-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(tempDir);
            DatabaseFile = Path.Combine(tempDir, "welvaLix.db");
            Port = FreePort();
            ConnectionString = "Data Source=127.0.0.1," + Port + ";Initial Catalog=welvaLix;User ID=sa;Password=welvaLix;";

            string args = "--port " + Port + " --db \"" + DatabaseFile + "\" --sql \"" + sql + "\"";
            bool mono = Type.GetType("Mono.Runtime") != null;
            process = Process.Start(new ProcessStartInfo
            {
                FileName = mono ? "mono" : exe,
                Arguments = mono ? "\"" + exe + "\" " + args : args,
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            });
            Task<string> stderr = process.StandardError.ReadToEndAsync();
            Task<bool> ready = Task.Run(() =>
            {
                for (string line; (line = process.StandardOutput.ReadLine()) != null;)
                    if (line.StartsWith("listening on ")) return true;
                return false;
            });
            if (!ready.Wait(TimeSpan.FromSeconds(60)) || !ready.Result)
            {
                Dispose();
                throw new InvalidOperationException("the SQL Server stand-in did not start: " + (stderr.Wait(1000) ? stderr.Result : ""));
            }
            // Keep draining stdout so the stand-in never blocks on a full pipe.
            Task.Run(() => { while (process.StandardOutput.ReadLine() != null) { } });
        }

        public void Dispose()
        {
            try { if (!process.HasExited) process.Kill(); process.WaitForExit(10000); } catch (InvalidOperationException) { }
            process.Dispose();
            try { Directory.Delete(tempDir, true); } catch (IOException) { }
        }

        static int FreePort()
        {
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        /// <summary>First of the relative paths that exists in the start folder or one of its parents.</summary>
        static string FindUp(string start, params string[] relative)
        {
            foreach (string rel in relative)
                for (string d = start; d != null; d = Path.GetDirectoryName(d))
                {
                    string p = Path.Combine(d, rel.Replace('/', Path.DirectorySeparatorChar));
                    if (File.Exists(p) || Directory.Exists(p)) return Path.GetFullPath(p);
                }
            throw new FileNotFoundException("not found above " + start + ": " + string.Join(", ", relative));
        }
    }
}
