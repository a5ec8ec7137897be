// Part of the SQL Server stand-in: one client connection. Reads TDS messages (pre-login, login7, SQL batch, RPC,
// transaction manager request, attention) and answers each with one tabular-result message.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

namespace SqlServer
{
    class TdsSession
    {
        static int nextSpid = 50;
        readonly TcpClient client;
        readonly NetworkStream ns;
        readonly int spid = Interlocked.Increment(ref nextSpid);
        int packetSize = 4096;
        TSqlBatch sql;

        public TdsSession(TcpClient client) { this.client = client; ns = client.GetStream(); }

        public void Run()
        {
            try
            {
                while (true)
                {
                    byte[] msg = Read(out int type, out int status);
                    if (msg == null) return;
                    if (type == 0x12) { Send(PreLogin()); continue; }
                    var w = new TokenWriter();
                    try { Handle(type, status, msg, w); }
                    catch (Exception e) when (!(e is IOException))
                    {
                        w.Error(e is SqlError se ? se.Number : 50000, e.Message);
                        w.Done(0xFD, 0x02, 0, 0);
                    }
                    Send(w.Finish());
                    if (type == 0x10 && sql == null) return;   // failed login
                }
            }
            catch (IOException) { }
            catch (Exception e) { Console.Error.WriteLine(e); }
            finally { sql?.Cn.Dispose(); client.Close(); }
        }

        void Handle(int type, int status, byte[] msg, TokenWriter w)
        {
            if (type == 0x10) { Login(msg, w); return; }
            if (type == 0x06) { w.Done(0xFD, 0x20, 0, 0); return; }   // attention: nothing is left running
            if (sql == null) throw new SqlError(18456, "Login failed: no login7 message came first.");
            // Only an open transaction is rolled back. SQL Server's connection reset also drops
            // temporary objects and restores the session's settings.
            if ((status & 0x18) != 0)   // RESETCONNECTION: a pooled connection is handed out again
            {
                if (sql.InTran) sql.End(false, null);
                w.EnvChange(18, new byte[0], new byte[0]);
            }
            int pos = msg.Length >= 4 ? BitConverter.ToInt32(msg, 0) : 0;   // ALL_HEADERS (transaction descriptor), skipped
            if (pos < 4 || pos > msg.Length) pos = 0;
            var r = new BinaryReader(new MemoryStream(msg, pos, msg.Length - pos));
            switch (type)
            {
                case 0x01: sql.Run(Encoding.Unicode.GetString(msg, pos, msg.Length - pos), null, w); break;
                case 0x03: Rpc(r, w); break;
                case 0x0E: Transaction(r, w); break;
                default: throw new SqlError(50000, "TDS message type 0x" + type.ToString("X2") + " is not handled by this stand-in.");
            }
        }

        /// <summary>
        /// Encryption is always declined and MARS is always off, whatever the client asks. SQL
        /// Server negotiates both from the client's pre-login.
        /// </summary>
        static byte[] PreLogin()
        {
            // VERSION, ENCRYPTION = not supported, INSTOPT = ok, THREADID (empty), MARS = off
            var opts = new[] { new byte[] { 11, 0, 0x0C, 0x38, 0, 0 }, new byte[] { 2 }, new byte[] { 0 }, new byte[0], new byte[] { 0 } };
            var ms = new MemoryStream();
            int off = opts.Length * 5 + 1;
            for (int i = 0; i < opts.Length; i++)
            {
                ms.Write(new[] { (byte)i, (byte)(off >> 8), (byte)off, (byte)0, (byte)opts[i].Length }, 0, 5);
                off += opts[i].Length;
            }
            ms.WriteByte(0xFF);
            foreach (var o in opts) ms.Write(o, 0, o.Length);
            return ms.ToArray();
        }

