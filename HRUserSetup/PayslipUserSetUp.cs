using System;
using System.Data.OleDb;
using SpineCommon;

namespace HRUserSetup
{
    /// <summary>
    /// HR user settings; here the attendance settings of the HR database.
    /// </summary>
    public class PayslipUserSetUp
    {
        private readonly string hrConnStr;

        /// <summary>
        /// "Y" where the body temperature is captured with each attendance entry.
        /// </summary>
        public string CaptureTemp { get; set; }

        /// <param name="pConnStr">The HR database's connection string, in encoded form.</param>
        public PayslipUserSetUp(string pConnStr)
        {
            hrConnStr = GlobalFunctions.ServerDecodeData(pConnStr);
        }

        public void GetAttenSett()
        {
            using (OleDbConnection cn = new OleDbConnection(hrConnStr))
            {
                cn.Open();
                OleDbCommand cmd = new OleDbCommand("SELECT CaptureTemp FROM AttenSett");
                cmd.Connection = cn;
                CaptureTemp = Convert.ToString(cmd.ExecuteScalar());
            }
        }
    }
}
