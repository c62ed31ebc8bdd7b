// Stand-in for SQL Server Management Objects (SMO), which cannot run under Mono here. It holds
// only the members that Tab2Sql calls, and reads a table's definition from the server it names
// (the SQL Server stand-in in stubs/SqlServer, whose databases are SQLite files) through SqlClient.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Text.RegularExpressions;

namespace Microsoft.SqlServer.Management.Common
{
    /// <summary>
    /// Where and how to log in; nothing is opened until a database is read.
    /// </summary>
    public class ServerConnection
    {
        public ServerConnection(string serverInstance)
        {
            ServerInstance = serverInstance;
            LoginSecure = true;
        }

        public string ServerInstance { get; set; }
        public bool LoginSecure { get; set; }
        public string Login { get; set; }
        public string Password { get; set; }

        internal SqlConnection Open(string database)
        {
            SqlConnectionStringBuilder b = new SqlConnectionStringBuilder();
            b.DataSource = ServerInstance;
            b.InitialCatalog = database;
            b.IntegratedSecurity = LoginSecure;
            if (!LoginSecure)
            {
                b.UserID = Login;
                b.Password = Password;
            }
            SqlConnection conn = new SqlConnection(b.ConnectionString);
            conn.Open();
            return conn;
        }
    }
}

namespace Microsoft.SqlServer.Management.Smo
{
    using Microsoft.SqlServer.Management.Common;

    public enum SqlDataType
    {
        None, BigInt, Bit, Char, Date, DateTime, Decimal, Float, Int, Money, NChar, Numeric,
        NVarChar, NVarCharMax, Real, SmallInt, Text, TinyInt, VarChar, VarCharMax
    }

    public class Server
    {
        public Server(ServerConnection connection)
        {
            ConnectionContext = connection;
            Databases = new DatabaseCollection(this);
        }

        public ServerConnection ConnectionContext { get; private set; }
        public DatabaseCollection Databases { get; private set; }
    }

    public class DatabaseCollection
    {
        private readonly Server server;

        internal DatabaseCollection(Server server)
        {
            this.server = server;
        }

        public Database this[string name]
        {
            // Any name gives a Database here without asking the server, unlike SMO, which gives
            // null for a database that does not exist.
            get { return new Database(server, name); }
        }
    }

    public class Database
    {
        internal Database(Server parent, string name)
        {
            Parent = parent;
            Name = name;
            Tables = new TableCollection(this);
        }

        public Server Parent { get; private set; }
        public string Name { get; private set; }
        public TableCollection Tables { get; private set; }

        public override string ToString()
        {
            return "[" + Name + "]";
        }
    }

    public class TableCollection
    {
        private readonly Database database;

        internal TableCollection(Database database)
        {
            this.database = database;
        }

        public bool Contains(string name)
        {
            using (SqlConnection conn = database.Parent.ConnectionContext.Open(database.Name))
            using (SqlCommand cmd = new SqlCommand("SELECT COUNT(*) FROM sqlite_master WHERE type = 'table' AND name = @name", conn))
            {
                // The name is compared as SQLite compares text, case-sensitively, while SQL Server
                // under its usual case-insensitive collation ignores case.
                cmd.Parameters.AddWithValue("@name", name);
                return Convert.ToInt32(cmd.ExecuteScalar()) > 0;
            }
        }

        public Table this[string name]
        {
            get { return Contains(name) ? new Table(database, name) : null; }
        }
    }

    public class Table
    {
        internal Table(Database parent, string name)
        {
            Parent = parent;
            Name = name;
            // The owner is always dbo here, whatever schema the table is in, where SMO reports the
            // table's own schema.
            Owner = "dbo";
            Columns = new ColumnCollection();
            using (SqlConnection conn = parent.Parent.ConnectionContext.Open(parent.Name))
            using (SqlCommand cmd = new SqlCommand("SELECT cid, name, type, \"notnull\", pk FROM pragma_table_info(@name) ORDER BY cid", conn))
            {
                cmd.Parameters.AddWithValue("@name", name);
                using (SqlDataReader r = cmd.ExecuteReader())
                {
                    while (r.Read())
                    {
                        bool inKey = Convert.ToInt32(r[4]) > 0;
                        Columns.Add(new Column(Convert.ToInt32(r[0]) + 1, Convert.ToString(r[1]),
                            new DataType(Convert.ToString(r[2])), Convert.ToInt32(r[3]) == 0 && !inKey, inKey));
                    }
                }
            }
        }

        public Database Parent { get; private set; }
        public string Name { get; private set; }
        public string Owner { get; private set; }
        public ColumnCollection Columns { get; private set; }

        public override string ToString()
        {
            return Parent + ".[" + Owner + "].[" + Name + "]";
        }
    }

    public class ColumnCollection : IEnumerable
    {
        private readonly List<Column> columns = new List<Column>();

        public int Count
        {
            get { return columns.Count; }
        }

        internal void Add(Column column)
        {
            columns.Add(column);
        }

        public IEnumerator GetEnumerator()
        {
            return columns.GetEnumerator();
        }
    }

    public class Column
    {
        internal Column(int id, string name, DataType dataType, bool nullable, bool inPrimaryKey)
        {
            ID = id;
            Name = name;
            DataType = dataType;
            Nullable = nullable;
            InPrimaryKey = inPrimaryKey;
        }

        public int ID { get; private set; }
        public string Name { get; private set; }
        public DataType DataType { get; private set; }
        public bool Nullable { get; private set; }
        public bool InPrimaryKey { get; private set; }
    }

    /// <summary>
    /// A column's type, read from its declaration, e.g. "varchar(20)" or "varchar(max)".
    /// </summary>
    public class DataType
    {
        internal DataType(string declared)
        {
            Match m = Regex.Match(declared.Trim(), @"^(\w+)\s*(?:\(\s*(\w+)\s*(?:,\s*\d+\s*)?\))?$");
            Name = m.Success ? m.Groups[1].Value.ToLowerInvariant() : declared.Trim().ToLowerInvariant();
            string size = m.Success ? m.Groups[2].Value : string.Empty;
            bool max = size.Equals("max", StringComparison.OrdinalIgnoreCase);
            int length;
            MaximumLength = max ? -1 : (int.TryParse(size, out length) ? length : 0);
            SqlDataType type;
            // Only names in this enum, plus integer read as Int, are known; other declared types
            // such as uniqueidentifier give None, where SMO has a member for each SQL Server type.
            if (!Enum.TryParse(Name, true, out type))
            {
                type = Name == "integer" ? SqlDataType.Int : SqlDataType.None;
            }
            if (max && type == SqlDataType.VarChar) { type = SqlDataType.VarCharMax; }
            if (max && type == SqlDataType.NVarChar) { type = SqlDataType.NVarCharMax; }
            SqlDataType = type;
        }

        public string Name { get; private set; }
        public SqlDataType SqlDataType { get; private set; }
        public int MaximumLength { get; private set; }

        public override string ToString()
        {
            return Name;
        }
    }
}