        void Login(byte[] b, TokenWriter w)
        {
            int size = BitConverter.ToInt32(b, 8);
            string Str(int at) => Encoding.Unicode.GetString(b, BitConverter.ToUInt16(b, at), 2 * BitConverter.ToUInt16(b, at + 2));
            // No password is read or checked, so any login name is accepted and recorded, unlike
            // SQL Server, which authenticates it.
            string user = Str(40), db = Str(68);
            if (db == "") db = "master";
            if (!Regex.IsMatch(db, @"^[\w\-.]+$")) throw new SqlError(4060, "Cannot open database \"" + db + "\" requested by the login. The login failed.");
            sql = new TSqlBatch(Program.OpenDatabase(db), db);
            lock (Program.Logins) if (!Program.Logins.Exists(l => l[0] == user && l[1] == db)) Program.Logins.Add(new[] { user, db });
            w.EnvChange(1, db, "master");
            w.EnvChange(7, TokenWriter.Collation, new byte[0]);
            w.EnvChange(2, "us_english", "");
            if (size >= 512 && size <= 32767) packetSize = size;
            w.EnvChange(4, packetSize.ToString(), "4096");
            // TDS 7.4 is acknowledged whatever version the client's login offered. SQL Server
            // answers with the version both sides support.
            w.LoginAck(0x74000004);   // TDS 7.4
            w.Done(0xFD, 0, 0, 0);
        }

        // RPC: sp_executesql (procedure id 10) with the statement, the parameter list and the parameters, as SqlCommand sends it.
        void Rpc(BinaryReader r, TokenWriter w)
        {
            var s = r.BaseStream;
            ushort nameLen = r.ReadUInt16();
            string proc = nameLen == 0xFFFF ? "#" + r.ReadUInt16() : Encoding.Unicode.GetString(r.ReadBytes(2 * nameLen));
            // Only sp_executesql, named by its procedure id, is run. Named procedures and other
            // ids give error 2812, where SQL Server would run them.
            if (proc != "#10") throw new SqlError(2812, "Could not find stored procedure '" + proc + "'.");
            r.ReadUInt16();   // option flags
            var args = new List<KeyValuePair<string, object>>();
            while (s.Position < s.Length)
            {
                string name = Encoding.Unicode.GetString(r.ReadBytes(2 * r.ReadByte()));
                r.ReadByte();   // status flags
                args.Add(new KeyValuePair<string, object>(name, TdsValues.Read(r)));
            }
            var prms = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            for (int i = 2; i < args.Count; i++) prms[args[i].Key] = args[i].Value;
            sql.Run((string)args[0].Value, prms, w, true);
            w.ReturnStatus(0);
            w.Done(0xFE, 0, 0, 0);
        }

        // Transaction manager request: begin (5), commit (7), rollback (8), as SqlTransaction sends them.
        void Transaction(BinaryReader r, TokenWriter w)
        {
            ushort kind = r.ReadUInt16();
            if (kind == 5) sql.Begin(w);
            else if (kind == 7 || kind == 8) sql.End(kind == 7, w);
            else throw new SqlError(50000, "Transaction request " + kind + " is not handled by this stand-in.");
            w.Done(0xFD, 0, 0, 0);
        }

        byte[] Read(out int type, out int status)
        {
            var body = new MemoryStream();
            type = status = -1;
            while (true)
            {
                byte[] h = ReadExact(8);
                if (h == null) return null;
                if (type < 0) { type = h[0]; status = h[1]; }
                byte[] b = ReadExact(((h[2] << 8) | h[3]) - 8);
                if (b == null) return null;
                body.Write(b, 0, b.Length);
                if ((h[1] & 1) != 0) return body.ToArray();
            }
        }

        byte[] ReadExact(int n)
        {
            var b = new byte[n];
            for (int got = 0, k; got < n; got += k)
                if ((k = ns.Read(b, got, n - got)) <= 0) return null;
            return b;
        }

        void Send(byte[] data)
        {
            int max = packetSize - 8;
            byte id = 1;
            for (int off = 0; ; off += max)
            {
                int n = Math.Min(max, data.Length - off);
                bool last = off + n >= data.Length;
                var p = new byte[n + 8];
                p[0] = 4; p[1] = (byte)(last ? 1 : 0);
                p[2] = (byte)((n + 8) >> 8); p[3] = (byte)(n + 8);
                p[4] = (byte)(spid >> 8); p[5] = (byte)spid; p[6] = id++;
                Buffer.BlockCopy(data, off, p, 8, n);
                ns.Write(p, 0, p.Length);
                if (last) return;
            }
        }
    }
}
