// Stand-in for SQL Server (this machine cannot run SQL Server): one client connection, on its own
// thread with its own SQLite connection. Handles PRELOGIN, LOGIN7, SQL batches, RPC calls to
// sp_executesql, transaction-manager requests and attention.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net.Sockets;
using System.Text.RegularExpressions;

namespace SqlServerStandIn
{
    sealed class Session
    {
        const byte SqlBatch = 0x01, Rpc = 0x03, Reply = 0x04, Attention = 0x06, TransactionManager = 0x0E, Login7 = 0x10, PreLogin = 0x12;

        readonly TcpClient client;
        readonly string dbPath;
        PacketStream tds;
        Executor ex;
        long transaction;   // descriptor of the open transaction, 0 when none

        public Session(TcpClient client, string dbPath)
        {
            this.client = client;
            this.dbPath = dbPath;
        }

        public void Run()
        {
            try
            {
                using (client)
                {
                    tds = new PacketStream(client.GetStream());
                    byte type;
                    bool reset;
                    byte[] msg;
                    while ((msg = tds.Read(out type, out reset)) != null)
                    {
                        var w = new TokenWriter();
                        if (reset && ex != null)
                        {
                            // A reset only rolls back an open transaction. Temporary tables and
                            // other state on the SQLite connection survive, whereas SQL Server's
                            // connection reset drops them.
                            if (transaction != 0) { TryNonQuery("ROLLBACK"); transaction = 0; }
                            w.EnvChange(18, new byte[0], new byte[0]);
                        }
                        switch (type)
                        {
                            case PreLogin: tds.Write(Reply, PreLoginReply()); continue;
                            case Login7: Login(msg, w); break;
                            case SqlBatch: Guard(w, TokenWriter.DONE, () => Batch(msg, w)); break;
                            case Rpc: Guard(w, TokenWriter.DONEPROC, () => RpcCall(msg, w)); break;
                            case TransactionManager: Guard(w, TokenWriter.DONE, () => Transaction(msg, w)); break;
                            case Attention: w.Done(TokenWriter.DONE, TokenWriter.ATTN, 0, 0); break;
                            default: w.Error(50000, 20, "unsupported TDS message type " + type); w.Done(TokenWriter.DONE, TokenWriter.ERROR, 0, 0); break;
                        }
                        tds.Write(Reply, w.ToArray());
                    }
                }
            }
            catch (IOException) { }
            catch (ObjectDisposedException) { }
            catch (Exception e) { Console.Error.WriteLine("session: " + e); }
            finally { if (ex != null) ex.Dispose(); }
        }

        /// <summary>Runs a request; a failure that escapes it still reaches the client as an error.</summary>
        static void Guard(TokenWriter w, byte doneToken, Action request)
        {
            try { request(); }
            catch (Exception e)
            {
                w.Error(50000, 16, e.Message);
                w.Done(doneToken, TokenWriter.ERROR, 0, 0);
            }
        }

        static byte[] PreLoginReply()
        {
            // VERSION, ENCRYPTION (not supported), INSTOPT, MARS (off), terminator; then their data.
            return new byte[]
            {
                0x00, 0, 21, 0, 6,
                0x01, 0, 27, 0, 1,
                0x02, 0, 28, 0, 1,
                0x04, 0, 29, 0, 1,
                0xFF,
                11, 0, 0, 0, 0, 0,
                0x02,
                0x00,
                0x00,
            };
        }

        void Login(byte[] msg, TokenWriter w)
        {
            // Only the database name is read from LOGIN7. The user name and password are never
            // checked, and any database name is acknowledged against the one SQLite file. SQL
            // Server rejects bad credentials or an unknown database.
            var r = new RequestReader(msg, 68);
            int offset = r.U16(), chars = r.U16();
            string database = chars > 0 ? new RequestReader(msg, offset).Unicode(chars) : "master";
            if (ex == null) ex = new Executor(dbPath);
            w.EnvChange(1, database, "master");
            w.EnvChange(7, TokenWriter.Collation, new byte[0]);
            w.LoginAck();
            string size = PacketStream.PacketSize.ToString(CultureInfo.InvariantCulture);
            w.EnvChange(4, size, size);
            w.Done(TokenWriter.DONE, 0, 0, 0);
        }

        void Batch(byte[] msg, TokenWriter w)
        {
            var r = new RequestReader(msg);
            r.SkipAllHeaders();
            string sql = r.Unicode((msg.Length - r.Pos) / 2);
            Run(w, sql, null, TokenWriter.DONE);
            if (w.Empty) w.Done(TokenWriter.DONE, 0, 0, 0);
        }

        void RpcCall(byte[] msg, TokenWriter w)
        {
            var r = new RequestReader(msg);
            r.SkipAllHeaders();
            while (r.More)
            {
                int nameLen = r.U16();
                string proc = nameLen == 0xFFFF ? (r.U16() == 10 ? "sp_executesql" : "#proc") : r.Unicode(nameLen);
                r.U16();   // option flags
                var values = new List<object>();
                var prms = new Dictionary<string, object>();
                while (r.More && r.Peek() != 0x80 && r.Peek() != 0xFF)
                {
                    string name = r.BVarchar();
                    // The status flags are skipped, so output parameters are never sent back,
                    // whereas SQL Server returns their values after the call.
                    r.U8();   // status flags
                    object v = ToSqlite(r.TypedValue());
                    values.Add(v);
                    if (name.Length > 0) prms[name.ToLowerInvariant()] = v;
                }
                if (r.More) r.U8();   // batch separator
                proc = Regex.Replace(proc, @"^(\[?dbo\]?\.)|\[|\]", "", RegexOptions.IgnoreCase);
                // Any procedure other than sp_executesql with a text first value gets error 2812.
                // SQL Server runs stored procedures and its other system procedures.
                if (!proc.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase) || values.Count == 0 || !(values[0] is string))
                {
                    w.Error(2812, 16, "Could not find stored procedure '" + proc + "'.");
                    w.Done(TokenWriter.DONEPROC, TokenWriter.ERROR | TokenWriter.MORE, 0, 0);
                    continue;
                }
                prms.Remove("@stmt");
                prms.Remove("@params");
                bool ok = Run(w, (string)values[0], prms, TokenWriter.DONEINPROC);
                w.ReturnStatus(ok ? 0 : -6);
                w.Done(TokenWriter.DONEPROC, (ushort)(TokenWriter.MORE | (ok ? 0 : TokenWriter.ERROR)), 0, 0);
            }
        }

