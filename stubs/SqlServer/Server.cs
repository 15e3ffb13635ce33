// A stand-in for Microsoft SQL Server: listens on 127.0.0.1 at the port on its command line and speaks
// TDS to the program's SqlClient (pre-login without encryption, any login, SQL batches, sp_executesql
// with typed parameters, transactions, result sets, row counts and errors), handing each statement to
// Engine on the SQLite file named on its command line. A new file gets the schema script first.
// Usage: mono SqlServer.exe <port> <database file> [<schema script, default MwPharm.sql beside the exe>]
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

namespace SqlServer
{
    public class Server
    {
        readonly TcpListener listener;
        readonly string file;

        public int Port { get { return ((IPEndPoint)listener.LocalEndpoint).Port; } }

        public Server(int port, string file, string schema)
        {
            this.file = file;
            if (!File.Exists(file))
            {
                var e = new Engine(file);
                try
                {
                    e.Exec("BEGIN");
                    foreach (string batch in Regex.Split(File.ReadAllText(schema ?? Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MwPharm.sql")), @"^\s*GO\s*$", RegexOptions.Multiline | RegexOptions.IgnoreCase))
                        e.Run(batch, r => { });
                    e.Exec("COMMIT");
                    e.Close();
                }
                catch
                {
                    e.Close();
                    File.Delete(file);
                    throw;
                }
            }
            listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
        }

        public void Run()
        {
            while (true)
            {
                var client = listener.AcceptTcpClient();
                new Thread(() => new Session(client.GetStream(), file).Serve()) { IsBackground = true }.Start();
            }
        }

        static void Main(string[] args)
        {
            var server = new Server(int.Parse(args[0]), args[1], args.Length > 2 ? args[2] : null);
            Console.WriteLine("SQL Server stand-in on 127.0.0.1," + server.Port + ", database " + args[1]);
            server.Run();
        }
    }

    // One client connection
    class Session
    {
        static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };   // Latin1_General_CI_AS
        static readonly DateTime Epoch = new DateTime(1900, 1, 1);
        readonly Stream net;
        readonly string file;
        readonly MemoryStream o = new MemoryStream();
        Engine engine;
        int size = 4096, status = -1, command;
        long count;
        bool rpc;

        public Session(Stream net, string file) { this.net = net; this.file = file; }

        public void Serve()
        {
            byte type;
            byte[] m;
            try
            {
                while ((m = Read(out type)) != null)
                {
                    if (type == 0x12) PreLogin();
                    else if (type == 0x10) Login(m);
                    else Request(type, m, BitConverter.ToInt32(m, 0));
                    Send();
                }
            }
            catch (Exception) { }
            finally
            {
                if (engine != null) engine.Close();
                net.Close();
            }
        }

        byte[] Read(out byte type)
        {
            var m = new MemoryStream();
            var h = new byte[8];
            do
            {
                if (!Fill(h)) { type = 0; return null; }
                var b = new byte[(h[2] << 8 | h[3]) - 8];
                if (!Fill(b)) { type = 0; return null; }
                m.Write(b, 0, b.Length);
            } while ((h[1] & 1) == 0);
            type = h[0];
            return m.ToArray();
        }

        bool Fill(byte[] b)
        {
            for (int n = 0, k; n < b.Length; n += k)
                if ((k = net.Read(b, n, b.Length - n)) == 0) return false;
            return true;
        }

        void Send()
        {
            byte[] d = o.ToArray();
            o.SetLength(0);
            for (int n = 0, id = 1; n < d.Length; id++)
            {
                int k = Math.Min(size - 8, d.Length - n);
                net.Write(new byte[] { 4, (byte)(n + k == d.Length ? 1 : 0), (byte)((k + 8) >> 8), (byte)(k + 8), 0, 0, (byte)id, 0 }, 0, 8);
                net.Write(d, n, k);
                n += k;
            }
        }

        void B(params byte[] b) { o.Write(b, 0, b.Length); }
        void U16(int v) { B((byte)v, (byte)(v >> 8)); }
        void I32(int v) { B(BitConverter.GetBytes(v)); }
        void I64(long v) { B(BitConverter.GetBytes(v)); }
        void BVar(string s) { B((byte)s.Length); B(Encoding.Unicode.GetBytes(s)); }

        // A token with a two-byte length before its body
        void Tok(byte token, Action body)
        {
            B(token, 0, 0);
            long at = o.Position;
            body();
            long end = o.Position;
            o.Position = at - 2;
            U16((int)(end - at));
            o.Position = end;
        }

        void Env(byte type, string value, string old) { Tok(0xE3, () => { B(type); BVar(value); BVar(old); }); }
        void Done(byte token, int status, long count, int command = 0) { B(token); U16(status); U16(command); I64(count); }

        void PreLogin()
        {
            // VERSION 10.50.1600, ENCRYPTION not supported, INSTOPT, THREADID, MARS off
            B(0, 0, 26, 0, 6, 1, 0, 32, 0, 1, 2, 0, 33, 0, 1, 3, 0, 34, 0, 0, 4, 0, 34, 0, 1, 0xFF, 10, 50, 0x06, 0x40, 0, 0, 2, 0, 0);
        }

        void Login(byte[] m)
        {
            engine = new Engine(file);
            string db = Encoding.Unicode.GetString(m, BitConverter.ToUInt16(m, 68), BitConverter.ToUInt16(m, 70) * 2);
            // The login's database name is only echoed back; every connection uses the one SQLite
            // file, whereas SQL Server switches to the named database and fails the login if it
            // cannot open it.
            Env(1, db == "" ? "master" : db, "master");
            Tok(0xE3, () => { B(7, 5); B(Collation); B(0); });
            // TDS 7.3B, SQL Server 2008 R2 (10.50.1600)
            Tok(0xAD, () => { B(1, 0x73, 0x0B, 0x00, 0x03); BVar("Microsoft SQL Server"); B(10, 50, 0x06, 0x40); });
            string requested = BitConverter.ToInt32(m, 8).ToString();
            Env(4, requested, size.ToString());
            Done(0xFD, 0, 0);
            Send();
            size = int.Parse(requested);
        }

        void Request(byte type, byte[] m, int p)
        {
            rpc = type == 3;
            engine.Args.Clear();
            try
            {
                if (type == 1) engine.Run(Encoding.Unicode.GetString(m, p, m.Length - p), Emit);
                else if (type == 3) Rpc(m, p);
                else Transaction(BitConverter.ToUInt16(m, p));
                if (rpc) { Flush(true); B(0x79); I32(0); Done(0xFE, 0, 0); }
                else if (status >= 0) Flush(false);
                else Done(0xFD, 0, 0);
            }
            catch (Exception x)
            {
                Flush(true);
                // Every failure goes out as error 50000, severity 16, state 1; SQL Server gives
                // each condition its own number, so code checking SqlException.Number sees only
                // 50000 here.
                Tok(0xAA, () => { I32(50000); B(1, 16); U16(x.Message.Length); B(Encoding.Unicode.GetBytes(x.Message)); BVar("SqlServer"); BVar(""); I32(1); });
                Done((byte)(rpc ? 0xFE : 0xFD), 2, 0);
            }
        }

        // The DONE of the statement before goes out once it is known whether more follows
        void Flush(bool more)
        {
            if (status >= 0) Done((byte)(rpc ? 0xFF : 0xFD), status | (more ? 1 : 0), count, command);
            status = -1;
        }

        void Emit(Result r)
        {
            if (r == null) return;
            Flush(true);
            if (r.Names != null) Rows(r);
            status = r.Count >= 0 ? 0x10 : 0;
            command = r.Names != null ? 0xC1 : 0;   // SELECT counts are no rows affected
            count = Math.Max(r.Count, 0);
        }

        void Transaction(int request)
        {
            // 5 begin, 7 commit, 8 rollback; the descriptor is always 1
            engine.Exec(request == 5 ? "BEGIN" : request == 7 ? "COMMIT" : "ROLLBACK");
            if (request == 5) Tok(0xE3, () => { B(8, 8); I64(1); B(0); });
            else Tok(0xE3, () => { B((byte)(request + 2), 0, 8); I64(1); });
        }

        void Rows(Result r)
        {
            B(0x81);
            U16(r.Names.Length);
            for (int i = 0; i < r.Names.Length; i++)
            {
                I32(0);
                U16(1);
                char k = r.Kinds[i];
                // Text columns always go out as nvarchar(max), and other kinds as nullable float,
                // bit, datetime, int or, for any other letter, bigint, unlike SQL Server, which
                // describes each declared column type.
                if (k == 's') { B(0xE7, 0xFF, 0xFF); B(Collation); }
                else B(k == 'f' ? (byte)0x6D : k == 'x' ? (byte)0x68 : k == 'd' ? (byte)0x6F : (byte)0x26, (byte)(k == 'x' ? 1 : k == 'i' ? 4 : 8));
                BVar(r.Names[i]);
            }
            foreach (var row in r.Rows)
            {
                B(0xD1);
                for (int i = 0; i < row.Length; i++)
                {
                    object v = row[i];
                    char k = r.Kinds[i];
                    if (v is DBNull) { if (k == 's') I64(-1); else B(0); }
                    else if (k == 'i') { B(4); I32(Convert.ToInt32(v)); }
                    else if (k == 'f') { B(8); B(BitConverter.GetBytes(Convert.ToDouble(v))); }
                    else if (k == 'x') B(1, (byte)(Convert.ToBoolean(v) ? 1 : 0));
                    else if (k == 'd')
                    {
                        var d = v is DateTime ? (DateTime)v : DateTime.Parse(v.ToString(), System.Globalization.CultureInfo.InvariantCulture);
                        B(8);
                        I32((d.Date - Epoch).Days);
                        I32((int)Math.Round(d.TimeOfDay.TotalMilliseconds * 0.3));
                    }
                    else
                    {
                        var u = Encoding.Unicode.GetBytes(Convert.ToString(v, System.Globalization.CultureInfo.InvariantCulture));
                        I64(u.Length);
                        if (u.Length > 0) { I32(u.Length); B(u); }
                        I32(0);
                    }
                }
            }
        }

        // sp_executesql: the statement, its declarations, then the values by name
        void Rpc(byte[] m, int p)
        {
            int n = BitConverter.ToUInt16(m, p);
            string name = n == 0xFFFF ? (BitConverter.ToUInt16(m, p + 2) == 10 ? "sp_executesql" : "") : Encoding.Unicode.GetString(m, p + 2, n * 2);
            p += (n == 0xFFFF ? 4 : 2 + n * 2) + 2;
            // Only sp_executesql, by name or by procedure ID 10, runs here; SQL Server would run
            // any existing procedure.
            if (!name.EndsWith("sp_executesql", StringComparison.OrdinalIgnoreCase)) throw new Exception("Could not find stored procedure '" + name + "'.");
            var values = new List<object>();
            while (p < m.Length)
            {
                string arg = Encoding.Unicode.GetString(m, p + 1, m[p] * 2);
                p += 2 + m[p] * 2;
                object v = Value(m, ref p);
                if (values.Count >= 2) engine.Args[arg.StartsWith("@") ? arg : "@" + arg] = v;
                values.Add(v);
            }
            engine.Run((string)values[0], Emit);
        }

        static object Value(byte[] m, ref int p)
        {
            byte t = m[p++];
            if (t == 0xE7 || t == 0xA7 || t == 0xEF || t == 0xAF)
            {
                bool max = BitConverter.ToUInt16(m, p) == 0xFFFF;
                p += 7;
                var s = new MemoryStream();
                long len = max ? BitConverter.ToInt64(m, p) : BitConverter.ToUInt16(m, p);
                p += max ? 8 : 2;
                if (len == (max ? -1 : 0xFFFF)) return DBNull.Value;
                for (int k = max ? BitConverter.ToInt32(m, p) : (int)len; k > 0; k = max ? BitConverter.ToInt32(m, p) : 0)
                {
                    if (max) p += 4;
                    s.Write(m, p, k);
                    p += k;
                }
                if (max) p += 4;
                // varchar and text parameters are decoded as code page 1252 whatever collation
                // came with them, unlike SQL Server.
                return (t == 0xE7 || t == 0xEF ? Encoding.Unicode : Encoding.GetEncoding(1252)).GetString(s.ToArray());
            }
            // Decimal, money, binary, GUID and the newer date types give an error here, though SQL
            // Server accepts them.
            if (t != 0x26 && t != 0x68 && t != 0x6D && t != 0x6F) throw new Exception("Parameter type 0x" + t.ToString("X2") + " is not supported.");
            int n = m[p + 1];
            p += 2 + n;
            if (n == 0) return DBNull.Value;
            int at = p - n;
            if (t == 0x68) return m[at] != 0;
            if (t == 0x6D) return n == 4 ? BitConverter.ToSingle(m, at) : BitConverter.ToDouble(m, at);
            if (t == 0x6F) return Epoch.AddDays(BitConverter.ToInt32(m, at)).AddMilliseconds(Math.Round(BitConverter.ToUInt32(m, at + 4) / 0.3));
            return n == 1 ? m[at] : n == 2 ? BitConverter.ToInt16(m, at) : n == 4 ? BitConverter.ToInt32(m, at) : (object)BitConverter.ToInt64(m, at);
        }
    }
}
