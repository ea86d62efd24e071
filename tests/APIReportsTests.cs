/*
 * Drives the APIReports form through its report and reset modes against the test databases,
 * checking which punch-log rows each filter shows and which flags a reset writes back. Report
 * builds the form the way the main grid does: it sets the link number and mode, and gives the form
 * its own report connection before a FormDriver wraps it. The small helpers then fill the date,
 * search-field and error-type controls the way a user would, and read the result grid back as a
 * list of Ids. Each click yields the messages the form raised, as the assertions compare them, so
 * an empty list means the action went through.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using APISetting;
using Xunit;

namespace Tests
{
    public class APIReportsTests
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so Db.Reset runs before each one and undoes
        /// the flag changes the reset tests make.
        /// </summary>
        public APIReportsTests()
        {
            Db.Reset();
        }

        /// <summary>
        /// APIReports for a link, set up as grdMain_CellContentClick sets it up.
        /// </summary>
        static FormDriver Report(int link, bool reset = false)
        {
            // Mirrors the main grid's setup so the form can be driven without opening it from
            // APISetting.
            APIReports form = new APIReports();
            // In reset mode btnReset is shown and pnlFilter hidden, as
            // Reset_DateRangeSetsFlagsBackAndClearsErrors checks.
            form.flagReset = reset;
            // The link number selects the ApiConfig row the report reads; 1 is the attsrc link and
            // 3 the mysrc link, which is why the reset tests query attsrc.PunchLog and
            // mysrc.PunchLog.
            form.UserTrans = link;
            // rptCon is found by reflection and replaced with a new instance of whatever type the
            // field declares, built from the plain HR connection string, so the test depends only
            // on the field's name.
            typeof(APIReports).GetField("rptCon").SetValue(form, Activator.CreateInstance(typeof(APIReports).GetField("rptCon").FieldType, Db.HrPlain));
            return new FormDriver(form);
        }

        static List<string> Items(ComboBox box)
        {
            // Reads Column_name from each bound row, so the list includes the leading blank entry
            // that every filter combo offers.
            return box.Items.Cast<DataRowView>().Select(r => Convert.ToString(r["Column_name"])).ToList();
        }

        static List<object> Shown(FormDriver r)
        {
            // Ids come back in grid order, so the assertions check the row order as well as which
            // rows are shown.
            return r.Get<DataGridView>("dataGridView1").Rows.Cast<DataGridViewRow>().Select(row => row.Cells["Id"].Value).ToList();
        }

        /// <summary>
        /// Checks only the entries whose ErrMsg equals the given text and unchecks all the others,
        /// so earlier choices never carry over; text that matches no entry leaves the list empty of
        /// checks.
        /// </summary>
        static void CheckErrorType(FormDriver r, string error)
        {
            CheckedListBox list = r.Get<CheckedListBox>("CheckBoxList2");
            for (int i = 0; i < list.Items.Count; i++)
            {
                list.SetItemChecked(i, Convert.ToString(((DataRowView)list.Items[i])["ErrMsg"]) == error);
            }
        }

        /// <summary>
        /// Both mapping combos get the same column; passing "" selects the blank first entry, which
        /// the validation tests use to trigger the missing-field messages.
        /// </summary>
        static void Dates(FormDriver r, string from, string to, string field)
        {
            r.Get<TextBox>("txtRptFromDate").Text = from;
            r.Get<TextBox>("txtRptToDate").Text = to;
            r.Get<ComboBox>("drpRptFromDtField").SelectedValue = field;
            r.Get<ComboBox>("drpRptToDtField").SelectedValue = field;
        }

        [Fact]
        public void Report_FromTheListOnAnOleDbLinkShowsTheChosenRows()
        {
            // Set inside the dialog callback, so the final assertion fails if the report form
            // never opened.
            bool ran = false;
            using (FormDriver d = FormDriver.ApiSettingPastKey())
            {
                // Runs while the report dialog is open, so every check here sees the form as the
                // main grid set it up.
                d.OnDialog = r =>
                {
                    Assert.Equal(new[] { "Device", "Direction", "EmpCode", "ErrMsg", "Id", "PunchDate", "PunchTime", "TrfFlag" },
                        r.Get<DataGridView>("grdDispfield").Rows.Cast<DataGridViewRow>().Select(row => (string)row.Cells[1].Value));
                    // The date combos offer only the date and time columns, and the search combo
                    // offers the remaining columns, each after a blank entry.
                    Assert.Equal(new[] { "", "PunchDate", "PunchTime" }, Items(r.Get<ComboBox>("drpRptFromDtField")));
                    Assert.Equal(new[] { "", "Device", "Direction", "EmpCode", "ErrMsg", "Id", "TrfFlag" }, Items(r.Get<ComboBox>("drpSearchField")));
                    Assert.Equal(new[] { "Employee not found", "Invalid time" },
                        r.Get<CheckedListBox>("CheckBoxList2").Items.Cast<DataRowView>().Select(row => (string)row["ErrMsg"]));
                    // Transfer flag "2" narrows the list to rows 4 and 5.
                    r.Get<ComboBox>("drpTransferFlag").SelectedValue = "2";
                    Assert.Empty(r.Click("btnRptView_Click"));
                    Assert.Equal(new object[] { 4, 5 }, Shown(r));
                    Assert.True(r.Get<Panel>("pnlReport").Visible);
                    Assert.False(r.Get<Panel>("pnlRptFilterContainer").Visible);
                    r.Click("btnBackRptSelection_Click");
                    Assert.True(r.Get<Panel>("pnlRptFilterContainer").Visible);
                    Assert.False(r.Get<Panel>("pnlReport").Visible);
                    ran = true;
                };
                DataGridView grdMain = d.Get<DataGridView>("grdMain");
                // The current cell is moved to match the event arguments, as a real click on
                // column 2 of the first row would.
                grdMain.CurrentCell = grdMain.Rows[0].Cells[2];
                d.Call("grdMain_CellContentClick", grdMain, new DataGridViewCellEventArgs(2, 0));
            }
            Assert.True(ran);
        }

        [Fact]
        public void Report_MySqlLinkByDateSearchFieldAndErrorType()
        {
            using (FormDriver r = Report(3))
            {
                Assert.Equal(new[] { "", "PunchDate", "PunchTime" }, Items(r.Get<ComboBox>("drpRptToDtField")));
                // One day on PunchTime for both bounds gives rows 1 and 2.
                Dates(r, "01-Dec-26", "01-Dec-26", "PunchTime");
                Assert.Empty(r.Click("btnRptView_Click"));
                Assert.Equal(new object[] { 1, 2 }, Shown(r));
                r.Click("btnBackRptSelection_Click");
                // With the from date blank and only the to date set, the lower bound stays open
                // and row 3 joins, giving 1, 2, 3.
                Dates(r, "", "02-Dec-26", "PunchTime");
                Assert.Empty(r.Click("btnRptView_Click"));
                Assert.Equal(new object[] { 1, 2, 3 }, Shown(r));
                r.Click("btnBackRptSelection_Click");
                // Clearing drops the date filter, so only the EmpCode search applies next.
                r.Click("btnClearReport_Click");
                r.Get<ComboBox>("drpSearchField").SelectedValue = "EmpCode";
                // Searching EmpCode for "2" shows rows 3 and 4.
                r.Get<TextBox>("txtSearchSourceData").Text = "2";
                Assert.Empty(r.Click("btnRptView_Click"));
                Assert.Equal(new object[] { 3, 4 }, Shown(r));
                r.Click("btnBackRptSelection_Click");
                r.Click("btnClearReport_Click");
                // With dates and search cleared, the error type alone picks row 5.
                CheckErrorType(r, "Invalid time");
                Assert.Empty(r.Click("btnRptView_Click"));
                Assert.Equal(new object[] { 5 }, Shown(r));
            }
        }

        [Fact]
        public void Report_DateAndFieldChecks()
        {
            using (FormDriver r = Report(1))
            {
                // A date with no mapping field is refused before the date text is parsed.
                Dates(r, "01-Dec-26", "", "");
                Assert.Equal(new[] { "Date Filter from date mapping field can not be blank." }, r.Click("btnRptView_Click"));
                Dates(r, "", "01-Dec-26", "");
                Assert.Equal(new[] { "Date Filter to date mapping field can not be blank." }, r.Click("btnRptView_Click"));
                Dates(r, "2026-12-01", "", "PunchDate");
                // Text in another date layout is refused, and the next assertion shows the
                // from-date box is emptied.
                Assert.Equal(new[] { "* From date should be in dd-MMM-yy format." }, r.Click("btnRptView_Click"));
                Assert.Equal("", r.Get<TextBox>("txtRptFromDate").Text);
                Dates(r, "", "1 Dec 2026", "PunchDate");
                Assert.Equal(new[] { "* To date should be in dd-MMM-yy format." }, r.Click("btnRptView_Click"));
                Dates(r, "02-Dec-26", "01-Dec-26", "PunchDate");
                Assert.Equal(new[] { "* To date can not be less than from date." }, r.Click("btnRptView_Click"));
                // A valid range with no rows in it passes every check and ends in "No data found."
                Dates(r, "01-Jan-26", "02-Jan-26", "PunchDate");
                Assert.Equal(new[] { "No data found." }, r.Click("btnRptView_Click"));
                // Unchecking every display field, with the dates still valid, yields the
                // display-fields message instead.
                foreach (DataGridViewRow row in r.Get<DataGridView>("grdDispfield").Rows)
                {
                    row.Cells[0].Value = 0;
                }
                Assert.Equal(new[] { "* Please Select display fields" }, r.Click("btnRptView_Click"));
            }
        }

        [Fact]
        public void Report_AllPossibleDateFieldsAndClearSelection()
        {
            using (FormDriver r = Report(1))
            {
                CheckBox all = r.Get<CheckBox>("chkGetAllFieldsforDtFilter");
                // Unchecking the box widens both date combos from 3 entries (blank, PunchDate,
                // PunchTime) to 9, the blank plus all eight columns, and shows the filter note.
                all.Checked = false;
                Assert.Equal(9, Items(r.Get<ComboBox>("drpRptFromDtField")).Count);
                Assert.Equal(9, Items(r.Get<ComboBox>("drpRptToDtField")).Count);
                Assert.True(r.Get<Label>("lblFilternote").Visible);
                // Checking it again narrows the list back to the 3 date entries.
                all.Checked = true;
                Assert.Equal(3, Items(r.Get<ComboBox>("drpRptFromDtField")).Count);
                Dates(r, "01-Dec-26", "01-Dec-26", "PunchDate");
                r.Get<ComboBox>("drpTransferFlag").SelectedValue = "1";
                CheckErrorType(r, "Invalid time");
                r.Get<DataGridView>("grdDispfield").Rows[0].Cells[0].Value = 0;
                // Clear empties both date texts, sets the date field to blank and the transfer
                // flag to "all", unchecks every error type, and checks every display field again
                // (value 1), including the one unchecked above.
                r.Click("btnClearReport_Click");
                Assert.Equal(new object[] { "", "", "", "all", 0 },
                    new object[] { r.Get<TextBox>("txtRptFromDate").Text, r.Get<TextBox>("txtRptToDate").Text, r.Get<ComboBox>("drpRptFromDtField").SelectedValue,
                        r.Get<ComboBox>("drpTransferFlag").SelectedValue, r.Get<CheckedListBox>("CheckBoxList2").CheckedItems.Count });
                Assert.All(r.Get<DataGridView>("grdDispfield").Rows.Cast<DataGridViewRow>(), row => Assert.Equal(1, row.Cells[0].Value));
            }
        }

        [Fact]
        public void Reset_DateRangeSetsFlagsBackAndClearsErrors()
        {
            using (FormDriver r = Report(1, true))
            {
                Assert.True(r.Get<Button>("btnReset").Visible);
                Assert.False(r.Get<Panel>("pnlFilter").Visible);
                Dates(r, "03-Dec-26", "03-Dec-26", "PunchDate");
                // One day on PunchDate resets two rows.
                Assert.Equal(new[] { "2 record(s) reset successfully." }, r.Click("btnReset_Click"));
                // After the reset rows 1, 2, 4 and 5 read flag 0 with ErrMsg empty, row 3 reads
                // flag 1, and no row is left at flag 2.
                Assert.Equal("1:0:,2:0:,3:1:,4:0:,5:0:", Db.Scalar("SELECT GROUP_CONCAT(CONCAT_WS(':', Id, TrfFlag, ErrMsg) ORDER BY Id) FROM attsrc.PunchLog"));
            }
        }

        [Fact]
        public void Reset_ErrorTypesOnAMySqlLink()
        {
            using (FormDriver r = Report(3, true))
            {
                // Only rows with this message are reset, which is why row 5 still has "Invalid
                // time" in the final check.
                CheckErrorType(r, "Employee not found");
                Dates(r, "04-Dec-26", "", "PunchDate");
                // With an error type checked, a single bound is accepted; the from date alone
                // matches no row here, so 0 are reset.
                Assert.Equal(new[] { "0 record(s) reset successfully." }, r.Click("btnReset_Click"));
                Dates(r, "", "03-Dec-26", "PunchDate");
                // The to date alone matches one row.
                Assert.Equal(new[] { "1 record(s) reset successfully." }, r.Click("btnReset_Click"));
                // Only Ids above 2 are compared, which covers the row that was reset and the
                // "Invalid time" row that had to stay at flag 2.
                Assert.Equal("3:1:,4:0:,5:2:Invalid time", Db.Scalar("SELECT GROUP_CONCAT(CONCAT_WS(':', Id, TrfFlag, ErrMsg) ORDER BY Id) FROM mysrc.PunchLog WHERE Id > 2"));
            }
        }

        [Fact]
        public void Reset_NeedsADateRangeOrErrorTypes()
        {
            using (FormDriver r = Report(1, true))
            {
                // With no error type checked, the reset checks run in order: from date, then to
                // date, then the mapping field.
                Assert.Equal(new[] { "From date can not be blank." }, r.Click("btnReset_Click"));
                Dates(r, "03-Dec-26", "", "PunchDate");
                Assert.Equal(new[] { "To date can not be blank." }, r.Click("btnReset_Click"));
                Dates(r, "03-Dec-26", "03-Dec-26", "");
                Assert.Equal(new[] { "Date Filter from date mapping field can not be blank." }, r.Click("btnReset_Click"));
                // Both flag-2 rows remain, so none of the refused resets wrote anything.
                Assert.Equal(2L, Db.Scalar("SELECT COUNT(*) FROM attsrc.PunchLog WHERE TrfFlag = 2"));
            }
        }
    }
}
