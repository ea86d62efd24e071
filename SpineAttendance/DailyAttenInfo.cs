/*
 * Stores one attendance API link's settings in the HR database's ApiConfig table and runs helper
 * queries on that link's own source database. The constructor decodes the HR connection string
 * once. saveApiConfig, callFillApiConfig and deleteApiConfig then use it through OLE DB with
 * unnamed "?" markers, so values bind in the order they are added. The source-side methods take a
 * plain connection string and a type number on every call, get their connection from
 * SourceConnection, and never read or write the stored properties. Most methods catch errors and
 * report them through a return value or a ref message. callFillApiConfig and getColumnSchema let
 * exceptions reach the caller.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.OleDb;
using MySqlConnector;
using SpineCommon;

namespace SpineAttendance
{
    /// <summary>
    /// One attendance API link, as kept in the HR database's ApiConfig table, and the calls that
    /// run on the link's source database. Source calls take the plain connection string and the
    /// database type (1 Ms Access, 2 Sql Server, 3 Oracle through OLE DB; 4 My Sql).
    /// </summary>
    public class DailyAttenInfo
    {
        /// <summary>
        /// Decoded once in the constructor and used only by the ApiConfig methods; the source
        /// methods take their own connection string instead.
        /// </summary>
        private readonly string hrConnStr;

        public int UserTransNo { get; set; }
        public string UserDbName { get; set; }
        public byte UserDbType { get; set; }
        public string UserTabName { get; set; }
        public string UserConnStr { get; set; }
        public string SelQueryStr { get; set; }
        public string UpQueryStr { get; set; }
        /// <summary>
        /// callFillApiConfig loads this property, but saveApiConfig writes its pKeyField argument
        /// to the column rather than this value.
        /// </summary>
        public string UserKeyField { get; set; }
        public byte AttenMode { get; set; }
        public byte ConnActive { get; set; }
        public bool IsUserDefinedErrField { get; set; }
        public string UserErrField { get; set; }

        /// <param name="pConnStr">The HR database's connection string, in encoded form.</param>
        public DailyAttenInfo(string pConnStr)
        {
            hrConnStr = GlobalFunctions.ServerDecodeData(pConnStr);
        }

        /// <summary>
        /// Inserts the link when UserTransNo is 0, else updates that link. The key field is stored
        /// as the link's UserKeyField.
        /// </summary>
        public bool saveApiConfig(string pKeyField, ref string Msg)
        {
            try
            {
                // The command gets the connection only after it opens, and the using block
                // disposes the connection even when ExecuteNonQuery throws.
                using (OleDbConnection cn = new OleDbConnection(hrConnStr))
                {
                    OleDbCommand cmd = new OleDbCommand();
                    // A value of 0 marks a link not yet stored. The new key is not read back after
                    // an insert, so UserTransNo stays 0 and saving the same object again inserts
                    // another row.
                    if (UserTransNo == 0)
                    {
                        cmd.CommandText = "INSERT INTO ApiConfig (UserDbName, UserDbType, UserTabName, UserConnStr, SelQueryStr, UpQueryStr, UserKeyField, AttenMode, ConnActive, IsUserDefinedErrField, UserErrField) VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";
                    }
                    else
                    {
                        cmd.CommandText = "UPDATE ApiConfig SET UserDbName = ?, UserDbType = ?, UserTabName = ?, UserConnStr = ?, SelQueryStr = ?, UpQueryStr = ?, UserKeyField = ?, AttenMode = ?, ConnActive = ?, IsUserDefinedErrField = ?, UserErrField = ? WHERE UserTransNo = ?";
                    }
                    // OLE DB binds "?" markers by position and ignores these names, so these
                    // eleven additions must follow the column order used in both statements.
                    cmd.Parameters.Add("@UserDbName", OleDbType.VarWChar).Value = UserDbName;
                    cmd.Parameters.Add("@UserDbType", OleDbType.UnsignedTinyInt).Value = UserDbType;
                    cmd.Parameters.Add("@UserTabName", OleDbType.VarWChar).Value = UserTabName;
                    cmd.Parameters.Add("@UserConnStr", OleDbType.VarWChar).Value = UserConnStr;
                    cmd.Parameters.Add("@SelQueryStr", OleDbType.VarWChar).Value = SelQueryStr;
                    cmd.Parameters.Add("@UpQueryStr", OleDbType.VarWChar).Value = UpQueryStr;
                    cmd.Parameters.Add("@UserKeyField", OleDbType.VarWChar).Value = pKeyField;
                    cmd.Parameters.Add("@AttenMode", OleDbType.UnsignedTinyInt).Value = AttenMode;
                    cmd.Parameters.Add("@ConnActive", OleDbType.UnsignedTinyInt).Value = ConnActive;
                    cmd.Parameters.Add("@IsUserDefinedErrField", OleDbType.Boolean).Value = IsUserDefinedErrField;
                    cmd.Parameters.Add("@UserErrField", OleDbType.VarWChar).Value = UserErrField;
                    // Added last because the UPDATE's WHERE marker is its twelfth "?"; the INSERT
                    // has only eleven.
                    if (UserTransNo != 0)
                    {
                        cmd.Parameters.Add("@UserTransNo", OleDbType.Integer).Value = UserTransNo;
                    }
                    cn.Open();
                    cmd.Connection = cn;
                    cmd.ExecuteNonQuery();
                }
                return true;
            }
            catch (Exception ex)
            {
                // Msg is written only on failure; on success it keeps whatever the caller passed
                // in.
                Msg = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Loads the link UserTransNo into the properties.
        /// </summary>
        public void callFillApiConfig(int pUserTransNo)
        {
            // The adapter opens and closes the connection itself, so no Open call is needed, and
            // errors are not caught here.
            DataTable dt = new DataTable();
            using (OleDbConnection cn = new OleDbConnection(hrConnStr))
            {
                OleDbCommand cmd = new OleDbCommand("SELECT * FROM ApiConfig WHERE UserTransNo = ?");
                cmd.Parameters.Add("@UserTransNo", OleDbType.Integer).Value = pUserTransNo;
                cmd.Connection = cn;
                new OleDbDataAdapter(cmd).Fill(dt);
            }
            // If no row matches, every property keeps its previous value. Convert.ToString turns a
            // DBNull text column into an empty string, but a DBNull in a numeric or flag column
            // makes Convert throw.
            if (dt.Rows.Count > 0)
            {
                DataRow row = dt.Rows[0];
                UserTransNo = Convert.ToInt32(row["UserTransNo"]);
                UserDbName = Convert.ToString(row["UserDbName"]);
                UserDbType = Convert.ToByte(row["UserDbType"]);
                UserTabName = Convert.ToString(row["UserTabName"]);
                UserConnStr = Convert.ToString(row["UserConnStr"]);
                SelQueryStr = Convert.ToString(row["SelQueryStr"]);
                UpQueryStr = Convert.ToString(row["UpQueryStr"]);
                UserKeyField = Convert.ToString(row["UserKeyField"]);
                AttenMode = Convert.ToByte(row["AttenMode"]);
                ConnActive = Convert.ToByte(row["ConnActive"]);
                IsUserDefinedErrField = Convert.ToBoolean(row["IsUserDefinedErrField"]);
                UserErrField = Convert.ToString(row["UserErrField"]);
            }
        }

        public bool deleteApiConfig(int pUserTransNo)
        {
            try
            {
                using (OleDbConnection cn = new OleDbConnection(hrConnStr))
                {
                    OleDbCommand cmd = new OleDbCommand("DELETE FROM ApiConfig WHERE UserTransNo = ?");
                    cmd.Parameters.Add("@UserTransNo", OleDbType.Integer).Value = pUserTransNo;
                    cn.Open();
                    cmd.Connection = cn;
                    // Returns true only when at least one row was removed. An unknown UserTransNo
                    // returns false, and so does any error, whose message is dropped.
                    return cmd.ExecuteNonQuery() > 0;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// The .NET type name (such as System.String) and the size of one column of a table.
        /// </summary>
        public void getColumnSchema(string pConnStr, string pTableName, string pColumnName, ref string pDataType, ref string pSize, int pDbType)
        {
            using (DbConnection cn = SourceConnection(pConnStr, pDbType))
            {
                cn.Open();
                DbCommand cmd = cn.CreateCommand();
                // WHERE 1=2 matches no row and SchemaOnly asks only for column metadata, so no
                // data is read. Only the first result column is described, so pColumnName should
                // name a single column.
                cmd.CommandText = "SELECT " + pColumnName + " FROM " + pTableName + " WHERE 1=2";
                using (DbDataReader dr = cmd.ExecuteReader(CommandBehavior.SchemaOnly))
                {
                    DataRow column = dr.GetSchemaTable().Rows[0];
                    // DataType holds a Type, reported by its full name such as System.Int32;
                    // ColumnSize is handed back as text.
                    pDataType = ((Type)column["DataType"]).FullName;
                    pSize = Convert.ToString(column["ColumnSize"]);
                }
            }
        }

        /// <summary>
        /// Runs the count query on the source. On failure returns 0 with the error in pErrMsg.
        /// </summary>
        public int getApiDataCount(string pConnStr, string pCountQuery, ref string pErrMsg, int pDbType)
        {
            try
            {
                using (DbConnection cn = SourceConnection(pConnStr, pDbType))
                {
                    cn.Open();
                    DbCommand cmd = cn.CreateCommand();
                    cmd.CommandText = pCountQuery;
                    // ExecuteScalar gives null when the query returns no row, and Convert.ToInt32
                    // turns that into 0; a DBNull result throws and lands in the catch. A result
                    // of 0 alone does not show failure, so check pErrMsg, which is written only on
                    // error.
                    return Convert.ToInt32(cmd.ExecuteScalar());
                }
            }
            catch (Exception ex)
            {
                pErrMsg = ex.Message;
                return 0;
            }
        }

        /// <summary>
        /// The distinct error texts in the source table's error field, in a column named after the
        /// field, or null on failure.
        /// </summary>
        public DataTable GetErrorTypeForWebApiSource(string pConnStr, string pTableName, string pErrField, int pDbType)
        {
            try
            {
                using (DbConnection cn = SourceConnection(pConnStr, pDbType))
                {
                    DbCommand cmd = cn.CreateCommand();
                    // The <> '' test drops empty strings, and NULL values as well, because a
                    // comparison with NULL is never true.
                    cmd.CommandText = "SELECT DISTINCT " + pErrField + " FROM " + pTableName + " WHERE " + pErrField + " <> '' ORDER BY " + pErrField;
                    DataTable dt = new DataTable();
                    cn.Open();
                    // Load reads the whole result into the table before the using block disposes
                    // the connection.
                    dt.Load(cmd.ExecuteReader());
                    return dt;
                }
            }
            catch (Exception)
            {
                // Failure is signalled by null, not by an empty table, and the exception is not
                // kept.
                return null;
            }
        }

        /// <summary>
        /// Runs the reset update on the source: its first "?" takes the cleared error text, then
        /// come the dates given. pCount gets the number of rows reset.
        /// </summary>
        public bool ResetDailyAttenApiData(string pQuery, string pConnStr, DateTime? pFromDt, DateTime? pToDt, ref int pCount, int pDbType)
        {
            try
            {
                using (DbConnection cn = SourceConnection(pConnStr, pDbType))
                {
                    cn.Open();
                    DbCommand cmd = cn.CreateCommand();
                    cmd.CommandText = pQuery;
                    // Parameters are unnamed and bind in the order added: the empty text first,
                    // then pFromDt, then pToDt, each date only when it has a value. With only
                    // pToDt set, it fills the second marker, so pQuery must have exactly as many
                    // markers as values passed.
                    AddParameter(cmd, string.Empty);
                    if (pFromDt.HasValue)
                    {
                        AddParameter(cmd, pFromDt.Value);
                    }
                    if (pToDt.HasValue)
                    {
                        AddParameter(cmd, pToDt.Value);
                    }
                    // pCount is set only on success; on failure it keeps the caller's value.
                    pCount = cmd.ExecuteNonQuery();
                    return true;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        private static DbConnection SourceConnection(string pConnStr, int pDbType)
        {
            // Only 4 selects MySqlConnector. Every other number, including values outside 1 to 4,
            // falls back to OLE DB with the string as given. The connection is returned unopened,
            // and the caller disposes it.
            if (pDbType == 4)
            {
                return new MySqlConnection(pConnStr);
            }
            return new OleDbConnection(pConnStr);
        }

        private static void AddParameter(DbCommand cmd, object value)
        {
            // No name or type is set, so the provider infers the type from the value.
            DbParameter parameter = cmd.CreateParameter();
            parameter.Value = value;
            cmd.Parameters.Add(parameter);
        }
    }
}
