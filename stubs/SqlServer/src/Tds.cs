// Part of the SQL Server stand-in: the TDS tokens it writes (result sets, row counts, errors, environment changes)
// and the typed values it reads from RPC parameters, as laid down in [MS-TDS].
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace SqlServer
{
    // A result column: its TDS type, chosen from the SQLite declared type, else from the values.
    class Column
    {
        public string Name;
        public byte Type;      // 0x26 INTN, 0x68 BITN, 0x6D FLTN, 0x6A DECIMALN, 0x6F DATETIMN, 0xE7 NVARCHAR, 0xA5 BIGVARBINARY
        public int Len;        // bytes; 0xFFFF = (max), sent in PLP chunks
        public byte Prec, Scale;
        static readonly Regex dateLike = new Regex(@"^\d{4}-\d\d-\d\d( \d\d:\d\d(:\d\d(\.\d+)?)?)?$");

        public static Column From(string name, string decl, List<object> values)
        {
            var c = new Column { Name = name };
            var nn = values.Where(v => v != null).ToList();
            string d = decl.ToLowerInvariant();
            var size = Regex.Match(d, @"\(\s*(-?\d+)\s*(?:,\s*(\d+)\s*)?\)");
            int n = size.Success ? int.Parse(size.Groups[1].Value) : 0;
            bool fromValues = decl == "" || decl == "INTEGER" || decl == "REAL" || decl == "TEXT" || decl == "BLOB" || decl == "NUMERIC";
            if (fromValues)
                d = nn.Count == 0 ? "nvarchar" : nn.All(v => v is long) ? (nn.All(v => (long)v == (int)(long)v) ? "int" : "bigint")
                    : nn.All(v => v is long || v is double) ? "float" : nn.All(v => v is byte[]) ? "varbinary"
                    : nn.All(v => v is string s && dateLike.IsMatch(s)) ? "datetime" : "nvarchar";
            if (d.Contains("bigint")) { c.Type = 0x26; c.Len = 8; }
            else if (d.Contains("int")) { c.Type = 0x26; c.Len = 4; }
            else if (d.StartsWith("bit")) { c.Type = 0x68; c.Len = 1; }
            else if (Regex.IsMatch(d, "^(decimal|numeric)"))
            {
                c.Type = 0x6A; c.Len = 17;
                c.Prec = (byte)(size.Success ? n : 18);
                c.Scale = (byte)(size.Groups[2].Success ? int.Parse(size.Groups[2].Value) : 0);
            }
            else if (Regex.IsMatch(d, "^(float|real|double)")) { c.Type = 0x6D; c.Len = 8; }
            else if (Regex.IsMatch(d, "date|time")) { c.Type = 0x6F; c.Len = 8; }
            else if (d.Contains("binary"))
            {
                c.Type = 0xA5;
                int need = nn.Select(v => ((byte[])c.Convert(v)).Length).DefaultIfEmpty(0).Max();
                c.Len = n < 0 || Math.Max(n, need) > 8000 ? 0xFFFF : Math.Max(1, Math.Max(n, need));
            }
            else
            {
                c.Type = 0xE7;
                int need = nn.Select(v => ((string)c.Convert(v)).Length).DefaultIfEmpty(0).Max();
                int chars = Math.Max(size.Success ? n : 4000, need);
                c.Len = n < 0 || chars > 4000 ? 0xFFFF : Math.Max(1, chars) * 2;
            }
            return c;
        }

        // The value as the CLR type this column writes.
        public object Convert(object v)
        {
            if (v == null || v is DBNull) return null;
            var inv = CultureInfo.InvariantCulture;
            switch (Type)
            {
                case 0x26: return System.Convert.ToInt64(v is string s0 ? decimal.Parse(s0, inv) : v, inv);
                case 0x68: return v is string s1 ? s1 == "1" || s1.Equals("true", StringComparison.OrdinalIgnoreCase) : System.Convert.ToBoolean(v, inv);
                case 0x6D: return System.Convert.ToDouble(v, inv);
                case 0x6A: return System.Convert.ToDecimal(v, inv);
                case 0x6F: return v is DateTime ? v : DateTime.Parse((string)v, inv);
                case 0xA5: return v as byte[] ?? Encoding.UTF8.GetBytes(System.Convert.ToString(v, inv));
                default:
                    return v is DateTime dt ? dt.ToString("yyyy-MM-dd HH:mm:ss.fff", inv) : v is double dd ? dd.ToString("R", inv)
                        : v is byte[] b ? Encoding.UTF8.GetString(b) : System.Convert.ToString(v, inv);
            }
        }
    }

    class TokenWriter
    {
        /// <summary>
        /// SQL Server reports each column's own collation, but this stub sends this one fixed
        /// collation for every nvarchar column and for the login's collation change.
        /// </summary>
        public static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };   // SQL_Latin1_General_CP1_CI_AS
        static readonly DateTime epoch = new DateTime(1900, 1, 1);
        readonly MemoryStream ms = new MemoryStream();
        readonly BinaryWriter w;
        int lastDone = -1;
        const string Server = "SQLSERVERSTUB";

        public TokenWriter() { w = new BinaryWriter(ms); }

        void BVarChar(string s) { w.Write((byte)s.Length); w.Write(Encoding.Unicode.GetBytes(s)); }

        public void Done(int token, int status, int curCmd, long count)
        {
            w.Write((byte)token);
            lastDone = (int)ms.Position;
            w.Write((ushort)(status | 0x01));   // DONE_MORE, cleared on the last one by Finish
            w.Write((ushort)curCmd);
            w.Write(count);
        }

        public void Error(int number, string msg)
        {
            w.Write((byte)0xAA);
            w.Write((ushort)(4 + 1 + 1 + 2 + msg.Length * 2 + 1 + 2 * Server.Length + 1 + 4));
            w.Write(number); w.Write((byte)1); w.Write((byte)16);   // state 1, severity 16
            w.Write((ushort)msg.Length); w.Write(Encoding.Unicode.GetBytes(msg));
            BVarChar(Server); BVarChar(""); w.Write(1);
        }

        public void EnvChange(int type, string newValue, string oldValue)
        {
            w.Write((byte)0xE3); w.Write((ushort)(3 + 2 * (newValue.Length + oldValue.Length)));
            w.Write((byte)type); BVarChar(newValue); BVarChar(oldValue);
        }

        public void EnvChange(int type, byte[] newValue, byte[] oldValue)
        {
            w.Write((byte)0xE3); w.Write((ushort)(3 + newValue.Length + oldValue.Length));
            w.Write((byte)type); w.Write((byte)newValue.Length); w.Write(newValue); w.Write((byte)oldValue.Length); w.Write(oldValue);
        }

        public void LoginAck(uint tdsVersion)
        {
            const string prog = "Microsoft SQL Server";
            w.Write((byte)0xAD); w.Write((ushort)(1 + 4 + 1 + prog.Length * 2 + 4));
            w.Write((byte)1);
            w.Write(new[] { (byte)(tdsVersion >> 24), (byte)(tdsVersion >> 16), (byte)(tdsVersion >> 8), (byte)tdsVersion });
            BVarChar(prog);
            w.Write(new byte[] { 11, 0, 0x0C, 0x38 });
        }

        public void ReturnStatus(int value) { w.Write((byte)0x79); w.Write(value); }

        public void ColMetadata(Column[] cols)
        {
            w.Write((byte)0x81); w.Write((ushort)cols.Length);
            foreach (var c in cols)
            {
                // Every column is reported as nullable here, where SQL Server sets this flag from
                // the column's own nullability.
                w.Write(0); w.Write((ushort)0x0009);   // user type; nullable, updatability unknown (not read-only)
                w.Write(c.Type);
                if (c.Type == 0xE7 || c.Type == 0xA5) w.Write((ushort)c.Len); else w.Write((byte)c.Len);
                if (c.Type == 0x6A) { w.Write(c.Prec); w.Write(c.Scale); }
                if (c.Type == 0xE7) w.Write(Collation);
                BVarChar(c.Name);
            }
        }

        // TABNAME and COLINFO: the base table, base column and key flag of each result column.
        public void BrowseInfo(DataTable schema)
        {
            var rows = schema.Rows.Cast<DataRow>().ToList();
            var tables = rows.Select(r => r["BaseTableName"] as string).Where(t => !string.IsNullOrEmpty(t)).Distinct().ToList();
            w.Write((byte)0xA4); w.Write((ushort)tables.Sum(t => 3 + 2 * t.Length));
            foreach (string t in tables) { w.Write((byte)1); w.Write((ushort)t.Length); w.Write(Encoding.Unicode.GetBytes(t)); }
            w.Write((byte)0xA5); w.Write((ushort)(3 * rows.Count + rows.Sum(r => 1 + 2 * (r["BaseColumnName"] as string ?? "").Length)));
            for (int i = 0; i < rows.Count; i++)
            {
                int table = tables.IndexOf(rows[i]["BaseTableName"] as string) + 1;
                w.Write((byte)(i + 1)); w.Write((byte)table);
                // Every column gets the different-name bit (0x20) and so always carries its base
                // column name. SQL Server sets that bit only when the result name differs from the
                // base name.
                w.Write((byte)((table == 0 ? 0x04 : 0) | (true.Equals(rows[i]["IsKey"]) ? 0x08 : 0) | 0x20));
                BVarChar(rows[i]["BaseColumnName"] as string ?? "");
            }
        }

        public void Row(Column[] cols, object[] values)
        {
            w.Write((byte)0xD1);
            for (int i = 0; i < cols.Length; i++)
            {
                var c = cols[i];
                object v = values[i];
                if (c.Type == 0xE7 || c.Type == 0xA5)
                {
                    byte[] b = v == null ? null : v as byte[] ?? Encoding.Unicode.GetBytes((string)v);
                    if (c.Len == 0xFFFF)
                    {
                        if (b == null) { w.Write(ulong.MaxValue); continue; }
                        w.Write((ulong)b.Length);
                        if (b.Length > 0) { w.Write(b.Length); w.Write(b); }
                        w.Write(0);
                    }
                    else if (b == null) w.Write((ushort)0xFFFF);
                    else { w.Write((ushort)b.Length); w.Write(b); }
                    continue;
                }
                if (v == null) { w.Write((byte)0); continue; }
                w.Write((byte)c.Len);
                switch (c.Type)
                {
                    case 0x26: if (c.Len == 4) w.Write((int)(long)v); else w.Write((long)v); break;
                    case 0x68: w.Write((bool)v ? (byte)1 : (byte)0); break;
                    case 0x6D: w.Write((double)v); break;
                    case 0x6F:
                        var dt = (DateTime)v;
                        w.Write((dt.Date - epoch).Days);
                        w.Write((uint)Math.Round(dt.TimeOfDay.TotalMilliseconds * 0.3));
                        break;
                    case 0x6A:
                        decimal d = Math.Round((decimal)v, c.Scale);
                        decimal mag = Math.Abs(d);
                        for (int s = 0; s < c.Scale; s++) mag *= 10;
                        int[] bits = decimal.GetBits(decimal.Truncate(mag));
                        w.Write((byte)(d < 0 ? 0 : 1));
                        w.Write(bits[0]); w.Write(bits[1]); w.Write(bits[2]); w.Write(0);
                        break;
                }
            }
        }

        // The tokens of one response; the last DONE loses its DONE_MORE bit.
        public byte[] Finish()
        {
            if (lastDone < 0) Done(0xFD, 0, 0, 0);
            w.Flush();
            byte[] b = ms.ToArray();
            b[lastDone] &= 0xFE;
            return b;
        }
    }

    static class TdsValues
    {
        static readonly DateTime epoch = new DateTime(1900, 1, 1);

        // One typed value of an RPC parameter (TYPE_INFO followed by the value), of the types SqlParameter gives the suite's
        // values: int, bit, float, decimal, datetime, nvarchar, varbinary.
        public static object Read(BinaryReader r)
        {
            byte t = r.ReadByte();
            int len;
            switch (t)
            {
                case 0x26:
                    r.ReadByte(); len = r.ReadByte();
                    return len == 0 ? null : len == 1 ? r.ReadByte() : len == 2 ? r.ReadInt16() : len == 4 ? (object)r.ReadInt32() : r.ReadInt64();
                case 0x68: r.ReadByte(); return r.ReadByte() == 0 ? null : (object)(r.ReadByte() != 0);
                case 0x6D: r.ReadByte(); len = r.ReadByte(); return len == 0 ? null : len == 4 ? r.ReadSingle() : (object)r.ReadDouble();
                case 0x6A:
                case 0x6C:
                    {
                        r.ReadByte(); r.ReadByte(); byte scale = r.ReadByte(); len = r.ReadByte();
                        if (len == 0) return null;
                        bool positive = r.ReadByte() == 1;
                        var b = new byte[16];
                        Array.Copy(r.ReadBytes(len - 1), b, len - 1);
                        return new decimal(BitConverter.ToInt32(b, 0), BitConverter.ToInt32(b, 4), BitConverter.ToInt32(b, 8), !positive, scale);
                    }
                case 0x6F:
                    r.ReadByte(); len = r.ReadByte();
                    return len == 0 ? null : (object)epoch.AddDays(r.ReadInt32()).AddMilliseconds(Math.Round(r.ReadUInt32() / 0.3));
                case 0xE7:
                    {
                        ushort max = r.ReadUInt16(); r.ReadBytes(5);   // collation
                        byte[] b = max == 0xFFFF ? Plp(r) : UsBytes(r);
                        return b == null ? null : Encoding.Unicode.GetString(b);
                    }
                case 0xA5:
                    return r.ReadUInt16() == 0xFFFF ? Plp(r) : UsBytes(r);
                default:
                    // Any other TYPE_INFO byte ends the request with error 8016 here, such as
                    // those of varchar, date, datetime2 or uniqueidentifier parameters. SQL Server
                    // reads all of those types.
                    throw new SqlError(8016, "Parameter of TDS type 0x" + t.ToString("X2") + " is not read by this stand-in.");
            }
        }

        static byte[] UsBytes(BinaryReader r)
        {
            ushort n = r.ReadUInt16();
            return n == 0xFFFF ? null : r.ReadBytes(n);
        }

        static byte[] Plp(BinaryReader r)
        {
            if (r.ReadUInt64() == ulong.MaxValue) return null;
            var ms = new MemoryStream();
            for (int n; (n = r.ReadInt32()) != 0;) ms.Write(r.ReadBytes(n), 0, n);
            return ms.ToArray();
        }
    }
}
