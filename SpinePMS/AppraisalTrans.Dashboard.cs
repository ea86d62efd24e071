/*
 * Builds and runs the read-only SQL behind the appraisal dashboard and goal analysis screens, and
 * returns each result as a DataTable. Every method follows the same path: it resets the shared
 * members mCmd1 and sb, appends SQL text piece by piece, then passes the text and the command's
 * parameter collection to objDB.ExecDataSet and converts the result with
 * GlobalFunctions.getDataTable. Comma separated period and category id lists go through SafeIdList
 * before they are spliced into IN clauses. Single employee and period ids in the per-employee
 * methods are bound as positional OleDb parameters. Score columns embed the SQL that
 * EvalPMSNormForm returns for a formula string, and on any exception a method returns null and
 * records the exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using WebConnection;
using System.Data.OleDb;
using System.Web.UI.WebControls;
using SpineCommon;

namespace SpinePMS
{
    public partial class AppraisalTrans
    {
        #region "Dash Board"

        // Keeps only the numeric ids of a comma separated list
        private static string SafeIdList(string ids)
        {
            // A null list yields an empty string instead of throwing on Split.
            if (ids == null)
            {
                return "";
            }
            // Each comma separated piece is parsed on its own, and pieces that fail int.TryParse
            // are dropped without error. For example "3, x, 12" gives "3,12": default integer
            // parsing allows surrounding spaces, so " 12" survives and " x" does not. Parsed
            // values are written back through ToString, so "007" becomes "7" and "-5" stays "-5".
            // If no piece parses, the result is an empty string.
            List<string> list = new List<string>();
            foreach (string part in ids.Split(','))
            {
                int id;
                if (int.TryParse(part, out id))
                {
                    list.Add(id.ToString());
                }
            }
            return string.Join(",", list);
        }

        // KPI Summary
        public DataTable GetKPIPeriodWiseSummary(string mPeriodIds, string pGoalCategory, string mfilter, string callFrm, int Apr_emp_code)
        {
            // Returns one row per period alias and goal label with the average HR value of the
            // HR-completed appraisals, for the charting side of the KPI summary. An inner query
            // lists every matching HR value and the outer query averages them per group. mfilter
            // is appended verbatim after the other conditions, so it must be empty or begin with a
            // connective such as AND. On failure the exception is kept in this.ex and null is
            // returned.
            DataTable dtbl = new DataTable();
            try
            {
                // mCmd1 and sb are members reused by every method here, so each call replaces sb
                // and clears the command parameters before running.
                SpineGlobal.GetCommand(ref mCmd1);
                sb = new StringBuilder();

                // Only these three database types append any SQL. The inner switch differs only in
                // the string length and substring function names each engine uses.
                switch (SpineGlobal.GDatabaseType)
                {
                    case (int)SpineGlobal.DatabaseType.SQLServer:
                    case (int)SpineGlobal.DatabaseType.Oracle:
                    case (int)SpineGlobal.DatabaseType.SQLServerCE:
                        // sum/COUNT(*) is the mean of the inner rows in each group, rounded to 2
                        // places. For example, values 3.5, 4.0 and 4.25 give 11.75 / 3 = 3.9166,
                        // which is returned as 3.92. Goals whose shortened labels coincide in one
                        // period are averaged together, because grouping is on the label text and
                        // not on the goal id.
                        sb.Append(" SELECT PeriodAlias, label, ROUND(sum(value)/COUNT(*),2) value FROM ( ");
                        sb.Append(" SELECT AppraisalPeriod.PeriodAlias, ");
                        switch (SpineGlobal.GDatabaseType)
                        {
                            case (int)SpineGlobal.DatabaseType.SQLServer:
                            case (int)SpineGlobal.DatabaseType.SQLServerCE:
                                // for SQL char length is fixed to 15
                                sb.Append(" case when LEN(GoalMast.GoalDef) > 15 then ");
                                sb.Append(" CONCAT(SUBSTRING(GoalMast.GoalDef, 0, 15), '...') else GoalMast.GoalDef end label, ");
                                break;
                            case (int)SpineGlobal.DatabaseType.Oracle:
                                sb.Append(" case when LENGTH(GoalMast.GoalDef) > 15 then ");
                                sb.Append(" CONCAT(SUBSTR(GoalMast.GoalDef, 0, 15), '...') else GoalMast.GoalDef end label, ");
                                break;
                        }
                        sb.Append(" ROUND(AppraisalValues.HRValue, 2) value ");
                        sb.Append(" FROM AppraisalPeriod INNER JOIN AppraisalMast ");
                        sb.Append(" ON AppraisalPeriod.PeriodId = AppraisalMast.PeriodId INNER JOIN AppraisalValues ");
                        sb.Append(" ON AppraisalMast.AppId = AppraisalValues.AppId  inner join AppraisalSubmit ");
                        sb.Append(" on AppraisalSubmit.PeriodId = AppraisalMast.PeriodId and AppraisalSubmit.emp_code = AppraisalValues.emp_code INNER JOIN GoalMast ");
                        sb.Append(" ON AppraisalMast.GoalId = GoalMast.GoalId INNER JOIN GoalCategory ");
                        sb.Append(" ON GoalCategory.GoalCategoryId = GoalMast.GoalCategoryId INNER JOIN empinfo ");
                        sb.Append(" on appraisalsubmit.emp_code = empinfo.emp_code ");
                        sb.Append(" WHERE GoalMast.GoalType in (0, 1, 2) ");
                        sb.Append(" And CompletedByHRFlag = 1 ");
                        // With an explicit id list the period's IsActive status is ignored.
                        // Without one, only periods whose IsActive is 1, 2 or 4 are included.
                        if (mPeriodIds != "")
                        {
                            sb.Append(" AND AppraisalPeriod.PeriodId in ( ");
                            sb.Append(SafeIdList(mPeriodIds));
                            sb.Append(" ) ");
                        }
                        else
                        {
                            sb.Append(" AND AppraisalPeriod.IsActive in (1,2,4) ");
                        }
                        // An empty category string applies no category restriction at all.
                        if (pGoalCategory != "")
                        {
                            sb.Append(" and GoalMast.GoalCategoryId in (");
                            sb.Append(SafeIdList(pGoalCategory));
                            sb.Append(")");
                        }
                        sb.Append(mfilter);
                        // For "hod" callers the rows are limited to employees for whom
                        // Apr_emp_code is a PMS workflow approver at a level above 1. Apr_emp_code
                        // is an int, so its text is only digits and an optional sign.
                        if (callFrm == "hod")
                        {
                            sb.Append(" and empinfo.emp_code in (");
                            sb.Append(" SELECT WorkFlowEmpInfo.emp_code ");
                            sb.Append(" FROM WorkFlowEmpInfo ,WorkFlow_Rule ");
                            sb.Append(" Where WorkFlowEmpInfo.Apr_Level_Id = WorkFlow_Rule.Apr_level_Id ");
                            sb.Append(" And WorkFlow_Rule.WorkModule_ID = ");
                            sb.Append(Convert.ToInt32(SpineWorkFlow.WorkFlowRules.Modules.PMS).ToString());
                            sb.Append(" And WorkFlowEmpInfo.Apr_Emp_Code = ");
                            sb.Append(Apr_emp_code);
                            sb.Append(" and WorkFlowEmpInfo.Apr_Level_Id > 1 )");
                        }
                        // The derived table needs the alias t, and the outer GROUP BY works on the
                        // inner column aliases PeriodAlias and label.
                        sb.Append(" )t ");
                        sb.Append(" group by PeriodAlias, label ");
                        sb.Append(" ORDER BY label ");
                        break;
                }
                mCmd1.Parameters.Clear();
                mCmd1.CommandText = sb.ToString();
                dtbl = GlobalFunctions.getDataTable(objDB.ExecDataSet(mCmd1.CommandText, mCmd1.Parameters));
                return dtbl;
            }
            catch (Exception Ex)
            {
                this.ex = Ex;
                return null;
            }
        }

        // Get Goal CategoryId - Group
        public DataTable GetGoalCategoryIDs(string mPeriodIds)
        {
            // Returns the goal category ids and names for a picker, sorted by name. With no period
            // ids it returns every category. Otherwise it returns only the categories that have
            // goals in appraisals of the listed periods, excluding periods whose IsActive is 4. On
            // failure the exception goes to this.ex and null is returned.
            DataTable dtbl = new DataTable();
            try
            {
                SpineGlobal.GetCommand(ref mCmd1);
                sb = new StringBuilder();
                sb.Append(" SELECT GoalCategoryId, GoalCategoryName FROM GoalCategory ");
                if (mPeriodIds != "")
                {
                    sb.Append(" WHERE GoalCategoryId in ( ");
                    sb.Append(" SELECT DISTINCT GoalMast.GoalCategoryId FROM AppraisalMast INNER JOIN AppraisalPeriod ");
                    sb.Append(" ON AppraisalMast.PeriodId = AppraisalPeriod.PeriodId INNER JOIN GoalMast ");
                    sb.Append(" ON AppraisalMast.GoalId = GoalMast.GoalId ");
                    sb.Append(" WHERE AppraisalPeriod.PeriodId in ( ");
                    sb.Append(SafeIdList(mPeriodIds));
                    sb.Append(" ) ");
                    sb.Append(" AND AppraisalPeriod.IsActive <> 4 ");
                    sb.Append(" ) ");
                }
                sb.Append(" ORDER BY GoalCategoryName  ");
                mCmd1.Parameters.Clear();
                mCmd1.CommandText = sb.ToString();
                dtbl = GlobalFunctions.getDataTable(objDB.ExecDataSet(mCmd1.CommandText, mCmd1.Parameters));
                return dtbl;
            }
            catch (Exception Ex)
            {
                this.ex = Ex;
                return null;
            }
        }

        // Top 10 Rated Employees
        public DataTable GetTopTenRatedEmp(string mPeriodIds, int decimalPlaces, string mFormula, string mHRRatingFormula, string pOrderBy, string filterBy, string mfilter, string callFrm, int Apr_emp_code)
        {
            // Returns up to ten employees ranked by a summed score, with their photo, name, code
            // and department. filterBy picks the score: "NormFormVal" uses mFormula and
            // "CalcHRRating" uses mHRRatingFormula. With any other filterBy, or an empty formula,
            // no score column is produced and employees are numbered by emp_code only. Only
            // HR-completed appraisals are counted.
            SpineGlobal.GetCommand(ref mCmd1);
            System.Data.DataTable dtbl = null;
            try
            {
                sb = new StringBuilder();

                sb.Append(" SELECT empinfo.photo, empinfo.emp_name, empinfo.emp_t_code, empinfo.dept ");

                // The outer select lists the score column only when the inner select below
                // produces it under the same condition. These two conditions must stay in step or
                // the outer query names a column that does not exist.
                if (mFormula != "" && filterBy == "NormFormVal")
                {
                    sb.Append(" ,NormFormVal ");
                }
                if (mHRRatingFormula != "" && filterBy == "CalcHRRating")
                {
                    sb.Append(" ,CalcHRRating ");
                }

                sb.Append(" ,rownum1 from (");
                sb.Append(" SELECT empinfo.emp_t_code, empinfo.emp_name ");
                if (mFormula != "" && filterBy == "NormFormVal")
                {
                    // Each row's formula value is rounded to decimalPlaces before it is summed.
                    // For example, with 2 places, goal values 3.456 and 4.111 become 3.46 and
                    // 4.11, for a score of 7.57.
                    sb.Append(",sum(round((");
                    sb.Append(EvalPMSNormForm(mFormula));
                    sb.Append("),");
                    sb.Append(decimalPlaces);
                    sb.Append(")) NormFormVal ");
                }
                sb.Append(" ,AppraisalValues.emp_code ");
                if (mHRRatingFormula != "" && filterBy == "CalcHRRating")
                {
                    sb.Append(" ,sum(round((");
                    sb.Append(EvalPMSNormForm(mHRRatingFormula));
                    sb.Append("),");
                    sb.Append(decimalPlaces);
                    sb.Append(")) CalcHRRating ");
                }
                // rating holds the formula that drives the ranking. It is empty when filterBy
                // names neither score column.
                string rating = filterBy == "NormFormVal" ? mFormula : filterBy == "CalcHRRating" ? mHRRatingFormula : "";
                // ROW_NUMBER gives each employee a distinct rank 1, 2, 3 and so on. A pOrderBy of
                // "desc" (any case, trimmed) puts the highest score first, and any other value
                // ranks ascending. Ties and the no-score case fall back to emp_code ascending, so
                // the top ten is deterministic.
                sb.Append(" , ROW_NUMBER() over (ORDER BY ");
                if (rating != "")
                {
                    sb.Append("sum(round((");
                    sb.Append(EvalPMSNormForm(rating));
                    sb.Append("),");
                    sb.Append(decimalPlaces);
                    sb.Append(pOrderBy.Trim().ToLower() == "desc" ? ")) desc, " : ")) asc, ");
                }
                sb.Append("AppraisalValues.emp_code asc) rownum1 ");
                sb.Append(" FROM AppraisalMast inner join AppraisalSubmit ");
                sb.Append(" ON AppraisalSubmit.PeriodId = AppraisalMast.PeriodId inner join GoalMast ");
                sb.Append(" ON AppraisalMast.GoalId = GoalMast.GoalId inner join empinfo ");
                sb.Append(" ON AppraisalSubmit.emp_code = empinfo.emp_code inner join PMSApproverCount ");
                sb.Append(" ON empinfo.Emp_Code=PMSApproverCount.Emp_Code inner join  AppraisalValues ");
                sb.Append(" ON AppraisalMast.AppID=AppraisalValues.AppID ");
                sb.Append(" and AppraisalSubmit.Emp_Code=AppraisalValues.Emp_Code inner join AppraisalPeriod ");
                sb.Append(" ON AppraisalMast.PeriodId=AppraisalPeriod.PeriodId inner join GoalCategory ");
                sb.Append(" ON GoalMast.GoalCategoryId=GoalCategory.GoalCategoryId inner join GoalHeadCategory ");
                sb.Append(" ON GoalCategory.GoalHeadCategoryId=GoalHeadCategory.GoalHeadCategoryId ");
                sb.Append(" WHERE GoalMast.GoalType in (0,1,2) ");
                sb.Append(" And CompletedByHRFlag = 1 ");
                if (mPeriodIds != "")
                {
                    sb.Append(" and AppraisalMast.PeriodId in (");
                    sb.Append(SafeIdList(mPeriodIds));
                    sb.Append(")");
                }
                else
                {
                    sb.Append(" AND AppraisalPeriod.IsActive in (1,2,4) ");
                }
                // The "hod" restriction matches the one in the KPI summary: only employees whose
                // PMS workflow approver above level 1 is Apr_emp_code.
                if (callFrm == "hod")
                {
                    sb.Append(" and empinfo.emp_code in (");
                    sb.Append(" SELECT WorkFlowEmpInfo.emp_code ");
                    sb.Append(" FROM WorkFlowEmpInfo ,WorkFlow_Rule ");
                    sb.Append(" Where WorkFlowEmpInfo.Apr_Level_Id = WorkFlow_Rule.Apr_level_Id ");
                    sb.Append(" And WorkFlow_Rule.WorkModule_ID = ");
                    sb.Append(Convert.ToInt32(SpineWorkFlow.WorkFlowRules.Modules.PMS).ToString());
                    sb.Append(" And WorkFlowEmpInfo.Apr_Emp_Code = ");
                    sb.Append(Apr_emp_code);
                    sb.Append(" and WorkFlowEmpInfo.Apr_Level_Id > 1 )");
                }
                // mfilter is appended verbatim before GROUP BY, so it must be empty or start with
                // a connective such as AND.
                sb.Append(mfilter);
                sb.Append(" Group by empinfo.emp_t_code, empinfo.emp_name, AppraisalValues.emp_code ");
                sb.Append(")t");
                // The grouped result is joined back to empinfo to fetch photo and dept, which are
                // not in the GROUP BY. rownum1 <= 10 keeps the ten best-ranked rows.
                sb.Append(" inner join empinfo on t.Emp_Code=empinfo.Emp_Code ");
                sb.Append(" WHERE rownum1 <= 10 ");
                // The final sort is by the column named in filterBy. It is added only when
                // pOrderBy is exactly asc or desc after trimming and lowercasing, and without it
                // the row order of the top ten is left to the database.
                if (pOrderBy.Trim().ToLower() == "asc")
                {
                    sb.Append(" order by ");
                    sb.Append(filterBy);
                    sb.Append(" asc ");
                }
                else if (pOrderBy.Trim().ToLower() == "desc")
                {
                    sb.Append(" order by ");
                    sb.Append(filterBy);
                    sb.Append(" desc ");
                }

                mCmd1.CommandText = sb.ToString();
                mCmd1.Parameters.Clear();
                dtbl = GlobalFunctions.getDataTable(objDB.ExecDataSet(mCmd1.CommandText, mCmd1.Parameters));
                return dtbl;
            }
            catch (Exception Ex)
            {
                // Errors from this method onward are kept in GlobalFunctions.gException rather
                // than this.ex, and the method returns null.
                GlobalFunctions.gException = Ex;
                return null;
            }
        }

        // KPI SummaryDetails

        public DataTable GetKPISummaryDetails(string mPeriodIds, int decimalPlaces, string mFormula, string mHRRatingFormula, string OrderBy, string mfilter, string callFrm, int Apr_emp_code)
        {
            // Returns one row per goal head category and goal category, with the head category
            // weight and a summed score for the HR-completed appraisals in the chosen periods.
            // OrderBy has two jobs. It selects which score column is built ("NormFormVal" with
            // mFormula, or "CalcHRRating" with mHRRatingFormula), and it is appended verbatim as
            // the last ORDER BY key. It must therefore name a column that the inner query
            // produces.
            SpineGlobal.GetCommand(ref mCmd1);
            System.Data.DataTable dtbl = null;
            try
            {
                sb = new StringBuilder();
                // Wrapping the grouped query in a derived table lets the final ORDER BY refer to
                // the computed score alias.
                sb.Append(" select * from ( ");
                sb.Append(" SELECT GoalHeadCategory.GoalHeadCategoryName, GoalCategory.GoalCategoryName ");
                if (mFormula != "" && OrderBy == "NormFormVal")
                {
                    // As in the top ten query, each row's formula value is rounded to
                    // decimalPlaces before summing.
                    sb.Append(",sum(round((");
                    sb.Append(EvalPMSNormForm(mFormula));
                    sb.Append("),");
                    sb.Append(decimalPlaces);
                    sb.Append(")) NormFormVal");
                }
                if (mHRRatingFormula != "" && OrderBy == "CalcHRRating")
                {
                    sb.Append(" ,sum(round((");
                    sb.Append(EvalPMSNormForm(mHRRatingFormula));
                    sb.Append("),");
                    sb.Append(decimalPlaces);
                    sb.Append(")) CalcHRRating ");
                }
                sb.Append(" ,GoalHeadCategory.WtgPer ");
                sb.Append(" FROM AppraisalPeriod INNER JOIN AppraisalMast ");
                sb.Append(" ON AppraisalPeriod.PeriodId = AppraisalMast.PeriodId inner join AppraisalSubmit ");
                sb.Append(" on AppraisalSubmit.PeriodId = AppraisalMast.PeriodId INNER JOIN AppraisalValues ");
                sb.Append(" ON AppraisalMast.AppId = AppraisalValues.AppId and AppraisalSubmit.emp_code = AppraisalValues.emp_code ");
                // The inner join to PMSApproverCount keeps only employees that have a row in that
                // table.
                sb.Append(" INNER JOIN PMSApproverCount ON PMSApproverCount.Emp_Code=AppraisalValues.Emp_Code INNER JOIN GoalMast ");
                sb.Append(" ON AppraisalMast.GoalId = GoalMast.GoalId INNER JOIN GoalCategory ");
                sb.Append(" ON GoalCategory.GoalCategoryId = GoalMast.GoalCategoryId INNER JOIN GoalHeadCategory ");
                sb.Append(" ON GoalCategory.GoalHeadCategoryId = GoalHeadCategory.GoalHeadCategoryId INNER JOIN empinfo ");
                sb.Append(" on appraisalsubmit.emp_code = empinfo.emp_code ");
                sb.Append(" WHERE GoalMast.GoalType in (0, 1, 2) ");
                sb.Append(" And CompletedByHRFlag = 1 ");
                // Period selection works as in the other dashboard queries: explicit ids, or else
                // periods whose IsActive is 1, 2 or 4.
                if (mPeriodIds != "")
                {
                    sb.Append(" AND AppraisalPeriod.PeriodId in (");
                    sb.Append(SafeIdList(mPeriodIds));
                    sb.Append(")");
                }
                else
                {
                    sb.Append(" AND AppraisalPeriod.IsActive in (1,2,4) ");
                }
                if (callFrm == "hod")
                {
                    sb.Append(" and empinfo.emp_code in (");
                    sb.Append(" SELECT WorkFlowEmpInfo.emp_code ");
                    sb.Append(" FROM WorkFlowEmpInfo ,WorkFlow_Rule ");
                    sb.Append(" Where WorkFlowEmpInfo.Apr_Level_Id = WorkFlow_Rule.Apr_level_Id ");
                    sb.Append(" And WorkFlow_Rule.WorkModule_ID = ");
                    sb.Append(Convert.ToInt32(SpineWorkFlow.WorkFlowRules.Modules.PMS).ToString());
                    sb.Append(" And WorkFlowEmpInfo.Apr_Emp_Code = ");
                    sb.Append(Apr_emp_code);
                    sb.Append(" and WorkFlowEmpInfo.Apr_Level_Id > 1 )");
                }
                // mfilter must be empty or begin with a connective, because it is placed straight
                // after the preceding conditions.
                sb.Append(mfilter);
                sb.Append(" group by GoalHeadCategoryName, GoalCategoryName ,WtgPer ");
                sb.Append(" )t ");
                sb.Append(" ORDER BY GoalHeadCategoryName, GoalCategoryName, ");
                sb.Append(OrderBy);
                mCmd1.CommandText = sb.ToString();
                mCmd1.Parameters.Clear();
                dtbl = GlobalFunctions.getDataTable(objDB.ExecDataSet(mCmd1.CommandText, mCmd1.Parameters));
                return dtbl;
            }
            catch (Exception Ex)
            {
                GlobalFunctions.gException = Ex;
                return null;
            }
        }

        // observation
        public DataTable GetGoalCateogyKSAKRASummaryDS(string mPeriodIds, string mfilter, string callFrm, int Apr_emp_code)
        {
            // Returns the average self rating per goal category and goal definition, for
            // HR-completed appraisals in the chosen periods. Only goal types 0 and 1 are included
            // here, which is narrower than the 0, 1, 2 used elsewhere. Each value is rounded to 2
            // places before averaging. For example, 3.333 and 4.0 become 3.33 and 4.00, which
            // average to 3.665.
            SpineGlobal.GetCommand(ref mCmd1);
            System.Data.DataTable dtbl = null;
            try
            {
                sb = new StringBuilder();
                sb.Append(" SELECT GoalCategoryName, GoalDef, Avg(round(AppraisalValues.SelfValue,2)) as SelfValue ");
                sb.Append(" FROM AppraisalValues inner join  AppraisalMast ");
                sb.Append(" on AppraisalValues.AppId = AppraisalMast.AppId inner join AppraisalPeriod ");
                sb.Append(" ON AppraisalPeriod.PeriodId = AppraisalMast.PeriodId inner join AppraisalSubmit ");
                sb.Append(" on AppraisalSubmit.PeriodId = AppraisalMast.PeriodId and AppraisalSubmit.Emp_Code = AppraisalValues.Emp_Code inner join empinfo ");
                sb.Append(" on AppraisalValues.Emp_Code = empinfo.emp_code inner join GoalMast ");
                sb.Append(" on AppraisalMast.GoalId = GoalMast.GoalId  inner join PMSCategory ");
                // The inner join to PMSCategory drops employees whose PMSCategoryId has no
                // matching category row.
                sb.Append(" on PMSCategory.PMSCategoryId = empinfo.PMSCategoryId  inner join GoalCategory ");
                sb.Append(" on GoalMast.GoalCategoryId = GoalCategory.GoalCategoryId ");
                sb.Append(" where GoalType in (0,1) ");
                sb.Append(" And CompletedByHRFlag = 1 ");
                if (mPeriodIds != "")
                {
                    sb.Append(" and AppraisalMast.PeriodId in (");
                    sb.Append(SafeIdList(mPeriodIds));
                    sb.Append(")");
                }
                else
                {
                    sb.Append(" and AppraisalPeriod.IsActive in (1,2,4) ");
                }
                // The "hod" subquery limits rows to employees whose PMS workflow approver above
                // level 1 is Apr_emp_code.
                if (callFrm == "hod")
                {
                    sb.Append(" and empinfo.emp_code in (");
                    sb.Append(" SELECT WorkFlowEmpInfo.emp_code ");
                    sb.Append(" FROM WorkFlowEmpInfo ,WorkFlow_Rule ");
                    sb.Append(" Where WorkFlowEmpInfo.Apr_Level_Id = WorkFlow_Rule.Apr_level_Id ");
                    sb.Append(" And WorkFlow_Rule.WorkModule_ID = ");
                    sb.Append(Convert.ToInt32(SpineWorkFlow.WorkFlowRules.Modules.PMS).ToString());
                    sb.Append(" And WorkFlowEmpInfo.Apr_Emp_Code = ");
                    sb.Append(Apr_emp_code);
                    sb.Append(" and WorkFlowEmpInfo.Apr_Level_Id > 1 )");
                }
                // mfilter is spliced in before GROUP BY and must be empty or start with a
                // connective.
                sb.Append(mfilter);
                sb.Append(" GROUP BY GoalCategoryName, GoalDef ");
                sb.Append(" ORDER BY GoalCategoryName, GoalDef ");
                mCmd1.CommandText = sb.ToString();
                mCmd1.Parameters.Clear();
                dtbl = GlobalFunctions.getDataTable(objDB.ExecDataSet(mCmd1.CommandText, mCmd1.Parameters));
                return dtbl;
            }
            catch (Exception Ex)
            {
                GlobalFunctions.gException = Ex;
                return null;
            }
        }
        public DataTable FillSilgeSelAppraisalPeriod(string mPeriodIds)
        {
            // Returns period ids and aliases for a period selector: either the listed ids, or the
            // periods whose IsActive is 1, 2 or 4. Rows are sorted by FromDt, newest first, with
            // ties broken by IsActive.
            SpineGlobal.GetCommand(ref mCmd1);
            System.Data.DataTable dtbl = null;
            try
            {
                sb = new StringBuilder();
                sb.Append(" SELECT PeriodId ,PeriodAlias FROM AppraisalPeriod ");
                if (mPeriodIds != "")
                {
                    sb.Append(" Where PeriodId in (");
                    sb.Append(SafeIdList(mPeriodIds));
                    sb.Append(")");
                }
                else
                {
                    sb.Append(" WHERE IsActive in (1,2,4) ");
                }
                sb.Append(" order by FromDt DESC, IsActive ");
                mCmd1.CommandText = sb.ToString();
                mCmd1.Parameters.Clear();
                dtbl = GlobalFunctions.getDataTable(objDB.ExecDataSet(mCmd1.CommandText, mCmd1.Parameters));
                return dtbl;
            }
            catch (Exception Ex)
            {
                GlobalFunctions.gException = Ex;
                return null;
            }
        }
        public DataTable GetEmployeeDetails(int pEmpCode)
        {
            // Returns the profile row for one employee, with names looked up from the division,
            // category, group, unit, designation and PMS category tables. The LEFT JOINs keep the
            // employee even when a lookup row is missing, in which case that name column is null.
            // An unknown code gives an empty table, not null.
            SpineGlobal.GetCommand(ref mCmd1);
            System.Data.DataTable dtbl = null;
            try
            {
                sb = new StringBuilder();
                sb.Append(" select emp_name,emp_T_code,gr_code,br_code,GroupName,UnitName,DesigName, ");
                sb.Append(" DivisionName,dept,CategoryName,do_join,date_cm,PMSCategoryName ");
                sb.Append(" FROM empinfo LEFT JOIN DivisionMaster ");
                sb.Append(" ON empinfo.DivisionId = DivisionMaster.DivisionId LEFT JOIN EmpCategory ");
                sb.Append(" ON empinfo.CategoryID = EmpCategory.CategoryID LEFT JOIN EmpGroup ");
                sb.Append(" ON empinfo.GroupId = EmpGroup.GroupID LEFT JOIN EmpUnit ");
                sb.Append(" ON empinfo.UnitID = EmpUnit.UnitID LEFT JOIN DesigMaster ");
                sb.Append(" ON empinfo.DesigId = DesigMaster.DesigId LEFT JOIN BankMaster ");
                sb.Append(" ON empinfo.BankId = BankMaster.BankId LEFT JOIN EmpUserLogin  ");
                sb.Append(" ON empinfo.EMP_CODE = EmpUserLogin.EMP_CODE  LEFT JOIN PMSCategory ");
                sb.Append(" ON empinfo.PMSCategoryId = PMSCategory.PMSCategoryId ");
                // OleDb binds ? placeholders by position, so the parameter added below fills this
                // slot whatever its name.
                sb.Append(" WHERE empinfo.emp_code=? ");
                mCmd1.CommandText = sb.ToString();
                mCmd1.Parameters.Clear();
                mCmd1.Parameters.Add("@emp_code", OleDbType.Integer).Value = pEmpCode;
                dtbl = GlobalFunctions.getDataTable(objDB.ExecDataSet(mCmd1.CommandText, mCmd1.Parameters));
                return dtbl;
            }
            catch (Exception Ex)
            {
                GlobalFunctions.gException = Ex;
                return null;
            }
        }
        public DataTable GetGoalHeadCatSummary(int pEmpCode, int decimalPlaces, string mFormula, string mHRRatingFormula, string callfrom, int mPeriodId)
        {
            // Returns, for one employee and period, one row per goal head category with its weight
            // WtgPer and, depending on callfrom, a weighted score. "CF" uses mFormula and names
            // the column NormFormVal. "HRCal" uses mHRRatingFormula and names it CalcHRRating. Any
            // other value, or an empty formula, returns only the name and weight. Rounding here is
            // fixed at 2 places, and CompletedByHRFlag is not checked.
            SpineGlobal.GetCommand(ref mCmd1);
            System.Data.DataTable dtbl = null;
            try
            {
                sb = new StringBuilder();
                sb.Append(" SELECT GoalHeadCategoryName, GoalHeadCategory.WtgPer ");
                if (callfrom == "CF" && mFormula != "")
                {
                    // The score is the sum over goals of CompWtgValue percent times the formula
                    // value, each term rounded to 2 places. For example, weights 40 and 60 with
                    // formula values 4 and 3 give 1.6 + 1.8 = 3.4.
                    sb.Append(" ,Sum(round((GoalMast.CompWtgValue/100) * ( ");
                    sb.Append(EvalPMSNormForm(mFormula));
                    sb.Append("),2))");
                    sb.Append(" NormFormVal ");
                }
                else if (callfrom == "HRCal" && mHRRatingFormula != "")
                {
                    sb.Append(" ,Sum(round((GoalMast.CompWtgValue/100) * ( ");
                    sb.Append(EvalPMSNormForm(mHRRatingFormula));
                    sb.Append("),2))");
                    sb.Append(" CalcHRRating ");
                }
                // WeightageScore scales that sum by the head category's WtgPer percent and rounds
                // the result to 2 places. Continuing the example, a WtgPer of 50 gives 3.4 × 0.5 =
                // 1.7. The same callfrom and formula test must be used here as above, so the two
                // columns always appear together.
                if (callfrom == "CF" && mFormula != "")
                {
                    sb.Append(" , ROUND((GoalHeadCategory.WtgPer / 100) ");
                    sb.Append(" * Sum(round((GoalMast.CompWtgValue/100) * ( ");
                    sb.Append(EvalPMSNormForm(mFormula));
                    sb.Append("),2))");
                    sb.Append(", 2) WeightageScore ");
                }
                else if (callfrom == "HRCal" && mHRRatingFormula != "")
                {
                    sb.Append(" ,ROUND((GoalHeadCategory.WtgPer / 100)  ");
                    sb.Append(" * Sum(round((GoalMast.CompWtgValue/100) * ( ");
                    sb.Append(EvalPMSNormForm(mHRRatingFormula));
                    sb.Append("),2))");
                    sb.Append(", 2) WeightageScore ");
                }
                sb.Append(" FROM AppraisalValues, AppraisalMast, empinfo, GoalMast, PMSCategory,  ");
                sb.Append(" GoalCategory,PMSApproverCount,AppraisalSubmit,GoalHeadCategory ");
                sb.Append(" Where AppraisalValues.AppId = AppraisalMast.AppId And AppraisalValues.Emp_Code = empinfo.emp_code ");
                sb.Append(" And PMSCategory.PMSCategoryId = empinfo.PMSCategoryId  And AppraisalMast.GoalId = GoalMast.GoalId ");
                sb.Append(" And GoalMast.GoalCategoryId = GoalCategory.GoalCategoryId AND PMSApproverCount.Emp_Code=AppraisalValues.Emp_Code ");
                sb.Append(" And AppraisalMast.PeriodId = AppraisalSubmit.PeriodId ");
                // Goal rows match when their Emp_Code equals the submitting employee or is 0, so
                // both kinds of goal row are counted for the employee.
                sb.Append(" AND (AppraisalMast.Emp_Code = AppraisalSubmit.Emp_Code or AppraisalMast.Emp_code = 0) ");
                sb.Append(" And AppraisalSubmit.Emp_code = AppraisalValues.Emp_Code ");
                sb.Append(" And GoalCategory.GoalHeadCategoryId=GoalHeadCategory.GoalHeadCategoryId ");
                sb.Append(" And empinfo.emp_code=? and AppraisalMast.PeriodId = ? ");
                sb.Append(" And GoalMast.GoalType in (0,1,2) ");
                sb.Append(" Group by GoalHeadCategoryName, GoalHeadCategory.WtgPer ");
                mCmd1.CommandText = sb.ToString();
                mCmd1.Parameters.Clear();
                // The parameters must be added in the same order as the ? marks: employee code
                // first, then period id.
                mCmd1.Parameters.Add("@emp_code", OleDbType.Integer).Value = pEmpCode;
                mCmd1.Parameters.Add("@PeriodId", OleDbType.Integer).Value = mPeriodId;
                dtbl = GlobalFunctions.getDataTable(objDB.ExecDataSet(mCmd1.CommandText, mCmd1.Parameters));
                return dtbl;
            }
            catch (Exception Ex)
            {
                GlobalFunctions.gException = Ex;
                return null;
            }
        }
        public DataTable GetGoalHeadCatDetails(int pEmpCode, int decimalPlaces, string mFormula, string mHRRatingFormula, string callfrom, int mPeriodId)
        {
            // Returns one row per goal for one employee and period: head category, category,
            // title, evaluation text, goal weight, both formula scores, GoalBaseVal and a weighted
            // score. The NormFormVal and CalcHRRating columns are always present, and an empty
            // formula yields a literal 0, so the table shape does not depend on the inputs.
            // Formula values are rounded to decimalPlaces.
            SpineGlobal.GetCommand(ref mCmd1);
            System.Data.DataTable dtbl = null;
            try
            {
                sb = new StringBuilder();
                sb.Append(" select GoalHeadCategoryName, GoalCategoryName, GoalDef Title, ");
                sb.Append(" GoalDesc Evalpara, GoalMast.CompWtgValue, ");
                if (mFormula != "")
                {
                    sb.Append(" (round((");
                    sb.Append(EvalPMSNormForm(mFormula));
                    sb.Append("),");
                    sb.Append(decimalPlaces);
                    sb.Append(")) NormFormVal");
                }
                else
                {
                    sb.Append(" 0 NormFormVal");
                }
                // The ?? "" guard treats a null HR formula like an empty one, giving the 0 column.
                if ((mHRRatingFormula ?? "") != "")
                {
                    sb.Append(" ,(round((");
                    sb.Append(EvalPMSNormForm(mHRRatingFormula));
                    sb.Append("),");
                    sb.Append(decimalPlaces);
                    sb.Append(")) CalcHRRating ");
                }
                else
                {
                    sb.Append(" ,0 CalcHRRating ");
                }
                sb.Append(" ,AppraisalValues.GoalBaseVal ");
                // WeightageScore is CompWtgValue percent of the formula chosen by callfrom ("CF"
                // for mFormula, "HRCal" for mHRRatingFormula), rounded to 2 places, or 0 when no
                // formula applies. For example, weight 25 and a formula value of 3.444 with 2
                // decimal places give 3.44, then 0.25 × 3.44 = 0.86.
                sb.Append(" ,ROUND((GoalMast.CompWtgValue/100) ");
                sb.Append(" * (");
                if (callfrom == "CF" && (mFormula ?? "") != "")
                {
                    sb.Append(" (round((");
                    sb.Append(EvalPMSNormForm(mFormula));
                    sb.Append("),");
                    sb.Append(decimalPlaces);
                    sb.Append(")) ");
                }
                else if (callfrom == "HRCal" && (mHRRatingFormula ?? "") != "")
                {
                    sb.Append(" (round((");
                    sb.Append(EvalPMSNormForm(mHRRatingFormula));
                    sb.Append("),");
                    sb.Append(decimalPlaces);
                    sb.Append(" )) ");
                }
                else
                {
                    sb.Append(" 0 ");
                }
                sb.Append(" ),2) WeightageScore ");

                sb.Append(" FROM AppraisalValues, AppraisalMast, empinfo, GoalMast, PMSCategory,  ");
                sb.Append(" GoalCategory,PMSApproverCount,AppraisalSubmit,GoalHeadCategory ");
                sb.Append(" Where AppraisalValues.AppId = AppraisalMast.AppId  And AppraisalValues.Emp_Code = empinfo.emp_code ");
                sb.Append(" And PMSCategory.PMSCategoryId = empinfo.PMSCategoryId  And AppraisalMast.GoalId = GoalMast.GoalId ");
                sb.Append(" And GoalMast.GoalCategoryId = GoalCategory.GoalCategoryId  AND PMSApproverCount.Emp_Code=AppraisalValues.Emp_Code ");
                sb.Append(" And AppraisalMast.PeriodId = AppraisalSubmit.PeriodId ");
                // Goal rows whose Emp_Code is 0 are included next to the employee's own rows, as
                // in the head category summary.
                sb.Append(" AND (AppraisalMast.Emp_Code = AppraisalSubmit.Emp_Code or AppraisalMast.Emp_code = 0) ");
                sb.Append(" And AppraisalSubmit.Emp_code = AppraisalValues.Emp_Code ");
                sb.Append(" And GoalCategory.GoalHeadCategoryId=GoalHeadCategory.GoalHeadCategoryId ");
                sb.Append(" And empinfo.emp_code=? and AppraisalMast.PeriodId = ? ");
                sb.Append(" And GoalMast.GoalType in (0,1,2) ");
                mCmd1.CommandText = sb.ToString();
                mCmd1.Parameters.Clear();
                // Positional binding: the employee code fills the first ? and the period id the
                // second.
                mCmd1.Parameters.Add("@emp_code", OleDbType.Integer).Value = pEmpCode;
                mCmd1.Parameters.Add("@PeriodId", OleDbType.Integer).Value = mPeriodId;
                dtbl = GlobalFunctions.getDataTable(objDB.ExecDataSet(mCmd1.CommandText, mCmd1.Parameters));
                return dtbl;
            }
            catch (Exception Ex)
            {
                GlobalFunctions.gException = Ex;
                return null;
            }
        }

        #endregion
        #region "Goal Analysis"
        // Appraisal Period - KPI Summary
        public DataTable GetPMSAppraisalPeriod(string mfilter)
        {
            // Returns period aliases and ids sorted by alias. Here mfilter is a comma separated
            // period id list that is reduced by SafeIdList, not an SQL fragment as in the
            // dashboard methods. When it is empty, the periods whose IsActive is 1, 2 or 4 are
            // returned.
            SpineGlobal.GetCommand(ref mCmd1);
            System.Data.DataTable dtbl = null;
            try
            {
                sb = new StringBuilder();
                sb.Append(" SELECT PeriodAlias, PeriodId FROM AppraisalPeriod ");
                if (mfilter != "")
                {
                    sb.Append(" WHERE PeriodId in (");
                    sb.Append(SafeIdList(mfilter));
                    sb.Append(")");
                }
                else
                {
                    sb.Append(" WHERE IsActive in (1,2,4) ");
                }

                // Sorting is alphabetical on the alias text, not by period date as in
                // FillSilgeSelAppraisalPeriod.
                sb.Append(" ORDER BY PeriodAlias asc ");
                mCmd1.CommandText = sb.ToString();
                mCmd1.Parameters.Clear();
                dtbl = GlobalFunctions.getDataTable(objDB.ExecDataSet(mCmd1.CommandText, mCmd1.Parameters));
                return dtbl;
            }
            catch (Exception Ex)
            {
                GlobalFunctions.gException = Ex;
                return null;
            }
        }
        #endregion
    }
}
