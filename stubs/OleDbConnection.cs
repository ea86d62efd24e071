// Stand-in for the OLE DB connection: Mono does not implement OLE DB, and the Jet, SQLOLEDB and
// MSDAORA providers cannot be had on this machine. It hands each connection on to MySqlConnector and
// this machine's MariaDB. SQLOLEDB: Data Source is the server, Initial Catalog the database.
// MSDAORA: Data Source is the server, the user's name is also the database (Oracle's schema), and
// the session runs in MariaDB's Oracle mode.
// Microsoft.Jet.OLEDB.4.0: the .mdb file's name without extension is a database on this machine's
// MariaDB. A string with no known provider fails on Open.
using System.Data.Common;
using MySqlConnector;

namespace System.Data.OleDb
{
    public sealed class OleDbConnection : DbConnection
    {
        internal MySqlConnection Inner;

        public OleDbConnection()
        {
        }

        public OleDbConnection(string connectionString)
        {
            ConnectionString = connectionString;
        }

        public override string ConnectionString { get; set; }

        public override string Database
        {
            get { return Part("Initial Catalog"); }
        }

        public override string DataSource
        {
            get { return Part("Data Source"); }
        }

        public override string ServerVersion
        {
            get { return Inner == null ? string.Empty : Inner.ServerVersion; }
        }

        public override ConnectionState State
        {
            get { return Inner == null ? ConnectionState.Closed : Inner.State; }
        }

        public override void ChangeDatabase(string databaseName)
        {
            Inner.ChangeDatabase(databaseName);
        }

        public override void Open()
        {
            string provider = Part("Provider").ToUpperInvariant();
            MySqlConnectionStringBuilder target = new MySqlConnectionStringBuilder();
            target.Server = DataSource;
            target.UserID = Part("User ID");
            target.Password = Part("Password");
            if (provider.StartsWith("SQLOLEDB"))
            {
                target.Database = Database;
            }
            else if (provider.StartsWith("MSDAORA"))
            {
                target.Database = target.UserID;
            }
            else if (provider.StartsWith("MICROSOFT.JET.OLEDB"))
            {
                target.Server = "localhost";
                target.Database = IO.Path.GetFileNameWithoutExtension(DataSource.Replace('\\', '/'));
                if (Part("Jet OLEDB:Database Password") != string.Empty)
                {
                    target.Password = Part("Jet OLEDB:Database Password");
                }
            }
            else if (provider == string.Empty)
            {
                throw new ArgumentException("An OLE DB Provider was not specified in the ConnectionString.");
            }
            else
            {
                throw new InvalidOperationException("The '" + Part("Provider") + "' provider is not registered on the local machine.");
            }
            Close();
            Inner = new MySqlConnection(target.ConnectionString);
            Inner.Open();
            if (provider.StartsWith("MSDAORA"))
            {
                // Oracle's semantics where MariaDB has them, such as SUBSTR from position 0.
                new MySqlCommand("SET SESSION sql_mode = CONCAT(@@sql_mode, ',ORACLE')", Inner).ExecuteNonQuery();
            }
        }

        public override void Close()
        {
            if (Inner != null)
            {
                Inner.Dispose();
                Inner = null;
            }
        }

        /// <summary>
        /// Only the "Tables" collection is asked for: the base tables of the connected database, in
        /// a TABLE_NAME column.
        /// </summary>
        public override DataTable GetSchema(string collectionName, string[] restrictionValues)
        {
            if (collectionName != "Tables")
            {
                throw new NotSupportedException(collectionName);
            }
            return Query("SELECT TABLE_NAME FROM information_schema.TABLES WHERE TABLE_SCHEMA = DATABASE() AND TABLE_TYPE = 'BASE TABLE'", null);
        }

        /// <summary>
        /// Only the Columns rowset is asked for: COLUMN_NAME and the OleDbType code as DATA_TYPE of
        /// the table named by the third restriction. Dates are Date for Jet and DBTimeStamp for the
        /// other providers.
        /// </summary>
        public DataTable GetOleDbSchemaTable(Guid schema, object[] restrictions)
        {
            if (schema != OleDbSchemaGuid.Columns)
            {
                throw new NotSupportedException(schema.ToString());
            }
            DataTable source = Query("SELECT COLUMN_NAME, DATA_TYPE FROM information_schema.COLUMNS WHERE TABLE_SCHEMA = DATABASE() AND TABLE_NAME = ? ORDER BY ORDINAL_POSITION", restrictions[2]);
            DataTable dt = new DataTable("Columns");
            dt.Columns.Add("COLUMN_NAME", typeof(string));
            dt.Columns.Add("DATA_TYPE", typeof(int));
            bool jet = Part("Provider").ToUpperInvariant().StartsWith("MICROSOFT.JET.OLEDB");
            foreach (DataRow row in source.Rows)
            {
                OleDbType type;
                switch (Convert.ToString(row["DATA_TYPE"]).ToLowerInvariant())
                {
                    case "int": case "smallint": case "tinyint": case "mediumint": case "bigint":
                        type = OleDbType.Integer;
                        break;
                    case "decimal":
                        type = OleDbType.Numeric;
                        break;
                    case "double": case "float":
                        type = OleDbType.Double;
                        break;
                    case "date": case "datetime": case "timestamp":
                        type = jet ? OleDbType.Date : OleDbType.DBTimeStamp;
                        break;
                    default:
                        type = OleDbType.WChar;
                        break;
                }
                dt.Rows.Add(row["COLUMN_NAME"], (int)type);
            }
            return dt;
        }

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            return Inner.BeginTransaction(isolationLevel);
        }

        protected override DbCommand CreateDbCommand()
        {
            return new OleDbCommand { Connection = this };
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                Close();
            }
            base.Dispose(disposing);
        }

        private string Part(string key)
        {
            DbConnectionStringBuilder builder = new DbConnectionStringBuilder { ConnectionString = ConnectionString ?? string.Empty };
            object value;
            return builder.TryGetValue(key, out value) ? Convert.ToString(value).Trim() : string.Empty;
        }

        private DataTable Query(string sql, object restriction)
        {
            MySqlCommand cmd = new MySqlCommand(sql, Inner);
            if (restriction != null)
            {
                cmd.Parameters.Add(new MySqlParameter { Value = restriction });
            }
            DataTable dt = new DataTable();
            new MySqlDataAdapter(cmd).Fill(dt);
            return dt;
        }
    }
}
