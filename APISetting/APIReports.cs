/*
 * Lets a user browse and reset rows of the source table set up for the daily attendance API. On
 * load, Fill_form reads that API's configuration through DailyAttenInfo and shows server,
 * database, table and connection in one grid row. It also reads the table's column schema into
 * dtColumns, which feeds the display-field grid, the date-field and search-field drop-downs and
 * the error-type list. View Report checks the inputs and then FillErrorReport builds a SELECT;
 * Reset builds an UPDATE that sets the flag column back to 0. Both take dates as ? parameters and
 * the remaining filters as literals. flagReset and rptCon must be set before the form loads.
 */
using System;
using SpineCommon;
using SpineDBCommon;
using System.ComponentModel;
using System.Configuration;
using System.Data;
using System.IO.Ports;
using System.Data.Odbc;
using System.Drawing;
using System.Globalization;
using System.Text;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using System.Data.OleDb;
using Parameter = System.Data.OleDb.OleDbParameter;

namespace APISetting
{
	public class APIReports : System.Windows.Forms.Form
	{
		public APIReports()
		{
			InitializeComponent();
		}
		
        #region variable declaration

        /// <summary>
        /// Must be assigned before Load: Fill_form reads its ConnectionString, and any exception
        /// there shows a message and closes the form.
        /// </summary>
        public System.Data.OleDb.OleDbConnection rptCon;


        /// <summary>
        /// Replaced with a new instance, built from cnnString, in Fill_form, FillErrorReport and
        /// btnReset_Click, so no state carries over between actions.
        /// </summary>
        SpineAttendance.DailyAttenInfo objAttenInfo = null;
        /// <summary>
        /// Created in Fill_form and later used for getSubStrBetween and getApiErrorList;
        /// FillErrorReport relies on Fill_form having run first.
        /// </summary>
        APISetting frmApi = null;
        /// <summary>
        /// Copied from rptCon in Fill_form and passed through GlobalFunctions.ServerEncodeData
        /// every time a DailyAttenInfo is built.
        /// </summary>
        public string cnnString = string.Empty;
        private string SpineTextMsg = "Contoso Systems";

		/// <summary>
		/// Read once in APIReports_Load. True shows the note panel and the Reset button in place of
		/// the display-field and transfer-flag panel.
		/// </summary>
		public bool flagReset = false;
        public bool AllChk = false;
        /// <summary>
        /// Holds "From" or "To", set by btnFrom_Click or btnTo_Click, so the one shared calendar
        /// knows which text box receives the picked date.
        /// </summary>
        string calendarFor = string.Empty;
        /// <summary>
        /// Cleared on every report run and set only when a date and its mapped field are both
        /// given; FromDt is taken at midnight and ToDt at 23:59:59.
        /// </summary>
        public DateTime? FromDt  = null;
        public DateTime? ToDt =null; 

        /// <summary>
        /// Passed to callFillApiConfig to choose which API configuration is loaded.
        /// </summary>
        public int UserTrans = 0;
        /// <summary>
        /// Name of the transfer-flag column, taken from the configured update query. When it is
        /// empty, every flag condition is skipped and Reset refuses to run.
        /// </summary>
        string hdnUpdateFlag = string.Empty;
        /// <summary>
        /// UserDbType kept as text and turned back into an int with Convert.ToInt32 wherever a
        /// database type is needed.
        /// </summary>
        string hdnDbType = string.Empty;
        /// <summary>
        /// Name of the error column. It is the display and value member of CheckBoxList2, is read
        /// from each checked DataRowView, and is the target of the IN list and of the reset
        /// assignment.
        /// </summary>
        string hdnUserErrField = string.Empty;

        /// <summary>
        /// Cell indexes into the single row of grdTable. They must follow the designer column order
        /// Server, Database, Table, Connection.
        /// </summary>
        private const int gvServer = 0;
        private const int gvDatabase = 1;
        private const int gvTable = 2;
        private const int gvConnection = 3;

        /// <summary>
        /// Distinct column name and DATA_TYPE pairs of the source table. Its DefaultView RowFilter
        /// is switched several times, and drpRptTempDtField stays bound to that view.
        /// </summary>
        public DataTable dtColumns = null;
        public DataTable dttemp = null;
        /// <summary>
        /// Snapshot tables holding only date-type columns, each with a blank first row. They are
        /// kept at class level so that turning chkGetAllFieldsforDtFilter back on can restore them.
        /// </summary>
        DataTable dtFromDt = null;
        DataTable dtToDt =null;

        #endregion

        /// <summary>
        /// FillCombo must run before Fill_form, because Fill_form sets
        /// drpTransferFlag.SelectedIndex to 0 and that needs the combo to have items.
        /// </summary>
        private void APIReports_Load(object sender, EventArgs e)
        {
            pnlReport.Visible = false;
            FillCombo();
            Fill_form();

            // The reset layout hides the filter panel, shrinks the main filter panel and moves the
            // filter container and Reset button up to fill the space.
            if (flagReset)
            {
                pnlFilter.Visible = false;
                pnlNote.Visible = true;
                pnlNote.Location = new Point(4, 4);
                btnReset.Visible = true;
                btnReset.Location = new Point(6, 316);
                this.pnlMainFilter.Size = new Size(1341, 68);
                pnlRptFilterContainer.Location = new Point(2, 212);
            }
            else
            {
                pnlFilter.Visible = true;
                pnlNote.Visible = false;
                btnReset.Visible = false;
            }
            // The designer leaves this box unchecked, so setting it here raises CheckedChanged
            // once. That binds the date-only lists dtFromDt and dtToDt to both date-field combos.
            chkGetAllFieldsforDtFilter.Checked = true;

            grdTable.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font("Verdana", 8.75f, System.Drawing.FontStyle.Bold);
            dataGridView1.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font("Verdana", 8.75f, System.Drawing.FontStyle.Bold);
        }

        /// <summary>
        /// Binds the fixed choices. FillErrorReport compares the transfer-flag values "all", "0",
        /// "1" and "2". The search type "Text" or "Numeric" decides whether the search value is
        /// quoted.
        /// </summary>
        private void FillCombo()
        {
            DataTable dtTransferFlag = new DataTable();
            dtTransferFlag.Columns.Add("ColName");
            dtTransferFlag.Columns.Add("ColValue");

            dtTransferFlag.Rows.Add("All", "all");
            dtTransferFlag.Rows.Add("0", "0");
            dtTransferFlag.Rows.Add("1", "1");
            dtTransferFlag.Rows.Add("2", "2");

            drpTransferFlag.DataSource = dtTransferFlag;
            drpTransferFlag.DisplayMember = "ColName";
            drpTransferFlag.ValueMember = "ColValue";

            DataTable dtSearchFieldData = new DataTable();
            dtSearchFieldData.Columns.Add("ColName");
            dtSearchFieldData.Columns.Add("ColValue");

            dtSearchFieldData.Rows.Add("Text", "Text");
            dtSearchFieldData.Rows.Add("Numeric", "Numeric");

            drpSearchFieldType.DataSource = dtSearchFieldData;
            drpSearchFieldType.DisplayMember = "ColName";
            drpSearchFieldType.ValueMember = "ColValue";
        }

        private void btnFrom_Click(object sender, EventArgs e)
        {
            monthCalendar1.Visible = true;
            calendarFor = "From";
        }

        /// <summary>
        /// Writes the picked date as dd-MMM-yy, the same pattern DateValidation demands, then hides
        /// the calendar. When calendarFor is empty nothing happens.
        /// </summary>
        private void monthCalendar1_DateSelected(object sender, DateRangeEventArgs e)
        {
            if (calendarFor == "From")
            {
                txtRptFromDate.Text = monthCalendar1.SelectionStart.ToString("dd-MMM-yy");
                monthCalendar1.Visible = false;
            }
            else if (calendarFor == "To")
            {
                txtRptToDate.Text = monthCalendar1.SelectionStart.ToString("dd-MMM-yy");
                monthCalendar1.Visible = false;
            }
        }

        private void btnTo_Click(object sender, EventArgs e)
        {
            monthCalendar1.Visible = true;
            calendarFor = "To";
        }

        /// <summary>
        /// Applies the same From/To mapping as monthCalendar1_DateSelected, but the target comes
        /// from the argument instead of calendarFor.
        /// </summary>
        private void view_Calender(string str)
        {
            if (str == "From")
            {
                txtRptFromDate.Text = monthCalendar1.SelectionStart.ToString("dd-MMM-yy");
                monthCalendar1.Visible = false;
            }
            else if (str == "To")
            {
                txtRptToDate.Text = monthCalendar1.SelectionStart.ToString("dd-MMM-yy");
                monthCalendar1.Visible = false;
            }
        }

