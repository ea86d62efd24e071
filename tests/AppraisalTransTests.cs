/*
 * Runs AppraisalTrans against a MariaDB database that is rebuilt before every test, and checks the
 * lists, reports, dashboard and scorecard queries it builds. The constructor reloads the data
 * through Db.Reset, sets the global database type and builds a fresh AppraisalTrans. Some methods
 * return a SqlDataSource, which Selected turns into a table, and others return a DataSet or
 * DataTable. Rows flattens chosen columns into pipe-joined strings, so a whole result set compares
 * as one string array.
 */
using System;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;
using SpineCommon;
using SpinePMS;
using WebConnection;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The appraisal layer on the HR database as an Oracle schema (GDatabaseType 3), whose SQL
    /// MariaDB runs. Values are worked out by hand from tests/data.sql.
    /// </summary>
    public class AppraisalTransTests
    {
        /// <summary>
        /// Raw SQL that several report methods embed as the correction factor: the HR value scaled
        /// by the submission's NormPer percentage. The results bear out NormPer 90 for the first
        /// employee, so 4.00 gives 3.60 and 3.00 gives 2.70.
        /// </summary>
        const string NormFormula = "AppraisalValues.HRValue * AppraisalSubmit.NormPer / 100";
        readonly AppraisalTrans trans;

        public AppraisalTransTests()
        {
            // xUnit builds a new instance for every test, so each test starts from the same data
            // and rows inserted by one test never reach another.
            Db.Reset();
            // GDatabaseType is global and one test switches it to SQL Server, so it must be set
            // back here or later tests would build the wrong dialect.
            SpineGlobal.GDatabaseType = (int)SpineGlobal.DatabaseType.Oracle;
            // AppraisalTrans receives the connection string in encoded form, as Db.HrEncoded also
            // is.
            trans = new AppraisalTrans(GlobalFunctions.ServerEncodeData("Provider=MSDAORA.1;Data Source=127.0.0.1;User ID=hrms;Password=hrms"));
        }

        /// <summary>
        /// The rows as "value|value|..." of the given columns.
        /// </summary>
        static string[] Rows(DataTable table, params string[] columns)
        {
            // Convert.ToString with the invariant culture prints decimals with a dot on any
            // machine and turns DBNull into an empty string, which is why some expected rows end
            // in empty fields such as "||".
            return table.Rows.Cast<DataRow>().Select(r => string.Join("|", columns.Select(c => Convert.ToString(r[c], CultureInfo.InvariantCulture)))).ToArray();
        }

        static DataTable Selected(SqlDataSource source)
        {
            // The cast holds only while the source keeps its default DataSet mode, in which Select
            // returns a DataView; ToTable copies that view into a table.
            return ((DataView)source.Select(DataSourceSelectArguments.Empty)).ToTable();
        }

        [Fact]
        public void SubGoalAchieveList_RowsTargetAndMeasures()
        {
            SqlDataSource source = new SqlDataSource();
            string target = "", date = "", measures = "";
            // The sub-goal id goes in as a string; target, date and measures come back through the
            // ref arguments.
            trans.GetSubGoalAchieveList(ref source, "3", ref target, ref date, ref measures);
            Assert.Equal(new[] { "Visited 4 clients|4.00|Dev Mehta", "Visited 5 clients|5.00|Dev Mehta" }, Rows(Selected(source), "Remark", "EmpValue", "emp_name"));
            Assert.Equal("12.00", target);
            Assert.Equal(new DateTime(2026, 3, 31), Convert.ToDateTime(date));
            Assert.Equal("4 / Month", measures);

            source = new SqlDataSource();
            // Target and measures are cleared so the checks below reflect only this call; sub-goal
            // 1 has no achievement rows yet still yields a target, while its measures stays empty.
            target = measures = "";
            trans.GetSubGoalAchieveList(ref source, "1", ref target, ref date, ref measures);
            Assert.Empty(Selected(source).Rows);
            Assert.Equal("100.00", target);
            Assert.Equal("", measures);
        }

        [Fact]
        public void EmpAppraisalList_TotalsOnEachBasisOrderedByHrValue()
        {
            // Each entry holds a rating basis and the HR totals expected for the last and the
            // second-to-last row. WtgScore is WtgRating times 100, so 3.60 becomes 360.00.
            foreach (var basis in new[] { new[] { "RatingScore", "7.00", "6.00" }, new[] { "WtgRating", "3.60", "3.40" }, new[] { "WtgScore", "360.00", "340.00" } })
            {
                SqlDataSource source = new SqlDataSource();
                trans.EmpAppraisalList(ref source, 1, 2, 2, basis[0], "", 0, "", "");
                DataTable list = Selected(source);
                // The list rises by HR total (6.00 before 7.00 on RatingScore), and the two
                // employees with no total come first, so Skip(2) drops them; the empty norm and
                // final-score fields of the lower row are nulls.
                Assert.Equal(new[] { "Ben Das|" + basis[2] + "||", "Asha Rao|" + basis[1] + "|3.50|3.60" }, Rows(list, "emp_name", "TotalHRVal", "TotalNormVal", "FinalScoreVal").Skip(2));
                // The two employees without totals come back in no fixed order, so they are sorted
                // before the comparison.
                Assert.Equal(new[] { "Chitra Iyer", "Farah Khan" }, Rows(list, "emp_name").Take(2).OrderBy(n => n));
            }
            SqlDataSource self = new SqlDataSource();
            trans.EmpAppraisalList(ref self, 1, 2, 2, "WtgRating", "", 0, "", "");
            // The same list also carries competency, self and per-stage head totals, checked here
            // only on its last row, the one with the highest HR total.
            Assert.Equal("Asha Rao|5.00|3.60|3.40|3.60", Rows(Selected(self), "emp_name", "TotalCompVal", "TotalSelfVal", "totalheadval1", "totalheadval2").Last());
        }

        [Fact]
        public void EmpAppraisalList_HodGoalTypeAndEmployeeStatusFilters()
        {
            SqlDataSource source = new SqlDataSource();
            // The HOD code, goal type and status arguments narrow the list to two employees, still
            // ordered by HR total, 4.00 then 5.00.
            trans.EmpAppraisalList(ref source, 1, 2, 2, "RatingScore", "", 4, "1", "A");
            Assert.Equal(new[] { "Asha Rao|4.00", "Ben Das|5.00" }, Rows(Selected(source), "emp_name", "TotalHRVal"));
            source = new SqlDataSource();
            trans.EmpAppraisalList(ref source, 1, 2, 2, "RatingScore", "", 0, "", "L");
            Assert.Equal(new[] { "Chitra Iyer" }, Rows(Selected(source), "emp_name"));
        }

        [Fact]
        public void EmpAppraisalList_NormAndHrValueRanges()
        {
            SqlDataSource source = new SqlDataSource();
            // This overload takes decimal bounds for the norm and HR totals in place of a
            // basis-dependent filter; only the row with 3.60 and 3.50 satisfies both ranges.
            trans.EmpAppraisalList(ref source, 1, 2, 2, "", 3.5m, 4m, 3m, 4m);
            Assert.Equal(new[] { "Asha Rao|3.60|3.50" }, Rows(Selected(source), "emp_name", "TotalHRVal", "TotalNormVal"));
            source = new SqlDataSource();
            // Null bounds are accepted next to decimal ones.
            trans.EmpAppraisalList(ref source, 1, 2, 2, "", null, null, 0m, 3m);
            Assert.Equal(new[] { "Chitra Iyer", "Farah Khan", "Ben Das" }, Rows(Selected(source), "emp_name"));
        }

        [Fact]
        public void AppraisalFormReport_EachBasisShowsOnlySubmittedStages()
        {
            foreach (var basis in new[]
            {
                new[] { "RatingScore", "Asha Rao|Teamwork|3.00|4.00|3.00|3.00", "Ben Das|Revenue growth in the west|5.00|4.00|0.00|0.00", "Ben Das|0.00|5.00" },
                new[] { "WtgRating", "Asha Rao|Teamwork|1.20|1.60|1.20|1.20", "Ben Das|Revenue growth in the west|3.00|2.40|0.00|0.00", "Ben Das|0.00|3.00" },
                new[] { "WtgScore", "Asha Rao|Teamwork|120.00|160.00|120.00|120.00", "Ben Das|Revenue growth in the west|300.00|240.00|0.00|0.00", "Ben Das|0.00|300.00" },
            })
            {
                // Column values scale with the basis, for example a rating of 3.00 becomes 1.20 on
                // WtgRating and 120.00 on WtgScore, and 5.00 becomes 3.00 and 300.00.
                string[] rows = Rows(trans.AppraisalFormReport(1, 2, 0, "", 2, basis[0], "", 2, "").Tables[0], "emp_name", "GoalDef", "SelfValue", "HeadValue1", "HeadValue2", "HRValue");
                Assert.Equal(8, rows.Length);
                Assert.Equal(basis[1], rows[1]);
                Assert.Equal(basis[2], rows[2]);
                // Ben's approvers end at stage 1: that stage waits for HR, the next is shown as it is.
                Assert.Equal(basis[3], Rows(trans.AppraisalFormReport(1, 2, 0, "", 2, basis[0], "", 1, "").Tables[0], "emp_name", "HeadValue1", "HeadValue2")[2]);
            }
        }

        [Fact]
        public void AppraisalFormReport_CorrectionFactorAndCategoryFilter()
        {
            // A given formula yields NormFormVal per row, 4.00 × 90 / 100 = 3.60 and 3.00 → 2.70;
            // the third row's result is null and shows as empty.
            Assert.Equal(new[] { "Asha Rao|3.60", "Asha Rao|2.70", "Ben Das|" },
                Rows(trans.AppraisalFormReport(1, 2, 0, "", 2, "RatingScore", NormFormula, 2, "").Tables[0], "emp_name", "NormFormVal").Take(3));
            // With no formula, NormFormVal is the constant 0, printed without decimals.
            Assert.Equal("0", Rows(trans.AppraisalFormReport(1, 2, 0, "", 2, "RatingScore", "", 2, "").Tables[0], "NormFormVal").First());
            Assert.Equal(new[] { "Farah Khan|Managers", "Farah Khan|Managers" },
                Rows(trans.AppraisalFormReport(1, 2, 2, "", 2, "RatingScore", NormFormula, 2, "A").Tables[0], "emp_name", "PMSCategoryName"));
        }

        [Fact]
        public void PMSStatusReport_WhoIsPendingAtWhichStage()
        {
            string[] columns = { "emp_name", "HeadEmp_Name", "Stage" };
            // Stage 0 with "Self" means the employee has not yet submitted; stages 1 and 2 name
            // the head who must act next.
            Assert.Equal(new[] { "Esha Pal|Self|0", "Chitra Iyer|Dev Mehta|1", "Ben Das|Dev Mehta|2" },
                Rows(trans.PMSStatusReport(1, 1, 2, 0, "", "", 0).Tables[0], columns));
            // Setting the fourth argument and status A removes the employee pending at stage 1.
            Assert.Equal(new[] { "Esha Pal|Self|0", "Ben Das|Dev Mehta|2" },
                Rows(trans.PMSStatusReport(1, 1, 2, 1, "", "A", 0).Tables[0], columns));

            // On Sql Server, an employee whose submission the first stage has not taken is pending once.
            Db.Execute("INSERT INTO hrms.AppraisalSubmit (Emp_Code, PeriodId, SubmitHodFlag1) VALUES (5, 1, 0)");
            // The expected rows match the Oracle run, so the extra submission row does not list
            // that employee twice; the new AppraisalTrans uses the SQL Server form of the
            // connection string.
            SpineGlobal.GDatabaseType = (int)SpineGlobal.DatabaseType.SQLServer;
            Assert.Equal(new[] { "Esha Pal|Self|0", "Chitra Iyer|Dev Mehta|1", "Ben Das|Dev Mehta|2" },
                Rows(new AppraisalTrans(Db.HrEncoded).PMSStatusReport(1, 1, 2, 0, "", "", 0).Tables[0], columns));
        }

        [Fact]
        public void PMSStatusReport_DashboardFormAndItsHodFilter()
        {
            string[] columns = { "emp_name", "HeadEmp_Name", "Stage" };
            // The dashboard form adds employees waiting on HR as stage 3, and passing "hod" with
            // head 4 drops the row pending on self-submission.
            Assert.Equal(new[] { "Esha Pal|Self|0", "Farah Khan|HR|3", "Chitra Iyer|Dev Mehta|1", "Ben Das|Dev Mehta|2" },
                Rows(trans.PMSStatusReport(1, 1, 2, 0, "", "", 0, "pmsdashboard", "").Tables[0], columns));
            Assert.Equal(new[] { "Farah Khan|HR|3", "Chitra Iyer|Dev Mehta|1", "Ben Das|Dev Mehta|2" },
                Rows(trans.PMSStatusReport(1, 1, 2, 0, "", "", 4, "pmsdashboard", "hod").Tables[0], columns));
        }

        [Fact]
        public void Dashboard_KpiPeriodSummaryAndGoalCategories()
        {
            // The labels are truncated goal names; the rows are sorted before the comparison
            // because the query fixes no order.
            Assert.Equal(new[] { "FY25|Revenue growth ...|3.50", "FY26|Revenue growth ...|4.00", "FY26|Teamwork|3.00" },
                Rows(trans.GetKPIPeriodWiseSummary("", "", "", "", 0), "PeriodAlias", "label", "value").OrderBy(r => r));
            Assert.Equal(new[] { "FY26|Revenue growth ...|4.00" }, Rows(trans.GetKPIPeriodWiseSummary("1", "1", "", "hod", 4), "PeriodAlias", "label", "value"));
            // Goal categories are listed for one period; a period with none gives an empty table,
            // and an empty id gives all of them.
            Assert.Equal(new[] { "Sales", "Skills" }, Rows(trans.GetGoalCategoryIDs("1"), "GoalCategoryName"));
            Assert.Empty(trans.GetGoalCategoryIDs("2").Rows);
            Assert.Equal(2, trans.GetGoalCategoryIDs("").Rows.Count);
        }

        [Fact]
        public void Dashboard_TopTenRatedInTheOrderAsked()
        {
            // Ten more employees that HR has completed in FY25: 7 to 15 rated below Asha and Ben, 16 best of all.
            for (int code = 7; code <= 16; code++)
            {
                // The invariant culture keeps the decimal point in the SQL text; each inserted
                // employee gets code / 10 as HR value (0.7 to 1.5), except code 16, which gets 5,
                // and NormPer 100, so NormFormVal equals HRValue.
                Db.Execute(string.Format(CultureInfo.InvariantCulture, "USE hrms; INSERT INTO empinfo (emp_code, emp_name) VALUES ({0}, 'Emp {0}');"
                    + " INSERT INTO PMSApproverCount VALUES ({0}); INSERT INTO AppraisalSubmit (Emp_Code, PeriodId, CompletedByHRFlag, NormPer) VALUES ({0}, 2, 1, 100);"
                    + " INSERT INTO AppraisalValues (AppId, Emp_Code, HRValue) VALUES (4, {0}, {1});", code, code == 16 ? 5 : code / 10m));
            }
            // Descending by NormFormVal, the list stops at ten rows ranked in rownum1, so codes 7
            // and 8 drop out; the inserted employees have no photo.
            Assert.Equal(new[] { "Emp 16||5.00|1", "Ben Das|ben.jpg|3.20|2", "Asha Rao|asha.jpg|3.00|3", "Emp 15||1.50|4", "Emp 14||1.40|5",
                "Emp 13||1.30|6", "Emp 12||1.20|7", "Emp 11||1.10|8", "Emp 10||1.00|9", "Emp 9||0.90|10" },
                Rows(trans.GetTopTenRatedEmp("2", 2, NormFormula, "", "desc", "NormFormVal", "", "", 0), "emp_name", "photo", "NormFormVal", "rownum1"));
            // Ascending by the HR expression over all periods, the ten lowest come back and the
            // best of them is 4.00.
            Assert.Equal(new[] { "Emp 7|0.70", "Emp 8|0.80", "Emp 9|0.90", "Emp 10|1.00", "Emp 11|1.10", "Emp 12|1.20", "Emp 13|1.30", "Emp 14|1.40", "Emp 15|1.50", "Ben Das|4.00" },
                Rows(trans.GetTopTenRatedEmp("", 2, "", "AppraisalValues.HRValue", "asc", "CalcHRRating", "", "", 0), "emp_name", "CalcHRRating"));
        }

        [Fact]
        public void Dashboard_KpiDetailsKsaKraSummaryAndPeriodLists()
        {
            string[] columns = { "GoalHeadCategoryName", "GoalCategoryName", "NormFormVal", "WtgPer" };
            // With period 1 the Sales total is 3.60; with no period it rises to 9.80, while the
            // weightage percentages stay at 70 and 30.
            Assert.Equal(new[] { "KRA|Sales|3.60|70.00", "KSA|Skills|2.70|30.00" }, Rows(trans.GetKPISummaryDetails("1", 2, NormFormula, "", "NormFormVal", "", "", 0), columns));
            Assert.Equal(new[] { "KRA|Sales|9.80|70.00", "KSA|Skills|2.70|30.00" }, Rows(trans.GetKPISummaryDetails("", 2, NormFormula, "", "NormFormVal", "", "", 0), columns));
            // SelfValue comes back unrounded, hence the six decimals.
            Assert.Equal(new[] { "Sales|Revenue growth in the west|4.000000", "Skills|Teamwork|3.000000" }, Rows(trans.GetGoalCateogyKSAKRASummaryDS("1", "", "", 0), "GoalCategoryName", "GoalDef", "SelfValue"));
            Assert.Equal("Skills|Teamwork|3.000000", Rows(trans.GetGoalCateogyKSAKRASummaryDS("1", "", "hod", 4), "GoalCategoryName", "GoalDef", "SelfValue")[1]);
            // This list runs newest period first, while GetPMSAppraisalPeriod below runs in the
            // opposite order.
            Assert.Equal(new[] { "FY26", "FY25" }, Rows(trans.FillSilgeSelAppraisalPeriod(""), "PeriodAlias"));
            Assert.Equal(new[] { "FY24" }, Rows(trans.FillSilgeSelAppraisalPeriod("3"), "PeriodAlias"));
            Assert.Equal(new[] { "FY25", "FY26" }, Rows(trans.GetPMSAppraisalPeriod(""), "PeriodAlias"));
        }

        [Fact]
        public void Scorecard_DetailsGoalHeadSummaryAndDetails()
        {
            Assert.Equal(new[] { "Asha Rao|Field|Mumbai|Sales Officer|West|Officer|Staff" },
                Rows(trans.GetEmployeeDetails(1), "emp_name", "GroupName", "UnitName", "DesigName", "DivisionName", "CategoryName", "PMSCategoryName"));
            // The numbers fit these weights: goals at 0.6 and 0.4, so 3.60 × 0.6 = 2.16 and 2.70 ×
            // 0.4 = 1.08. The categories then weigh 70 % and 30 %, so 2.16 × 0.7 = 1.51 and 1.08 ×
            // 0.3 = 0.32.
            Assert.Equal(new[] { "KRA|2.16|1.51", "KSA|1.08|0.32" }, Rows(trans.GetGoalHeadCatSummary(1, 2, NormFormula, "", "CF", 1), "GoalHeadCategoryName", "NormFormVal", "WeightageScore"));
            // In HRCal mode the HR expression feeds the weighting, 4.00 × 0.6 = 2.40 and 2.40 ×
            // 0.7 = 1.68.
            Assert.Equal(new[] { "KRA|2.40|1.68", "KSA|1.20|0.36" }, Rows(trans.GetGoalHeadCatSummary(1, 2, "", "AppraisalValues.HRValue", "HRCal", 1), "GoalHeadCategoryName", "CalcHRRating", "WeightageScore"));
            Assert.Equal(new[] { "Revenue growth in the west|3.60|4.00|2.16", "Teamwork|2.70|3.00|1.08" },
                Rows(trans.GetGoalHeadCatDetails(1, 2, NormFormula, "AppraisalValues.HRValue", "CF", 1), "Title", "NormFormVal", "CalcHRRating", "WeightageScore"));
            // HRCal mode with an empty HR expression gives a weightage of 0.00 for every goal.
            Assert.Equal(new[] { "Revenue growth in the west|0.00", "Teamwork|0.00" }, Rows(trans.GetGoalHeadCatDetails(1, 2, NormFormula, "", "HRCal", 1), "Title", "WeightageScore"));
        }

        [Fact]
        public void Reports_KeepTheErrorOfAFailedQuery()
        {
            // The global error is cleared first, so the checks below see only errors raised in
            // this test.
            GlobalFunctions.gException = null;
            // A formula naming an unknown column makes the query fail; the method returns null
            // rather than throwing, and keeps the exception both on trans.ex and in the global
            // gException.
            Assert.Null(trans.AppraisalFormReport(1, 2, 0, "", 2, "RatingScore", "NoSuchColumn", 2, ""));
            Assert.Contains("NoSuchColumn", trans.ex.Message);
            Assert.Same(trans.ex, GlobalFunctions.gException);
            Assert.Null(trans.GetGoalHeadCatSummary(1, 2, "NoSuchRating", "", "CF", 1));
            Assert.Contains("NoSuchRating", GlobalFunctions.gException.Message);
        }
    }
}
