/*
 * Gives tests direct access to the MariaDB server. Reset rebuilds the hrms database from
 * schema.sql and tests/data.sql, while Execute and Scalar run any SQL over a new admin connection
 * on each call. That connection starts in the mysql database, so statements name hrms or switch to
 * it with USE.
 */
using System;
using System.IO;
using MySqlConnector;
using SpineCommon;

namespace Tests
{
    /// <summary>
    /// The MariaDB that tests/run.sh starts on 127.0.0.1:3306: the HR database hrms and the
    /// attendance sources of tests/data.sql.
    /// </summary>
    static class Db
    {
        /// <summary>
        /// A SQL Server-style OLE DB string for the code under test to read; HrEncoded is its
        /// encoded form, computed once.
        /// </summary>
        public const string HrPlain = "Provider=SQLOLEDB;Data Source=127.0.0.1;Initial Catalog=hrms;User ID=spine;Password=spine";
        public static readonly string HrEncoded = GlobalFunctions.ServerEncodeData(HrPlain);
        const string Admin = "server=127.0.0.1;user id=spine;password=spine;database=mysql;AllowUserVariables=true";

        /// <summary>
        /// Loads schema.sql and tests/data.sql afresh.
        /// </summary>
        public static void Reset()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            // Climbs parent folders from the output directory until one holds schema.sql; TrimEnd
            // removes a trailing slash, since with it GetDirectoryName would return the same
            // folder.
            while (!File.Exists(Path.Combine(dir, "schema.sql")))
            {
                dir = Path.GetDirectoryName(dir.TrimEnd('/'));
            }
            // One multi-statement batch; dropping the database first throws away whatever earlier
            // tests wrote.
            Execute("DROP DATABASE IF EXISTS hrms; CREATE DATABASE hrms; USE hrms;\n"
                + File.ReadAllText(Path.Combine(dir, "schema.sql")) + File.ReadAllText(Path.Combine(dir, "tests", "data.sql")));
        }

        public static void Execute(string sql)
        {
            // Each call opens its own connection and disposes it, so no session state such as USE
            // carries between calls.
            using (MySqlConnection cn = new MySqlConnection(Admin))
            {
                cn.Open();
                new MySqlCommand(sql, cn).ExecuteNonQuery();
            }
        }

        public static object Scalar(string sql)
        {
            using (MySqlConnection cn = new MySqlConnection(Admin))
            {
                cn.Open();
                return new MySqlCommand(sql, cn).ExecuteScalar();
            }
        }
    }
}
