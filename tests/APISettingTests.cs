/*
 * Drives the APISetting main form, which lists the link settings stored in hrms.ApiConfig, through
 * its licence screen, listing and filter, link creation for each database type, the queries a save
 * stores, editing and deleting. Most tests start from FormDriver.ApiSettingPastKey, which supplies
 * the form already past the licence check; Connect, Map and ChooseFlagAndKey then fill the add
 * panel the way a user would. Assertions compare both what the controls show and the rows written
 * to hrms.ApiConfig. All tests share one database, so the constructor resets it before every test,
 * and the assembly attribute turns off parallel runs so no test sees another's rows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using HRUserSetup;
using SpineCommon;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    public class APISettingTests
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so each test starts from the rows in
        /// tests/data.sql.
        /// </summary>
        public APISettingTests()
        {
            Db.Reset();
        }

        /// <summary>
        /// A link of each database type to the punchlog tables of tests/data.sql: type, server or
        /// path, database, user, password, and the database name that the link keeps.
        /// </summary>
        static readonly string[][] Links =
        {
            new[] { "1", @"C:\data\punch.mdb", "", "", "", "punch" },
            new[] { "2", "127.0.0.1", "attsrc", "spine", "spine", "attsrc" },
            new[] { "3", "127.0.0.1", "", "orasrc", "orasrc", "orasrc" },
            new[] { "4", "127.0.0.1", "mysrc", "spine", "spine", "mysrc" },
        };

        static DataGridViewRow Row(FormDriver d, string dbName)
        {
            // Column 4 of the main grid holds the database name; Single throws when the name is
            // missing or repeated, so it is only used before a save adds a second row with the
            // same name.
            return d.Get<DataGridView>("grdMain").Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells[4].Value == dbName);
        }

        static List<string> Listed(FormDriver d)
        {
            // Names come back in grid order, which follows UserTransNo: attsrc, nosuchdb, mysrc,
            // System.
            return d.Get<DataGridView>("grdMain").Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[4].Value).ToList();
        }

        static List<string> Items(ComboBox box)
        {
            // Reads each combo's own ValueMember column, because the combos in this form bind
            // different columns.
            return box.Items.Cast<DataRowView>().Select(r => Convert.ToString(r[box.ValueMember])).ToList();
        }

        /// <summary>
        /// Add, choose the type, fill the connection details and test the connection.
        /// </summary>
        static List<string> Connect(FormDriver d, string type, string server, string dbName, string user, string password, string connectionString = "")
        {
            // Add comes first so every connection test starts from an empty add panel.
            d.Click("btnAdd_Click");
            d.Get<ComboBox>("drpDbType").SelectedValue = type;
            d.Get<TextBox>("txtServerName").Text = server;
            d.Get<TextBox>("txtDbName").Text = dbName;
            d.Get<TextBox>("txtUser").Text = user;
            d.Get<TextBox>("txtPassword").Text = password;
            // When a connection string is given it is used on its own;
            // AddLink_ForEachDatabaseTypeListsTablesAndColumns passes one with every other field
            // blank.
            d.Get<TextBox>("txtConnectionString").Text = connectionString;
            // The result is the list of messages the connection test raised; empty means it
            // connected.
            return d.Click("btnConnection_Click");
        }

        static void Map(FormDriver d, params string[] sources)
        {
            // GridView2 holds one row per target field, in the order srno, emp_code, ticket_no,
            // Dt, Entry_Time, In_Out, UserMacName, LoginSysUser, and column 4 is the source field
            // for that row.
            DataGridView grid = d.Get<DataGridView>("GridView2");
            for (int i = 0; i < sources.Length; i++)
            {
                // An empty string leaves that target unmapped, and rows past the given sources are
                // left as they were.
                grid.Rows[i].Cells[4].Value = sources[i];
            }
        }

        [Fact]
        public void Start_ShowsTheLicenceRefusalWithThisMachinesKeyAndExitCloses()
        {
            // Built directly rather than through ApiSettingPastKey, so the licence check runs and
            // refuses this machine.
            using (FormDriver d = new FormDriver(new APISetting.APISetting()))
            {
                Assert.True(d.Get<Panel>("pnlValidate").Visible);
                Assert.False(d.Get<Panel>("panel1").Visible);
                Assert.Equal("You are not authorize to run this application [Web Version], Contact your software vendor.", d.Get<Label>("lblValMsg").Text);
                // The key shown is the one SoftwareLock computes for the current machine.
                Assert.Equal(new SoftwareLock.SoftwareLock().SerialKey, d.Get<TextBox>("txtKey").Text);
                d.Click("btnExit_Click");
                // Exit disposes the form instead of just hiding it.
                Assert.True(d.Form.IsDisposed);
            }
        }

        [Fact]
        public void Load_ListsLinksWithTypeStateDateAndPendingCount()
        {
            using (FormDriver d = FormDriver.ApiSettingPastKey())
            {
                Assert.Equal(new[] { "attsrc", "nosuchdb", "mysrc", "System" }, Listed(d));
                DataGridViewRow sql = Row(d, "attsrc");
                // Cells 5, 6, 8, 9 and 10 hold the type name, table, pending row count, state and
                // last-access time in day-month-year hour:minute AM/PM form.
                Assert.Equal(new object[] { "Sql Server", "punchlog", 2, "Active", "01-12-2026 09:30 AM" },
                    new[] { sql.Cells[5].Value, sql.Cells[6].Value, sql.Cells[8].Value, sql.Cells[9].Value, sql.Cells[10].Value });
                DataGridViewRow mysql = Row(d, "mysrc");
                Assert.Equal(new object[] { "My Sql", 2, "Deactive", "02-12-2026 06:00 PM" },
                    new[] { mysql.Cells[5].Value, mysql.Cells[8].Value, mysql.Cells[9].Value, mysql.Cells[10].Value });
                // A link that cannot connect still lists, with a pending count of 0 shown in red
                // and a tooltip whose text includes its database name.
                DataGridViewRow failing = Row(d, "nosuchdb");
                Assert.Equal(0, failing.Cells[8].Value);
                Assert.Equal(Color.Red, failing.Cells[8].Style.ForeColor);
                Assert.Contains("nosuchdb", failing.Cells[8].ToolTipText);
                // A link that connects keeps the default colour.
                Assert.Equal(Color.Empty, sql.Cells[8].Style.ForeColor);
            }
        }

        [Fact]
        public void Load_OpensOnlyAnEncodedReachableHrDatabaseWithApiConfig()
        {
            Assert.True(GlobalFunctions.IsConnectionEncrypted(Db.HrEncoded));
            Assert.False(GlobalFunctions.IsConnectionEncrypted(Db.HrPlain));
            using (FormDriver d = FormDriver.ApiSettingPastKey())
            {
                // The HR connection has the ApiConfig table, so the check is true.
                Assert.True((bool)d.Call("CheckApiConfigExists", d.Get<object>("con")));
                // Pointing the same connection type at attsrc makes the check false.
                d.Set("con", Activator.CreateInstance(d.Get<object>("con").GetType(), Db.HrPlain.Replace("hrms", "attsrc")));
                Assert.False((bool)d.Call("CheckApiConfigExists", d.Get<object>("con")));
                // With a wrong password ChkConnection returns null and shows exactly one message
                // carrying the server's access-denied text.
                d.Set("con", Activator.CreateInstance(d.Get<object>("con").GetType(), Db.HrPlain.Replace("Password=spine", "Password=wrong")));
                d.Messages.Clear();
                Assert.Null(d.Call("ChkConnection"));
                Assert.Contains("Access denied", Assert.Single(d.Messages));
            }
        }

        [Fact]
        public void Load_BodyTemperatureSettingAddsItsMappingRow()
        {
            // Turning on temperature capture before the form loads is what adds the extra mapping
            // row.
            Db.Execute("UPDATE hrms.AttenSett SET CaptureTemp = 'Y'");
            using (FormDriver d = FormDriver.ApiSettingPastKey())
            {
                Assert.Empty(Connect(d, "2", "127.0.0.1", "attsrc", "spine", "spine"));
                DataGridView grid = d.Get<DataGridView>("GridView2");
                // Eight fixed target rows plus Body Temperature make 9.
                Assert.Equal(9, grid.Rows.Count);
                Assert.Equal("Body Temperature", grid.Rows[8].Cells[0].Value);
                Assert.Equal("BodyTemp", grid.Rows[8].Cells[1].Value);
            }
        }

        [Fact]
        public void Filter_ByEachFieldThenRefresh()
        {
            using (FormDriver d = FormDriver.ApiSettingPastKey())
            {
                // The filter panel has to be shown before its controls are used.
                d.Click("btnFilter_Click");
                ComboBox field = d.Get<ComboBox>("cboFields");
                TextBox search = d.Get<TextBox>("txtSearch");
                Func<string, string, List<string>> filter = (column, text) =>
                {
                    field.SelectedValue = column;
                    search.Text = text;
                    d.Click("button1_Click");
                    return Listed(d);
                };
                Assert.Equal(new[] { "attsrc" }, filter("UserDbName", "att"));
                // UserDbType matches the stored type code, so "4" finds the MySQL link.
                Assert.Equal(new[] { "mysrc" }, filter("UserDbType", "4"));
                // The same field also matches the display name, and "Sql Server" covers every
                // type-2 link, System included.
                Assert.Equal(new[] { "attsrc", "nosuchdb", "System" }, filter("UserDbType", "Sql Server"));
                // Only the System row has N.A as its table.
                Assert.Equal(new[] { "System" }, filter("UserTabName", "N.A"));
                // Only the mysrc link stores a connection string with that text.
                Assert.Equal(new[] { "mysrc" }, filter("UserConnStr", "server="));
                // The stored last-access time is searched in month/day/year 24-hour form, not the
                // layout the grid shows.
                Assert.Equal(new[] { "attsrc" }, filter("LastAccessDt", "12/01/2026 09:30:00"));
                // ConnActive 0 is the link listed as Deactive.
                Assert.Equal(new[] { "mysrc" }, filter("ConnActive", "0"));
                // Refresh lists all four links again, empties the search text and restores the
                // button caption.
                d.Click("btnRefresh_Click");
                Assert.Equal(4, Listed(d).Count);
                Assert.Equal("", search.Text);
                Assert.Equal("Show Filter", d.Get<Button>("btnFilter").Text);
            }
        }

        [Fact]
        public void AddLink_ForEachDatabaseTypeListsTablesAndColumns()
        {
            using (FormDriver d = FormDriver.ApiSettingPastKey())
            {
                string typed = "Provider=SQLOLEDB;Data Source=127.0.0.1;User ID=spine;Password=spine;Initial Catalog=attsrc";
                // The four links plus a fifth SQL Server entry that has only a typed OLE DB
                // connection string and blank fields.
                foreach (string[] link in Links.Concat(new[] { new[] { "2", "", "", "", "", "attsrc", typed } }))
                {
                    Assert.Empty(Connect(d, link[0], link[1], link[2], link[3], link[4], link.Length > 6 ? link[6] : ""));
                    Assert.Equal("Connection successful.", d.Get<Label>("lblConnection").Text);
                    Assert.True(d.Get<Panel>("panel3").Visible);
                    // Every database type lists punchlog, and choosing it fills the column combos
                    // below.
                    Assert.Contains("punchlog", Items(d.Get<ComboBox>("drpSourceTable")));
                    d.Get<ComboBox>("drpSourceTable").SelectedValue = "punchlog";
                    List<string> columns = new List<string> { "Device", "Direction", "EmpCode", "ErrMsg", "Id", "PunchDate", "PunchTime", "TrfFlag" };
                    // The error-field combo lists only the eight columns, while the flag and key
                    // combos put a blank entry first.
                    Assert.Equal(columns, Items(d.Get<ComboBox>("drpSrcUpdateErrFieldSelect")));
                    Assert.Equal(new[] { "" }.Concat(columns), Items(d.Get<ComboBox>("drpSrcUpdateFieldSelect")));
                    Assert.Equal(new[] { "" }.Concat(columns), Items(d.Get<ComboBox>("drpSrcUpdateKeyFieldSelect1")));
                    DataGridView grid = d.Get<DataGridView>("GridView2");
                    Assert.Equal(new[] { "srno", "emp_code", "ticket_no", "Dt", "Entry_Time", "In_Out", "UserMacName", "LoginSysUser" },
                        grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[1].Value));
                    // The In_Out row has its own source list: after the first nine entries come
                    // three constant choices, which a save stores as quoted letters.
                    DataTable inOut = (DataTable)((DataGridViewComboBoxCell)grid.Rows[5].Cells[4]).DataSource;
                    Assert.Equal(new[] { "I~Spine", "O~Spine", "Z~Spine" }, inOut.Rows.Cast<DataRow>().Skip(9).Select(r => (string)r["Column_name"]));
                    // Cancel closes the add panel so the next Connect starts fresh.
                    d.Click("btnCancel_Click");
                }
            }
        }

        [Fact]
        public void AddLink_ConnectionDetailChecksAndTheAddLimit()
        {
            using (FormDriver d = FormDriver.ApiSettingPastKey())
            {
                // Each call checks a single field, and every refusal comes back as one message.
                Assert.Equal(new[] { "* Please select Database type" }, Connect(d, "", "127.0.0.1", "attsrc", "spine", "spine"));
                Assert.Equal(new[] { "* Database Path can not be blank" }, Connect(d, "1", "", "", "", ""));
                Assert.Equal(new[] { "* Server name can not be blank" }, Connect(d, "2", "", "attsrc", "spine", "spine"));
                // Type 3 needs a user name even though the password is given.
                Assert.Equal(new[] { "* User name can not be blank, (* User name is Compulsory required for Oracle)" }, Connect(d, "3", "127.0.0.1", "", "", "x"));
                Assert.Equal(new[] { "* User name can not be blank" }, Connect(d, "4", "127.0.0.1", "mysrc", "", "spine"));
                Assert.Equal(new[] { "* Password can not be blank" }, Connect(d, "4", "127.0.0.1", "mysrc", "spine", ""));
                // A type-1 path to another file kind is refused as an invalid database file.
                Assert.Equal(new[] { "* Invalid database file." }, Connect(d, "1", @"C:\data\punch.accdb", "", "", ""));
                // A connection string over 400 characters is refused before any connection is
                // tried.
                Assert.Equal(new[] { "* Connection length is too long to store." }, Connect(d, "2", "", "", "", "", "Provider=SQLOLEDB;Data Source=" + new string('x', 400)));
                Assert.Contains("Access denied", Connect(d, "4", "127.0.0.1", "mysrc", "spine", "wrong").Single());
                // An unknown OLE DB provider fails with a message that contains "not registered".
                Assert.Contains("not registered", Connect(d, "2", "", "", "", "", "Provider=Other;Data Source=x").Single());
                // After all these refusals the mapping panel never opened.
                Assert.False(d.Get<Panel>("panel3").Visible);
            }
            // Built with "4", the driver allows at most four links, and four are already stored,
            // so Add is refused and its panel stays hidden.
            using (FormDriver d = FormDriver.ApiSettingPastKey("4"))
            {
                Assert.Equal(new[] { "* Maximum 4 Configuration settings can be added." }, d.Click("btnAdd_Click"));
                Assert.False(d.Get<Panel>("panel2").Visible);
            }
        }

        static void ChooseFlagAndKey(FormDriver d, string flag, string key)
        {
            // The flag column is what a save sets, and the key column feeds the WHERE of the mark
            // query.
            d.Get<ComboBox>("drpSrcUpdateFieldSelect").SelectedValue = flag;
            d.Get<ComboBox>("drpSrcUpdateKeyFieldSelect1").SelectedValue = key;
        }

        [Fact]
        public void SaveLink_StoresReadAndMarkQueriesForEachDatabaseType()
        {
            using (FormDriver d = FormDriver.ApiSettingPastKey())
            {
                foreach (string[] link in Links)
                {
                    Connect(d, link[0], link[1], link[2], link[3], link[4]);
                    d.Get<ComboBox>("drpSourceTable").SelectedValue = "punchlog";
                    // Ticket No is left blank, so the read query selects 0 for it, and
                    // LoginSysUser, left unmapped, becomes ''.
                    Map(d, "Id", "EmpCode", "", "PunchDate", "PunchTime", "Direction", "Device");
                    ChooseFlagAndKey(d, "TrfFlag", "Id");
                    Assert.Equal(new[] { "Record save successfully..." }, d.Click("btnSave_Click"));
                    Assert.True(d.Get<Panel>("panel1").Visible);
                    // For every type the read query takes rows with flag 0, ordered by date then
                    // time.
                    Assert.Equal("SELECT Id AS src_srno,EmpCode AS src_emp_code,0 AS src_ticket_no,PunchDate AS src_Dt,PunchTime AS src_Entry_Time,Direction AS src_In_Out,Device AS src_UserMacName,'' AS src_LoginSysUser FROM punchlog WHERE TrfFlag=0  ORDER BY PunchDate,PunchTime ",
                        Db.Scalar("SELECT SelQueryStr FROM hrms.ApiConfig WHERE UserTransNo = (SELECT MAX(UserTransNo) FROM hrms.ApiConfig)"));
                    // The mark query sets the flag to 1 and clears ErrMsg for one key, passed as a
                    // ? parameter.
                    Assert.Equal("UPDATE punchlog SET TrfFlag=1  , ErrMsg=''  WHERE Id=? ",
                        Db.Scalar("SELECT UpQueryStr FROM hrms.ApiConfig WHERE UserTransNo = (SELECT MAX(UserTransNo) FROM hrms.ApiConfig)"));
                    // ErrMsg is the default error field, with 0 meaning it was not user-defined.
                    Assert.Equal(link[0] + "|" + link[5] + "|Id|ErrMsg|0", Db.Scalar("SELECT CONCAT_WS('|', UserDbType, UserDbName, UserKeyField, UserErrField, IsUserDefinedErrField) FROM hrms.ApiConfig WHERE UserTransNo = (SELECT MAX(UserTransNo) FROM hrms.ApiConfig)"));
                    // The new row's pending count is 2, the rows still at flag 0.
                    Assert.Equal(2, d.Get<DataGridView>("grdMain").Rows.Cast<DataGridViewRow>().Last().Cells[8].Value);
                }
                // Four saves on top of the four listed links give 8.
                Assert.Equal(8, Listed(d).Count);
            }
        }

        [Fact]
        public void SaveLink_TextFlagConstantInOutAndUserDefinedErrorField()
        {
            using (FormDriver d = FormDriver.ApiSettingPastKey())
            {
                Connect(d, "2", "127.0.0.1", "attsrc", "spine", "spine");
                // gatelog keeps its flag in a text column, so the saved queries quote the flag
                // values.
                d.Get<ComboBox>("drpSourceTable").SelectedValue = "gatelog";
                // Date and time both come from LogTime, so ORDER BY lists it once; the constant
                // in-out choice becomes the quoted letter I, and the unmapped device becomes ''.
                Map(d, "RecNo", "Badge", "", "LogTime", "LogTime", "I~Spine");
                ChooseFlagAndKey(d, "Done", "RecNo");
                // Ticking the user-defined box stores the chosen error column with flag 1 instead
                // of ErrMsg with 0.
                d.Get<CheckBox>("chkUserDefinedErrField").Checked = true;
                d.Get<ComboBox>("drpSrcUpdateErrFieldSelect").SelectedValue = "Remarks";
                Assert.Equal(new[] { "Record save successfully..." }, d.Click("btnSave_Click"));
                Assert.Equal("SELECT RecNo AS src_srno,Badge AS src_emp_code,0 AS src_ticket_no,LogTime AS src_Dt,LogTime AS src_Entry_Time,'I' AS src_In_Out,'' AS src_UserMacName,'' AS src_LoginSysUser FROM gatelog WHERE Done='0'  ORDER BY LogTime |"
                    + "UPDATE gatelog SET Done='1'  , Remarks=''  WHERE RecNo=? |Remarks|1",
                    Db.Scalar("SELECT CONCAT_WS('|', SelQueryStr, UpQueryStr, UserErrField, IsUserDefinedErrField) FROM hrms.ApiConfig WHERE UserTransNo = 6"));
                // Only one gatelog row is pending.
                Assert.Equal(1, d.Get<DataGridView>("grdMain").Rows.Cast<DataGridViewRow>().Last().Cells[8].Value);
            }
        }

        [Fact]
        public void SaveLink_MappingChecksInTheirOrder()
        {
            using (FormDriver d = FormDriver.ApiSettingPastKey())
            {
                Connect(d, "2", "127.0.0.1", "attsrc", "spine", "spine");
                d.Get<ComboBox>("drpSourceTable").SelectedValue = "punchlog";
                // The checks run in the order of the mapping rows, so each added mapping uncovers
                // the next message.
                Assert.Equal(new[] { "* Mapping Source field for Sr No. can not be blank." }, d.Click("btnSave_Click"));
                Map(d, "Id");
                Assert.Equal(new[] { "* Mapping Source field for Employee Code or Ticket No can not be blank." + Environment.NewLine + "Please Map field for any one (Employee Code or Ticket No)" }, d.Click("btnSave_Click"));
                // A ticket-number mapping alone satisfies the employee check.
                Map(d, "Id", "", "EmpCode");
                Assert.Equal(new[] { "* Mapping Source field for Entry Date can not be blank." }, d.Click("btnSave_Click"));
                Map(d, "Id", "", "EmpCode", "PunchDate");
                Assert.Equal(new[] { "* Mapping Source field for Entry Time can not be blank." }, d.Click("btnSave_Click"));
                Map(d, "Id", "", "EmpCode", "PunchDate", "PunchTime");
                Assert.Equal(new[] { "* Mapping Source field for In Out Flag can not be blank." }, d.Click("btnSave_Click"));
                // Device is optional, so after In_Out the next check is the flag field.
                Map(d, "Id", "", "EmpCode", "PunchDate", "PunchTime", "Direction");
                Assert.Equal(new[] { "* Update Source Field can not be blank." }, d.Click("btnSave_Click"));
                ChooseFlagAndKey(d, "TrfFlag", "");
                Assert.Equal(new[] { "* Where Key Field can not be blank." }, d.Click("btnSave_Click"));
                // The count stays at 5, so none of the refused saves wrote a row.
                Assert.Equal(5L, Db.Scalar("SELECT COUNT(*) FROM hrms.ApiConfig"));
            }
        }

        [Fact]
        public void EditLink_BringsBackEveryFieldAndSavesTheSameLink()
        {
            using (FormDriver d = FormDriver.ApiSettingPastKey())
            {
                DataGridView grdMain = d.Get<DataGridView>("grdMain");
                DataGridViewRow row = Row(d, "attsrc");
                // Clicking column 1 of a listed link opens it for editing.
                grdMain.CurrentCell = row.Cells[1];
                d.Call("grdMain_CellContentClick", grdMain, new DataGridViewCellEventArgs(1, row.Index));
                Assert.True(d.Get<Panel>("panel3").Visible);
                Assert.Equal(new object[] { "2", "127.0.0.1", "attsrc", "TrfFlag", "Id", false },
                    new object[] { d.Get<ComboBox>("drpDbType").SelectedValue, d.Get<TextBox>("txtServerName").Text, d.Get<TextBox>("txtDbName").Text,
                        d.Get<ComboBox>("drpSrcUpdateFieldSelect").SelectedValue, d.Get<ComboBox>("drpSrcUpdateKeyFieldSelect1").SelectedValue, d.Get<CheckBox>("chkUserDefinedErrField").Checked });
                // Compared in lower case, as the stored table name may differ in case.
                Assert.Equal("punchlog", ((string)d.Get<ComboBox>("drpSourceTable").SelectedValue).ToLower());
                // The source column shows the stored expressions, so unmapped fields come back as
                // "0" and "''" rather than blank.
                Assert.Equal(new object[] { "Id", "EmpCode", "0", "PunchDate", "PunchTime", "Direction", "Device", "''" },
                    d.Get<DataGridView>("GridView2").Rows.Cast<DataGridViewRow>().Select(r => r.Cells[4].Value));
                Map(d, "Id", "EmpCode", "0", "PunchDate", "PunchTime", "I~Spine", "");
                // The save updates the link in place, so the count stays 5 and row 1 carries the
                // new constant and blank device.
                Assert.Equal(new[] { "Record save successfully..." }, d.Click("btnSave_Click"));
                Assert.Equal(5L, Db.Scalar("SELECT COUNT(*) FROM hrms.ApiConfig"));
                Assert.Contains("'I' AS src_In_Out,'' AS src_UserMacName", (string)Db.Scalar("SELECT SelQueryStr FROM hrms.ApiConfig WHERE UserTransNo = 1"));

                row = Row(d, "mysrc");
                grdMain.CurrentCell = row.Cells[1];
                d.Call("grdMain_CellContentClick", grdMain, new DataGridViewCellEventArgs(1, row.Index));
                // An edited mysrc link brings back its user-defined error field.
                Assert.Equal(new object[] { "4", "127.0.0.1", "mysrc", true, "ErrMsg" },
                    new object[] { d.Get<ComboBox>("drpDbType").SelectedValue, d.Get<TextBox>("txtServerName").Text, d.Get<TextBox>("txtDbName").Text,
                        d.Get<CheckBox>("chkUserDefinedErrField").Checked, d.Get<ComboBox>("drpSrcUpdateErrFieldSelect").SelectedValue });

                // Cancel the edit, then add: the new link is saved as a new row.
                d.Click("btnCancel_Click");
                Connect(d, "2", "127.0.0.1", "attsrc", "spine", "spine");
                d.Get<ComboBox>("drpSourceTable").SelectedValue = "punchlog";
                Map(d, "Id", "EmpCode", "", "PunchDate", "PunchTime", "Direction");
                ChooseFlagAndKey(d, "TrfFlag", "Id");
                Assert.Equal(new[] { "Record save successfully..." }, d.Click("btnSave_Click"));
                // The edited link kept number 1 and the new one took 6.
                Assert.Equal("1:attsrc,2:nosuchdb,3:mysrc,4:System,5:attsrc,6:attsrc", Db.Scalar("SELECT GROUP_CONCAT(CONCAT_WS(':', UserTransNo, UserDbName) ORDER BY UserTransNo) FROM hrms.ApiConfig"));
            }
        }

        [Fact]
        public void EditLink_RefusesSystemRowsAndLinksThatDoNotConnect()
        {
            using (FormDriver d = FormDriver.ApiSettingPastKey())
            {
                DataGridView grdMain = d.Get<DataGridView>("grdMain");
                // Each pair is a link name and text the single message must contain: System rows
                // are refused outright, and nosuchdb fails to connect with its name in the error.
                foreach (var expected in new[] { new[] { "System", "Can not edited System generated data." }, new[] { "nosuchdb", "nosuchdb" } })
                {
                    DataGridViewRow row = Row(d, expected[0]);
                    grdMain.CurrentCell = row.Cells[1];
                    d.Messages.Clear();
                    d.Call("grdMain_CellContentClick", grdMain, new DataGridViewCellEventArgs(1, row.Index));
                    Assert.Contains(expected[1], d.Messages.Single());
                    // Neither refusal opens the mapping panel.
                    Assert.False(d.Get<Panel>("panel3").Visible);
                }
            }
        }

        [Fact]
        public void DeleteLinks_HeaderBoxChecksAllAndSystemRowsStay()
        {
            using (FormDriver d = FormDriver.ApiSettingPastKey())
            {
                // Delete with nothing checked is refused.
                Assert.Equal(new[] { "* Please select a record." }, d.Click("btnDelete_Click"));
                // The header box checks every row (value 1), System included.
                d.Get<CheckBox>("ckBox").Checked = true;
                Assert.All(d.Get<DataGridView>("grdMain").Rows.Cast<DataGridViewRow>(), r => Assert.Equal(1, r.Cells[0].Value));
                // Every checked link is deleted except System, which is refused with a second
                // message.
                Assert.Equal(new[] { "Recored Deleted successfully....", "Can not deleted System generated data." }, d.Click("btnDelete_Click"));
                Assert.Equal(new[] { "System" }, Listed(d));
                // Two rows remain in hrms.ApiConfig, with table names N.A and TimeSheetMastList,
                // while the grid lists only System.
                Assert.Equal("N.A,TimeSheetMastList", Db.Scalar("SELECT GROUP_CONCAT(UserTabName ORDER BY UserTransNo) FROM hrms.ApiConfig"));
            }
        }
    }
}
