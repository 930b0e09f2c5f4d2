// Stand-in for SQL Server, for this machine, which cannot run SQL Server. It speaks enough TDS
// for System.Data.SqlClient and keeps the data in a SQLite file (Mono.Data.Sqlite).
//
//   mono SqlServerStandIn.exe --config <program .config> --db <sqlite file> --sql <folder of .sql> [--port N]
//
// The port comes from the appSettings "ConnectionString" (Data Source=127.0.0.1,PORT) unless
// --port is given. A missing database file is created by running the folder's .sql files in
// name order, split into batches at lines that hold only GO.
using System;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Xml.Linq;

namespace SqlServerStandIn
{
    static class Program
    {
        static int Main(string[] args)
        {
            string config = null, db = null, sqlDir = null;
            int port = 0;
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                switch (args[i])
                {
                    case "--config": config = args[i + 1]; break;
                    case "--db": db = args[i + 1]; break;
                    case "--sql": sqlDir = args[i + 1]; break;
                    case "--port": port = int.Parse(args[i + 1]); break;
                    default: return Usage();
                }
            }
            if (db == null || (port == 0 && config == null)) return Usage();
            if (port == 0) port = PortFromConfig(config);

            SqliteFunctions.Register();
            db = Path.GetFullPath(db);
            if (!File.Exists(db))
            {
                try { CreateDatabase(db, sqlDir); }
                catch (Exception e)
                {
                    foreach (string f in new[] { db, db + "-wal", db + "-shm", db + "-journal" })
                        if (File.Exists(f)) File.Delete(f);
                    Console.Error.WriteLine("creating " + db + " failed: " + e.Message);
                    return 1;
                }
            }
            using (var ex = new Executor(db)) ex.NonQuery("PRAGMA journal_mode=WAL");   // readers do not block writers

            var listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Console.WriteLine("listening on 127.0.0.1:" + port);
            Console.Out.Flush();
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                client.NoDelay = true;
                new Thread(() => new Session(client, db).Run()) { IsBackground = true }.Start();
            }
        }

        static int Usage()
        {
            Console.Error.WriteLine("usage: SqlServerStandIn.exe --config <file.config> --db <sqlite file> --sql <folder> [--port N]");
            return 2;
        }

        /// <summary>Port named by Data Source in the appSettings key ConnectionString (1433 if none).</summary>
        static int PortFromConfig(string path)
        {
            string cs = XDocument.Load(path).Descendants("appSettings").Elements("add")
                .Where(e => (string)e.Attribute("key") == "ConnectionString")
                .Select(e => (string)e.Attribute("value")).FirstOrDefault();
            if (cs == null) throw new InvalidOperationException("no appSettings ConnectionString in " + path);
            string ds = new SqlConnectionStringBuilder(cs).DataSource;
            int comma = ds.LastIndexOf(',');
            return comma < 0 ? 1433 : int.Parse(ds.Substring(comma + 1).Trim());
        }

        static void CreateDatabase(string db, string sqlDir)
        {
            if (sqlDir == null) throw new InvalidOperationException("--sql is needed to create the database");
            using (var ex = new Executor(db))
            {
                ex.NonQuery("BEGIN");
                foreach (string file in Directory.GetFiles(sqlDir, "*.sql").OrderBy(f => f, StringComparer.Ordinal))
                    foreach (string batch in Rewriter.Batches(File.ReadAllText(file)))
                        foreach (string stmt in Rewriter.Statements(batch))
                        {
                            try { ex.Execute(stmt, null); }
                            catch (Exception e) { throw new Exception(Path.GetFileName(file) + ": " + e.Message + "\n" + stmt, e); }
                        }
                ex.NonQuery("COMMIT");
            }
            Console.WriteLine("created " + db + " from " + sqlDir);
        }
    }
}
