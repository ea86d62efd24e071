using System.Data;
using System.Data.Common;
using System.Data.OleDb;
using System.Web.UI.WebControls;
using SpineCommon;
using SpineDBCommon.Interface;

namespace SpineDBCommon
{
    /// <summary>
    /// Data access on the HR database through OLE DB.
    /// </summary>
    public class DBCommon : IDBCommon
    {
        private readonly string connStr;

        /// <param name="pConnStr">The HR database's OLE DB connection string, in encoded form.</param>
        public DBCommon(string pConnStr)
        {
            connStr = GlobalFunctions.ServerDecodeData(pConnStr);
        }

        /// <summary>
        /// The OLE DB factory is registered under this name in the configuration's
        /// system.data/DbProviderFactories, since the framework's own System.Data.OleDb entry
        /// cannot be replaced there.
        /// </summary>
        public string ProviderName
        {
            get { return "OleDb"; }
        }

        public void GetSqlDataSource(ref SqlDataSource pDataSource)
        {
            pDataSource.ConnectionString = GlobalFunctions.ServerDecodeData(pDataSource.ConnectionString);
        }

        public DbDataReader ExecReader(string pSql, OleDbParameterCollection pParameters)
        {
            OleDbConnection cn = new OleDbConnection(connStr);
            OleDbCommand cmd = Command(pSql, pParameters, cn);
            cn.Open();
            return cmd.ExecuteReader(CommandBehavior.CloseConnection);
        }

        public DataSet ExecDataSet(string pSql, OleDbParameterCollection pParameters)
        {
            using (OleDbConnection cn = new OleDbConnection(connStr))
            {
                DataSet ds = new DataSet();
                new OleDbDataAdapter(Command(pSql, pParameters, cn)).Fill(ds);
                return ds;
            }
        }

        private static OleDbCommand Command(string pSql, OleDbParameterCollection pParameters, OleDbConnection cn)
        {
            OleDbCommand cmd = new OleDbCommand(pSql);
            cmd.Connection = cn;
            foreach (OleDbParameter parameter in pParameters)
            {
                cmd.Parameters.Add(parameter.ParameterName, parameter.OleDbType).Value = parameter.Value;
            }
            return cmd;
        }
    }
}
