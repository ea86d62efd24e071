using System;
using System.Data.OleDb;
using System.Text;
using SpineDBCommon;
using SpineDBCommon.Interface;

namespace SpinePMS
{
    /// <summary>
    /// Appraisal (PMS) report queries over the HR database. A call that fails keeps its error in
    /// ex and returns null or leaves its results unset.
    /// </summary>
    public partial class AppraisalTrans
    {
        private readonly IDBCommon objDB;
        private readonly string mProvider;
        private OleDbCommand mCmd1;
        private StringBuilder sb;
        public Exception ex;

        /// <param name="pConnStr">The HR database's OLE DB connection string, in encoded form.</param>
        public AppraisalTrans(string pConnStr)
        {
            mProvider = pConnStr;
            objDB = new DBCommon(pConnStr);
        }

        /// <summary>
        /// The SQL expression of a correction-factor formula. The formula is stored written over
        /// the columns of the tables that the calling query joins, so it is the expression itself;
        /// callers wrap it in round((...), n).
        /// </summary>
        private string EvalPMSNormForm(string pFormula)
        {
            return pFormula.Trim();
        }
    }
}
