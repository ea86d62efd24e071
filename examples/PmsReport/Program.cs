using System;
using System.Configuration;
using System.Data;
using SpinePMS;
using WebConnection;

namespace PmsReport
{
    /// <summary>
    /// The caller's part of the appraisal layer: creates AppraisalTrans on the HR database named
    /// in App.config and prints the appraisal form report of period 1 on the rating-score basis,
    /// with two approval stages.
    /// </summary>
    static class Program
    {
        static int Main()
        {
            // MariaDB runs the HR database's SQL as the Oracle type.
            SpineGlobal.GDatabaseType = (int)SpineGlobal.DatabaseType.Oracle;
            AppraisalTrans trans = new AppraisalTrans(ConfigurationManager.ConnectionStrings["dbCon"].ConnectionString);
            DataSet report = trans.AppraisalFormReport(1, 2, 0, "", 2, "RatingScore", "", 2, "");
            if (report == null)
            {
                Console.Error.WriteLine(trans.ex.Message);
                return 1;
            }
            Console.WriteLine("{0,-6} {1,-12} {2,-28} {3,6} {4,6} {5,6} {6,6}", "Code", "Employee", "Goal", "Self", "Head1", "Head2", "HR");
            foreach (DataRow row in report.Tables[0].Rows)
            {
                Console.WriteLine("{0,-6} {1,-12} {2,-28} {3,6} {4,6} {5,6} {6,6}", row["emp_t_code"], row["emp_name"], row["GoalDef"],
                    row["SelfValue"], row["HeadValue1"], row["HeadValue2"], row["HRValue"]);
            }
            return 0;
        }
    }
}
