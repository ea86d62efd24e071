using System.Data;
using System.Data.Common;
using System.Data.OleDb;
using System.Web.UI.WebControls;

namespace SpineDBCommon.Interface
{
    /// <summary>
    /// Data access on the HR database, as the business layers use it.
    /// </summary>
    public interface IDBCommon
    {
        /// <summary>
        /// Invariant name of the ADO.NET provider for a SqlDataSource on the HR database.
        /// </summary>
        string ProviderName { get; }

        /// <summary>
        /// Makes a SqlDataSource that names this provider and the encoded connection string ready
        /// to select.
        /// </summary>
        void GetSqlDataSource(ref SqlDataSource pDataSource);

        /// <summary>
        /// Runs the query with its "?" parameters; closing the reader closes its connection.
        /// </summary>
        DbDataReader ExecReader(string pSql, OleDbParameterCollection pParameters);

        DataSet ExecDataSet(string pSql, OleDbParameterCollection pParameters);
    }
}
