using System;
using System.Data;
using System.Data.OleDb;
using MySqlConnector;
using SpineCommon;

namespace WebConnection
{
    /// <summary>
    /// Settings and connection helpers shared by the program's parts. Database types use the codes
    /// of the type list in APISetting: 1 Ms Access, 2 Sql Server, 3 Oracle, 4 My Sql.
    /// </summary>
    public class SpineGlobal
    {
        /// <summary>
        /// Type of the HR database, set by the key check.
        /// </summary>
        public static int GDatabaseType = 0;

        /// <summary>
        /// HR database types, with the codes above. SQLServerCE, which the type list does not
        /// offer, takes the next free code.
        /// </summary>
        public enum DatabaseType
        {
            SQLServer = 2,
            Oracle = 3,
            SQLServerCE = 5
        }

        /// <summary>
        /// A new command for the caller to fill.
        /// </summary>
        public static void GetCommand(ref OleDbCommand pCmd)
        {
            pCmd = new OleDbCommand();
        }

        /// <summary>
        /// Opens the source database from its encoded connection string: OLE DB for types 1 to 3,
        /// MySQL for 4. On failure returns false with the error in Msg. When Msg is
        /// "columnschema|&lt;table&gt;", dt gets that table's Column_name and DATA_TYPE; otherwise,
        /// when pGetTables is true, dt gets the source's tables in Table_Name.
        /// </summary>
        public static bool TestDbConn(string pConnStr, ref string Msg, ref DataTable dt, bool pGetTables, int pDbType)
        {
            try
            {
                string connStr = GlobalFunctions.ServerDecodeData(pConnStr);
                string table = Msg.StartsWith("columnschema|") ? Msg.Substring("columnschema|".Length) : null;
                if (pDbType == 4)
                {
                    using (MySqlConnection cn = new MySqlConnection(connStr))
                    {
                        cn.Open();
                        MySqlCommand cmd = new MySqlCommand("SELECT TABLE_NAME AS Table_Name FROM information_schema.TABLES WHERE TABLE_SCHEMA = DATABASE() ORDER BY TABLE_NAME", cn);
                        if (table != null)
                        {
                            cmd.CommandText = "SELECT COLUMN_NAME AS Column_name, DATA_TYPE FROM information_schema.COLUMNS WHERE TABLE_SCHEMA = DATABASE() AND TABLE_NAME = @table ORDER BY COLUMN_NAME";
                            cmd.Parameters.AddWithValue("@table", table);
                        }
                        if (table != null || pGetTables)
                        {
                            dt = new DataTable();
                            new MySqlDataAdapter(cmd).Fill(dt);
                        }
                    }
                }
                else
                {
                    using (OleDbConnection cn = new OleDbConnection(connStr))
                    {
                        cn.Open();
                        if (table != null)
                        {
                            dt = cn.GetOleDbSchemaTable(OleDbSchemaGuid.Columns, new object[] { null, null, table });
                        }
                        else if (pGetTables)
                        {
                            dt = cn.GetSchema("Tables", new string[] { null, null, null, "Table" });
                        }
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                Msg = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// The database named in a My Sql connection string.
        /// </summary>
        public static string GetDataBaseNameFromConnectionString(string pConnStr, int pDbType)
        {
            return new MySqlConnectionStringBuilder(pConnStr).Database;
        }

        /// <summary>
        /// The server named in a My Sql connection string.
        /// </summary>
        public static string GetServerNameFromConnectionString(string pConnStr, int pDbType)
        {
            return new MySqlConnectionStringBuilder(pConnStr).Server;
        }
    }
}
