/*
 * Builds one UNION query that lists employees with the stage their appraisal has reached for a
 * period, runs it, and returns the rows as a DataSet. Every branch of the query returns the same
 * eight columns, so the rows can be stacked: employee code, employee t-code, employee name, head
 * code, head name, stage, period and category name. SQL text and OleDb parameters are built side
 * by side in the shared command mCmd1. The "?" placeholders are filled by position, so each
 * parameter must be added in the same order as its placeholder appears in the text. The result
 * comes from objDB.ExecDataSet; on any exception the method stores the exception in
 * GlobalFunctions.gException and returns null.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Text;
using SpineDBCommon;
using SpineDBCommon.Interface;
using SpineCommon;
using WebConnection;
using SpineWorkFlow;
using System.Linq;

namespace SpinePMS
{
    public partial class AppraisalTrans
    {
        /// <summary>
        /// Stage 0 means the appraisal still sits with the employee ("Self"), and stages 1 to
        /// MaxWStage mean it waits on that workflow approver. When calfrm is "pmsdashboard",
        /// MaxWStage + 1 means it waits on HR. mFilterCond is appended to the SQL as literal text
        /// and adds no parameters. reqFor only matters on the dashboard path. When it is "hod",
        /// only employees for whom Apr_emp_code is an approver above level 1 are listed. A zero
        /// mPeriodId or mPMSCategoryId drops that filter from the per-stage selects only.
        /// </summary>
        public DataSet PMSStatusReport(int mWorkModuleId, int mPeriodId, int MaxWStage, int mPMSCategoryId,
        string  mFilterCond, string strEmpStatus, int Apr_emp_code, string calfrm = "", string reqFor = "")
        {
            // Stays empty until the query runs. The catch path never returns it and returns null
            // instead.
            DataSet ds = new DataSet();
            StringBuilder strSQLCommand = new StringBuilder();
            // Loop counter over the workflow stages. It is also the suffix on the SubmitHODFlag
            // column names and on the parameter keys built in the loop.
            int icount = 0;
            try
            {
                // Gets the shared command before any parameter is added. Each database branch then
                // clears its parameters, so nothing left from an earlier call shifts the "?"
                // positions.
                SpineGlobal.GetCommand(ref mCmd1);
                // Access, Oracle and Access 97 share one SQL form and SQL Server has its own.
                // There is no default case: for any other database type no SQL is built and the
                // command text is left empty.
                switch (SpineGlobal.GDatabaseType)
                {
                    case (int)DatabaseType.Access:
                    case (int)DatabaseType.Oracle:
                    case (int)DatabaseType.MsAccess97:
                        // Clears the parameters because the "?" slots are matched purely by order
                        // and must start from the first placeholder.
                        mCmd1.Parameters.Clear();
                        // The dashboard path lists pending appraisals from the goal and appraisal
                        // tables plus an HR stage. The other path starts from every checked
                        // employee.
                        if(calfrm=="pmsdashboard")
                        {
                            // First dashboard select: employees who have their own active
                            // appraisal row with goal type 2 for the period and who have not yet
                            // cleared stage 1 (SubmitHODFlag1 = 1).
                            strSQLCommand.Append(" select distinct empinfo.emp_code,empinfo.emp_t_code, empinfo.emp_name, ");
                            strSQLCommand.Append(" 0 as HeadEmp_code, 'Self' as HeadEmp_Name,  0 As Stage,0 as PeriodId, PMSCategoryName ");
                            strSQLCommand.Append(" from AppraisalMast inner join goalmast ");
                            strSQLCommand.Append(" ON AppraisalMast.goalid = goalmast.goalid inner join empinfo ");
                            strSQLCommand.Append(" ON AppraisalMast.emp_code = empinfo.emp_code inner join PMSCategory ");
                            strSQLCommand.Append(" ON empinfo.PMSCategoryId = PMSCategory.PMSCategoryId ");
                            // Two placeholders, both the period. They are bound at the
                            // @Periodid101 and @Periodid102 adds below.
                            strSQLCommand.Append(" where AppraisalMast.PeriodId= ? and goaltype=2 and AppraisalMast.IsActive=1 ");
                            strSQLCommand.Append(" and AppraisalMast.emp_code not in (select emp_code from appraisalsubmit ");
                            strSQLCommand.Append(" where PeriodId =? and SubmitHODFlag1 = 1) ");

                            // The HOD restriction keeps only employees whose workflow lists
                            // Apr_emp_code as an approver in the PMS module at a level above 1.
                            // Apr_emp_code is an int written straight into the text, so it uses no
                            // placeholder and does not disturb the parameter order.
                            if (reqFor == "hod")
                            {
                                strSQLCommand.Append(" and empinfo.emp_code in (");
                                strSQLCommand.Append(" SELECT WorkFlowEmpInfo.emp_code ");
                                strSQLCommand.Append(" FROM WorkFlowEmpInfo ,WorkFlow_Rule ");
                                strSQLCommand.Append(" Where WorkFlowEmpInfo.Apr_Level_Id = WorkFlow_Rule.Apr_level_Id ");
                                strSQLCommand.Append(" And WorkFlow_Rule.WorkModule_ID = ");
                                strSQLCommand.Append(Convert.ToInt32(WorkFlowRules.Modules.PMS_Module).ToString());
                                strSQLCommand.Append(" And WorkFlowEmpInfo.Apr_Emp_Code = ");
                                strSQLCommand.Append(Apr_emp_code);
                                strSQLCommand.Append(" and WorkFlowEmpInfo.Apr_Level_Id > 1 )");
                            }

                            // Binds the two period placeholders of the first select. It comes
                            // after the optional HOD text, which holds no "?", so the order still
                            // matches.
                            mCmd1.Parameters.Add("@Periodid101", OleDbType.Integer);
                            mCmd1.Parameters.Add("@Periodid102", OleDbType.Integer);
                            mCmd1.Parameters["@Periodid101"].Value = mPeriodId;
                            mCmd1.Parameters["@Periodid102"].Value = mPeriodId;

                            // The opening parenthesis below groups the next two selects. Their
                            // plain UNION removes duplicate rows between just those two, while the
                            // outer UNION ALL keeps every row.
                            strSQLCommand.Append(" UNION ALL ");
                            strSQLCommand.Append("(");
                            strSQLCommand.Append(" select distinct empinfo.emp_code,empinfo.emp_t_code, empinfo.emp_name, 0 as HeadEmp_code, ");
                            strSQLCommand.Append(" 'Self' as HeadEmp_Name,0 As Stage,0 as PeriodId , PMSCategoryName ");
                            strSQLCommand.Append(" from AppraisalMast inner join AppraisalValues ");
                            strSQLCommand.Append(" on appraisalmast.AppId = AppraisalValues.AppId  inner join empinfo ");
                            strSQLCommand.Append(" on AppraisalValues.emp_code = empinfo.emp_code inner join PMSCategory ");
                            strSQLCommand.Append(" ON empinfo.PMSCategoryId = PMSCategory.PMSCategoryId ");
                            // Second dashboard select: appraisal rows stored with emp_code 0,
                            // linked to employees through AppraisalValues. It leaves out employees
                            // who already cleared stage 1 and employees who have their own
                            // appraisal row (emp_code <> 0) for the period.
                            strSQLCommand.Append(" where AppraisalMast.emp_code = 0 and PeriodId =? ");
                            strSQLCommand.Append(" and AppraisalValues.emp_code not in (select emp_code from appraisalsubmit ");
                            strSQLCommand.Append(" where PeriodId =? and SubmitHODFlag1 = 1 ) ");
                            strSQLCommand.Append(" and AppraisalValues.emp_code not in (select emp_code from AppraisalMast ");
                            strSQLCommand.Append(" where PeriodId =? and emp_Code <> 0) ");

                            if (reqFor == "hod")
                            {
                                strSQLCommand.Append(" and empinfo.emp_code in (");
                                strSQLCommand.Append(" SELECT WorkFlowEmpInfo.emp_code ");
                                strSQLCommand.Append(" FROM WorkFlowEmpInfo ,WorkFlow_Rule ");
                                strSQLCommand.Append(" Where WorkFlowEmpInfo.Apr_Level_Id = WorkFlow_Rule.Apr_level_Id ");
                                strSQLCommand.Append(" And WorkFlow_Rule.WorkModule_ID = ");
                                strSQLCommand.Append(Convert.ToInt32(WorkFlowRules.Modules.PMS_Module).ToString());
                                strSQLCommand.Append(" And WorkFlowEmpInfo.Apr_Emp_Code = ");
                                strSQLCommand.Append(Apr_emp_code);
                                strSQLCommand.Append(" and WorkFlowEmpInfo.Apr_Level_Id > 1 )");
                            }

                            // Third dashboard select: category-level goals (goal type 0 or 1) that
                            // reach employees through a matching PMSCategoryId.
                            strSQLCommand.Append(" union ");
                            strSQLCommand.Append(" select distinct empinfo.emp_code,empinfo.emp_t_code, empinfo.emp_name, 0 as HeadEmp_code, ");
                            strSQLCommand.Append(" 'Self' as HeadEmp_Name,0 As Stage,0 as PeriodId, PMSCategoryName ");
                            strSQLCommand.Append(" from AppraisalMast inner join goalmast ");
                            strSQLCommand.Append(" on appraisalmast.goalid = goalmast.goalid inner join empinfo ");
                            strSQLCommand.Append(" on goalmast.PMSCategoryId = empinfo.PMSCategoryId inner join AppraisalPeriod ");
                            strSQLCommand.Append(" on AppraisalMast.PeriodId = AppraisalPeriod.PeriodId inner join PMSCategory ");
                            strSQLCommand.Append(" ON empinfo.PMSCategoryId = PMSCategory.PMSCategoryId ");
                            // Leaves out employees who already have AppraisalValues for the period
                            // or their own appraisal row, so a person listed by the earlier
                            // selects does not come back through their category.
                            strSQLCommand.Append(" where AppraisalMast.PeriodId =? AND goalmast.goaltype in (0, 1) ");
                            strSQLCommand.Append(" and empinfo.emp_code not in ( ");
                            strSQLCommand.Append(" select distinct AppraisalValues.emp_code from AppraisalMast inner join AppraisalPeriod ");
                            strSQLCommand.Append(" on AppraisalMast.PeriodId = AppraisalPeriod.PeriodId inner join AppraisalValues ");
                            strSQLCommand.Append(" on AppraisalMast.AppId = AppraisalValues.AppId ");
                            strSQLCommand.Append(" where AppraisalMast.PeriodId =? ");
                            strSQLCommand.Append(" ) ");
                            strSQLCommand.Append(" and empinfo.emp_code not in ( select emp_code from AppraisalMast ");
                            strSQLCommand.Append(" where AppraisalMast.PeriodId =? and emp_Code <> 0 ) ");
                            // Keeps only employees who joined on or before the period start
                            // (fromdt) and whose resign date is on or after the period end (todt).
                            // The join to AppraisalPeriod exists to supply these two dates.
                            strSQLCommand.Append(" and Do_resign >=AppraisalPeriod.todt and do_join <= AppraisalPeriod.fromdt ");
                            if (reqFor == "hod")
                            {
                                strSQLCommand.Append(" and empinfo.emp_code in (");
                                strSQLCommand.Append(" SELECT WorkFlowEmpInfo.emp_code ");
                                strSQLCommand.Append(" FROM WorkFlowEmpInfo ,WorkFlow_Rule ");
                                strSQLCommand.Append(" Where WorkFlowEmpInfo.Apr_Level_Id = WorkFlow_Rule.Apr_level_Id ");
                                strSQLCommand.Append(" And WorkFlow_Rule.WorkModule_ID = ");
                                strSQLCommand.Append(Convert.ToInt32(WorkFlowRules.Modules.PMS_Module).ToString());
                                strSQLCommand.Append(" And WorkFlowEmpInfo.Apr_Emp_Code = ");
                                strSQLCommand.Append(Apr_emp_code);
                                strSQLCommand.Append(" and WorkFlowEmpInfo.Apr_Level_Id > 1 )");
                            }
                            // Closes the group opened before the second select.
                            strSQLCommand.Append(" ) ");

                            // The six placeholders of the grouped selects are, in order, three in
                            // the emp_code = 0 select and three in the category select. Every one
                            // of them is the period.
                            mCmd1.Parameters.Add("@Periodid103", OleDbType.Integer);
                            mCmd1.Parameters.Add("@Periodid104", OleDbType.Integer);
                            mCmd1.Parameters.Add("@Periodid105", OleDbType.Integer);
                            mCmd1.Parameters.Add("@Periodid106", OleDbType.Integer);
                            mCmd1.Parameters.Add("@Periodid107", OleDbType.Integer);
                            mCmd1.Parameters.Add("@Periodid108", OleDbType.Integer);
                            mCmd1.Parameters["@Periodid103"].Value = mPeriodId;
                            mCmd1.Parameters["@Periodid104"].Value = mPeriodId;
                            mCmd1.Parameters["@Periodid105"].Value = mPeriodId;
                            mCmd1.Parameters["@Periodid106"].Value = mPeriodId;
                            mCmd1.Parameters["@Periodid107"].Value = mPeriodId;
                            mCmd1.Parameters["@Periodid108"].Value = mPeriodId;

                            // HR row: employees whose submission has been sent to HR (SubmitHRFlag
                            // = 1) but not completed (CompletedByHRFlag = 0). AppraisalMast is
                            // joined on PeriodId alone, so DISTINCT collapses the repeated rows.
                            strSQLCommand.Append(" UNION ALL ");
                            strSQLCommand.Append(" select distinct empinfo.emp_code,empinfo.emp_t_code, empinfo.emp_name, 0 as HeadEmp_code, ");
                            // The HR stage is one past the last approver stage. For example,
                            // MaxWStage = 3 gives Stage 4 for these rows.
                            strSQLCommand.Append(" 'HR' as HeadEmp_Name, " + (MaxWStage + 1) + " As Stage,0 as PeriodId, PMSCategoryName  ");
                            strSQLCommand.Append(" from AppraisalMast inner join AppraisalSubmit ");
                            strSQLCommand.Append(" ON AppraisalMast.PeriodId = AppraisalSubmit.PeriodId inner join empinfo ");
                            strSQLCommand.Append(" ON AppraisalSubmit.emp_code = empinfo.emp_code inner join PMSCategory ");
                            strSQLCommand.Append(" ON empinfo.PMSCategoryId = PMSCategory.PMSCategoryId ");
                            strSQLCommand.Append(" where SubmitHRFlag=1 and CompletedByHRFlag = 0 and AppraisalSubmit.PeriodId=? ");

                            // The ninth and last period parameter of the dashboard path. Any
                            // parameters added by the stage loop follow it.
                            mCmd1.Parameters.Add("@Periodid109", OleDbType.Integer);
                            mCmd1.Parameters["@Periodid109"].Value = mPeriodId;
                        }
                        else
                        {
                            // Non-dashboard first select: checked employees (checker = 'Y') with
                            // no submission at all for the period.
                            strSQLCommand.Append(" SELECT empinfo.emp_code,empinfo.emp_t_code, empinfo.emp_name, 0 as HeadEmp_code,");
                            strSQLCommand.Append(" 'Self' as HeadEmp_Name,0 As Stage,0 as PeriodId, PMSCategoryName FROM empinfo,pmscategory ");
                            // Each placeholder is bound by the parameter added right after this
                            // select's filter text. SetEmployeeStatus then receives the command
                            // and the builder by ref, so any status condition and parameter it
                            // adds stay in step.
                            strSQLCommand.Append(" Where emp_code not in (Select emp_code from AppraisalSubmit Where Periodid = ?) ");
                            strSQLCommand.Append(" AND pmscategory.PMSCategoryId = empinfo.PMSCategoryId ");
                            strSQLCommand.Append(" AND empinfo.checker='Y' ");
                            // mFilterCond is raw text added before the period parameter. Because
                            // it adds no parameters, the period still binds to the "?" above.
                            strSQLCommand.Append(mFilterCond);
                            mCmd1.Parameters.Add("@Periodid", OleDbType.Integer);
                            mCmd1.Parameters["@Periodid"].Value = mPeriodId;

                            // Called once per select, because each select in the UNION needs its
                            // own WHERE condition for employee status.
                            GlobalFunctions.SetEmployeeStatus(ref mCmd1, ref strSQLCommand, strEmpStatus, "empinfo");

                            // A category id of 0 means all categories. Otherwise both the
                            // condition and its parameter are added together.
                            if (mPMSCategoryId != 0)
                            {
                                strSQLCommand.Append(" And empinfo.PMSCategoryId=? ");
                                mCmd1.Parameters.Add("@PMSCategoryId", OleDbType.Integer);
                                mCmd1.Parameters["@PMSCategoryId"].Value = mPMSCategoryId;
                            }
                            // Second non-dashboard select: employees who have a submission for the
                            // period that has not cleared stage 1 (SubmitHODFlag1 = 0). Together
                            // with the first select this covers every stage-0 case.
                            strSQLCommand.Append(" UNION ALL ");
                            strSQLCommand.Append(" SELECT empinfo.emp_code, empinfo.emp_t_code, empinfo.emp_name, 0 as HeadEmp_code, ");
                            strSQLCommand.Append(" 'Self' as HeadEmp_Name, 0 As Stage, 0 as PeriodId, PMSCategoryName FROM empinfo, pmscategory, AppraisalSubmit ");
                            strSQLCommand.Append(" Where pmscategory.PMSCategoryId = empinfo.PMSCategoryId AND empinfo.emp_code = AppraisalSubmit.emp_code ");
                            strSQLCommand.Append(" AND empinfo.checker='Y' AND AppraisalSubmit.Periodid = ? ");
                            // Uses a different parameter key (@Period_id0) from the first select.
                            // The collection lookup by name would otherwise find and overwrite the
                            // first parameter instead of this one.
                            strSQLCommand.Append(" AND (AppraisalSubmit.SubmitHODFlag1=0 ) ");
                            strSQLCommand.Append(mFilterCond);
                            mCmd1.Parameters.Add("@Period_id0", OleDbType.Integer);
                            mCmd1.Parameters["@Period_id0"].Value = mPeriodId;

                            GlobalFunctions.SetEmployeeStatus(ref mCmd1, ref strSQLCommand, strEmpStatus, "empinfo");

                            if (mPMSCategoryId != 0)
                            {
                                strSQLCommand.Append(" And empinfo.PMSCategoryId=? ");
                                mCmd1.Parameters.Add("@PMSCategory_Id0", OleDbType.Integer);
                                mCmd1.Parameters["@PMSCategory_Id0"].Value = mPMSCategoryId;
                            }
                        }
                        // One select per approver stage, shared by both paths. If MaxWStage is 0
                        // or less the loop never runs, and only the stage-0 rows (plus the HR row
                        // on the dashboard) are returned.
                        for (icount = 1; icount <= MaxWStage; icount++)
                        {
                            strSQLCommand.Append(" UNION ALL ");

                            // The approver's code and name come from the second copy of empinfo,
                            // reached through WorkFlow_EmpInfo.Apr_Emp_Code. The column names of
                            // the whole result come from the first select, so these unaliased
                            // columns still appear as HeadEmp_code and HeadEmp_Name.
                            strSQLCommand.Append(" SELECT empinfo.emp_code,empinfo.emp_t_code, empinfo.emp_name, empinfo_1.emp_code,");
                            strSQLCommand.Append(" empinfo_1.emp_name,WorkFlow_Rule.w_Stage,AppraisalSubmit.PeriodId ");
                            strSQLCommand.Append(" ,PMSCategoryName FROM ((empinfo INNER JOIN AppraisalSubmit ");
                            strSQLCommand.Append(" ON empinfo.emp_code = AppraisalSubmit.emp_code) Inner Join pmscategory ");
                            strSQLCommand.Append(" ON empinfo.PMSCategoryId = pmscategory.PMSCategoryId) ");
                            // The joins are nested in parentheses, which Access needs when one
                            // query joins more than two tables.
                            strSQLCommand.Append(" INNER JOIN (empinfo AS empinfo_1 ");
                            strSQLCommand.Append(" INNER JOIN (WorkFlow_EmpInfo INNER JOIN WorkFlow_Rule ");
                            strSQLCommand.Append(" ON WorkFlow_EmpInfo.Apr_Level_Id = WorkFlow_Rule.Apr_level_Id)");
                            strSQLCommand.Append(" ON empinfo_1.emp_code = WorkFlow_EmpInfo.Apr_Emp_Code)");
                            strSQLCommand.Append(" ON empinfo.emp_code = WorkFlow_EmpInfo.Emp_Code ");
                            strSQLCommand.Append(" WHERE WorkFlow_Rule.WorkModule_ID= ? ");
                            strSQLCommand.Append(" AND empinfo.checker='Y' ");
                            // For stages before the last, a row means that approver's flag is set
                            // and the next approver's is not yet set. For example, with MaxWStage
                            // = 3 and icount = 1, the condition is SubmitHODFlag1 = 1 and
                            // SubmitHODFlag2 = 0 or null.
                            if (icount != MaxWStage)
                            {
                                strSQLCommand.Append(" AND WorkFlow_Rule.w_Stage=");
                                strSQLCommand.Append(icount);
                                strSQLCommand.Append(" AND AppraisalSubmit.SubmitHODFlag");
                                strSQLCommand.Append(icount);
                                strSQLCommand.Append("=1");

                                // The next flag may be NULL as well as 0, so both mean that the
                                // next stage has not yet submitted.
                                strSQLCommand.Append(" AND (AppraisalSubmit.SubmitHODFlag");
                                strSQLCommand.Append(icount + 1);
                                strSQLCommand.Append("=0 or AppraisalSubmit.SubmitHODFlag");
                                strSQLCommand.Append(icount + 1);
                                strSQLCommand.Append(" is null)");
                            }
                            else
                            {
                                // The last approver stage looks at the HR flag instead of a next
                                // HOD flag. For example, with MaxWStage = 3 the condition is
                                // SubmitHODFlag3 = 1 and SubmitHRFlag = 0 or null.
                                strSQLCommand.Append(" AND WorkFlow_Rule.w_Stage=");
                                strSQLCommand.Append(icount);
                                strSQLCommand.Append(" AND AppraisalSubmit.SubmitHODFlag");
                                strSQLCommand.Append(icount);
                                strSQLCommand.Append("=1");
                                strSQLCommand.Append(" AND (AppraisalSubmit.SubmitHRFlag=0");
                                strSQLCommand.Append(" or AppraisalSubmit.SubmitHRFlag is null) ");
                            }

                            // The HOD restriction is added to the stage selects only on the
                            // dashboard path, unlike the stage-0 selects above, which add it
                            // whenever reqFor is "hod".
                            if (calfrm == "pmsdashboard" && reqFor == "hod")
                            {
                                strSQLCommand.Append(" and empinfo.emp_code in (");
                                strSQLCommand.Append(" SELECT WorkFlowEmpInfo.emp_code ");
                                strSQLCommand.Append(" FROM WorkFlowEmpInfo ,WorkFlow_Rule ");
                                strSQLCommand.Append(" Where WorkFlowEmpInfo.Apr_Level_Id = WorkFlow_Rule.Apr_level_Id ");
                                strSQLCommand.Append(" And WorkFlow_Rule.WorkModule_ID = ");
                                strSQLCommand.Append(Convert.ToInt32(WorkFlowRules.Modules.PMS_Module).ToString());
                                strSQLCommand.Append(" And WorkFlowEmpInfo.Apr_Emp_Code = ");
                                strSQLCommand.Append(Apr_emp_code);
                                strSQLCommand.Append(" and WorkFlowEmpInfo.Apr_Level_Id > 1 )");
                            }

                            // Binds the WorkModule_ID placeholder of this stage's select. Adding
                            // icount to the key keeps each stage's parameter separate in the
                            // collection. For example, MaxWStage = 2 adds @WorkModule_ID1 and then
                            // @WorkModule_ID2.
                            mCmd1.Parameters.Add("@WorkModule_ID" + icount, OleDbType.Integer);
                            mCmd1.Parameters["@WorkModule_ID" + icount].Value = mWorkModuleId;

                            // Skipped when the category id is 0. The dashboard stage-0 selects
                            // never filter by category, so only these rows honour it on that path.
                            if (mPMSCategoryId != 0)
                            {
                                strSQLCommand.Append(" And empinfo.PMSCategoryId = ? ");
                                mCmd1.Parameters.Add("@PMSCategoryId" + icount, OleDbType.Integer);
                                mCmd1.Parameters["@PMSCategoryId" + icount].Value = mPMSCategoryId;
                            }

                            // A period id of 0 drops the period filter from the stage rows, which
                            // then cover every period. The PeriodId column tells those rows apart.
                            if (mPeriodId != 0)
                            {
                                strSQLCommand.Append(" And AppraisalSubmit.PeriodId = ? ");
                                mCmd1.Parameters.Add("@PeriodId" + icount, OleDbType.Integer);
                                mCmd1.Parameters["@PeriodId" + icount].Value = mPeriodId;
                            }

                            // mFilterCond and the status filter come last in each stage select,
                            // after its positional parameters. So any parameters SetEmployeeStatus
                            // adds take the next slots.
                            strSQLCommand.Append(mFilterCond);
                            GlobalFunctions.SetEmployeeStatus(ref mCmd1, ref strSQLCommand, strEmpStatus, "empinfo");
                        }
                        break;
                    // SQL Server builds the same row sets with the same parameter order. Only the
                    // per-stage select uses a different join form.
                    case (int)DatabaseType.SqlServer:
                        mCmd1.Parameters.Clear();
                        // The dashboard selects and their nine period parameters match the
                        // Access/Oracle branch one for one.
                        if (calfrm == "pmsdashboard")
                        {
                            strSQLCommand.Append(" select distinct empinfo.emp_code,empinfo.emp_t_code, empinfo.emp_name, ");
                            strSQLCommand.Append(" 0 as HeadEmp_code, 'Self' as HeadEmp_Name,  0 As Stage,0 as PeriodId, PMSCategoryName ");
                            strSQLCommand.Append(" from AppraisalMast inner join goalmast ");
                            strSQLCommand.Append(" ON AppraisalMast.goalid = goalmast.goalid inner join empinfo ");
                            strSQLCommand.Append(" ON AppraisalMast.emp_code = empinfo.emp_code inner join PMSCategory ");
                            strSQLCommand.Append(" ON empinfo.PMSCategoryId = PMSCategory.PMSCategoryId ");
                            strSQLCommand.Append(" where AppraisalMast.PeriodId= ? and goaltype=2 and AppraisalMast.IsActive=1 ");
                            strSQLCommand.Append(" and AppraisalMast.emp_code not in (select emp_code from appraisalsubmit ");
                            strSQLCommand.Append(" where PeriodId =? and SubmitHODFlag1 = 1) ");

                            if (reqFor == "hod")
                            {
                                strSQLCommand.Append(" and empinfo.emp_code in (");
                                strSQLCommand.Append(" SELECT WorkFlowEmpInfo.emp_code ");
                                strSQLCommand.Append(" FROM WorkFlowEmpInfo ,WorkFlow_Rule ");
                                strSQLCommand.Append(" Where WorkFlowEmpInfo.Apr_Level_Id = WorkFlow_Rule.Apr_level_Id ");
                                strSQLCommand.Append(" And WorkFlow_Rule.WorkModule_ID = ");
                                strSQLCommand.Append(Convert.ToInt32(WorkFlowRules.Modules.PMS_Module).ToString());
                                strSQLCommand.Append(" And WorkFlowEmpInfo.Apr_Emp_Code = ");
                                strSQLCommand.Append(Apr_emp_code);
                                strSQLCommand.Append(" and WorkFlowEmpInfo.Apr_Level_Id > 1 )");
                            }

                            // Binds the period placeholders of the goal-type 2 select, in the
                            // order they appear.
                            mCmd1.Parameters.Add("@Periodid101", OleDbType.Integer);
                            mCmd1.Parameters.Add("@Periodid102", OleDbType.Integer);
                            mCmd1.Parameters["@Periodid101"].Value = mPeriodId;
                            mCmd1.Parameters["@Periodid102"].Value = mPeriodId;

                            strSQLCommand.Append(" UNION ALL ");
                            // Groups the emp_code = 0 select and the category select, so their
                            // plain UNION removes duplicates only between those two.
                            strSQLCommand.Append("(");
                            strSQLCommand.Append(" select distinct empinfo.emp_code,empinfo.emp_t_code, empinfo.emp_name, 0 as HeadEmp_code, ");
                            strSQLCommand.Append(" 'Self' as HeadEmp_Name,0 As Stage,0 as PeriodId , PMSCategoryName ");
                            strSQLCommand.Append(" from AppraisalMast inner join AppraisalValues ");
                            strSQLCommand.Append(" on appraisalmast.AppId = AppraisalValues.AppId  inner join empinfo ");
                            strSQLCommand.Append(" on AppraisalValues.emp_code = empinfo.emp_code inner join PMSCategory ");
                            strSQLCommand.Append(" ON empinfo.PMSCategoryId = PMSCategory.PMSCategoryId ");
                            strSQLCommand.Append(" where AppraisalMast.emp_code = 0 and PeriodId =? ");
                            strSQLCommand.Append(" and AppraisalValues.emp_code not in (select emp_code from appraisalsubmit ");
                            strSQLCommand.Append(" where PeriodId =? and SubmitHODFlag1 = 1 ) ");
                            strSQLCommand.Append(" and AppraisalValues.emp_code not in (select emp_code from AppraisalMast ");
                            strSQLCommand.Append(" where PeriodId =? and emp_Code <> 0) ");

                            if (reqFor == "hod")
                            {
                                strSQLCommand.Append(" and empinfo.emp_code in (");
                                strSQLCommand.Append(" SELECT WorkFlowEmpInfo.emp_code ");
                                strSQLCommand.Append(" FROM WorkFlowEmpInfo ,WorkFlow_Rule ");
                                strSQLCommand.Append(" Where WorkFlowEmpInfo.Apr_Level_Id = WorkFlow_Rule.Apr_level_Id ");
                                strSQLCommand.Append(" And WorkFlow_Rule.WorkModule_ID = ");
                                strSQLCommand.Append(Convert.ToInt32(WorkFlowRules.Modules.PMS_Module).ToString());
                                strSQLCommand.Append(" And WorkFlowEmpInfo.Apr_Emp_Code = ");
                                strSQLCommand.Append(Apr_emp_code);
                                strSQLCommand.Append(" and WorkFlowEmpInfo.Apr_Level_Id > 1 )");
                            }

                            // The category-goal select for SQL Server, with the same exclusions
                            // and the same employment-date rule as the Access/Oracle form.
                            strSQLCommand.Append(" union ");
                            strSQLCommand.Append(" select distinct empinfo.emp_code,empinfo.emp_t_code, empinfo.emp_name, 0 as HeadEmp_code, ");
                            strSQLCommand.Append(" 'Self' as HeadEmp_Name,0 As Stage,0 as PeriodId, PMSCategoryName ");
                            strSQLCommand.Append(" from AppraisalMast inner join goalmast ");
                            strSQLCommand.Append(" on appraisalmast.goalid = goalmast.goalid inner join empinfo ");
                            strSQLCommand.Append(" on goalmast.PMSCategoryId = empinfo.PMSCategoryId inner join AppraisalPeriod ");
                            strSQLCommand.Append(" on AppraisalMast.PeriodId = AppraisalPeriod.PeriodId inner join PMSCategory ");
                            strSQLCommand.Append(" ON empinfo.PMSCategoryId = PMSCategory.PMSCategoryId ");
                            strSQLCommand.Append(" where AppraisalMast.PeriodId =? AND goalmast.goaltype in (0, 1) ");
                            strSQLCommand.Append(" and empinfo.emp_code not in ( ");
                            strSQLCommand.Append(" select distinct AppraisalValues.emp_code from AppraisalMast inner join AppraisalPeriod ");
                            strSQLCommand.Append(" on AppraisalMast.PeriodId = AppraisalPeriod.PeriodId inner join AppraisalValues ");
                            strSQLCommand.Append(" on AppraisalMast.AppId = AppraisalValues.AppId ");
                            strSQLCommand.Append(" where AppraisalMast.PeriodId =? ");
                            strSQLCommand.Append(" ) ");
                            strSQLCommand.Append(" and empinfo.emp_code not in ( select emp_code from AppraisalMast ");
                            strSQLCommand.Append(" where AppraisalMast.PeriodId =? and emp_Code <> 0 ) ");
                            strSQLCommand.Append(" and Do_resign >=AppraisalPeriod.todt and do_join <= AppraisalPeriod.fromdt ");
                            if (reqFor == "hod")
                            {
                                strSQLCommand.Append(" and empinfo.emp_code in (");
                                strSQLCommand.Append(" SELECT WorkFlowEmpInfo.emp_code ");
                                strSQLCommand.Append(" FROM WorkFlowEmpInfo ,WorkFlow_Rule ");
                                strSQLCommand.Append(" Where WorkFlowEmpInfo.Apr_Level_Id = WorkFlow_Rule.Apr_level_Id ");
                                strSQLCommand.Append(" And WorkFlow_Rule.WorkModule_ID = ");
                                strSQLCommand.Append(Convert.ToInt32(WorkFlowRules.Modules.PMS_Module).ToString());
                                strSQLCommand.Append(" And WorkFlowEmpInfo.Apr_Emp_Code = ");
                                strSQLCommand.Append(Apr_emp_code);
                                strSQLCommand.Append(" and WorkFlowEmpInfo.Apr_Level_Id > 1 )");
                            }
                            // Ends the grouped pair. The six placeholders inside it are all bound
                            // to the period below.
                            strSQLCommand.Append(" ) ");

                            // The order is three period slots from the emp_code = 0 select, then
                            // three from the category select.
                            mCmd1.Parameters.Add("@Periodid103", OleDbType.Integer);
                            mCmd1.Parameters.Add("@Periodid104", OleDbType.Integer);
                            mCmd1.Parameters.Add("@Periodid105", OleDbType.Integer);
                            mCmd1.Parameters.Add("@Periodid106", OleDbType.Integer);
                            mCmd1.Parameters.Add("@Periodid107", OleDbType.Integer);
                            mCmd1.Parameters.Add("@Periodid108", OleDbType.Integer);
                            mCmd1.Parameters["@Periodid103"].Value = mPeriodId;
                            mCmd1.Parameters["@Periodid104"].Value = mPeriodId;
                            mCmd1.Parameters["@Periodid105"].Value = mPeriodId;
                            mCmd1.Parameters["@Periodid106"].Value = mPeriodId;
                            mCmd1.Parameters["@Periodid107"].Value = mPeriodId;
                            mCmd1.Parameters["@Periodid108"].Value = mPeriodId;

                            strSQLCommand.Append(" UNION ALL ");
                            strSQLCommand.Append(" select distinct empinfo.emp_code,empinfo.emp_t_code, empinfo.emp_name, 0 as HeadEmp_code, ");
                            // As in the other branch, HR rows take stage MaxWStage + 1, one past
                            // the last approver.
                            strSQLCommand.Append(" 'HR' as HeadEmp_Name, " + (MaxWStage + 1) + " As Stage,0 as PeriodId, PMSCategoryName  ");
                            strSQLCommand.Append(" from AppraisalMast inner join AppraisalSubmit ");
                            strSQLCommand.Append(" ON AppraisalMast.PeriodId = AppraisalSubmit.PeriodId inner join empinfo ");
                            strSQLCommand.Append(" ON AppraisalSubmit.emp_code = empinfo.emp_code inner join PMSCategory ");
                            strSQLCommand.Append(" ON empinfo.PMSCategoryId = PMSCategory.PMSCategoryId ");
                            strSQLCommand.Append(" where SubmitHRFlag=1 and CompletedByHRFlag = 0 and AppraisalSubmit.PeriodId=? ");

                            mCmd1.Parameters.Add("@Periodid109", OleDbType.Integer);
                            mCmd1.Parameters["@Periodid109"].Value = mPeriodId;
                        }
                        else
                        {
                            // Stage-0 rows for employees with no submission for the period, before
                            // the optional filters are added.
                            strSQLCommand.Append(" SELECT empinfo.emp_code,empinfo.emp_t_code, empinfo.emp_name, 0 as HeadEmp_code,");
                            strSQLCommand.Append(" 'Self' as HeadEmp_Name,0 As Stage,0 as PeriodId, PMSCategoryName FROM empinfo,pmscategory ");
                            strSQLCommand.Append(" Where emp_code not in (Select emp_code from AppraisalSubmit Where Periodid = ?) ");
                            strSQLCommand.Append(" And pmscategory.PMSCategoryId = empinfo.PMSCategoryId ");
                            strSQLCommand.Append(" AND empinfo.checker='Y' ");
                            strSQLCommand.Append(mFilterCond);
                            mCmd1.Parameters.Add("@Periodid", OleDbType.Integer);
                            mCmd1.Parameters["@Periodid"].Value = mPeriodId;

                            GlobalFunctions.SetEmployeeStatus(ref mCmd1, ref strSQLCommand, strEmpStatus, "empinfo");

                            if (mPMSCategoryId != 0)
                            {
                                strSQLCommand.Append(" And empinfo.PMSCategoryId=? ");
                                mCmd1.Parameters.Add("@PMSCategoryId", OleDbType.Integer);
                                mCmd1.Parameters["@PMSCategoryId"].Value = mPMSCategoryId;
                            }

                            // Stage-0 rows for submissions still waiting on the first approver
                            // (SubmitHODFlag1 = 0).
                            strSQLCommand.Append(" UNION ALL ");
                            strSQLCommand.Append(" SELECT empinfo.emp_code, empinfo.emp_t_code, empinfo.emp_name, 0 as HeadEmp_code, ");
                            strSQLCommand.Append(" 'Self' as HeadEmp_Name, 0 As Stage, 0 as PeriodId, PMSCategoryName FROM empinfo, pmscategory, AppraisalSubmit ");
                            strSQLCommand.Append(" Where pmscategory.PMSCategoryId = empinfo.PMSCategoryId AND empinfo.emp_code = AppraisalSubmit.emp_code ");
                            strSQLCommand.Append(" AND empinfo.checker='Y' AND AppraisalSubmit.Periodid = ? ");
                            strSQLCommand.Append(" AND (AppraisalSubmit.SubmitHODFlag1=0) ");
                            strSQLCommand.Append(mFilterCond);
                            mCmd1.Parameters.Add("@Period_id0", OleDbType.Integer);
                            mCmd1.Parameters["@Period_id0"].Value = mPeriodId;

                            GlobalFunctions.SetEmployeeStatus(ref mCmd1, ref strSQLCommand, strEmpStatus, "empinfo");

                            if (mPMSCategoryId != 0)
                            {
                                strSQLCommand.Append(" And empinfo.PMSCategoryId=? ");
                                mCmd1.Parameters.Add("@PMSCategory_Id0", OleDbType.Integer);
                                mCmd1.Parameters["@PMSCategory_Id0"].Value = mPMSCategoryId;
                            }
                        }
                        // Adds one UNION ALL select per approver stage, with the same flag rules
                        // and parameter keys as the Access/Oracle loop.
                        for (icount = 1; icount <= MaxWStage; icount++)
                        {
                            strSQLCommand.Append(" UNION ALL ");

                            strSQLCommand.Append(" SELECT empinfo.emp_code,empinfo.emp_t_code, empinfo.emp_name, empinfo_1.emp_code,");
                            strSQLCommand.Append(" empinfo_1.emp_name,WorkFlow_Rule.w_Stage,AppraisalSubmit.PeriodId, PMSCategoryName ");
                            // Writes the join as a comma list with the links in WHERE instead of
                            // nested INNER JOINs. The rows that match are the same.
                            strSQLCommand.Append(" FROM empinfo,AppraisalSubmit,empinfo empinfo_1,WorkFlow_EmpInfo,WorkFlow_Rule,pmscategory ");
                            strSQLCommand.Append(" Where empinfo.emp_code = AppraisalSubmit.emp_code ");
                            strSQLCommand.Append(" And WorkFlow_EmpInfo.Apr_Level_Id = WorkFlow_Rule.Apr_level_Id ");
                            strSQLCommand.Append(" And empinfo_1.emp_code = WorkFlow_EmpInfo.Apr_Emp_Code ");
                            strSQLCommand.Append(" And empinfo.emp_code = WorkFlow_EmpInfo.Emp_Code ");
                            strSQLCommand.Append(" And pmscategory.PMSCategoryId = empinfo.PMSCategoryId ");
                            strSQLCommand.Append(" And WorkFlow_Rule.WorkModule_ID= ? ");
                            strSQLCommand.Append(" AND empinfo.checker='Y' ");

                            // The same rule as before: before the last stage the next HOD flag
                            // must be 0 or null, and at the last stage the HR flag must be.
                            if (icount != MaxWStage)
                            {
                                strSQLCommand.Append(" AND WorkFlow_Rule.w_Stage=");
                                strSQLCommand.Append(icount);
                                strSQLCommand.Append(" AND AppraisalSubmit.SubmitHODFlag");
                                strSQLCommand.Append(icount);
                                strSQLCommand.Append("=1");

                                strSQLCommand.Append(" AND (AppraisalSubmit.SubmitHODFlag");
                                strSQLCommand.Append(icount + 1);
                                strSQLCommand.Append("=0 or AppraisalSubmit.SubmitHODFlag");
                                strSQLCommand.Append(icount + 1);
                                strSQLCommand.Append(" is null)");
                            }
                            else
                            {
                                strSQLCommand.Append(" AND WorkFlow_Rule.w_Stage=");
                                strSQLCommand.Append(icount);
                                strSQLCommand.Append(" AND AppraisalSubmit.SubmitHODFlag");
                                strSQLCommand.Append(icount);
                                strSQLCommand.Append("=1");
                                strSQLCommand.Append(" AND (AppraisalSubmit.SubmitHRFlag=0");
                                strSQLCommand.Append(" or AppraisalSubmit.SubmitHRFlag is null) ");
                            }

                            // On the dashboard with reqFor "hod", this keeps only employees that
                            // Apr_emp_code approves above level 1.
                            if (calfrm == "pmsdashboard" && reqFor == "hod")
                            {
                                strSQLCommand.Append(" and empinfo.emp_code in (");
                                strSQLCommand.Append(" SELECT WorkFlowEmpInfo.emp_code ");
                                strSQLCommand.Append(" FROM WorkFlowEmpInfo ,WorkFlow_Rule ");
                                strSQLCommand.Append(" Where WorkFlowEmpInfo.Apr_Level_Id = WorkFlow_Rule.Apr_level_Id ");
                                strSQLCommand.Append(" And WorkFlow_Rule.WorkModule_ID = ");
                                strSQLCommand.Append(Convert.ToInt32(WorkFlowRules.Modules.PMS_Module).ToString());
                                strSQLCommand.Append(" And WorkFlowEmpInfo.Apr_Emp_Code = ");
                                strSQLCommand.Append(Apr_emp_code);
                                strSQLCommand.Append(" and WorkFlowEmpInfo.Apr_Level_Id > 1 )");
                            }

                            // The parameter for the WorkModule_ID placeholder of this stage. Its
                            // key carries the stage number so that each stage binds its own value.
                            mCmd1.Parameters.Add("@WorkModule_ID" + icount, OleDbType.Integer);

                            mCmd1.Parameters["@WorkModule_ID" + icount].Value = mWorkModuleId;

                            if (mPMSCategoryId != 0)
                            {
                                strSQLCommand.Append(" And empinfo.PMSCategoryId = ? ");
                                mCmd1.Parameters.Add("@PMSCategoryId" + icount, OleDbType.Integer);

                                mCmd1.Parameters["@PMSCategoryId" + icount].Value = mPMSCategoryId;
                            }

                            // The period filter is added only for a non-zero period, and its keyed
                            // parameter only then, so the placeholders and parameters stay equal
                            // in number.
                            if (mPeriodId != 0)
                            {
                                strSQLCommand.Append(" And AppraisalSubmit.PeriodId = ? ");
                                mCmd1.Parameters.Add("@PeriodId" + icount, OleDbType.Integer);

                                mCmd1.Parameters["@PeriodId" + icount].Value = mPeriodId;
                            }

                            // The same tail as in the Access/Oracle loop, so any status parameters
                            // fall after this stage's own.
                            strSQLCommand.Append(mFilterCond);
                            GlobalFunctions.SetEmployeeStatus(ref mCmd1, ref strSQLCommand, strEmpStatus, "empinfo");
                        }
                        break;
                }
                // The command text holds the whole built query, but the call below passes the text
                // and the parameter collection separately.
                mCmd1.CommandText = strSQLCommand.ToString();

                // The placeholders are matched to the parameters in the order they were added
                // during the build.
                ds = objDB.ExecDataSet(mCmd1.CommandText, mCmd1.Parameters);

                return ds;

            }
            catch (Exception Ex)
            {
                // The exception is kept in GlobalFunctions.gException for the caller to read,
                // since the method itself only returns null.
                GlobalFunctions.gException = Ex;
            }
            // Reached only after an exception, so callers must check for null before using the
            // result.
            return null;
        }
    }
}