        /// <summary>
        /// Loads the configuration and schema, then fills every list on the form. Any exception
        /// shows a message and closes the form.
        /// </summary>
        private void Fill_form()
        {
            try
            {
                frmApi = new APISetting();

                // On first load the grid has no rows, so this clearing only takes effect if row 0
                // already exists.
                if (grdTable.Rows.Count > 0)
                {
                    grdTable.Rows[0].Cells[gvDatabase].Value = string.Empty;
                    grdTable.Rows[0].Cells[gvServer].Value = string.Empty;
                    grdTable.Rows[0].Cells[gvTable].Value = string.Empty;
                    grdTable.Rows[0].Cells[gvConnection].Value = string.Empty;
                }

                txtRptFromDate.Text = string.Empty;
                txtRptToDate.Text = string.Empty;
                hdnUpdateFlag = string.Empty;
                hdnDbType = string.Empty;
                txtSearchSourceData.Text = string.Empty;
                if (drpSearchFieldType.Items.Count > 0)
                {
                    drpSearchFieldType.SelectedIndex = 0;
                }

                drpTransferFlag.SelectedIndex = 0;

                cnnString = rptCon.ConnectionString;
                // callFillApiConfig fills the UserDbName, UserTabName, UserConnStr, UpQueryStr,
                // UserDbType and UserErrField values read below; each string is null-coalesced to
                // empty before use.
                objAttenInfo = new SpineAttendance.DailyAttenInfo(GlobalFunctions.ServerEncodeData(cnnString));

                objAttenInfo.callFillApiConfig(UserTrans);
                grdTable.Rows.Add();
                grdTable.Rows[0].Cells[gvDatabase].Value = objAttenInfo.UserDbName ?? "";
                grdTable.Rows[0].Cells[gvTable].Value = objAttenInfo.UserTabName ?? "";
                grdTable.Rows[0].Cells[gvConnection].Value = objAttenInfo.UserConnStr ?? "";

                // The flag column is whatever getSubStrBetween returns between "SET" and "=1" in
                // the update query. If that comes back empty, the text between "SET" and "='1'" is
                // taken, for a flag stored as text. For "... SET TrfFlag='1' ..." the first lookup
                // finds no "=1" and the second gives " TrfFlag"; the leading space is harmless in
                // SQL, and later tests trim.
                if ((frmApi.getSubStrBetween((objAttenInfo.UpQueryStr ?? "").Trim(), "SET", "=1").Trim()) == string.Empty )
                {
                    hdnUpdateFlag = frmApi.getSubStrBetween((objAttenInfo.UpQueryStr ?? "").Trim(), "SET", "='1'");
                }
                else 
                {
                    hdnUpdateFlag = frmApi.getSubStrBetween((objAttenInfo.UpQueryStr ?? "").Trim(), "SET", "=1");
                }

                hdnDbType = objAttenInfo.UserDbType.ToString();
                hdnUserErrField = (objAttenInfo.UserErrField ?? "").Trim();

                dtColumns = new DataTable();

                // For type 4, the column list and the server name come from
                // WebConnection.SpineGlobal, and DATA_TYPE holds type names as text. Other types
                // open an OleDbConnection and read the OLE DB Columns schema.
                if (objAttenInfo.UserDbType == 4)
                {
                    string columnSchemaMsg = "columnschema|" + objAttenInfo.UserTabName;
                    WebConnection.SpineGlobal.TestDbConn(GlobalFunctions.ServerEncodeData(objAttenInfo.UserConnStr ?? ""), ref columnSchemaMsg, ref dtColumns, false, objAttenInfo.UserDbType);
                    grdTable.Rows[0].Cells[gvServer].Value = WebConnection.SpineGlobal.GetServerNameFromConnectionString(objAttenInfo.UserConnStr ?? "", objAttenInfo.UserDbType);

                }
                else
                {
                    using (OleDbConnection apiCon = new OleDbConnection(objAttenInfo.UserConnStr ?? ""))
                    {
                        apiCon.Open();
                        grdTable.Rows[0].Cells[gvServer].Value = Convert.ToString(apiCon.DataSource ?? "");

                        // OLE DB schema restrictions are catalog, schema and table. For type 3 the
                        // database name goes in the schema slot; other types filter on the table
                        // name alone.
                        if (objAttenInfo.UserDbType == 3)
                        {
                            dtColumns = apiCon.GetOleDbSchemaTable(OleDbSchemaGuid.Columns, new string[] { null, objAttenInfo.UserDbName ?? "", objAttenInfo.UserTabName ?? "" });
                        }
                        else
                        {
                            dtColumns = apiCon.GetOleDbSchemaTable(OleDbSchemaGuid.Columns, new string[] { null, null, objAttenInfo.UserTabName ?? "" });
                        }
                        // Sorts by name, then ToTable(true, ...) keeps only distinct name and type
                        // pairs. A column reported more than once with the same type therefore
                        // appears once.
                        dtColumns.DefaultView.Sort = "Column_name asc";
                        dtColumns = dtColumns.DefaultView.ToTable(true, new string[] { "Column_name", "DATA_TYPE" });
                        apiCon.Close();
                    }
                }

                if (dtColumns != null)
                {
                    if (dtColumns.Rows.Count > 0)
                    {
                      // Adds one display-field row per column and ticks it. Cell 0 is the checkbox
                      // column, whose TrueValue is "1", so every column is selected by default.
                      for (int i = 0; i < dtColumns.Rows.Count; i++)
                      {
                          grdDispfield.Rows.Add();
                          grdDispfield.Rows[i].Cells[1].Value = string.Concat(dtColumns.Rows[i]["Column_name"]);
                          grdDispfield.Rows[i].Cells[0].Value = 1;
                      }
                     }
                    DataRow dr = null;
                    // The filter is cleared before binding, but drpRptTempDtField stays bound to
                    // the live DefaultView. Its items therefore follow each later RowFilter
                    // change, ending on the non-date filter.
                    dtColumns.DefaultView.RowFilter = "";

                    drpRptTempDtField.Items.Clear();
                    drpRptTempDtField.DataSource = dtColumns.DefaultView;
                    drpRptTempDtField.DisplayMember = "Column_name";
                    drpRptTempDtField.ValueMember = "Column_name";

                    

                    // Keeps only date columns for the date-field combos. Type 1 matches the
                    // OleDbType.Date code, type 4 matches the text 'datetime', and all other types
                    // match OleDbType.DBTimeStamp.
                    if (objAttenInfo.UserDbType == 1)
                    {
                        dtColumns.DefaultView.RowFilter = "DATA_TYPE=" + ((int)OleDbType.Date);
                    }
                    else if (objAttenInfo.UserDbType == 4)
                    {
                        dtColumns.DefaultView.RowFilter = "DATA_TYPE='datetime'";
                    }
                    else
                    {
                        dtColumns.DefaultView.RowFilter = "DATA_TYPE=" + ((int)OleDbType.DBTimeStamp);
                    }

                    drpRptFromDtField.Items.Clear();
                    // ToTable copies the filtered rows, so dtFromDt and dtToDt keep the date-only
                    // list after RowFilter changes. The blank row at index 0 stands for no field,
                    // which the view and reset checks test for.
                    dtFromDt = dtColumns.DefaultView.ToTable();
                    dtToDt = dtColumns.DefaultView.ToTable();
                    dr = dtFromDt.NewRow();
                    dr["Column_name"] = "";
                    dtFromDt.Rows.InsertAt(dr, 0);

                    drpRptFromDtField.DataSource = dtFromDt;
                    drpRptFromDtField.DisplayMember = "Column_name";
                    drpRptFromDtField.ValueMember = "Column_name";
                 
                    drpRptToDtField.Items.Clear();
                    dr = dtToDt.NewRow();
                    dr["Column_name"] = "";
                    dtToDt.Rows.InsertAt(dr, 0);

                    drpRptToDtField.DataSource = dtToDt;
                    drpRptToDtField.DisplayMember = "Column_name";
                    drpRptToDtField.ValueMember = "Column_name";

                  

                    // Applies the inverse filter, so only non-date columns can be picked as the
                    // search field. A blank first row again means no search.
                    dtColumns.DefaultView.RowFilter = "";
                    if (objAttenInfo.UserDbType == 1)
                    {
                        dtColumns.DefaultView.RowFilter = "DATA_TYPE <> " + (int)OleDbType.Date;
                    }
                    else if (objAttenInfo.UserDbType == 4)
                    {
                        dtColumns.DefaultView.RowFilter = "DATA_TYPE <> 'datetime'";
                    }
                    else
                    {
                        dtColumns.DefaultView.RowFilter = "DATA_TYPE <>" + ((int)OleDbType.DBTimeStamp);
                    }

                    drpSearchField.Items.Clear();
                    DataTable dtsearchField = dtColumns.DefaultView.ToTable();
                    dr = dtsearchField.NewRow();
                    dr["Column_name"] = "";
                    dtsearchField.Rows.InsertAt(dr, 0);
                    
                    drpSearchField.DataSource = dtsearchField;
                    drpSearchField.DisplayMember = "Column_name";
                    drpSearchField.ValueMember = "Column_name";
                }

                // Unique error types from the source table
                DataTable dtErrType = objAttenInfo.GetErrorTypeForWebApiSource(objAttenInfo.UserConnStr ?? "", objAttenInfo.UserTabName ?? "", hdnUserErrField, objAttenInfo.UserDbType);

                CheckBoxList2.Items.Clear();
                // When no error types come back, the list stays empty, the IN condition is never
                // added, and Reset then requires both dates.
                if(dtErrType!=null)
                {
                    CheckBoxList2.DataSource = dtErrType;
                    CheckBoxList2.DisplayMember = hdnUserErrField;
                    CheckBoxList2.ValueMember = hdnUserErrField;
                }
              }
              catch (Exception)
              {
                  MessageBox.Show("Something went wrong please contact administator.", SpineTextMsg, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                  Close();
              }
        }

        /// <summary>
        /// Runs the checks in order and reports only the first failure. A date with no mapped field
        /// fails first, then a date not in dd-MMM-yy (which also clears that box), then a To date
        /// before the From date. The report is built only when every check passes.
        /// </summary>
        private void btnRptView_Click(object sender, EventArgs e)
        {
            try
            {
                bool flag = true;
                dataGridView1.DataSource = null;
               
                if (txtRptFromDate.Text.Trim() != string.Empty && (drpRptFromDtField.SelectedValue.ToString().Trim()) == string.Empty)
                {
                    MessageBox.Show("Date Filter from date mapping field can not be blank.", SpineTextMsg, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    flag = false;
                }
                else if (txtRptToDate.Text.Trim() != string.Empty && (drpRptToDtField.SelectedValue.ToString().Trim()) == string.Empty)
                {
                    MessageBox.Show("Date Filter to date mapping field can not be blank.", SpineTextMsg, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    flag = false;
                }
                else if ((txtRptFromDate.Text != string.Empty && !(DateValidation(txtRptFromDate.Text))) )
                {
                    MessageBox.Show("* From date should be in dd-MMM-yy format.", SpineTextMsg, MessageBoxButtons.OK, MessageBoxIcon.Exclamation );
                    txtRptFromDate.Text = "";
                    flag = false;
                }
                else if ((txtRptToDate.Text != string.Empty && !(DateValidation(txtRptToDate.Text))))
                {
                    MessageBox.Show("* To date should be in dd-MMM-yy format.", SpineTextMsg, MessageBoxButtons.OK, MessageBoxIcon.Exclamation );
                    txtRptToDate.Text = "";
                    flag = false;
                }
                else if (txtRptToDate.Text != string.Empty && txtRptFromDate.Text != string.Empty && Convert.ToDateTime(txtRptToDate.Text) < Convert.ToDateTime(txtRptFromDate.Text))
                {
                    MessageBox.Show("* To date can not be less than from date.", SpineTextMsg, MessageBoxButtons.OK, MessageBoxIcon.Exclamation );
                    txtRptToDate.Text = "";
                    flag = false;
                }

                if (flag)
                {
                    FillErrorReport();
                }

            }
            catch (Exception)
            {
                MessageBox.Show("Somthing wrong please contact system administrator", SpineTextMsg, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Builds the SELECT from the form state and shows the result grid. Column and table names
        /// are appended as they are, while text search values have their quotes doubled.
        /// </summary>
        private void FillErrorReport()
        {
            try
            {
                string flagDataType = string.Empty;
                string flagSize = string.Empty;

                StringBuilder strDisplayField = new StringBuilder();
                StringBuilder strQuery = new StringBuilder();
                StringBuilder strTable = new StringBuilder();
                StringBuilder strWhere = new StringBuilder();

                // Turns the checked error types into a quoted list and doubles embedded quotes.
                // Checking Timeout and O'Brien gives 'Timeout','O''Brien', and the trailing comma
                // is then removed.
                foreach (var checkedItem in CheckBoxList2.CheckedItems)
                {
                    var row = checkedItem as DataRowView;
                    strWhere.Append("'");
                    strWhere.Append(Convert.ToString(row[hdnUserErrField]).Replace("'", "''"));
                    strWhere.Append("'");
                    strWhere.Append(",");
                }

                if (strWhere.Length > 0)
                {
                    strWhere.Remove(strWhere.ToString().LastIndexOf(","), 1);
                }

                objAttenInfo = new SpineAttendance.DailyAttenInfo(GlobalFunctions.ServerEncodeData(cnnString));
                // Fills flagDataType for the flag column. When it is "System.String", the flag is
                // compared with '0', '1' or '2'; otherwise with bare numbers.
                objAttenInfo.getColumnSchema(grdTable.Rows[0].Cells[gvConnection].Value.ToString().Trim(), grdTable.Rows[0].Cells[gvTable].Value.ToString().Trim(), hdnUpdateFlag, ref flagDataType, ref flagSize, Convert.ToInt32(hdnDbType));

                 // Convert.ToInt32 accepts both the int 1 set in code and the "1" the checkbox
                 // column stores when the user ticks it, so either way the field is included.
                 for (int i = 0; i < grdDispfield.Rows.Count; i++)
                 {
                     if (Convert.ToInt32(grdDispfield.Rows[i].Cells[0].Value) == 1)
                     {
                         strDisplayField.Append(grdDispfield.Rows[i].Cells[1].Value);

                         strDisplayField.Append(",");
                     }
                }

                 // When no display field is ticked, no query is built and the user is asked to
                 // select fields instead.
                 if (strDisplayField.Length > 0)
                 { 
                    strQuery.Append("SELECT ");
                    strQuery.Append(strDisplayField.ToString().Remove(strDisplayField.Length - 1));
                    strQuery.Append(" FROM ");
                    strQuery.Append(grdTable.Rows[0].Cells[gvTable].Value.ToString());
                    // WHERE 1=1 lets every later condition start with AND, whichever of them are
                    // present.
                    strQuery.Append(" WHERE 1=1 ");

                    // Choosing error types also narrows to flag value 2, when a flag column is
                    // known. With a numeric flag this gives, for example, " AND TrfFlag=2  AND
                    // ErrCol IN ('Timeout')".
                    if (strWhere.Length > 0)
                    {
                        if (hdnUpdateFlag.Trim() != string.Empty)
                        {
                            strQuery.Append(" AND ");
                            strQuery.Append(hdnUpdateFlag);
                            if (flagDataType == "System.String")
                            {
                                strQuery.Append("='2' ");
                            }
                            else
                            {
                                strQuery.Append("=2 ");
                            }
                        }

                        strQuery.Append(" AND ");
                        strQuery.Append(hdnUserErrField);
                        strQuery.Append(" IN (");
                        strQuery.Append(strWhere.ToString());
                        strQuery.Append(")");
                    }
                    // Adds an equality test on the chosen non-date column. Text values are wrapped
                    // in quotes; numeric values go through SafeSearchValue, which turns any
                    // non-number into NULL.
                    if (drpSearchField.SelectedValue.ToString().Trim() != string.Empty && txtSearchSourceData.Text.Trim() != string.Empty)
                     {
                         strQuery.Append(" AND ");
                         strQuery.Append((drpSearchField.SelectedValue.ToString().Trim()));
                         strQuery.Append(" = ");

                         if (drpSearchFieldType.SelectedValue == "Text")
                         {
                             strQuery.Append("'");
                         }
                         strQuery.Append(SafeSearchValue(txtSearchSourceData.Text.Trim(), drpSearchFieldType.SelectedValue == "Text"));
                         if (drpSearchFieldType.SelectedValue == "Text")
                         {
                             strQuery.Append("'");
                         }
                     }

                     // Appends flag = 0, 1 or 2 to match the Transfer Flag choice. "all" adds
                     // nothing, and nothing is added when no flag column was found.
                     if (hdnUpdateFlag.Trim() != string.Empty )
                     {
                         if (drpTransferFlag.SelectedValue == "0")
                         {
                             strQuery.Append(" AND ");
                             strQuery.Append(hdnUpdateFlag);
                             if (flagDataType == "System.String")
                             {
                                 strQuery.Append("='0' ");
                             }
                             else
                             {
                                 strQuery.Append("=0 ");
                             }
                         }
                         else if (drpTransferFlag.SelectedValue == "1")
                         {
                             strQuery.Append(" AND ");
                             strQuery.Append(hdnUpdateFlag);

                             if (flagDataType == "System.String")
                             {
                                 strQuery.Append("='1' ");
                             }
                             else
                             {
                                 strQuery.Append("=1 ");
                             }
                         }
                         else if (drpTransferFlag.SelectedValue == "2")
                         {
                             strQuery.Append(" AND ");
                             strQuery.Append(hdnUpdateFlag);

                             if (flagDataType == "System.String")
                             {
                                 strQuery.Append("='2' ");
                             }
                             else
                             {
                                 strQuery.Append("=2 ");
                             }
                         }
                         else if (drpTransferFlag.SelectedValue == "all")
                         { }
                     }

                     FromDt = null;
                     ToDt = null;
                     // Date bounds use ? placeholders, From before To, and FromDt and ToDt are
                     // passed to getApiErrorList in that order. For "10-Jan-24" the bounds are 10
                     // Jan 00:00:00 and 10 Jan 23:59:59, so the whole end day is included.
                     if (txtRptFromDate.Text.Trim() != string.Empty && drpRptFromDtField.SelectedValue.ToString().Trim() != string.Empty)
                     {

                         strQuery.Append(" AND ");
                         strQuery.Append(drpRptFromDtField.SelectedValue.ToString().Trim());
                         strQuery.Append(">=?");
                         FromDt = Convert.ToDateTime(txtRptFromDate.Text).AddHours(0).AddMinutes(0).AddSeconds(0);
                     }
                     if (txtRptToDate.Text.Trim() != string.Empty && drpRptToDtField.SelectedValue.ToString().Trim() != string.Empty)
                     {

                         strQuery.Append(" AND ");
                         strQuery.Append(drpRptToDtField.SelectedValue.ToString().Trim());
                         strQuery.Append("<=?");
                         ToDt = Convert.ToDateTime(txtRptToDate.Text).AddHours(23).AddMinutes(59).AddSeconds(59);
                     }

                     // The connection is built from the connection string shown in grdTable and
                     // handed to getApiErrorList, which runs the query with the database type and
                     // the two dates.
                     OleDbConnection apiOleDbCon = new OleDbConnection(grdTable.Rows[0].Cells[gvConnection].Value.ToString());
                     DataTable dt = frmApi.getApiErrorList(strQuery.ToString(), apiOleDbCon, Convert.ToInt32(hdnDbType), FromDt, ToDt);

                     if (dt.Rows.Count > 0)
                     {
                         dataGridView1.DataSource = dt;
                     }

                     else
                         MessageBox.Show("No data found.", SpineTextMsg, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                     
        			 // The form switches to the report panel and sets column widths only when the
        			 // bound grid has rows.
        			 if(dataGridView1.Rows.Count>0)
                     {
                        pnlRptFilterContainer.Visible = false;
                        pnlReport.Visible = true;
                        dataGridView1.Visible = true;
                        btnBackRptSelection.Visible = true;
                        pnlMainFilter.Visible = false;
                        pnlReport.Location =new Point(6, 138);
                        validateGrid();
                     }
                 }
                 else 
                 {
                     MessageBox.Show("* Please Select display fields", SpineTextMsg, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                 }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Some error occurred, while processing report." + Environment.NewLine + ex.Message, SpineTextMsg, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

       
        /// <summary>
        /// Puts every input back to its default. Each combo goes to index 0, which is the blank
        /// field, "All" or "Text"; every display field is ticked again and every error type
        /// unticked. Exceptions are ignored.
        /// </summary>
        private void btnClearReport_Click(object sender, EventArgs e)
        {
            try
            {
                txtRptFromDate.Text = "";
                txtRptToDate.Text = "";
                txtSearchSourceData.Text = "";

                if (drpTransferFlag.Items.Count > 0)
                {
                    drpTransferFlag.SelectedIndex = 0;
                }
                if (drpRptFromDtField.Items.Count > 0)
                {
                    drpRptFromDtField.SelectedIndex = 0;
                }
                if (drpRptToDtField.Items.Count > 0)
                {
                    drpRptToDtField.SelectedIndex = 0;
                }
                if (drpSearchField.Items.Count > 0) 
                {
                    drpSearchField.SelectedIndex = 0;
                }
                if (drpSearchFieldType.Items.Count > 0)
                {
                    drpSearchFieldType.SelectedIndex = 0;
                }

                for (int i = 0; i < grdDispfield.Rows.Count; i++)
                {
                    grdDispfield.Rows[i].Cells[0].Value = 1;
                }
                for (int i = 0;i < CheckBoxList2.Items.Count; i++)
                {
                       CheckBoxList2.SetItemChecked(i , false);
                }

            }
            catch (Exception)
            {
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Undoes the panel switch made in FillErrorReport. The grid keeps its data until the next
        /// view.
        /// </summary>
        private void btnBackRptSelection_Click(object sender, EventArgs e)
        {
            pnlRptFilterContainer.Visible = true;
            pnlReport.Visible = false;
            dataGridView1.Visible = false;
            btnBackRptSelection.Visible = false;
            pnlMainFilter.Visible = true;
        }

        /// <summary>
        /// Sets the flag column back to 0 and overwrites the error column in the rows chosen by the
        /// filters. With no error types chosen, both dates are required; with error types chosen,
        /// dates are optional and only flag-2 rows with those errors are touched.
        /// </summary>
        private void btnReset_Click(object sender, EventArgs e)
        {
            try
            {
                bool flag = true;

                StringBuilder strWhere = new StringBuilder();
                foreach (var checkedItem in CheckBoxList2.CheckedItems)
                {
                    var row = checkedItem as DataRowView;
                    strWhere.Append("'");
                    strWhere.Append(Convert.ToString(row[hdnUserErrField]).Replace("'", "''"));
                    strWhere.Append("'");
                    strWhere.Append(",");
                }
                if (strWhere.Length > 0)
                {
                    strWhere.Remove(strWhere.ToString().LastIndexOf(","), 1);
                }

                if ((txtRptFromDate.Text.Trim() == string.Empty) && (strWhere.Length == 0))
                {
                    MessageBox.Show("From date can not be blank.", SpineTextMsg, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    flag = false;
                }
                else if ((txtRptToDate.Text.Trim() == string.Empty) && (strWhere.Length == 0))
                {
                    MessageBox.Show("To date can not be blank.", SpineTextMsg, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    flag = false;
                }
                else if (txtRptFromDate.Text.Trim() != string.Empty && (drpRptFromDtField.SelectedValue.ToString().Trim()) == string.Empty)
                {
                    MessageBox.Show("Date Filter from date mapping field can not be blank.", SpineTextMsg, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    flag = false;
                }
                else if (txtRptToDate.Text.Trim() != string.Empty && (drpRptToDtField.SelectedValue.ToString().Trim()) == string.Empty)
                {
                    MessageBox.Show("Date Filter to date mapping field can not be blank.", SpineTextMsg, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    flag = false;
                }
                else if (hdnUpdateFlag.Trim() == string.Empty)
                {
                    MessageBox.Show("Can not reset data, update flag field missing.", SpineTextMsg, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    flag = false;
                }
                else if (txtRptFromDate.Text.Trim() != string.Empty && !(DateValidation(txtRptFromDate.Text)))
                {
                    MessageBox.Show("* From date should be in dd-MMM-yy format.", SpineTextMsg, MessageBoxButtons.OK, MessageBoxIcon.Exclamation );
                    txtRptFromDate.Text = "";
                    flag = false;
                }
                else if (txtRptToDate.Text.Trim() != string.Empty && !(DateValidation(txtRptToDate.Text)))
                {
                    MessageBox.Show("* To date should be in dd-MMM-yy format.", SpineTextMsg, MessageBoxButtons.OK, MessageBoxIcon.Exclamation );
                    txtRptToDate.Text = "";
                    flag = false;
                }
                else if (txtRptToDate.Text != string.Empty && txtRptFromDate.Text != string.Empty && Convert.ToDateTime(txtRptToDate.Text) < Convert.ToDateTime(txtRptFromDate.Text))
                {
                    MessageBox.Show("* To date can not be less than from date.", SpineTextMsg, MessageBoxButtons.OK, MessageBoxIcon.Exclamation );
                    txtRptToDate.Text = "";
                    flag = false;
                }

                if (flag)
                {
                 StringBuilder strQuery = new StringBuilder();
                 int updateCount=0;

                string flagDataType = string.Empty;
                string flagSize = string.Empty;

                    objAttenInfo = new SpineAttendance.DailyAttenInfo(GlobalFunctions.ServerEncodeData(cnnString));
                    objAttenInfo.getColumnSchema(grdTable.Rows[0].Cells[gvConnection].Value.ToString().Trim(), grdTable.Rows[0].Cells[gvTable].Value.ToString().Trim(), hdnUpdateFlag, ref flagDataType, ref flagSize, Convert.ToInt32(hdnDbType));

                     // The statement has the form "UPDATE T SET Flag=0, ErrCol = ?  WHERE 1=1 ..."
                     // with the flag quoted when it is text. Placeholders appear in the order
                     // error column, From date, To date.
                     strQuery.Append(" UPDATE ");
                     strQuery.Append(grdTable.Rows[0].Cells[gvTable].Value.ToString());
                     strQuery.Append(" SET ");
                     strQuery.Append(hdnUpdateFlag);

                     if (flagDataType =="System.String")
                     {
                         strQuery.Append("='0', ");
                     }
                     else
                     {
                         strQuery.Append("=0, ");
                     }
                     strQuery.Append(hdnUserErrField);
                     strQuery.Append(" = ? ");
                     strQuery.Append(" WHERE 1=1 ");

                     // Temporarily resolves multiple date entries in TimeSheetMastList
                     if (grdTable.Rows[0].Cells[gvTable].Value.ToString().Trim().ToLower() == "timesheetmastlist")
                     { 
                        strQuery.Append(" AND ");
                        strQuery.Append(" TimeSheetMastList.SheetMastId IN (SELECT SheetMastId FROM TimeSheetMast WHERE AppStatus = 'A') ");
                     }

                     // Only the text box is checked here, because validation above has already
                     // rejected a date with no mapped field.
                     if (txtRptFromDate.Text.Trim() != string.Empty)
                     {
                         strQuery.Append(" AND ");
                         strQuery.Append(drpRptFromDtField.SelectedValue.ToString().Trim());
                         strQuery.Append(">=?");
                     }
                     if (txtRptToDate.Text.Trim() != string.Empty)
                     {
                         strQuery.Append(" AND ");
                         strQuery.Append(drpRptToDtField.SelectedValue.ToString().Trim());
                         strQuery.Append("<=?");
                     }

                     if (strWhere.Length > 0)
                     {
                         strQuery.Append(" AND ");
                         strQuery.Append(hdnUpdateFlag);
                         if (flagDataType == "System.String")
                         {
                             strQuery.Append("='2' ");
                         }
                         else
                         {
                             strQuery.Append("=2 ");
                         }
                         strQuery.Append(" AND ");
                         strQuery.Append(hdnUserErrField);
                         strQuery.Append(" IN (");
                         strQuery.Append(strWhere.ToString());
                         strQuery.Append(")");
                     }

                     if (drpSearchField.SelectedValue.ToString().Trim() != string.Empty && txtSearchSourceData.Text.Trim() != string.Empty)
                     {
                         strQuery.Append(" AND ");
                         strQuery.Append((drpSearchField.SelectedValue.ToString().Trim()));
                         strQuery.Append(" = ");

                         if (drpSearchFieldType.SelectedValue == "Text")
                         {
                             strQuery.Append("'");
                         }
                         strQuery.Append(SafeSearchValue(txtSearchSourceData.Text.Trim(), drpSearchFieldType.SelectedValue == "Text"));
                         if (drpSearchFieldType.SelectedValue == "Text")
                         {
                             strQuery.Append("'");
                         }
                     }
                     // The dates are given as the day at 00:00:00 and at 23:59:59, or null when
                     // left blank. ResetDailyAttenApiData reports success and returns the number
                     // of rows changed in updateCount, which is shown to the user.
                     if (objAttenInfo.ResetDailyAttenApiData(strQuery.ToString(), grdTable.Rows[0].Cells[gvConnection].Value.ToString(), txtRptFromDate.Text.Trim() != string.Empty ? Convert.ToDateTime(txtRptFromDate.Text + " 00:00:00") : (Nullable<DateTime>)null, txtRptToDate.Text.Trim() != string.Empty ? Convert.ToDateTime(txtRptToDate.Text + " 23:59:59") : (Nullable<DateTime>)null, ref updateCount, Convert.ToInt32(hdnDbType)))
                     {
                         MessageBox.Show(updateCount + " record(s) reset successfully.", SpineTextMsg, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                     }
                     else
                     {
                         MessageBox.Show("Some error occurred, records reset not done.", SpineTextMsg, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                     }
                 }
            }
            catch (Exception)
            {
                MessageBox.Show("Something went wrong contct to system administrator.", SpineTextMsg, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Unchecked offers every column for both date fields and shows the warning note. The local
        /// tables shadow the class fields, so the date-only lists survive, and checking the box
        /// again rebinds them. Clearing RowFilter here also widens drpRptTempDtField.
        /// </summary>
        private void chkGetAllFieldsforDtFilter_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (!chkGetAllFieldsforDtFilter.Checked)
                {
                    dtColumns.DefaultView.RowFilter = "";
                    DataTable dtFromDt = dtColumns.DefaultView.ToTable();
                    DataRow dr = dtFromDt.NewRow();
                    dr["Column_name"] = "";
                    dtFromDt.Rows.InsertAt(dr, 0);

                    drpRptFromDtField.DataSource = dtFromDt;

                    dtColumns.DefaultView.RowFilter = "";
                    DataTable dtToDt = dtColumns.DefaultView.ToTable();
                    dr = dtToDt.NewRow();
                    dr["Column_name"] = "";
                    dtToDt.Rows.InsertAt(dr, 0);

                    drpRptToDtField.DataSource = dtToDt;
                    lblFilternote.Visible = true;
                }
                else
                {
                    drpRptFromDtField.DataSource = dtFromDt;
                    drpRptToDtField.DataSource = dtToDt;
                    lblFilternote.Visible = false;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Resting the pointer on the Data Filter group hides an open calendar.
        /// </summary>
        private void groupBox1_MouseHover(object sender, EventArgs e)
        {
            monthCalendar1.Visible = false;
        }

        /// <summary>
        /// Resting the pointer on the Custom Filter group hides the error-type list, which only
        /// lblSelectErrType_MouseClick shows again.
        /// </summary>
        private void groupBox2_MouseHover(object sender, EventArgs e)
        {
            CheckBoxList2.Visible = false;
        }

        /// <summary>
        /// The first item works as select-all. When it is the selected item, its check state is
        /// copied to every item; Checked and Indeterminate both convert to true.
        /// </summary>
        private void CheckBoxList2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if(CheckBoxList2.SelectedIndex ==0)
            {
                if(Convert.ToBoolean(CheckBoxList2.GetItemCheckState(0)))
                {
                    for (int i = 0; i < CheckBoxList2.Items.Count; i++)
                    {
                        CheckBoxList2.SetItemChecked(i,true) ;
                    }
                }
                else
                {
                    for (int i = 0; i < CheckBoxList2.Items.Count; i++)
                    {
                        CheckBoxList2.SetItemChecked(i, false);
                    }
                }
            }
        }

        private void lblSelectErrType_MouseClick(object sender, MouseEventArgs e)
        {
            CheckBoxList2.Visible = true;
        }

        /// <summary>
        /// Sets widths and formats by column name. The date columns use a 12-hour clock with AM/PM,
        /// for example 05/03/2024 02:15:00 PM.
        /// </summary>
        private void validateGrid()
        {
            try
            {
                for (int i = 0; i < dataGridView1.Columns.Count; i++)
                {
                    if (dataGridView1.Columns[i].Name == "EntryDate")
                    {
                        dataGridView1.Columns[i].Width = 175;
                        dataGridView1.Columns[i].DefaultCellStyle.Format = "dd/MM/yyyy hh:mm:ss tt";
                    }
                    if (dataGridView1.Columns[i].Name == "EntryTime")
                    {
                        dataGridView1.Columns[i].Width = 175;
                        dataGridView1.Columns[i].DefaultCellStyle.Format = "dd/MM/yyyy hh:mm:ss tt";
                    }
                    if (dataGridView1.Columns[i].Name == "srno")
                    {
                        dataGridView1.Columns[i].Width = 60;
                    }
                    if (dataGridView1.Columns[i].Name == "SYS_PROCESS_ID1")
                    {
                        dataGridView1.Columns[i].Width = 150;
                    }
                    if (dataGridView1.Columns[i].Name == "SYS_PROCESS_ID2")
                    {
                        dataGridView1.Columns[i].Width = 150;
                    }
                    if (dataGridView1.Columns[i].Name == "TrfFlag")
                    {
                        dataGridView1.Columns[i].Width = 55;
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Accepts only the exact dd-MMM-yy pattern, with month abbreviations from the current
        /// culture. "07-Feb-25" passes and "2025-02-07" fails; a two-digit year follows the culture
        /// calendar's century rule.
        /// </summary>
        private Boolean DateValidation(string date)
        {
            DateTime dt;
            return DateTime.TryParseExact(date, "dd-MMM-yy", CultureInfo.CurrentCulture, DateTimeStyles.None, out dt);
        }

        /// <summary>
        /// Text values have single quotes doubled, and the caller adds the surrounding quotes.
        /// Numbers are parsed and written back in invariant form, so "1,250.50" becomes 1250.50,
        /// keeping its scale. Anything that does not parse becomes the literal NULL.
        /// </summary>
        private string SafeSearchValue(string value, bool isText)
        {
            if (isText)
            {
                return value.Replace("'", "''");
            }
            decimal number;
            if (decimal.TryParse(value, NumberStyles.Number, CultureInfo.InvariantCulture, out number))
            {
                return number.ToString(CultureInfo.InvariantCulture);
            }
            return "NULL";
        }

        /// <summary>
        /// Releases the designer components container, then the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer layout. The order of the grdTable columns fixes the gvServer to gvConnection
        /// indexes, and the display-field checkbox column stores "1" and "0", which the code reads
        /// with Convert.ToInt32.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(APIReports));
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
            this.panel1 = new Panel();
            this.grdTable = new DataGridView();
            this.Column1 = new DataGridViewTextBoxColumn();
            this.Column2 = new DataGridViewTextBoxColumn();
            this.Column3 = new DataGridViewTextBoxColumn();
            this.Column4 = new DataGridViewTextBoxColumn();
            this.pnlRptFilterContainer = new Panel();
            this.btnReset = new Button();
            this.btnCancel = new Button();
            this.btnClearReport = new Button();
            this.btnRptView = new Button();
            this.groupBox2 = new GroupBox();
            this.lblSelectErrType = new Label();
            this.CheckBoxList2 = new CheckedListBox();
            this.label9 = new Label();
            this.drpSearchFieldType = new ComboBox();
            this.label8 = new Label();
            this.txtSearchSourceData = new TextBox();
            this.drpSearchField = new ComboBox();
            this.label7 = new Label();
            this.groupBox1 = new GroupBox();
            this.lblFilternote = new Label();
            this.drpRptTempDtField = new ComboBox();
            this.drpRptToDtField = new ComboBox();
            this.drpRptFromDtField = new ComboBox();
            this.monthCalendar1 = new MonthCalendar();
            this.btnTo = new Button();
            this.txtRptToDate = new TextBox();
            this.txtRptFromDate = new TextBox();
            this.btnFrom = new Button();
            this.label6 = new Label();
            this.label5 = new Label();
            this.label4 = new Label();
            this.label3 = new Label();
            this.chkGetAllFieldsforDtFilter = new CheckBox();
            this.grdDispfield = new DataGridView();
            this.Column5 = new DataGridViewCheckBoxColumn();
            this.Column6 = new DataGridViewTextBoxColumn();
            this.pnlReport = new Panel();
            this.dataGridView1 = new DataGridView();
            this.btnBackRptSelection = new Button();
            this.pnlMainFilter = new Panel();
            this.pnlNote = new Panel();
            this.label11 = new Label();
            this.label10 = new Label();
            this.pnlFilter = new Panel();
            this.drpTransferFlag = new ComboBox();
            this.label2 = new Label();
            this.label1 = new Label();
            this.label12 = new Label();
            this.panel1.SuspendLayout();
            ((ISupportInitialize)(this.grdTable)).BeginInit();
            this.pnlRptFilterContainer.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((ISupportInitialize)(this.grdDispfield)).BeginInit();
            this.pnlReport.SuspendLayout();
            ((ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.pnlMainFilter.SuspendLayout();
            this.pnlNote.SuspendLayout();
            this.pnlFilter.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.grdTable);
            this.panel1.Location = new Point(2, 45);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(1348, 88);
            this.panel1.TabIndex = 0;
            // 
            // grdTable
            // 
            this.grdTable.AllowUserToAddRows = false;
            this.grdTable.AllowUserToDeleteRows = false;
            this.grdTable.AllowUserToResizeColumns = false;
            this.grdTable.AllowUserToResizeRows = false;
            this.grdTable.BackgroundColor = Color.WhiteSmoke;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = Color.FromArgb(82, 144, 226);
            dataGridViewCellStyle1.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = Color.White;
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            this.grdTable.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.grdTable.ColumnHeadersHeight = 40;
            this.grdTable.Columns.AddRange(new DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3,
            this.Column4});
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = SystemColors.Window;
            dataGridViewCellStyle2.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = Color.White;
            dataGridViewCellStyle2.SelectionForeColor = Color.Black;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
            this.grdTable.DefaultCellStyle = dataGridViewCellStyle2;
            this.grdTable.EnableHeadersVisualStyles = false;
            this.grdTable.GridColor = Color.Silver;
            this.grdTable.Location = new Point(3, 5);
            this.grdTable.Name = "grdTable";
            this.grdTable.RowHeadersVisible = false;
            dataGridViewCellStyle3.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.grdTable.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.grdTable.RowTemplate.DefaultCellStyle.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.grdTable.RowTemplate.Height = 35;
            this.grdTable.RowTemplate.ReadOnly = true;
            this.grdTable.RowTemplate.Resizable = DataGridViewTriState.True;
            this.grdTable.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.grdTable.Size = new Size(1342, 77);
            this.grdTable.TabIndex = 0;
            // 
            // Column1
            // 
            this.Column1.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.Column1.HeaderText = "Server";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Width = 200;
            // 
            // Column2
            // 
            this.Column2.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.Column2.HeaderText = "Database";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.Width = 150;
            // 
            // Column3
            // 
            this.Column3.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.Column3.HeaderText = "Table";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            this.Column3.Width = 150;
            // 
            // Column4
            // 
            this.Column4.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.Column4.HeaderText = "Connection";
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            this.Column4.Width = 839;
            // 
            // pnlRptFilterContainer
            // 
            this.pnlRptFilterContainer.Controls.Add(this.btnReset);
            this.pnlRptFilterContainer.Controls.Add(this.btnCancel);
            this.pnlRptFilterContainer.Controls.Add(this.btnClearReport);
            this.pnlRptFilterContainer.Controls.Add(this.btnRptView);
            this.pnlRptFilterContainer.Controls.Add(this.groupBox2);
            this.pnlRptFilterContainer.Controls.Add(this.groupBox1);
            this.pnlRptFilterContainer.Location = new Point(2, 260);
            this.pnlRptFilterContainer.Name = "pnlRptFilterContainer";
            this.pnlRptFilterContainer.Size = new Size(1348, 412);
            this.pnlRptFilterContainer.TabIndex = 1;
            // 
            // btnReset
            // 
            this.btnReset.BackColor = Color.FromArgb(56, 166, 222);
            this.btnReset.FlatStyle = FlatStyle.Popup;
            this.btnReset.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnReset.ForeColor = Color.White;
            this.btnReset.Location = new Point(6, 359);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new Size(106, 37);
            this.btnReset.TabIndex = 15;
            this.btnReset.Text = "Reset";
            this.btnReset.UseVisualStyleBackColor = false;
            this.btnReset.Click += new EventHandler(this.btnReset_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = Color.FromArgb(50, 101, 171);
            this.btnCancel.FlatStyle = FlatStyle.Popup;
            this.btnCancel.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.ForeColor = Color.White;
            this.btnCancel.Location = new Point(259, 316);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(83, 37);
            this.btnCancel.TabIndex = 14;
            this.btnCancel.Text = "Back";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // btnClearReport
            // 
            this.btnClearReport.BackColor = Color.FromArgb(50, 101, 171);
            this.btnClearReport.FlatStyle = FlatStyle.Popup;
            this.btnClearReport.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnClearReport.ForeColor = Color.White;
            this.btnClearReport.Location = new Point(120, 316);
            this.btnClearReport.Name = "btnClearReport";
            this.btnClearReport.Size = new Size(133, 37);
            this.btnClearReport.TabIndex = 13;
            this.btnClearReport.Text = "Clear Selection";
            this.btnClearReport.UseVisualStyleBackColor = false;
            this.btnClearReport.Click += new EventHandler(this.btnClearReport_Click);
            // 
            // btnRptView
            // 
            this.btnRptView.BackColor = Color.FromArgb(56, 166, 222);
            this.btnRptView.FlatStyle = FlatStyle.Popup;
            this.btnRptView.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnRptView.ForeColor = Color.White;
            this.btnRptView.Location = new Point(6, 316);
            this.btnRptView.Name = "btnRptView";
            this.btnRptView.Size = new Size(106, 37);
            this.btnRptView.TabIndex = 12;
            this.btnRptView.Text = "View Report";
            this.btnRptView.UseVisualStyleBackColor = false;
            this.btnRptView.Click += new EventHandler(this.btnRptView_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.BackColor = Color.WhiteSmoke;
            this.groupBox2.Controls.Add(this.lblSelectErrType);
            this.groupBox2.Controls.Add(this.CheckBoxList2);
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Controls.Add(this.drpSearchFieldType);
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Controls.Add(this.txtSearchSourceData);
            this.groupBox2.Controls.Add(this.drpSearchField);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Font = new Font("Verdana", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.groupBox2.ForeColor = SystemColors.ControlText;
            this.groupBox2.Location = new Point(528, 11);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(817, 298);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Custom Filter";
            this.groupBox2.MouseHover += new EventHandler(this.groupBox2_MouseHover);
            // 
            // lblSelectErrType
            // 
            this.lblSelectErrType.BorderStyle = BorderStyle.FixedSingle;
            this.lblSelectErrType.Image = ((Image)(resources.GetObject("lblSelectErrType.Image")));
            this.lblSelectErrType.ImageAlign = ContentAlignment.MiddleRight;
            this.lblSelectErrType.Location = new Point(99, 73);
            this.lblSelectErrType.Name = "lblSelectErrType";
            this.lblSelectErrType.Size = new Size(609, 22);
            this.lblSelectErrType.TabIndex = 8;
            this.lblSelectErrType.MouseClick += new MouseEventHandler(this.lblSelectErrType_MouseClick);
            // 
            // CheckBoxList2
            // 
            this.CheckBoxList2.CheckOnClick = true;
            this.CheckBoxList2.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.CheckBoxList2.FormattingEnabled = true;
            this.CheckBoxList2.Location = new Point(99, 98);
            this.CheckBoxList2.Name = "CheckBoxList2";
            this.CheckBoxList2.Size = new Size(609, 112);
            this.CheckBoxList2.TabIndex = 6;
            this.CheckBoxList2.Visible = false;
            this.CheckBoxList2.SelectedIndexChanged += new EventHandler(this.CheckBoxList2_SelectedIndexChanged);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label9.ForeColor = Color.Black;
            this.label9.Location = new Point(11, 75);
            this.label9.Name = "label9";
            this.label9.Size = new Size(91, 32);
            this.label9.TabIndex = 5;
            this.label9.Text = "Select Error \r\nType";
            // 
            // drpSearchFieldType
            // 
            this.drpSearchFieldType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.drpSearchFieldType.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.drpSearchFieldType.FormattingEnabled = true;
            this.drpSearchFieldType.Location = new Point(587, 35);
            this.drpSearchFieldType.Name = "drpSearchFieldType";
            this.drpSearchFieldType.Size = new Size(121, 24);
            this.drpSearchFieldType.TabIndex = 4;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new Point(540, 38);
            this.label8.Name = "label8";
            this.label8.Size = new Size(40, 16);
            this.label8.TabIndex = 3;
            this.label8.Text = "Type";
            // 
            // txtSearchSourceData
            // 
            this.txtSearchSourceData.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtSearchSourceData.Location = new Point(262, 35);
            this.txtSearchSourceData.Name = "txtSearchSourceData";
            this.txtSearchSourceData.Size = new Size(271, 23);
            this.txtSearchSourceData.TabIndex = 2;
            // 
            // drpSearchField
            // 
            this.drpSearchField.DropDownStyle = ComboBoxStyle.DropDownList;
            this.drpSearchField.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.drpSearchField.FormattingEnabled = true;
            this.drpSearchField.Location = new Point(99, 35);
            this.drpSearchField.Name = "drpSearchField";
            this.drpSearchField.Size = new Size(156, 24);
            this.drpSearchField.TabIndex = 1;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label7.ForeColor = Color.Black;
            this.label7.Location = new Point(8, 35);
            this.label7.Name = "label7";
            this.label7.Size = new Size(85, 16);
            this.label7.TabIndex = 0;
            this.label7.Text = "Select Field";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lblFilternote);
            this.groupBox1.Controls.Add(this.drpRptTempDtField);
            this.groupBox1.Controls.Add(this.drpRptToDtField);
            this.groupBox1.Controls.Add(this.drpRptFromDtField);
            this.groupBox1.Controls.Add(this.monthCalendar1);
            this.groupBox1.Controls.Add(this.btnTo);
            this.groupBox1.Controls.Add(this.txtRptToDate);
            this.groupBox1.Controls.Add(this.txtRptFromDate);
            this.groupBox1.Controls.Add(this.btnFrom);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.chkGetAllFieldsforDtFilter);
            this.groupBox1.Font = new Font("Verdana", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.Location = new Point(6, 9);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(504, 300);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Data Filter";
            this.groupBox1.MouseHover += new EventHandler(this.groupBox1_MouseHover);
            // 
            // lblFilternote
            // 
            this.lblFilternote.AutoSize = true;
            this.lblFilternote.BackColor = Color.LightCyan;
            this.lblFilternote.BorderStyle = BorderStyle.FixedSingle;
            this.lblFilternote.FlatStyle = FlatStyle.Flat;
            this.lblFilternote.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblFilternote.ForeColor = Color.RoyalBlue;
            this.lblFilternote.Location = new Point(11, 45);
            this.lblFilternote.Name = "lblFilternote";
            this.lblFilternote.Size = new Size(483, 18);
            this.lblFilternote.TabIndex = 12;
            this.lblFilternote.Text = "Map Appropriate field, Invalid data type field mapping will result in error";
            this.lblFilternote.Visible = false;
            // 
            // drpRptTempDtField
            // 
            this.drpRptTempDtField.DropDownStyle = ComboBoxStyle.DropDownList;
            this.drpRptTempDtField.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.drpRptTempDtField.FormattingEnabled = true;
            this.drpRptTempDtField.Location = new Point(253, 16);
            this.drpRptTempDtField.Name = "drpRptTempDtField";
            this.drpRptTempDtField.Size = new Size(121, 24);
            this.drpRptTempDtField.TabIndex = 11;
            this.drpRptTempDtField.Visible = false;
            // 
            // drpRptToDtField
            // 
            this.drpRptToDtField.DropDownStyle = ComboBoxStyle.DropDownList;
            this.drpRptToDtField.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.drpRptToDtField.FormattingEnabled = true;
            this.drpRptToDtField.Location = new Point(296, 106);
            this.drpRptToDtField.Name = "drpRptToDtField";
            this.drpRptToDtField.Size = new Size(150, 24);
            this.drpRptToDtField.TabIndex = 10;
            // 
            // drpRptFromDtField
            // 
            this.drpRptFromDtField.DropDownStyle = ComboBoxStyle.DropDownList;
            this.drpRptFromDtField.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.drpRptFromDtField.FormattingEnabled = true;
            this.drpRptFromDtField.Location = new Point(296, 73);
            this.drpRptFromDtField.Name = "drpRptFromDtField";
            this.drpRptFromDtField.Size = new Size(150, 24);
            this.drpRptFromDtField.TabIndex = 9;
            // 
            // monthCalendar1
            // 
            this.monthCalendar1.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.monthCalendar1.Location = new Point(89, 135);
            this.monthCalendar1.Name = "monthCalendar1";
            this.monthCalendar1.TabIndex = 7;
            this.monthCalendar1.Visible = false;
            this.monthCalendar1.DateSelected += new DateRangeEventHandler(this.monthCalendar1_DateSelected);
            // 
            // btnTo
            // 
            this.btnTo.BackgroundImage = ((Image)(resources.GetObject("btnTo.BackgroundImage")));
            this.btnTo.BackgroundImageLayout = ImageLayout.Zoom;
            this.btnTo.FlatStyle = FlatStyle.Flat;
            this.btnTo.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnTo.Location = new Point(196, 109);
            this.btnTo.Name = "btnTo";
            this.btnTo.Size = new Size(29, 23);
            this.btnTo.TabIndex = 8;
            this.btnTo.UseVisualStyleBackColor = true;
            this.btnTo.Click += new EventHandler(this.btnTo_Click);
            // 
            // txtRptToDate
            // 
            this.txtRptToDate.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtRptToDate.Location = new Point(91, 109);
            this.txtRptToDate.Name = "txtRptToDate";
            this.txtRptToDate.Size = new Size(100, 23);
            this.txtRptToDate.TabIndex = 7;
            // 
            // txtRptFromDate
            // 
            this.txtRptFromDate.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtRptFromDate.Location = new Point(91, 73);
            this.txtRptFromDate.Name = "txtRptFromDate";
            this.txtRptFromDate.Size = new Size(100, 23);
            this.txtRptFromDate.TabIndex = 6;
            // 
            // btnFrom
            // 
            this.btnFrom.BackColor = Color.WhiteSmoke;
            this.btnFrom.BackgroundImage = ((Image)(resources.GetObject("btnFrom.BackgroundImage")));
            this.btnFrom.BackgroundImageLayout = ImageLayout.Zoom;
            this.btnFrom.FlatStyle = FlatStyle.Flat;
            this.btnFrom.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnFrom.Location = new Point(196, 72);
            this.btnFrom.Name = "btnFrom";
            this.btnFrom.Size = new Size(29, 24);
            this.btnFrom.TabIndex = 5;
            this.btnFrom.UseVisualStyleBackColor = false;
            this.btnFrom.Click += new EventHandler(this.btnFrom_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new Point(234, 109);
            this.label6.Name = "label6";
            this.label6.Size = new Size(58, 16);
            this.label6.TabIndex = 4;
            this.label6.Text = "On field";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new Point(234, 78);
            this.label5.Name = "label5";
            this.label5.Size = new Size(61, 16);
            this.label5.TabIndex = 3;
            this.label5.Text = "On Field";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new Point(11, 109);
            this.label4.Name = "label4";
            this.label4.Size = new Size(60, 16);
            this.label4.TabIndex = 2;
            this.label4.Text = "To Date";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new Point(8, 73);
            this.label3.Name = "label3";
            this.label3.Size = new Size(76, 16);
            this.label3.TabIndex = 1;
            this.label3.Text = "From Date";
            // 
            // chkGetAllFieldsforDtFilter
            // 
            this.chkGetAllFieldsforDtFilter.AutoSize = true;
            this.chkGetAllFieldsforDtFilter.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.chkGetAllFieldsforDtFilter.Location = new Point(11, 23);
            this.chkGetAllFieldsforDtFilter.Name = "chkGetAllFieldsforDtFilter";
            this.chkGetAllFieldsforDtFilter.Size = new Size(229, 20);
            this.chkGetAllFieldsforDtFilter.TabIndex = 0;
            this.chkGetAllFieldsforDtFilter.Text = "Get All possible datetime fields";
            this.chkGetAllFieldsforDtFilter.UseVisualStyleBackColor = true;
            this.chkGetAllFieldsforDtFilter.CheckedChanged += new EventHandler(this.chkGetAllFieldsforDtFilter_CheckedChanged);
            // 
            // grdDispfield
            // 
            this.grdDispfield.AllowUserToAddRows = false;
            this.grdDispfield.AllowUserToDeleteRows = false;
            this.grdDispfield.AllowUserToResizeColumns = false;
            this.grdDispfield.AllowUserToResizeRows = false;
            this.grdDispfield.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdDispfield.ColumnHeadersVisible = false;
            this.grdDispfield.Columns.AddRange(new DataGridViewColumn[] {
            this.Column5,
            this.Column6});
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = SystemColors.Window;
            dataGridViewCellStyle4.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle4.SelectionBackColor = Color.White;
            dataGridViewCellStyle4.SelectionForeColor = Color.Black;
            dataGridViewCellStyle4.WrapMode = DataGridViewTriState.False;
            this.grdDispfield.DefaultCellStyle = dataGridViewCellStyle4;
            this.grdDispfield.Location = new Point(147, 4);
            this.grdDispfield.Name = "grdDispfield";
            this.grdDispfield.RowHeadersVisible = false;
            this.grdDispfield.Size = new Size(290, 90);
            this.grdDispfield.TabIndex = 12;
            // 
            // Column5
            // 
            this.Column5.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.Column5.FalseValue = "0";
            this.Column5.HeaderText = "";
            this.Column5.Name = "Column5";
            this.Column5.TrueValue = "1";
            this.Column5.Width = 50;
            // 
            // Column6
            // 
            this.Column6.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.Column6.HeaderText = "";
            this.Column6.Name = "Column6";
            this.Column6.ReadOnly = true;
            this.Column6.Resizable = DataGridViewTriState.True;
            this.Column6.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.Column6.Width = 220;
            // 
            // pnlReport
            // 
            this.pnlReport.Controls.Add(this.dataGridView1);
            this.pnlReport.Controls.Add(this.btnBackRptSelection);
            this.pnlReport.Location = new Point(2, 678);
            this.pnlReport.Name = "pnlReport";
            this.pnlReport.Size = new Size(1348, 505);
            this.pnlReport.TabIndex = 2;
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.BackgroundColor = Color.WhiteSmoke;
            dataGridViewCellStyle5.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = Color.FromArgb(82, 144, 226);
            dataGridViewCellStyle5.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle5.ForeColor = Color.White;
            dataGridViewCellStyle5.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = DataGridViewTriState.True;
            this.dataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.dataGridView1.ColumnHeadersHeight = 40;
            dataGridViewCellStyle6.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = SystemColors.Window;
            dataGridViewCellStyle6.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle6.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle6.SelectionBackColor = Color.FromArgb(228, 255, 202);
            dataGridViewCellStyle6.SelectionForeColor = Color.Black;
            dataGridViewCellStyle6.WrapMode = DataGridViewTriState.False;
            this.dataGridView1.DefaultCellStyle = dataGridViewCellStyle6;
            this.dataGridView1.EnableHeadersVisualStyles = false;
            this.dataGridView1.Location = new Point(4, 46);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.RowTemplate.DefaultCellStyle.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.dataGridView1.RowTemplate.Height = 30;
            this.dataGridView1.RowTemplate.ReadOnly = true;
            this.dataGridView1.RowTemplate.Resizable = DataGridViewTriState.False;
            this.dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new Size(1341, 454);
            this.dataGridView1.TabIndex = 0;
            // 
            // btnBackRptSelection
            // 
            this.btnBackRptSelection.BackColor = Color.FromArgb(50, 101, 171);
            this.btnBackRptSelection.FlatStyle = FlatStyle.Popup;
            this.btnBackRptSelection.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnBackRptSelection.ForeColor = Color.White;
            this.btnBackRptSelection.Location = new Point(1191, 6);
            this.btnBackRptSelection.Name = "btnBackRptSelection";
            this.btnBackRptSelection.Size = new Size(151, 37);
            this.btnBackRptSelection.TabIndex = 1;
            this.btnBackRptSelection.Text = "Back to selection";
            this.btnBackRptSelection.UseVisualStyleBackColor = false;
            this.btnBackRptSelection.Click += new EventHandler(this.btnBackRptSelection_Click);
            // 
            // pnlMainFilter
            // 
            this.pnlMainFilter.BorderStyle = BorderStyle.FixedSingle;
            this.pnlMainFilter.Controls.Add(this.pnlNote);
            this.pnlMainFilter.Controls.Add(this.pnlFilter);
            this.pnlMainFilter.Location = new Point(6, 138);
            this.pnlMainFilter.Name = "pnlMainFilter";
            this.pnlMainFilter.Size = new Size(1341, 110);
            this.pnlMainFilter.TabIndex = 3;
            // 
            // pnlNote
            // 
            this.pnlNote.Controls.Add(this.label11);
            this.pnlNote.Controls.Add(this.label10);
            this.pnlNote.Location = new Point(629, 4);
            this.pnlNote.Name = "pnlNote";
            this.pnlNote.Size = new Size(590, 58);
            this.pnlNote.TabIndex = 9;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.BackColor = Color.LightCyan;
            this.label11.BorderStyle = BorderStyle.FixedSingle;
            this.label11.Font = new Font("Verdana", 9F, FontStyle.Italic, GraphicsUnit.Point, ((byte)(0)));
            this.label11.ForeColor = Color.RoyalBlue;
            this.label11.Location = new Point(5, 27);
            this.label11.Name = "label11";
            this.label11.Size = new Size(378, 16);
            this.label11.TabIndex = 1;
            this.label11.Text = "This process will set the falg value as 0 for import data again.";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new Font("Verdana", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new Point(3, 4);
            this.label10.Name = "label10";
            this.label10.Size = new Size(55, 16);
            this.label10.TabIndex = 0;
            this.label10.Text = "Note *";
            // 
            // pnlFilter
            // 
            this.pnlFilter.Controls.Add(this.drpTransferFlag);
            this.pnlFilter.Controls.Add(this.grdDispfield);
            this.pnlFilter.Controls.Add(this.label2);
            this.pnlFilter.Controls.Add(this.label1);
            this.pnlFilter.Location = new Point(4, 4);
            this.pnlFilter.Name = "pnlFilter";
            this.pnlFilter.Size = new Size(618, 100);
            this.pnlFilter.TabIndex = 8;
            // 
            // drpTransferFlag
            // 
            this.drpTransferFlag.DropDownStyle = ComboBoxStyle.DropDownList;
            this.drpTransferFlag.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.drpTransferFlag.FormattingEnabled = true;
            this.drpTransferFlag.Location = new Point(529, 15);
            this.drpTransferFlag.Name = "drpTransferFlag";
            this.drpTransferFlag.Size = new Size(69, 24);
            this.drpTransferFlag.TabIndex = 8;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new Point(442, 15);
            this.label2.Name = "label2";
            this.label2.Size = new Size(86, 16);
            this.label2.TabIndex = 7;
            this.label2.Text = "Tranfer Falg";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new Point(9, 15);
            this.label1.Name = "label1";
            this.label1.Size = new Size(139, 16);
            this.label1.TabIndex = 6;
            this.label1.Text = "Select display fields";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new Font("Verdana", 15.75F, FontStyle.Underline, GraphicsUnit.Point, ((byte)(0)));
            this.label12.Location = new Point(501, 9);
            this.label12.Name = "label12";
            this.label12.Size = new Size(382, 25);
            this.label12.TabIndex = 4;
            this.label12.Text = "Daily Attendance API Configuration";
            // 
            // APIReports
            // 
            this.AutoScaleDimensions = new SizeF(7F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.WhiteSmoke;
            this.ClientSize = new Size(1354, 733);
            this.Controls.Add(this.pnlReport);
            this.Controls.Add(this.pnlRptFilterContainer);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.pnlMainFilter);
            this.Controls.Add(this.panel1);
            this.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.MaximizeBox = false;
            this.Name = "APIReports";
            this.Text = "API Reports";
            this.WindowState = FormWindowState.Maximized;
            this.Load += new EventHandler(this.APIReports_Load);
            this.panel1.ResumeLayout(false);
            ((ISupportInitialize)(this.grdTable)).EndInit();
            this.pnlRptFilterContainer.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((ISupportInitialize)(this.grdDispfield)).EndInit();
            this.pnlReport.ResumeLayout(false);
            ((ISupportInitialize)(this.dataGridView1)).EndInit();
            this.pnlMainFilter.ResumeLayout(false);
            this.pnlNote.ResumeLayout(false);
            this.pnlNote.PerformLayout();
            this.pnlFilter.ResumeLayout(false);
            this.pnlFilter.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        /// <summary>
        /// Holds designer-created components so that Dispose can release them.
        /// </summary>
        private IContainer components = null;
        private Panel panel1;
        /// <summary>
        /// Holds one row describing the configured source; FillErrorReport and btnReset_Click take
        /// the table name and connection string from it.
        /// </summary>
        private DataGridView grdTable;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column2;
        private DataGridViewTextBoxColumn Column3;
        private DataGridViewTextBoxColumn Column4;
        private Panel pnlRptFilterContainer;
        private GroupBox groupBox2;
        private GroupBox groupBox1;
        private TextBox txtRptFromDate;
        private Button btnFrom;
        private Label label6;
        private Label label5;
        private Label label4;
        private Label label3;
        private CheckBox chkGetAllFieldsforDtFilter;
        private MonthCalendar monthCalendar1;
        private Button btnTo;
        private TextBox txtRptToDate;
        /// <summary>
        /// Bound to the distinct error values of the source table. Checked items become the IN list
        /// in both the report and the reset.
        /// </summary>
        private CheckedListBox CheckBoxList2;
        private Label label9;
        private ComboBox drpSearchFieldType;
        private Label label8;
        private TextBox txtSearchSourceData;
        private ComboBox drpSearchField;
        private Label label7;
        private Panel pnlReport;
        private ComboBox drpRptToDtField;
        private ComboBox drpRptFromDtField;
        private Button btnBackRptSelection;
        private DataGridView dataGridView1;
        private ComboBox drpRptTempDtField;
        private Panel pnlMainFilter;
        private Panel pnlNote;
        private Label label11;
        private Label label10;
        private Panel pnlFilter;
        private ComboBox drpTransferFlag;
        private Label label2;
        private Label label1;
        private Button btnReset;
        private Button btnCancel;
        private Button btnClearReport;
        private Button btnRptView;
        /// <summary>
        /// Holds one row per source column: a checkbox and the column name. Ticked rows become the
        /// SELECT list.
        /// </summary>
        private DataGridView grdDispfield;
        private DataGridViewCheckBoxColumn Column5;
        private DataGridViewTextBoxColumn Column6;
        private Label label12;
        private Label lblSelectErrType;
        private Label lblFilternote;
    }
}
