/*
 * Builds the SQL for appraisal reports and hands it to objDB, either by configuring a
 * SqlDataSource passed by reference or by returning a DataSet. Each method assembles its text in
 * the shared sb builder and binds values to unnamed "?" markers, so parameters must be added in
 * the order their markers appear in the text. Score columns are computed per goal row, either as
 * the raw value, as value times CompWtgValue over 100, or as value times CompWtgValue, each
 * rounded to decimalPlaces. The list methods then sum these per employee. Filter strings built by
 * callers are appended as they stand. Errors are caught and stored in the ex field rather than
 * thrown.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using SpineCommon;
using SpineDBCommon.Interface;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Linq;
using System.Web;
using System.Web.UI.WebControls;
using WebConnection;

namespace SpinePMS
{
    public partial class AppraisalTrans
    {
        /// <summary>
        /// Points msqldatasource1 at every achievement entry of goal mGoalId, ordered by completion
        /// date, and passes it to objDB.GetSqlDataSource. A second query then returns the goal's
        /// target value, target date and measure text through the ref strings.
        /// </summary>
        public void GetSubGoalAchieveList(ref SqlDataSource msqldatasource1, string mGoalId, ref string mTargetValue, ref string mTargetDate, ref string mMeasures)
        {
            System.Data.Common.DbDataReader drTempSummary = null;
            try
            {
                // mCmd1 serves only as a holder; its text and parameters are passed to
                // objDB.ExecReader below.
                SpineGlobal.GetCommand(ref mCmd1);
                sb = new System.Text.StringBuilder();
                sb.Append("Select GoalMast.GoalId , AppraisalAppId, GoalDef, ");
                sb.Append(" Remark, GoalAchieveList.EmpValue, CompDt, EntryDt , EntryType, ");
                sb.Append(" Hod_EmpCode, empinfo.emp_t_code, empinfo.emp_name ");
                sb.Append(" from AppraisalMast Inner Join GoalMast ");
                sb.Append(" On AppraisalMast.GoalId = GoalMast.GoalId Inner Join GoalAchieveList ");
                // The inner joins keep only goals that have at least one achievement entry. The
                // left join on empinfo keeps entries whose Hod_EmpCode matches no employee,
                // leaving their name columns blank.
                sb.Append(" On AppraisalMast.AppId = GoalAchieveList.AppraisalAppId Left Join empinfo ");
                sb.Append(" On GoalAchieveList.Hod_EmpCode = empinfo.emp_code ");
                sb.Append(" where GoalMast.GoalId=? ");
                msqldatasource1.SelectParameters.Clear();
                // The text mGoalId is converted to Int32 when the data source selects, and it
                // fills the single "?" in the WHERE clause. Adding it before the ORDER BY is
                // appended makes no difference, because only the finished text is used.
                msqldatasource1.SelectParameters.Add("@GoalId", TypeCode.Int32, mGoalId);
                sb.Append(" Order by GoalMast.GoalId , CompDt");
                msqldatasource1.ProviderName = objDB.ProviderName;
                msqldatasource1.ConnectionString = mProvider;
                msqldatasource1.SelectCommand = sb.ToString();
                objDB.GetSqlDataSource(ref msqldatasource1);

                // The builder is cleared and reused for the second, unrelated query.
                sb.Remove(0, sb.Length);
                sb.Append("Select AppraisalMast.empValue, AppraisalMast.targetDt , GoalMast.MeasureVal,");
                sb.Append(" GoalMast.MeasureFreq from AppraisalMast, GoalMast ");
                sb.Append(" where AppraisalMast.GoalId=GoalMast.GoalId and AppraisalMast.GoalId=?");
                mCmd1.CommandText = sb.ToString();
                mCmd1.Parameters.Clear();
                mCmd1.Parameters.Add("@GoalId", OleDbType.Integer);
                mCmd1.Parameters["@GoalId"].Value = mGoalId;
                drTempSummary = objDB.ExecReader(mCmd1.CommandText, mCmd1.Parameters);
                // Only the first row is read; with no row, all three ref strings keep the caller's
                // values.
                if (drTempSummary.Read())
                {
                    mTargetValue = Convert.ToString(drTempSummary["empValue"]);
                    // The date is turned into text using the current culture's format.
                    mTargetDate = Convert.ToString(drTempSummary["targetDt"]);
                    // mMeasures is set only when both parts are non-blank, so MeasureVal 10 and
                    // MeasureFreq Monthly give "10 / Monthly". Otherwise it is left as passed in.
                    if (Convert.ToString(drTempSummary["MeasureVal"]).Trim() != "" && Convert.ToString(drTempSummary["MeasureFreq"]).Trim() != "")
                    {
                        mMeasures = Convert.ToString(drTempSummary["MeasureVal"]) + " / " + Convert.ToString(drTempSummary["MeasureFreq"]);
                    }
                }
                drTempSummary.Close();
            }
            catch (Exception ex)
            {
                this.ex = ex;
            }
            finally
            {
                // Closes the reader when an exception skipped the Close call above; the IsClosed
                // check avoids closing it twice.
                if (drTempSummary != null)
                {
                    if (!drTempSummary.IsClosed)
                        drTempSummary.Close();
                }
            }
        }

        /// <summary>
        /// Points mSqlDataSource1 at one row per employee for period mPeriodId, sorted ascending by
        /// the HR total. Each row holds weighted totals of the base, self, approval-stage and HR
        /// values, plus the stored NormVal and NormPer. Each total sums round(value * CompWtgValue
        /// / 100, decimalPlaces) over the goal rows; for example, a HRValue of 4 on a goal weighted
        /// 25 with 2 decimal places adds 1.00. Optional bounds filter NormVal before grouping and
        /// the HR total after grouping.
        /// </summary>
        public void EmpAppraisalList(ref SqlDataSource mSqlDataSource1, int mPeriodId, int mMaxWorkFlowStage, int decimalPlaces, string mFilterCond, decimal? TotalHRValFrom, decimal? TotalHRValTo, decimal? TotalNormValFrom, decimal? TotalNormValTo)
        {
            try
            {
                sb = new System.Text.StringBuilder();
                sb.Append(" SELECT empinfo.emp_name, empinfo.emp_t_code,AppraisalMast.PeriodId, empinfo.emp_code, ");
                sb.Append(" sum(round(((AppraisalValues.GoalBaseVal*GoalMast.CompWtgValue)/100),");
                sb.Append(decimalPlaces);
                sb.Append(")) AS TotalCompVal,");
                sb.Append(" SUM(round(((AppraisalValues.SelfValue*GoalMast.CompWtgValue)/100),");
                sb.Append(decimalPlaces);
                sb.Append(")) AS TotalSelfVal,");
                // Adds one totalheadvalN column per stage, N from 1 to mMaxWorkFlowStage, so 3
                // gives totalheadval1 to totalheadval3 and 0 adds none. Each ends with a comma
                // because the HR total always follows.
                for (int i = 1; i <= mMaxWorkFlowStage; i++)
                {
                    sb.Append(" SUM(round(((AppraisalValues.HeadValue");
                    sb.Append(i);
                    sb.Append("*GoalMast.CompWtgValue)/100),");
                    sb.Append(decimalPlaces);
                    sb.Append(")) AS totalheadval");
                    sb.Append(i);
                    sb.Append(",");
                }

                sb.Append(" SUM(round(((AppraisalValues.HRValue*GoalMast.CompWtgValue)/100),");
                sb.Append(decimalPlaces);
                sb.Append(")) AS TotalHRVal, ");
                // FROM lists the tables separated by commas; the WHERE conditions below supply the
                // joins.
                sb.Append(" NormVal as TotalNormVal, NormPer as TotalNormPer FROM AppraisalValues,AppraisalMast,empinfo,GoalMast, AppraisalSubmit ");

                sb.Append(" Where AppraisalValues.AppId = AppraisalMast.AppId ");
                sb.Append(" And AppraisalValues.Emp_Code = empinfo.emp_code ");
                sb.Append(" And AppraisalMast.GoalId = GoalMast.GoalId ");
                sb.Append(" And AppraisalSubmit.Emp_Code = AppraisalValues.emp_code ");
                sb.Append(" And AppraisalSubmit.PeriodId = AppraisalMast.PeriodId ");

                // This is the only marker, bound to @PeriodId1 below. mFilterCond is appended
                // right after it as plain text, so it has to start with a connective such as AND
                // and adds no bound values.
                sb.Append(" And AppraisalMast.PeriodId = ? ");
                sb.Append(mFilterCond);

                // The NormVal range applies only when both bounds are given. A lower bound of 0
                // wraps it with OR NormVal IS NULL so that employees without a NormVal also pass;
                // for example, bounds 0 and 50 give AND ( (NormVal >= 0 AND NormVal <= 50) OR
                // NormVal IS NULL).
                if (TotalNormValFrom != null && TotalNormValTo != null)
                {
                    sb.Append(" AND ");
                    if (TotalNormValFrom == 0)
                    {
                        sb.Append("(");
                    }

                    sb.Append(" (NormVal >= ");
                    sb.Append(TotalNormValFrom);
                    sb.Append(" AND ");
                    sb.Append(" NormVal <= ");
                    sb.Append(TotalNormValTo);
                    sb.Append(") ");
                    if (TotalNormValFrom == 0)
                    {
                        sb.Append(" OR NormVal IS NULL)");
                    }
                }
                // NormVal and NormPer are in the grouping so they can be selected next to the
                // sums.
                sb.Append(" GROUP BY empinfo.emp_name, empinfo.emp_t_code, AppraisalMast.PeriodId, empinfo.emp_code, NormVal, NormPer ");

                // The HR range tests a sum, so it goes in HAVING, and it repeats the full
                // expression rather than using the TotalHRVal alias.
                if (TotalHRValFrom != null && TotalHRValTo != null)
                {
                    sb.Append(" HAVING ");
                    sb.Append(" SUM(round(((AppraisalValues.HRValue*GoalMast.CompWtgValue)/100),");
                    sb.Append(decimalPlaces);
                    sb.Append(")) >= ");
                    sb.Append(TotalHRValFrom);
                    sb.Append(" AND ");
                    sb.Append(" SUM(round(((AppraisalValues.HRValue*GoalMast.CompWtgValue)/100),");
                    sb.Append(decimalPlaces);
                    sb.Append(")) <= ");
                    sb.Append(TotalHRValTo);
                }
                // Sorts ascending by the HR total, again written out in full.
                sb.Append(" order by SUM(round(((AppraisalValues.HRValue*GoalMast.CompWtgValue)/100),");
                sb.Append(decimalPlaces);
                sb.Append(")) ");

                mSqlDataSource1.SelectParameters.Clear();
                // The value binds by position, so its name does not need to match anything in the
                // text.
                mSqlDataSource1.SelectParameters.Add("@PeriodId1", TypeCode.Int32, mPeriodId.ToString());
                mSqlDataSource1.ProviderName = objDB.ProviderName;
                mSqlDataSource1.ConnectionString = mProvider;
                mSqlDataSource1.SelectCommand = sb.ToString();
                objDB.GetSqlDataSource(ref mSqlDataSource1);
            }
            catch (Exception ex)
            {
                this.ex = ex;
            }
        }

        /// <summary>
        /// Works like the other EmpAppraisalList, but mOnBases picks how each goal row is scored
        /// before summing. Optional filters narrow the rows by approver, goal type and employee
        /// status, and FinalScoreVal is returned as well. For a HRValue of 4 on a goal weighted 25
        /// with 2 decimal places, RatingScore adds 4, WtgRating adds 1 and WtgScore adds 100 to
        /// TotalHRVal.
        /// </summary>
        public void EmpAppraisalList(ref SqlDataSource mSqlDataSource1, int mPeriodId, int mMaxWorkFlowStage, int decimalPlaces, string mOnBases, string mFilterCond, int mHODEmp_Code, string GoalType, string strEmpStatus)
        {
            try
            {
                // Cleared first because parameters are added as each marker is written below, and
                // they must stay in that order.
                mSqlDataSource1.SelectParameters.Clear();
                sb = new System.Text.StringBuilder();
                sb.Append(" SELECT empinfo.emp_name, empinfo.emp_t_code,AppraisalMast.PeriodId, empinfo.emp_code, ");
                // Any other mOnBases value adds no total columns and, further down, no ORDER BY.
                // The norm columns then follow the fixed columns directly.
                if (mOnBases == "RatingScore")
                {
                    sb.Append(" sum(round(AppraisalValues.GoalBaseVal,");
                    sb.Append(decimalPlaces);
                    sb.Append(")) AS TotalCompVal,");
                    sb.Append(" SUM(round(AppraisalValues.SelfValue,");
                    sb.Append(decimalPlaces);
                    sb.Append(")) AS TotalSelfVal,");
                    for (int i = 1; i <= mMaxWorkFlowStage; i++)
                    {
                        sb.Append(" SUM(round(AppraisalValues.HeadValue");
                        sb.Append(i);
                        sb.Append(",");
                        sb.Append(decimalPlaces);
                        sb.Append(")) AS totalheadval");
                        sb.Append(i);
                        sb.Append(",");
                    }

                    sb.Append(" SUM(round(AppraisalValues.HRValue,");
                    sb.Append(decimalPlaces);
                    sb.Append(")) AS TotalHRVal, ");
                }
                else if (mOnBases == "WtgRating")
                {
                    sb.Append(" sum(round(((AppraisalValues.GoalBaseVal*GoalMast.CompWtgValue)/100),");
                    sb.Append(decimalPlaces);
                    sb.Append(")) AS TotalCompVal,");
                    sb.Append(" SUM(round(((AppraisalValues.SelfValue*GoalMast.CompWtgValue)/100),");
                    sb.Append(decimalPlaces);
                    sb.Append(")) AS TotalSelfVal,");
                    for (int i = 1; i <= mMaxWorkFlowStage; i++)
                    {
                        sb.Append(" SUM(round(((AppraisalValues.HeadValue");
                        sb.Append(i);
                        sb.Append("*GoalMast.CompWtgValue)/100),");
                        sb.Append(decimalPlaces);
                        sb.Append(")) AS totalheadval");
                        sb.Append(i);
                        sb.Append(",");
                    }

                    sb.Append(" SUM(round(((AppraisalValues.HRValue*GoalMast.CompWtgValue)/100),");
                    sb.Append(decimalPlaces);
                    sb.Append(")) AS TotalHRVal, ");
                }
                else if (mOnBases == "WtgScore")
                {
                    sb.Append(" sum(round((AppraisalValues.GoalBaseVal*GoalMast.CompWtgValue),");
                    sb.Append(decimalPlaces);
                    sb.Append(")) AS TotalCompVal,");
                    sb.Append(" SUM(round((AppraisalValues.SelfValue*GoalMast.CompWtgValue),");
                    sb.Append(decimalPlaces);
                    sb.Append(")) AS TotalSelfVal,");
                    for (int i = 1; i <= mMaxWorkFlowStage; i++)
                    {
                        sb.Append(" SUM(round((AppraisalValues.HeadValue");
                        sb.Append(i);
                        sb.Append("*GoalMast.CompWtgValue),");
                        sb.Append(decimalPlaces);
                        sb.Append(")) AS totalheadval");
                        sb.Append(i);
                        sb.Append(",");
                    }

                    sb.Append(" SUM(round((AppraisalValues.HRValue*GoalMast.CompWtgValue),");
                    sb.Append(decimalPlaces);
                    sb.Append(")) AS TotalHRVal, ");
                }

                sb.Append(" NormVal as TotalNormVal, NormPer as TotalNormPer, ");
                sb.Append(" AppraisalSubmit.FinalScoreVal ");
                sb.Append(" FROM AppraisalValues, AppraisalMast, empinfo, GoalMast, AppraisalSubmit ");

                // WHERE 1=1 lets every optional filter start with AND. The optional filters come
                // before the join conditions so that their markers, and the parameters added with
                // them, come ahead of the period marker.
                sb.Append(" WHERE 1=1 ");
                // A value of 0 turns the approver filter off. Otherwise the same code is bound
                // five times, once per marker, which matches an employee approved by mHODEmp_Code
                // at any of the five head levels.
                if (mHODEmp_Code != 0)
                {
                    sb.Append(" AND (HeadEmp_Code1 = ? OR HeadEmp_Code2 = ? OR HeadEmp_Code3= ? OR HeadEmp_Code4= ? OR  HeadEmp_Code5= ?) ");
                    mSqlDataSource1.SelectParameters.Add("@Apr_Emp_Code1", TypeCode.Int32, Convert.ToString(mHODEmp_Code));
                    mSqlDataSource1.SelectParameters.Add("@Apr_Emp_Code2", TypeCode.Int32, Convert.ToString(mHODEmp_Code));
                    mSqlDataSource1.SelectParameters.Add("@Apr_Emp_Code3", TypeCode.Int32, Convert.ToString(mHODEmp_Code));
                    mSqlDataSource1.SelectParameters.Add("@Apr_Emp_Code4", TypeCode.Int32, Convert.ToString(mHODEmp_Code));
                    mSqlDataSource1.SelectParameters.Add("@Apr_Emp_Code5", TypeCode.Int32, Convert.ToString(mHODEmp_Code));
                }

                // An empty GoalType skips this filter. Any other value is bound as Int32, so it
                // must be numeric text.
                if (GoalType != "")
                {
                    sb.Append(" And GoalType = ? ");
                    mSqlDataSource1.SelectParameters.Add("@GoalType", TypeCode.Int32, GoalType);
                }

                sb.Append(" AND AppraisalValues.AppId = AppraisalMast.AppId ");
                sb.Append(" And AppraisalValues.Emp_Code = empinfo.emp_code ");
                sb.Append(" And AppraisalMast.GoalId = GoalMast.GoalId ");
                sb.Append(" And AppraisalSubmit.Emp_Code = AppraisalValues.emp_code ");
                sb.Append(" And AppraisalSubmit.PeriodId = AppraisalMast.PeriodId ");
                // The markers appear in this order: the five head codes if present, the goal type
                // if present, then this period. mFilterCond follows as plain text with no bound
                // values.
                sb.Append(" And AppraisalMast.PeriodId = ? ");
                mSqlDataSource1.SelectParameters.Add("@PeriodId1", TypeCode.Int32, mPeriodId.ToString());
                sb.Append(mFilterCond);

                // Receives both the builder and the data source after the period value is bound,
                // so whatever it adds falls after the period in both the text and the parameter
                // list.
                GlobalFunctions.SetEmployeeStatus(ref mSqlDataSource1, ref sb, strEmpStatus, "empinfo");
                // FinalScoreVal is in the grouping so it can be selected next to the sums.
                sb.Append(" GROUP BY empinfo.emp_name, empinfo.emp_t_code, AppraisalMast.PeriodId, empinfo.emp_code, NormVal, NormPer, AppraisalSubmit.FinalScoreVal ");

                // The sort repeats the HR expression of the chosen basis, ascending.
                if (mOnBases == "RatingScore")
                {
                    sb.Append(" order by SUM(round(AppraisalValues.HRValue,");
                    sb.Append(decimalPlaces);
                    sb.Append(")) ");
                }
                else if (mOnBases == "WtgRating")
                {
                    sb.Append(" order by SUM(round(((AppraisalValues.HRValue*GoalMast.CompWtgValue)/100),");
                    sb.Append(decimalPlaces);
                    sb.Append(")) ");
                }
                else if (mOnBases == "WtgScore")
                {
                    sb.Append(" order by SUM(round((AppraisalValues.HRValue*GoalMast.CompWtgValue),");
                    sb.Append(decimalPlaces);
                    sb.Append(")) ");
                }

                mSqlDataSource1.ProviderName = objDB.ProviderName;
                mSqlDataSource1.ConnectionString = mProvider;
                mSqlDataSource1.SelectCommand = sb.ToString();
                objDB.GetSqlDataSource(ref mSqlDataSource1);
            }
            catch (Exception ex)
            {
                this.ex = ex;
            }
        }

        /// <summary>
        /// Returns one row per employee and goal for period mPeriodId, ordered for printing. Each
        /// row carries the self, stage and HR values and remarks, the goal and category names, the
        /// goal weight and a NormFormVal column. Values are scored per row by mOnBases as in
        /// EmpAppraisalList but are not summed. Each value and remark appears only once its stage
        /// is marked complete; until then it shows 0 and an empty remark. On failure the method
        /// returns null and keeps the exception in both ex and GlobalFunctions.gException.
        /// </summary>
        public DataSet AppraisalFormReport(int mPeriodId, int mMaxWorkFlowStage, int pmsCategoryId, string mFilter, int decimalPlaces, string mOnBases, string Correctionfactorprocessing, int mMaxWorkFlowStagebasedApprBase, string strEmpStatus)
        {
            DataSet ds = new DataSet();
            try
            {
                sb = new System.Text.StringBuilder();
                // mCmd1 supplies the parameter collection and the text later passed to
                // objDB.ExecDataSet.
                WebConnection.SpineGlobal.GetCommand(ref mCmd1);
                sb.Append(" SELECT empinfo.emp_code, empinfo.emp_name, empinfo.emp_t_code,");
                sb.Append(" AppraisalMast.PeriodId, GoalDef, GoalDesc,PMSCategoryName, ");
                if (mOnBases == "RatingScore")
                {
                    // The self value and remark are released only when SubmitHodFlag1 is 1.
                    sb.Append("case when SubmitHodFlag1 = 1 then round(AppraisalValues.SelfValue,");
                    sb.Append(decimalPlaces);
                    sb.Append(") else 0 end as SelfValue,case when SubmitHodFlag1 = 1 then SelfDesc else '' end as SelfDesc,");
                    // Stage i below mMaxWorkFlowStagebasedApprBase waits for SubmitHodFlag i,
                    // stage i equal to it waits for SubmitHrFlag, and stages above it show without
                    // a condition. For example, with 3 stages and a base of 2, stage 1 uses
                    // SubmitHodFlag1, stage 2 uses SubmitHrFlag and stage 3 always shows.
                    for (int i = 1; i <= mMaxWorkFlowStage; i++)
                    {
                        if (i == mMaxWorkFlowStagebasedApprBase)
                        {
                            sb.Append("case when SubmitHrFlag = 1 then round(AppraisalValues.HeadValue");
                            sb.Append(i);
                            sb.Append(",");
                            sb.Append(decimalPlaces);
                            sb.Append(") else 0 end as HeadValue");
                            sb.Append(i);
                            sb.Append(",case when SubmitHrFlag = 1 then AppraisalValues.HeadDesc");
                            sb.Append(i);
                            sb.Append(" else '' end as HeadDesc" + i + ",");
                        }
                        else if (i < mMaxWorkFlowStagebasedApprBase)
                        {
                            sb.Append("case when SubmitHodFlag" + i + "= 1 then round(AppraisalValues.HeadValue");
                            sb.Append(i);
                            sb.Append(",");
                            sb.Append(decimalPlaces);
                            sb.Append(") else 0 end as HeadValue");
                            sb.Append(i);
                            sb.Append(",case when SubmitHodFlag" + i + "= 1 then AppraisalValues.HeadDesc");
                            sb.Append(i);
                            sb.Append(" else '' end as HeadDesc" + i + ",");
                        }
                        else
                        {
                            // There is no CASE here. AppraisalValues.HeadDesc i keeps its own
                            // column name without an alias, so it lines up with the HeadDesc
                            // aliases of the other branches.
                            sb.Append("round(AppraisalValues.HeadValue");
                            sb.Append(i);
                            sb.Append(",");
                            sb.Append(decimalPlaces);
                            sb.Append(") as HeadValue");
                            sb.Append(i);
                            sb.Append(",AppraisalValues.HeadDesc");
                            sb.Append(i);
                            sb.Append(",");
                        }
                    }

                    // The HR value and remark wait for CompletedbyhrFlag. This part ends without a
                    // comma because the category columns below start with one.
                    sb.Append(" case when CompletedbyhrFlag = 1 then round(AppraisalValues.HRValue,");
                    sb.Append(decimalPlaces);
                    sb.Append(") else 0 end as HRValue,case when CompletedbyhrFlag = 1 then AppraisalValues.HRDesc else '' end as HRDesc ");
                }
                else if (mOnBases == "WtgRating")
                {
                    // Uses the same gating as above, but each value is multiplied by CompWtgValue
                    // and divided by 100 before rounding.
                    sb.Append("case when SubmitHodFlag1 = 1 then round(((AppraisalValues.SelfValue*GoalMast.CompWtgValue)/100),");
                    sb.Append(decimalPlaces);
                    sb.Append(") else 0 end as SelfValue,case when SubmitHodFlag1 = 1 then SelfDesc else '' end as SelfDesc,");
                    for (int i = 1; i <= mMaxWorkFlowStage; i++)
                    {
                        if (i == mMaxWorkFlowStagebasedApprBase)
                        {
                            sb.Append("case when SubmitHrFlag = 1 then round(((AppraisalValues.HeadValue");
                            sb.Append(i);
                            sb.Append("*GoalMast.CompWtgValue)/100),");
                            sb.Append(decimalPlaces);
                            sb.Append(") else 0 end as HeadValue");
                            sb.Append(i);
                            sb.Append(",case when SubmitHrFlag = 1 then AppraisalValues.HeadDesc");
                            sb.Append(i);
                            sb.Append(" else '' end as HeadDesc" + i + ",");
                        }
                        else if (i < mMaxWorkFlowStagebasedApprBase)
                        {
                            sb.Append("case when SubmitHodFlag" + i + "= 1 then round(((AppraisalValues.HeadValue");
                            sb.Append(i);
                            sb.Append("*GoalMast.CompWtgValue)/100),");
                            sb.Append(decimalPlaces);
                            sb.Append(") else 0 end as HeadValue");
                            sb.Append(i);
                            sb.Append(",case when SubmitHodFlag" + i + "= 1 then AppraisalValues.HeadDesc");
                            sb.Append(i);
                            sb.Append(" else '' end as HeadDesc" + i + ",");
                        }
                        else
                        {
                            sb.Append("round(((AppraisalValues.HeadValue");
                            sb.Append(i);
                            sb.Append("*GoalMast.CompWtgValue)/100),");
                            sb.Append(decimalPlaces);
                            sb.Append(") as HeadValue");
                            sb.Append(i);
                            sb.Append(",AppraisalValues.HeadDesc");
                            sb.Append(i);
                            sb.Append(",");
                        }
                    }

                    sb.Append(" case when CompletedbyhrFlag = 1 then round(((AppraisalValues.HRValue*GoalMast.CompWtgValue)/100),");
                    sb.Append(decimalPlaces);
                    sb.Append(") else 0 end as HRValue,case when CompletedbyhrFlag = 1 then AppraisalValues.HRDesc else '' end as HRDesc ");
                }
                else if (mOnBases == "WtgScore")
                {
                    // Uses the same gating again, with each value multiplied by CompWtgValue and
                    // not divided.
                    sb.Append("case when SubmitHodFlag1 = 1 then round((AppraisalValues.SelfValue*GoalMast.CompWtgValue),");
                    sb.Append(decimalPlaces);
                    sb.Append(") else 0 end as SelfValue,case when SubmitHodFlag1 = 1 then SelfDesc else '' end as SelfDesc,");
                    for (int i = 1; i <= mMaxWorkFlowStage; i++)
                    {
                        if (i == mMaxWorkFlowStagebasedApprBase)
                        {
                            sb.Append("case when SubmitHrFlag = 1 then round((AppraisalValues.HeadValue");
                            sb.Append(i);
                            sb.Append("*GoalMast.CompWtgValue),");
                            sb.Append(decimalPlaces);
                            sb.Append(") else 0 end as HeadValue");
                            sb.Append(i);
                            sb.Append(",case when SubmitHrFlag = 1 then AppraisalValues.HeadDesc");
                            sb.Append(i);
                            sb.Append(" else '' end as HeadDesc" + i + ",");
                        }
                        else if (i < mMaxWorkFlowStagebasedApprBase)
                        {
                            sb.Append("case when SubmitHodFlag" + i + "= 1 then round((AppraisalValues.HeadValue");
                            sb.Append(i);
                            sb.Append("*GoalMast.CompWtgValue),");
                            sb.Append(decimalPlaces);
                            sb.Append(") else 0 end as HeadValue");
                            sb.Append(i);
                            sb.Append(",case when SubmitHodFlag" + i + "= 1 then AppraisalValues.HeadDesc");
                            sb.Append(i);
                            sb.Append(" else '' end as HeadDesc" + i + ",");
                        }
                        else
                        {
                            sb.Append("round((AppraisalValues.HeadValue");
                            sb.Append(i);
                            sb.Append("*GoalMast.CompWtgValue),");
                            sb.Append(decimalPlaces);
                            sb.Append(") as HeadValue");
                            sb.Append(i);
                            sb.Append(",AppraisalValues.HeadDesc");
                            sb.Append(i);
                            sb.Append(",");
                        }
                    }

                    sb.Append(" case when CompletedbyhrFlag = 1 then round((AppraisalValues.HRValue*GoalMast.CompWtgValue),");
                    sb.Append(decimalPlaces);
                    sb.Append(") else 0 end as HRValue,case when CompletedbyhrFlag = 1 then AppraisalValues.HRDesc else '' end as HRDesc ");
                }

                sb.Append(" , GoalCategory.GoalCategoryName, PMSCategory.PMSCategoryId ");

                // With a non-blank correction factor, the text returned by EvalPMSNormForm is
                // placed inside round(..., decimalPlaces) as NormFormVal. A blank one gives a
                // constant 0, so the column is always present.
                if (Correctionfactorprocessing.Trim() != string.Empty)
                {
                    sb.Append(" ,round((");
                    sb.Append(this.EvalPMSNormForm(Correctionfactorprocessing));
                    sb.Append("),");
                    sb.Append(decimalPlaces);
                    sb.Append(") NormFormVal ");
                }
                else
                {
                    sb.Append(" ,0 NormFormVal ");
                }

                sb.Append(" , GoalMast.CompWtgValue ");
                // The tables are separated by commas and joined by the WHERE conditions below.
                sb.Append(" FROM AppraisalValues, AppraisalMast, empinfo, GoalMast, PMSCategory, GoalCategory,PMSApproverCount,AppraisalSubmit,GoalHeadCategory ");

                sb.Append(" Where AppraisalValues.AppId = AppraisalMast.AppId ");
                sb.Append(" And AppraisalValues.Emp_Code = empinfo.emp_code ");
                sb.Append(" And PMSCategory.PMSCategoryId = empinfo.PMSCategoryId ");
                sb.Append(" And AppraisalMast.GoalId = GoalMast.GoalId ");
                sb.Append(" And GoalMast.GoalCategoryId = GoalCategory.GoalCategoryId ");
                sb.Append(" AND PMSApproverCount.Emp_Code=AppraisalValues.Emp_Code ");
                // An AppraisalMast row whose Emp_Code is 0 matches every employee's
                // AppraisalSubmit row for the period, so such goals appear for each employee.
                sb.Append(" And AppraisalMast.PeriodId = AppraisalSubmit.PeriodId AND (AppraisalMast.Emp_Code = AppraisalSubmit.Emp_Code or AppraisalMast.Emp_code = 0) ");
                sb.Append(" And AppraisalSubmit.Emp_code = AppraisalValues.Emp_Code ");
                sb.Append(" And GoalCategory.GoalHeadCategoryId=GoalHeadCategory.GoalHeadCategoryId  ");

                // Parameters are added in this order: the period, then the category when
                // pmsCategoryId is not 0, then whatever SetEmployeeStatus adds to mCmd1. mFilter
                // is plain text with no bound values and has to start with a connective such as
                // AND.
                sb.Append(" And AppraisalMast.PeriodId = ? ");
                mCmd1.Parameters.Clear();
                mCmd1.Parameters.Add("@PeriodId", OleDbType.Integer);
                mCmd1.Parameters["@PeriodId"].Value = mPeriodId;
                if (pmsCategoryId != 0)
                {
                    sb.Append(" And empinfo.PMSCategoryId = ? ");
                    mCmd1.Parameters.Add("@PMSCategoryId", OleDbType.Integer);
                    mCmd1.Parameters["@PMSCategoryId"].Value = pmsCategoryId;
                }
                if (mFilter != "")
                {
                    sb.Append(mFilter);
                }
                GlobalFunctions.SetEmployeeStatus(ref mCmd1, ref sb, strEmpStatus, "empinfo");
                // Only employees whose AppraisalSubmit.SubmitHodFlag1 is 1 are returned.
                sb.Append(" AND AppraisalSubmit.SubmitHodFlag1 = 1 ");
                // Sorts for printing by period, employee code, category print order, then goal
                // print order.
                sb.Append(" ORDER BY AppraisalMast.PeriodId, empinfo.emp_t_code, GoalCategory.CatPrintOrder, GoalMast.GoalPrintOrder ");

                mCmd1.CommandText = sb.ToString();
                ds = objDB.ExecDataSet(mCmd1.CommandText, mCmd1.Parameters);
                return ds;
            }
            catch (Exception ex)
            {
                this.ex = ex;
                GlobalFunctions.gException = ex;
                // Failure yields null rather than an empty DataSet, so callers have to test for
                // null.
                ds = null;
                return null;
            }
        }
    }
}
