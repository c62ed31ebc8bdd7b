// Stand-in for SQL Server, which cannot be had here. A small TDS 7.4 server on 127.0.0.1 with
// just enough of the protocol for Mono's System.Data.SqlClient: PRELOGIN (no encryption), LOGIN7
// with a SQL login, SQL batches, RPC requests and attention. Each database (Initial Catalog) is a
// SQLite file in the data folder, and each batch runs there through System.Data.SQLite, so the SQL
// must be SQL that SQLite understands; result sets, row counts and errors go back as TDS tokens.
// A batch "CREATE [OR ALTER] PROC[EDURE] name [parameters] AS body" stores (or replaces) the
// body in the table tds_procedures of that database; an RPC call runs the stored body with the
// call's parameters bound by name (@name). sp_executesql runs its statement the same way.
// Usage: mono SqlServer.exe [port (1433)] [data folder (data)]; the one login is sa, with the
// password Tab2Sql-local.
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

namespace SqlServerStandIn
{
    static class Program
    {
        static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 1433;
            string data = Path.GetFullPath(args.Length > 1 ? args[1] : "data");
            Directory.CreateDirectory(data);
            TcpListener listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Console.WriteLine("SQL Server stand-in on 127.0.0.1:" + port + ", data in " + data);
            int spid = 50;
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                Session s = new Session(client, data, "Tab2Sql-local", ++spid);
                new Thread(s.Run) { IsBackground = true }.Start();
            }
        }
    }

    /// <summary>
    /// One client connection: reads its TDS messages and answers each one.
    /// </summary>
    class Session
    {
        const byte DONE = 0xFD, DONEPROC = 0xFE, DONEINPROC = 0xFF;
        static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 }; // Latin1_General, CI_AS

        readonly TcpClient client;
        readonly Stream net;
        readonly string dataDir, password;
        readonly int spid;
        int packetSize = 4096;
        SQLiteConnection db;

        public Session(TcpClient client, string dataDir, string password, int spid)
        {
            this.client = client;
            net = client.GetStream();
            this.dataDir = dataDir;
            this.password = password;
            this.spid = spid;
        }

        public void Run()
        {
            try
            {
                byte type;
                byte[] msg;
                while ((msg = Read(out type)) != null)
                {
                    Tokens t = new Tokens();
                    switch (type)
                    {
                        case 0x12: PreLogin(t); break;
                        case 0x10: if (!Login(msg, t)) { Send(t); return; } break;
                        case 0x01: Batch(Encoding.Unicode.GetString(msg, SkipHeaders(msg), msg.Length - SkipHeaders(msg)), t); break;
                        case 0x03: Rpc(msg, t); break;
                        // An attention is answered at once with the DONE attention flag, and
                        // nothing is cancelled, since each request here has already run to its
                        // end; SQL Server stops the running request.
                        case 0x06: t.Done(DONE, 0x20, 0, -1); break;
                        default: throw new InvalidDataException("TDS packet type " + type + " is not handled");
                    }
                    Send(t);
                }
            }
            catch (Exception e)
            {
                Console.Error.WriteLine("session " + spid + ": " + e.Message);
            }
            finally
            {
                if (db != null) { db.Dispose(); }
                client.Close();
            }
        }

        /// <summary>
        /// Reads one message (its packets up to end-of-message); null when the client has gone.
        /// </summary>
        byte[] Read(out byte type)
        {
            MemoryStream body = new MemoryStream();
            byte[] head = new byte[8];
            type = 0;
            while (true)
            {
                if (!Fill(head, 8)) { return null; }
                type = head[0];
                byte[] part = new byte[((head[2] << 8) | head[3]) - 8];
                if (!Fill(part, part.Length)) { return null; }
                body.Write(part, 0, part.Length);
                if ((head[1] & 0x01) != 0) { return body.ToArray(); }
            }
        }

        bool Fill(byte[] buf, int count)
        {
            for (int got = 0, n; got < count; got += n)
            {
                if ((n = net.Read(buf, got, count - got)) == 0) { return false; }
            }
            return true;
        }

        /// <summary>
        /// Sends a reply as packets of type 4 no larger than the agreed packet size.
        /// </summary>
        void Send(Tokens t)
        {
            byte[] all = t.ToArray();
            int max = packetSize - 8;
            byte id = 1;
            for (int at = 0; at < all.Length; at += max)
            {
                int n = Math.Min(max, all.Length - at);
                byte[] p = new byte[n + 8];
                p[0] = 0x04;
                p[1] = (byte)(at + n >= all.Length ? 0x01 : 0x00);
                p[2] = (byte)((n + 8) >> 8);
                p[3] = (byte)(n + 8);
                p[4] = (byte)(spid >> 8);
                p[5] = (byte)spid;
                p[6] = id++;
                Buffer.BlockCopy(all, at, p, 8, n);
                net.Write(p, 0, p.Length);
            }
        }

        static int SkipHeaders(byte[] msg)
        {
            return BitConverter.ToInt32(msg, 0); // ALL_HEADERS: its total length comes first
        }

        /// <summary>
        /// Answers with version 15.0, no encryption, the instance matched and no MARS.
        /// </summary>
        void PreLogin(Tokens t)
        {
            byte[] options = { 0x00, 0, 21, 0, 6, 0x01, 0, 27, 0, 1, 0x02, 0, 28, 0, 1, 0x04, 0, 29, 0, 1, 0xFF };
            t.Bytes(options);
            t.Bytes(new byte[] { 15, 0, 0x07, 0xD0, 0, 0, 0x02, 0x00, 0x00 });
        }

        static string Field(byte[] msg, int at)
        {
            return Encoding.Unicode.GetString(msg, BitConverter.ToUInt16(msg, at), BitConverter.ToUInt16(msg, at + 2) * 2);
        }

        /// <summary>
        /// Checks the SQL login (sa and the server's password) and opens the database's file.
        /// </summary>
        bool Login(byte[] msg, Tokens t)
        {
            string user = Field(msg, 40);
            byte[] pwd = new byte[BitConverter.ToUInt16(msg, 46) * 2];
            for (int i = 0; i < pwd.Length; i++)
            {
                int b = msg[BitConverter.ToUInt16(msg, 44) + i] ^ 0xA5;
                pwd[i] = (byte)(((b & 0x0F) << 4) | (b >> 4));
            }
            string database = Field(msg, 68);
            // With no database named, master is opened here; SQL Server would use the login's
            // default database.
            if (database.Length == 0) { database = "master"; }
            if (user != "sa" || Encoding.Unicode.GetString(pwd) != password)
            {
                t.Error(18456, 14, "Login failed for user '" + user + "'.");
                t.Done(DONE, 0x02, 0, -1);
                return false;
            }
            // Only names made of word characters are accepted, since each becomes a file name in
            // the data folder; SQL Server also takes names with spaces or other characters, which
            // fail here with error 4060.
            if (!Regex.IsMatch(database, @"^\w+$"))
            {
                t.Error(4060, 11, "Cannot open database \"" + database + "\" requested by the login. The login failed.");
                t.Done(DONE, 0x02, 0, -1);
                return false;
            }
            db = new SQLiteConnection("Data Source=" + Path.Combine(dataDir, database + ".db"));
            db.Open();
            // The client's packet size is taken with no range check, where SQL Server keeps it
            // from 512 to 32767.
            packetSize = BitConverter.ToInt32(msg, 8);
            t.EnvChange(1, database, "master");
            t.EnvChange(7, Collation);
            t.Bytes(new byte[] { 0xAD });
            t.UShort((ushort)(1 + 4 + 1 + 2 * "SQL Server".Length + 4));
            // The reply always names TDS 7.4 and version 15.0, whatever the client offered, where
            // SQL Server answers with the version both sides agree on.
            t.Bytes(new byte[] { 1, 0x74, 0x00, 0x00, 0x04 });
            t.BVarChar("SQL Server");
            t.Bytes(new byte[] { 15, 0, 0x07, 0xD0 });
            t.EnvChange(4, packetSize.ToString(CultureInfo.InvariantCulture), "4096");
            t.Done(DONE, 0, 0, -1);
            return true;
        }

        void Batch(string sql, Tokens t)
        {
            // SQL Server compiles a procedure when it is created; here the text after AS is stored
            // unchecked and the parameter list is dropped, so errors in the body show only when it
            // is called and parameters bind only by their @names.
            Match m = Regex.Match(sql, @"^\s*CREATE\s+(?:OR\s+ALTER\s+)?PROC(?:EDURE)?\s+(\S+?)[\s(].*?\bAS\b(.*)$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
            if (m.Success)
            {
                List<SQLiteParameter> ps = new List<SQLiteParameter>();
                ps.Add(new SQLiteParameter("@name", ProcName(m.Groups[1].Value)));
                ps.Add(new SQLiteParameter("@body", m.Groups[2].Value.Trim()));
                long? stored = Execute("CREATE TABLE IF NOT EXISTS tds_procedures (name TEXT PRIMARY KEY, body TEXT);"
                    + " INSERT OR REPLACE INTO tds_procedures (name, body) VALUES (@name, @body)", ps, DONE, t);
                t.Done(DONE, stored == null ? (ushort)0x02 : (ushort)0, 0, -1);
                return;
            }
            long? changed = Execute(sql, new List<SQLiteParameter>(), DONE, t);
            t.Done(DONE, changed == null ? (ushort)0x02 : (ushort)0, 0xC3, changed ?? -1);
        }

        static string ProcName(string name)
        {
            // The schema and case are dropped, so dbo.Load, [x].[load] and load are one procedure,
            // while SQL Server keeps schemas apart.
            string[] parts = name.Replace("[", "").Replace("]", "").Split('.');
            return parts[parts.Length - 1].ToLowerInvariant();
        }

        /// <summary>
        /// One RPC request: sp_executesql (by id 10 or name) or a procedure stored by CREATE PROCEDURE.
        /// </summary>
        void Rpc(byte[] msg, Tokens t)
        {
            Reader r = new Reader(msg, SkipHeaders(msg));
            int nameLength = r.UShort();
            // Procedure ids other than 10 become ? and are reported as not found, where SQL Server
            // runs its other system procedures by id.
            string name = nameLength == 0xFFFF ? (r.UShort() == 10 ? "sp_executesql" : "?") : r.Chars(nameLength);
            r.UShort(); // option flags
            List<SQLiteParameter> ps = new List<SQLiteParameter>();
            try
            {
                while (r.More) { ps.Add(r.Parameter()); }
            }
            catch (NotSupportedException e)
            {
                t.Error(8016, 16, e.Message);
                t.Done(DONEPROC, 0x02, 0, -1);
                return;
            }
            string sql;
            if (ProcName(name) == "sp_executesql")
            {
                sql = Convert.ToString(ps[0].Value);
                // The second parameter, sp_executesql's declaration of the statement's parameters,
                // is dropped unread; SQL Server checks the values against it.
                ps.RemoveRange(0, Math.Min(2, ps.Count));
            }
            else
            {
                sql = null;
                try
                {
                    using (SQLiteCommand cmd = new SQLiteCommand("SELECT body FROM tds_procedures WHERE name = @name", db))
                    {
                        cmd.Parameters.AddWithValue("@name", ProcName(name));
                        sql = cmd.ExecuteScalar() as string;
                    }
                }
                catch (SQLiteException) { }
                if (sql == null)
                {
                    t.Error(2812, 16, "Could not find stored procedure '" + name + "'.");
                    t.Done(DONEPROC, 0x02, 0, -1);
                    return;
                }
            }
            long? changed = Execute(sql, ps, DONEINPROC, t);
            if (changed == null)
            {
                t.Done(DONEPROC, 0x02, 0, -1);
                return;
            }
            t.Done(DONEINPROC, 0x01, 0xC3, changed.Value);
            t.Bytes(new byte[] { 0x79, 0, 0, 0, 0 }); // RETURNSTATUS 0
            t.Done(DONEPROC, 0, 0, -1);
        }

        long TotalChanges()
        {
            using (SQLiteCommand cmd = new SQLiteCommand("SELECT total_changes()", db))
            {
                return (long)cmd.ExecuteScalar();
            }
        }

        /// <summary>
        /// Runs SQL in the session's database, writes each result set and returns the count of
        /// changed rows (-1, no count, when none changed); on an error writes the error and
        /// returns null.
        /// </summary>
        long? Execute(string sql, List<SQLiteParameter> ps, byte doneToken, Tokens t)
        {
            try
            {
                long before = TotalChanges();
                using (SQLiteCommand cmd = new SQLiteCommand(sql, db))
                {
                    cmd.Parameters.AddRange(ps.ToArray());
                    using (SQLiteDataReader reader = cmd.ExecuteReader())
                    {
                        do
                        {
                            if (reader.FieldCount > 0) { t.ResultSet(reader, doneToken); }
                        }
                        while (reader.NextResult());
                    }
                }
                long changed = TotalChanges() - before;
                // Changes are summed over the whole batch or call, and no count is sent when none
                // changed, while SQL Server sends a count for each statement, 0 included.
                return changed > 0 ? changed : -1;
            }
            catch (Exception e)
            {
                string[] lines = e.Message.Split('\n'); // SQLite's: "SQL logic error", then the cause
                // Every failure goes out as error 50000, class 16, rather than the number SQL
                // Server would give that fault.
                t.Error(50000, 16, lines[lines.Length - 1].Trim());
                return null;
            }
        }
    }

    /// <summary>
    /// Reads RPC parameters: a name, status flags, TYPE_INFO and the value.
    /// </summary>
    class Reader
    {
        readonly byte[] b;
        int at;

        public Reader(byte[] b, int at)
        {
            this.b = b;
            this.at = at;
        }

        public bool More { get { return at < b.Length; } }
        public int Byte() { return b[at++]; }
        public int UShort() { at += 2; return BitConverter.ToUInt16(b, at - 2); }
        public int Int() { at += 4; return BitConverter.ToInt32(b, at - 4); }
        public string Chars(int n) { at += 2 * n; return Encoding.Unicode.GetString(b, at - 2 * n, 2 * n); }

        public SQLiteParameter Parameter()
        {
            string name = Chars(Byte());
            Byte(); // status flags (output parameters get no value back)
            int type = Byte();
            object value;
            switch (type)
            {
                case 0x26: // INTN
                case 0x68: // BITN
                case 0x6D: // FLTN
                    Byte();
                    int n = Byte();
                    at += n;
                    if (n == 0) { value = DBNull.Value; }
                    else if (type == 0x68) { value = b[at - 1] != 0; }
                    else if (type == 0x6D) { value = n == 4 ? BitConverter.ToSingle(b, at - 4) : BitConverter.ToDouble(b, at - 8); }
                    else { value = n == 1 ? b[at - 1] : n == 2 ? BitConverter.ToInt16(b, at - 2) : n == 4 ? BitConverter.ToInt32(b, at - 4) : (object)BitConverter.ToInt64(b, at - 8); }
                    break;
                case 0xE7: // NVARCHAR
                case 0xEF: // NCHAR
                    int max = UShort();
                    at += 5;
                    value = max == 0xFFFF ? Plp() : Text(UShort(), 0xFFFF);
                    break;
                case 0x63: // NTEXT
                    Int();
                    at += 5;
                    value = Text(Int(), -1);
                    break;
                default:
                    throw new NotSupportedException("The SQL Server stand-in takes no parameters of TDS type 0x" + type.ToString("X2") + " (" + name + ").");
            }
            return new SQLiteParameter(name, value);
        }

        object Text(int length, int nullLength)
        {
            if (length == nullLength) { return DBNull.Value; }
            return Chars(length / 2);
        }

        object Plp()
        {
            at += 8;
            if (BitConverter.ToUInt64(b, at - 8) == ulong.MaxValue) { return DBNull.Value; }
            StringBuilder s = new StringBuilder();
            for (int n; (n = Int()) > 0;) { s.Append(Chars(n / 2)); }
            return s.ToString();
        }
    }

    /// <summary>
    /// Builds a reply's token stream.
    /// </summary>
    class Tokens
    {
        readonly MemoryStream s = new MemoryStream();

        public byte[] ToArray() { return s.ToArray(); }
        public void Bytes(byte[] b) { s.Write(b, 0, b.Length); }
        public void UShort(int v) { Bytes(BitConverter.GetBytes((ushort)v)); }
        public void BVarChar(string v) { s.WriteByte((byte)v.Length); Bytes(Encoding.Unicode.GetBytes(v)); }

        public void Done(byte token, ushort status, ushort cmd, long count)
        {
            s.WriteByte(token);
            UShort(status | (count >= 0 ? 0x10 : 0));
            UShort(cmd);
            Bytes(BitConverter.GetBytes(Math.Max(count, 0)));
        }

        public void Error(int number, byte level, string message)
        {
            s.WriteByte(0xAA);
            UShort(4 + 1 + 1 + 2 + 2 * message.Length + 1 + 2 * "SQL Server".Length + 1 + 4);
            Bytes(BitConverter.GetBytes(number));
            s.WriteByte(1);
            s.WriteByte(level);
            UShort(message.Length);
            Bytes(Encoding.Unicode.GetBytes(message));
            BVarChar("SQL Server");
            BVarChar("");
            Bytes(BitConverter.GetBytes(1));
        }

        public void EnvChange(byte type, string newValue, string oldValue)
        {
            s.WriteByte(0xE3);
            UShort(1 + 1 + 2 * newValue.Length + 1 + 2 * oldValue.Length);
            s.WriteByte(type);
            BVarChar(newValue);
            BVarChar(oldValue);
        }

        public void EnvChange(byte type, byte[] newValue)
        {
            s.WriteByte(0xE3);
            UShort(1 + 1 + newValue.Length + 1);
            s.WriteByte(type);
            s.WriteByte((byte)newValue.Length);
            Bytes(newValue);
            s.WriteByte(0);
        }

        /// <summary>
        /// A type for each column from the values it holds: whole numbers as int or bigint,
        /// other numbers as float, bit, datetime, varbinary(max), and otherwise nvarchar(max).
        /// </summary>
        static byte Kind(object v)
        {
            if (v is bool) { return 0x68; }
            if (v is byte || v is short || v is int) { return 4; }
            if (v is long) { return 8; }
            if (v is float || v is double || v is decimal) { return 0x6D; }
            if (v is DateTime) { return 0x6F; }
            if (v is byte[]) { return 0xA5; }
            return 0xE7;
        }

        public void ResultSet(SQLiteDataReader r, byte doneToken)
        {
            int n = r.FieldCount;
            List<object[]> rows = new List<object[]>();
            byte[] kinds = new byte[n];
            while (r.Read())
            {
                object[] row = new object[n];
                r.GetValues(row);
                rows.Add(row);
                for (int c = 0; c < n; c++)
                {
                    if (row[c] == DBNull.Value) { continue; }
                    byte k = Kind(row[c]);
                    // Types come from the values, not from the declared column types SQL Server
                    // would send: 3 then 5000000000 widens to bigint, 3 then 2.5 to float, and 3
                    // then 'x' to nvarchar(max).
                    if (kinds[c] == 0 || kinds[c] == k) { kinds[c] = k; }
                    else if (kinds[c] <= 8 && k <= 8) { kinds[c] = 8; }
                    else if ((kinds[c] <= 8 || kinds[c] == 0x6D) && (k <= 8 || k == 0x6D)) { kinds[c] = 0x6D; }
                    else { kinds[c] = 0xE7; }
                }
            }
            s.WriteByte(0x81);
            UShort(n);
            for (int c = 0; c < n; c++)
            {
                if (kinds[c] == 0) { kinds[c] = 0xE7; }
                Bytes(new byte[] { 0, 0, 0, 0, 0x01, 0x00 }); // user type, flags: nullable
                switch (kinds[c])
                {
                    case 4: case 8: Bytes(new byte[] { 0x26, kinds[c] }); break;
                    case 0x68: Bytes(new byte[] { 0x68, 1 }); break;
                    case 0x6D: case 0x6F: Bytes(new byte[] { kinds[c], 8 }); break;
                    case 0xA5: Bytes(new byte[] { 0xA5, 0xFF, 0xFF }); break;
                    default: Bytes(new byte[] { 0xE7, 0xFF, 0xFF, 0x09, 0x04, 0xD0, 0x00, 0x34 }); break;
                }
                string name = r.GetName(c);
                BVarChar(name.Length > 128 ? name.Substring(0, 128) : name); // a sysname at most
            }
            foreach (object[] row in rows)
            {
                s.WriteByte(0xD1);
                for (int c = 0; c < n; c++) { Value(kinds[c], row[c]); }
            }
            Done(doneToken, 0x01, 0xC1, rows.Count);
        }

        void Value(byte kind, object v)
        {
            bool isNull = v == DBNull.Value;
            switch (kind)
            {
                case 4: case 8: case 0x68: case 0x6D: case 0x6F:
                    s.WriteByte(isNull ? (byte)0 : kind == 0x68 ? (byte)1 : kind == 4 ? (byte)4 : (byte)8);
                    if (isNull) { return; }
                    if (kind == 0x68) { s.WriteByte((bool)v ? (byte)1 : (byte)0); }
                    else if (kind == 4) { Bytes(BitConverter.GetBytes(Convert.ToInt32(v))); }
                    else if (kind == 8) { Bytes(BitConverter.GetBytes(Convert.ToInt64(v))); }
                    else if (kind == 0x6D) { Bytes(BitConverter.GetBytes(Convert.ToDouble(v))); }
                    else
                    {
                        DateTime d = (DateTime)v;
                        Bytes(BitConverter.GetBytes((d.Date - new DateTime(1900, 1, 1)).Days));
                        Bytes(BitConverter.GetBytes((uint)Math.Round(d.TimeOfDay.Ticks * 300.0 / TimeSpan.TicksPerSecond)));
                    }
                    return;
            }
            if (isNull) { Bytes(BitConverter.GetBytes(ulong.MaxValue)); return; }
            byte[] data = kind == 0xA5 ? (byte[])v : Encoding.Unicode.GetBytes(Convert.ToString(v, CultureInfo.InvariantCulture));
            Bytes(BitConverter.GetBytes((ulong)data.Length));
            if (data.Length > 0) { Bytes(BitConverter.GetBytes(data.Length)); Bytes(data); }
            Bytes(BitConverter.GetBytes(0));
        }
    }
}
