using System;
using System.Data;
using System.Data.OleDb;
using System.Text;
using System.Web.UI.WebControls;

namespace SpineCommon
{
    /// <summary>
    /// Helpers shared by the parts of the program. Connection strings are kept and passed on in
    /// encoded form (Base64 of the UTF-8 text) and decoded only where a connection is built.
    /// </summary>
    public class GlobalFunctions
    {
        /// <summary>
        /// The error of the last business-layer call that failed.
        /// </summary>
        public static Exception gException;

        public static string ServerEncodeData(string pData)
        {
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(pData ?? string.Empty));
        }

        public static string ServerDecodeData(string pData)
        {
            return Encoding.UTF8.GetString(Convert.FromBase64String(pData ?? string.Empty));
        }

        /// <summary>
        /// True when the connection string is in the encoded form, so that it can be decoded.
        /// </summary>
        public static bool IsConnectionEncrypted(string pConnStr)
        {
            try
            {
                ServerDecodeData(pConnStr);
                return Convert.ToString(pConnStr).Trim() != string.Empty;
            }
            catch (FormatException)
            {
                return false;
            }
        }

        /// <summary>
        /// Appends the employee-status condition on pTable to the SQL, its value as a "?"
        /// parameter after those already added. An empty status adds nothing.
        /// </summary>
        public static void SetEmployeeStatus(ref OleDbCommand pCmd, ref StringBuilder pSql, string pEmpStatus, string pTable)
        {
            if (Convert.ToString(pEmpStatus).Trim() != string.Empty)
            {
                pSql.Append(" AND " + pTable + ".emp_status = ? ");
                pCmd.Parameters.Add("@EmpStatus" + pCmd.Parameters.Count, OleDbType.VarWChar).Value = pEmpStatus.Trim();
            }
        }

        /// <summary>
        /// As above, with the value as a select parameter of the data source.
        /// </summary>
        public static void SetEmployeeStatus(ref SqlDataSource pDataSource, ref StringBuilder pSql, string pEmpStatus, string pTable)
        {
            if (Convert.ToString(pEmpStatus).Trim() != string.Empty)
            {
                pSql.Append(" AND " + pTable + ".emp_status = ? ");
                pDataSource.SelectParameters.Add("@EmpStatus" + pDataSource.SelectParameters.Count, TypeCode.String, pEmpStatus.Trim());
            }
        }

        /// <summary>
        /// The first table of the data set, or null when there is none.
        /// </summary>
        public static DataTable getDataTable(DataSet pDataSet)
        {
            return pDataSet != null && pDataSet.Tables.Count > 0 ? pDataSet.Tables[0] : null;
        }
    }
}