        /// <summary>Parameter values in the form the SQLite file keeps them.</summary>
        static object ToSqlite(object v)
        {
            if (v is Guid g) return g.ToString("D").ToUpperInvariant();
            if (v is bool b) return b ? 1L : 0L;
            if (v is DateTime d) return d.ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture);
            if (v is float f) return (double)f;
            if (v is byte || v is short || v is int) return Convert.ToInt64(v);
            return v ?? DBNull.Value;
        }

        /// <summary>Runs the statements of a batch and writes their results; false after an error.</summary>
        bool Run(TokenWriter w, string sql, IDictionary<string, object> prms, byte doneToken)
        {
            foreach (string stmt in Rewriter.Statements(sql))
            {
                Result res;
                try { res = ex.Execute(stmt, prms); }
                catch (Exception e)
                {
                    w.Error(ErrorNumber(e.Message), 16, Regex.Replace(e.Message, @"^SQLite error\s*|\s*[\r\n]+\s*", " ").Trim());
                    w.Done(doneToken, TokenWriter.ERROR | TokenWriter.MORE, 0, 0);
                    // The batch stops at the first failing statement. In SQL Server,
                    // statement-level errors such as a constraint violation still let the rest of
                    // the batch run.
                    return false;
                }
                ushort cmd = CurCmd(Rewriter.Verb(stmt));
                if (res.Columns != null)
                {
                    w.ColMetadata(res);
                    foreach (object[] row in res.Rows) w.Row(res, row);
                }
                if (res.Count >= 0) w.Done(doneToken, TokenWriter.MORE | TokenWriter.COUNT, cmd, res.Count);
                else w.Done(doneToken, TokenWriter.MORE, cmd, 0);
            }
            return true;
        }

        static ushort CurCmd(string verb)
        {
            switch (verb)
            {
                case "SELECT": case "WITH": case "VALUES": case "PRAGMA": return 0xC1;
                case "INSERT": return 0xC3;
                case "DELETE": return 0xC4;
                case "UPDATE": return 0xC5;
                default: return 0;
            }
        }

        static int ErrorNumber(string message)
        {
            if (message.Contains("UNIQUE constraint")) return 2627;
            if (message.Contains("NOT NULL constraint")) return 515;
            if (message.Contains("no such table")) return 208;
            if (message.Contains("no such column")) return 207;
            if (message.Contains("syntax error")) return 102;
            // Locked and busy errors get 1205, SQL Server's deadlock-victim number. SQL Server
            // rolls back a deadlock victim's transaction, but nothing here rolls back the open
            // transaction.
            if (message.Contains("locked") || message.Contains("busy")) return 1205;
            return 50000;
        }

        void Transaction(byte[] msg, TokenWriter w)
        {
            var r = new RequestReader(msg);
            r.SkipAllHeaders();
            int request = r.U16();
            switch (request)
            {
                case 5:   // begin
                    Begin(w, r.U8());
                    r.BVarchar();
                    break;
                case 7:   // commit
                case 8:   // rollback
                {
                    string name = r.BVarchar();
                    byte flags = r.More ? r.U8() : (byte)0;
                    if (request == 8 && name.Length > 0 && transaction != 0)
                        ex.NonQuery("ROLLBACK TO \"" + name.Replace("\"", "\"\"") + "\"");
                    else
                    {
                        if (transaction == 0) throw new InvalidOperationException("there is no open transaction");
                        ex.NonQuery(request == 7 ? "COMMIT" : "ROLLBACK");
                        w.EnvChange((byte)(request == 7 ? 10 : 9), new byte[0], Descriptor(transaction));
                        transaction = 0;
                    }
                    if ((flags & 1) != 0) Begin(w, r.U8());
                    break;
                }
                case 9:   // save
                    ex.NonQuery("SAVEPOINT \"" + r.BVarchar().Replace("\"", "\"\"") + "\"");
                    break;
                default:
                    throw new NotSupportedException("transaction request " + request + " is not supported by the stand-in");
            }
            w.Done(TokenWriter.DONE, 0, 0, 0);
        }

        static long transactions;

        /// <summary>Serializable and repeatable read take the write lock at once, as SQL Server's range locks would.</summary>
        void Begin(TokenWriter w, byte isolation)
        {
            if (transaction != 0) throw new InvalidOperationException("a transaction is already open on this connection");
            ex.NonQuery(isolation >= 3 ? "BEGIN IMMEDIATE" : "BEGIN");
            transaction = System.Threading.Interlocked.Increment(ref transactions);
            w.EnvChange(8, Descriptor(transaction), new byte[0]);
        }

        static byte[] Descriptor(long id) { return BitConverter.GetBytes(id); }

        void TryNonQuery(string sql)
        {
            try { ex.NonQuery(sql); } catch (Exception) { }
        }
    }
}
