/*
 * Manages the attendance API links, each of which ties an external source database of one of four
 * types to a source table and two stored queries. One query reads the pending punch rows and the
 * other marks a row as done. On load it checks the licence key, opens the HR database from the
 * encoded "dbCon" connection string, confirms that ApiConfig can be queried, and lists the saved
 * links with a count of pending rows for each. Adding or editing a link walks through panels in
 * order: a tested connection (panel2), then the table choice and field mapping (panel3), then the
 * flag, key and error fields (panel4). btnSave_Click then builds both queries and passes them to
 * DailyAttenInfo.saveApiConfig. The edit path parses the stored queries back into the same
 * controls by position and keyword. lblDispConnStr carries the plain connection string of the link
 * in progress between these steps, and con, conString, UserTransNo and flashFlag are shared across
 * the handlers.
 */
using System;
using System.Configuration;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using SpineAttendance;
using HRUserSetup;
using WebConnection;


namespace APISetting
{
    public partial class APISetting : Form
    {
        /// <summary>
        /// Connection to the HR database, opened from the decoded "dbCon" connection string. It is
        /// set to null if ChkConnection fails to open it.
        /// </summary>
        private System.Data.OleDb.OleDbConnection con;
        /// <summary>
        /// Shared DailyAttenInfo instance, created again in save, edit and delete. On edit,
        /// callFillApiConfig loads the stored link into it, and the controls are filled from its
        /// properties.
        /// </summary>
        DailyAttenInfo objAttenInfo = null;
        /// <summary>
        /// Column list of the selected source table, with a blank first row added by fillDbFields.
        /// Every mapping combo cell except In Out is bound to this same table.
        /// </summary>
        DataTable dtFields = null;
        /// <summary>
        /// Read in APISetting_Load and APISetting_Activated, where a true value closes the form or
        /// exits the application.
        /// </summary>
        private bool Flag = false;
        /// <summary>
        /// Starts false, so the first fillGrid (from load) sets the progress bar range. Save,
        /// delete and refresh set it to true before refreshing.
        /// </summary>
        private bool flashFlag = false;
        /// <summary>
        /// Written by GetDbSchema when asked for "DBName", because callers pass this field by ref.
        /// Table and column requests leave it unchanged.
        /// </summary>
        private String DBName = String.Empty;
        /// <summary>
        /// Static so that the static getColumnsDatatype can reach it. It keeps the encoded form of
        /// the connection string; callers decode it with ServerDecodeData before opening a
        /// connection.
        /// </summary>
        private static string conString = string.Empty;
        /// <summary>
        /// Per-row scratch values in fillGrid: the count query built from the row's read query, the
        /// error text returned with the count, and the count itself. All three are reset at the
        /// start of each row.
        /// </summary>
        private String CountQuery = String.Empty;
        private String CountErrMsg = String.Empty;
        private int ApiDataCount = 0;
        /// <summary>
        /// Source expressions parsed from a saved select query on edit, one per mapping row, in
        /// grid order.
        /// </summary>
        String[] SrcSelFields = null;
        String[] SrcKeyFields = null;
        /// <summary>
        /// Number of the link being edited. btnAdd_Click sets it to empty, and Val turns that into
        /// 0 when saving, which marks a new link.
        /// </summary>
        String UserTransNo = String.Empty;
        String UserConnStr = String.Empty;
         
        /// <summary>
        /// Highest number of configurations that may be added, taken from the key check. If it is
        /// empty, Val gives 0 and btnAdd refuses every add.
        /// </summary>
        private string hdnValidateAddRows = String.Empty;
        /// <summary>
        /// Caption used for every message box on this form.
        /// </summary>
        private string SpineTextMsg = "Contoso Systems";

        /// <summary>
        /// When true, the mapping grid gets a Body Temperature row. It is read in APISetting_Load
        /// after the key check, so it must be set before fillDbFields runs.
        /// </summary>
        bool CaptureBodyTemp = false;

        //------------------Grid 1-----------
        const int gvChk = 0;
        /// <summary>
        /// Column indexes of grdMain. They follow the column order set in InitializeComponent:
        /// checkbox, Edit, Report and Reset links, then the visible data columns, then hidden
        /// columns 11 to 15 that carry the stored link values.
        /// </summary>
        const int gvEdit = 1;
        const int gvReport = 2;
        const int gvReset = 3;
        const int gvDatabasename = 4;
        const int gvDatabasetype = 5;
        const int gvTablename = 6;
        const int gvConnection = 7;
        const int gvPendingrecord = 8;
        const int gvActive = 9;
        const int gvLastAccessdate = 10;
        const int gvUserTransNo = 11;
        const int gvSelQueryStr = 12;
        const int gvUpQueryStr = 13;
        const int gvUserKeyField = 14;
        const int gvAttenMode = 15;
        //------------------Grid 2-----------
        const int gv2DestFieldDisp = 0;
        /// <summary>
        /// Column indexes of GridView2. Code reads and writes these columns only by index. Columns
        /// 1 to 3 are hidden, and index 4 is the combo column where the user picks a source column.
        /// </summary>
        const int gv2DestField = 1;
        const int gv2DestFieldDataType = 2;
        const int gv2DestFieldSize = 3;
        const int gv2SrcField = 4;
        //-------------DataGridView Custom checkbox------
        CheckBox ckBox;
        //----------------------------------------------

        public void splash()
        {
            // Application.Run starts a message loop for the flash screen on the calling thread and
            // returns only when that form closes.
            Application.Run(new FlashScreen());
        }
       
        public APISetting()
        {
            InitializeComponent();
        }

        //------------Form base Events-----------------
        #region"Form Events"

        private void APISetting_Load(object sender, EventArgs e)
        {
            try
            {
                // Flag is never set, so this does not fire on a normal load.
                if (Flag)
                    Close();
                string sMessage = string.Empty;
                string sMsg = string.Empty;
                int dbCon = 0;

                // The list view uses this compact size. Every panel stays hidden until the key
                // check decides what to show.
                Size = new Size(676, 376);
                panel1.Visible = false;
                panel2.Visible = false;
                panel3.Visible = false;
                panel4.Visible = false;
                pnlValidate.Visible = false;
                lblWaitMsg.Visible = false;
     
                // The rest of the setup runs only when the key check passes; otherwise only the
                // validation panel is shown.
                if (ValidateKey(ref sMessage, ref dbCon, ref sMsg))
                {

                    // A missing "dbCon" entry stops the load here, with all panels still hidden.
                    if (System.Configuration.ConfigurationManager.ConnectionStrings["dbCon"] == null)
                    {
                        MessageBox.Show("Connection string not found, a connection string with name dbCon should exist in App.config file.",SpineTextMsg,MessageBoxButtons.OK,MessageBoxIcon.Information );
                        return;
                    }

                    // The configured value is kept in encoded form in the static field. The report
                    // and HR helpers receive this encoded form later.
                    conString = System.Configuration.ConfigurationManager.ConnectionStrings["dbCon"].ConnectionString;


                    // The stored connection string must be in encoded form. It is decoded only
                    // when the OleDbConnection is built.
                    if ( ! SpineCommon.GlobalFunctions.IsConnectionEncrypted( conString ))
                    {
                        MessageBox.Show("Invalid database connection string, Failed to connect database server.", SpineTextMsg, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    //-----------------
                    con = new System.Data.OleDb.OleDbConnection(SpineCommon.GlobalFunctions.ServerDecodeData(conString));
                    // ChkConnection shows its own error and returns null when the database cannot
                    // be opened.
                    if (ChkConnection() == null)
                    {
                        Close();
                        return;
                    }
                    //-------------------
                    ckBox = new CheckBox();
                    // Places the select-all checkbox over the header of the checkbox column. The
                    // header rectangle is taken and then moved by a fixed offset.
                    Rectangle rdHeader = grdMain.GetCellDisplayRectangle(0, -1, true);
                    rdHeader.X = 20;
                    rdHeader.Y = 12;
                    // The size is set explicitly because only the location is taken from the
                    // header rectangle.
                    ckBox.Size = new Size(13, 13);
                    ckBox.Location = rdHeader.Location;
                    // Checking or unchecking this box changes column 0 of every row currently
                    // shown in grdMain.
                    ckBox.CheckedChanged += new EventHandler(ckBox_CheckedChanged);
                    // As a child control of the grid, the checkbox is drawn on top of the column
                    // header.
                    grdMain.Controls.Add(ckBox);
                //---------------------
                panel1.Visible = true;
                // Called directly with nulls so the error-field drop-down starts disabled,
                // matching the unchecked box.
                chkUserDefinedErrField_CheckedChanged(null, null);
                grdMain.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font("Verdana", 8.75F, FontStyle.Bold);
                GridView2.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font("Verdana", 8.75F, FontStyle.Bold);
                    // Must run before fillGrid. fillGrid reads drpAttenMode.SelectedValue, and
                    // that value exists only once this binds the list with Daily ("1") as its only
                    // entry.
                    FillDbType();
                    // This only checks that the ApiConfig table can be queried; see
                    // CheckApiConfigExists.
                    if (!CheckApiConfigExists(con))
                    {
                    MessageBox.Show("Please verify HRMS database, as Api configuration details not found.","Table Not Found",MessageBoxButtons.OK ,MessageBoxIcon.Error);
                    Application.Exit();
                    }

                    // fillGrid runs before CaptureBodyTemp is read. That order is fine because the
                    // grid list does not depend on that setting.
                    fillGrid();
            //-------------------
                    HRUserSetup.PayslipUserSetUp obj = new HRUserSetup.PayslipUserSetUp( conString);
                    obj.GetAttenSett();
                    CaptureBodyTemp = obj.CaptureTemp == "Y";

                    // The filter panel starts hidden, and the grid moves up into the space the
                    // filter would take. btnFilter_Click moves it back down to y 108 when the
                    // filter is shown.
                    pnlFilter.Visible = false;
                    grdMain.Location = new Point(6, 65);
                }
                else
                {
                    pnlValidate.Visible = true;
                    // Only the validation panel is shown, so the user can read the message and use
                    // Exit.
                    pnlValidate.Location = new Point(384, 131);
                    // Every failure message from ValidateKey must contain a '.', because arrMsg[1]
                    // is read. For example, "...software vendor.Your Key is " splits into a first
                    // line and "Your Key is ". A message with no '.' would throw here, and the
                    // catch would show its error message.
                    string[] arrMsg = sMessage.Split('.');
                    lblValMsg.Text = arrMsg[0] + ".";
                    lblKeymsg.Text = arrMsg[1];
                    // ValidateKey fills sMsg only when the key itself fails. For any other
                    // failure, the key box stays blank.
                    txtKey.Text = sMsg;

                }
            }
            catch (Exception)
            {
                // Any exception during load lands here, including a failure in the arrMsg read
                // above. The form stays open with whatever panels were set by then.
                MessageBox.Show("Something went wrong contact to administrator.", SpineTextMsg, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Returns con once it is open, or null after showing the open error. APISetting_Load
        /// closes the form on null.
        /// </summary>
        private System.Data.OleDb.OleDbConnection ChkConnection()
        {
            try
            {
                // Closing and then reopening resets an open connection. Any other state, such as
                // Connecting or Broken, is returned unchanged.
                if (con.State == ConnectionState.Open ||
                    con.State == ConnectionState.Closed)
                {
                    con.Close();
                    con.Open();
                }
                return con;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, SpineTextMsg, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Clearing con makes later uses of it fail, but APISetting_Load stops right after
                // a null return.
                con = null;
                return null;
            }
        }

        /// <summary>
        /// Header checkbox handler. Sets column 0 of every row to 1 or 0, matching the column's
        /// TrueValue "1" and FalseValue "0".
        /// </summary>
        void ckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (ckBox.Checked)
            {
                for (int i = 0; i < grdMain.Rows.Count; i++)
                {
                    // An int is stored here. grdMain_CellContentClick and btnDelete_Click both
                    // convert the cell value before comparing it, so 1 and "1" are treated the
                    // same.
                    grdMain.Rows[i].Cells[gvChk].Value = 1;

                }
            }
            else
            {
                for (int i = 0; i < grdMain.Rows.Count; i++)
                {

                    grdMain.Rows[i].Cells[gvChk].Value = 0;


                }
            }

        }
      
        /// <summary>
        /// Checks the licence key. Returns false and fills pMsg (and kMsg with the key) when any
        /// check fails. The ValidateVer606 check runs even after an earlier failure, so its message
        /// can overwrite the earlier one.
        /// </summary>
        private bool ValidateKey(ref string pMsg, ref int pDBConnector, ref string kMsg)
        {
            // Any exception thrown by the lock or key objects turns into the generic failure
            // message in the catch.
            try
            {
                string key = string.Empty;
                bool flag = true;
                int pDBType = 0;
                #region "Validate Key"
                // The serial key read here is the one that is validated and, on failure, shown to
                // the user.
                SoftwareLock.SoftwareLock objKey = new SoftwareLock.SoftwareLock();
                SpineEssData.SpineEssData ObjValidateKey = new SpineEssData.SpineEssData();
                pMsg = string.Empty;
                pDBConnector = 0;
                key = objKey.SerialKey;
                //---------------------
                if (System.Convert.ToString(System.Configuration.ConfigurationManager.AppSettings["myDB"] ?? "").Trim() != string.Empty)
                {
                    //DBType = 1,DBConnector
                    pDBType = Convert.ToInt32(Conversion.Val(System.Configuration.ConfigurationManager.AppSettings["myDB"] ?? ""));
                }


                // Set before ValidateAttenAPI runs, so the validation works with the configured
                // connector type.
                ObjValidateKey.InternalDBConnector = pDBType;
                if(!ObjValidateKey.ValidateAttenAPI(key))
                {
                    // This message has one '.' before "Your Key is". APISetting_Load splits on '.'
                    // and shows the part before it and the part after it on two labels.
                    pMsg = "You are not authorize to run this application, Contact your software vendor.Your Key is ";
                    kMsg = key;
                    flag = false;
                    
                }
                else
                {

                    // The connector ID comes from the key data. Zero means none was found, and the
                    // load is refused.
                    pDBConnector = Convert.ToInt32(Conversion.Val(ObjValidateKey.DBConnector + ""));
                    // Val of an empty or non-numeric DBConnector gives 0, which is treated as no
                    // database ID.
                    if (pDBConnector == 0)
                    {
                        pMsg = "Database ID not found.";
                        flag = false;
                    }
                    else
                    {
                        // The global database type is the same connector ID. fillDbFields passes
                        // it to fillColumnSchema when it reads the HR column types.
                        SpineGlobal.GDatabaseType = Convert.ToInt32(Conversion.Val(ObjValidateKey.DBConnector + ""));
                        // Runs before MaxApiInstanceCount is read below.
                        ObjValidateKey.ValidateEssKey(Convert.ToString(key));
                        // The instance limit that btnAdd enforces.
                        hdnValidateAddRows = Convert.ToString(ObjValidateKey.MaxApiInstanceCount); 
                    }
                }


                // This check runs even after a failure above, so its message replaces the earlier
                // one, and kMsg may still hold the key from the first check.
                if (!ObjValidateKey.ValidateVer606())
                {
                    pMsg = "You are not authorize to run this application [Web Version], Contact your software vendor.";
                    flag = false;
                }
                // flag is true only when no check above cleared it.
                return flag;
                #endregion
            }
            catch (Exception)
            {
                // kMsg is not touched here, so the key box shows whatever the caller passed in.
                pMsg = "Can not validate key, Contact your software vendor.";
                return false;
            }
        }

        #endregion

        //------------Labels Events-----------------
        #region"Button"
        private void FillDbType()
        {
            try
            {
                // Database types are bound as strings "1" to "4". Every later type test compares
                // SelectedValue with these same strings.
                DataTable dt = new DataTable();
                dt.Columns.Add("ColName");
                dt.Columns.Add("ColValue");
                // Blank first entry, so validateConnectionDetails can detect that no type was
                // chosen.
                dt.Rows.Add(new object[] { "--Select--", "" });
                dt.Rows.Add(new object[] { "Ms Access", "1" });
                dt.Rows.Add(new object[] { "Sql Server", "2" });
                dt.Rows.Add(new object[] { "Oracle", "3" });
                dt.Rows.Add(new object[] { "My Sql", "4" });
                // DisplayMember and ValueMember are set after DataSource. SelectedValue gives the
                // ColValue of the chosen row.
                drpDbType.DataSource = dt;
                drpDbType.DisplayMember = "ColName";
                drpDbType.ValueMember = "ColValue";


                DataTable dtAttenMode = new DataTable();
                dtAttenMode.Columns.Add("ColName");
                dtAttenMode.Columns.Add("ColValue");
                // Only Daily (1) is offered, although validateSaveData and the edit path also have
                // branches for mode 2.
                dtAttenMode.Rows.Add(new object[] { "Daily", "1" });
                // With a single entry, SelectedValue is "1" from binding onward. fillGrid,
                // GetApiConfig and the edit path all read it.
                drpAttenMode.DataSource = dtAttenMode;
                drpAttenMode.DisplayMember = "ColName";
                drpAttenMode.ValueMember = "ColValue";

                DataTable dtConnActive = new DataTable();
                dtConnActive.Columns.Add("ColName");
                dtConnActive.Columns.Add("ColValue");
                // "1" and "0" match how fillGrid shows ConnActive: "1" gives Active and any other
                // value gives Deactive.
                dtConnActive.Rows.Add(new object[] { "Active", "1"});
                dtConnActive.Rows.Add(new object[] { "Deactive", "0" });
                // drpConnActive.SelectedValue is saved as a byte through Val, so Active becomes 1
                // and Deactive becomes 0.
                drpConnActive.DataSource = dtConnActive;
                drpConnActive.DisplayMember = "ColName";
                drpConnActive.ValueMember = "ColValue";

            }
            catch (Exception)
            { }

        }
        #endregion
        #region"Buttons Events"
        private void btnAdd_Click(object sender, EventArgs e)
        {
            // grdMain holds the listed rows, so the limit counts the rows currently shown, after
            // any filter.
            if(grdMain.Rows.Count >= Convert.ToInt32(Conversion.Val(hdnValidateAddRows)))
            {
                // Val of an empty or non-numeric limit is 0. In that case the message reads
                // "Maximum 0" and every add is refused.
                MessageBox.Show("* Maximum " + Convert.ToInt32(Conversion.Val(hdnValidateAddRows ?? "")) + " Configuration settings can be added.", SpineTextMsg, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // A blank number makes btnSave_Click save a new link instead of updating one.
            UserTransNo = String.Empty;
            panel1.Visible = false;
            panel2.Visible = true;
            panel3.Visible = false;
            panel4.Visible = false;
            // Only the connection panel is shown. It is moved to the top because its position in
            // InitializeComponent is lower on the form.
            panel2.Location = new Point(3, 31);

        }

        /// <summary>
        /// Builds a connection string from the fields for the chosen type, unless one was typed in
        /// manually, which takes precedence. It tests the string, then moves to the table and
        /// mapping step.
        /// </summary>
        private void btnConnection_Click(object sender, EventArgs e)
        {
            try
            {
                // connectionString stays empty if no branch below matches the selected type. That
                // case reaches the "not proper" message.
                string connectionString = string.Empty;
                string Msg = string.Empty;
                if (validateConnectionDetails())
                {
                    if (txtConnectionString.Text.Trim() == String.Empty)
                    {
                        // Only .mdb paths are accepted for Access. With no password, the default
                        // admin user is used.
                        if (drpDbType.SelectedValue == "1")//Ms Access
                        {
                            // ToLower lets ".MDB" pass as well. Any other extension stops here
                            // with the invalid-file message.
                            if (txtServerName.Text.ToLower().EndsWith(".mdb"))
                            {
                                if (txtPassword.Text.Trim() == string.Empty)
                                {
                                    // Jet 4.0 is the OLE DB provider for .mdb files. A file with
                                    // no password opens as the default admin user with an empty
                                    // password.
                                    connectionString = "Provider=Microsoft.Jet.OLEDB.4.0;" +
                                  "Data Source=" + txtServerName.Text + ";User Id=admin; Password=;";
                                }
                                else
                                {
                                    connectionString = "Provider=Microsoft.Jet.OLEDB.4.0;" +
                                   "Data Source=" + txtServerName.Text + ";" +
                                   "Jet OLEDB:Database Password=" + txtPassword.Text + ";";
                                }
                            }
                            else
                            {
                                MessageBox.Show("* Invalid database file.", SpineTextMsg, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                return;
                            }
                        }
                        else if (drpDbType.SelectedValue == "2") //Sql Server 2008
                        {
                            // With both user and password blank, Windows integrated security is
                            // used.
                            if (txtUser.Text.Trim() == string.Empty && txtPassword.Text.Trim() == string.Empty)
                            {
                                connectionString = "Provider=SQLOLEDB;" +
                                "Data Source=" + txtServerName.Text + ";" +
                                "persist security info=True;" +
                                "Integrated Security=SSPI;" +
                                "Initial Catalog=" + txtDbName.Text;

                            }
                            else
                            {
                                // SQL login form. The user name and password are placed in the
                                // string exactly as typed.
                                connectionString = "Provider=SQLOLEDB;" +
                                "Data Source=" + txtServerName.Text + ";Password=" +
                                txtPassword.Text + ";" +
                                "User ID=" + txtUser.Text + ";Initial Catalog=" +
                                txtDbName.Text;
                            }
                        }
                        else if (drpDbType.SelectedValue == "3")//Oracle
                        {
                            connectionString = "Provider=MSDAORA.1;Data Source=" +
                            txtServerName.Text + ";" +
                            "Password=" + txtPassword.Text + ";" +
                            "User ID=" + txtUser.Text + ";" +
                            "Persist Security Info=True";
                            // For Oracle, the user name stands in as the database (schema) name.
                            // Later schema lookups and the saved database name use it.
                            txtDbName.Text = txtUser.Text;
                        }
                        else if (drpDbType.SelectedValue == "4")//mysql
                        {
                            // This is not an OLE DB string. GetDbSchema and the edit path read
                            // MySQL links through the WebConnection helpers rather than through
                            // OleDbConnection.
                            connectionString = "server=" + txtServerName.Text + ";" +
                            "Persist Security Info=True;" +
                            "user id=" + txtUser.Text + ";password=" + txtPassword.Text + ";" +
                            "database=" + txtDbName.Text;
                        }
                    }
                    else
                    {
                        // A manual string is used exactly as typed, with no check against the
                        // chosen type. Only the type drop-down decides how the string is read
                        // later.
                        connectionString = txtConnectionString.Text.Trim();
                        if (drpDbType.SelectedValue == "3")
                        {
                            txtDbName.Text = txtUser.Text;
                        }
                    }
                    //------------------
                    if (connectionString.Trim() != String.Empty)
                    {
                        // The limit matches the stored column size implied by the message. Longer
                        // strings cannot be saved.
                        if (connectionString.Length > 400)
                        {
                            MessageBox.Show("* Connection length is too long to store.",SpineTextMsg,MessageBoxButtons.OK,MessageBoxIcon.Information);
                            return;
                        }
                        //--------------
                        DataTable dtTemp = new DataTable();
                        // The tester takes the encoded form of the connection string. On success,
                        // lblDispConnStr keeps the plain string, and later schema reads and the
                        // save use that label.
                        if (WebConnection.SpineGlobal.TestDbConn(SpineCommon.GlobalFunctions.ServerEncodeData(connectionString), ref Msg, ref dtTemp, true, Convert.ToInt32(drpDbType.SelectedValue)))                        
                        {
                        // This text is replaced by "Connection successful." once fillDbTables
                        // returns.
                        lblConnection.Text = "Please wait.....";
                        panel1.Visible = false;
                        panel2.Visible = false;

                        // panel3 (table and mapping) sits at the top, and panel4 (flag, key and
                        // save) sits below it at y 465.
                        panel3.Location = new Point(3, 31);
                        panel4.Location = new Point(3, 465);
                        panel3.Visible = true;
                        panel4.Visible = true;
                        // Must be set before fillDbTables. GetDbSchema reads the connection string
                        // from this label, not from the text boxes.
                        lblDispConnStr.Text = connectionString;
                        // Lists the source tables and, when some are found, fills the column
                        // drop-downs and mapping grid for the first table.
                        fillDbTables(Convert.ToInt32(drpDbType.SelectedValue));

                        lblConnection.Visible = true;
                        lblStep1.Visible = true;
                        lblStep2.Visible = true;
                        lblStep3.Visible = true;
                        lblDispConnStr.Visible = true;
                        lblConnection.Text = "Connection successful.";

                     }
                        else
                        {
                            // Msg holds the tester's reason for the failure. The user stays on the
                            // connection panel.
                            MessageBox.Show(Msg, SpineTextMsg, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }

                    }
                    else
                    {
                        MessageBox.Show("Connection details are not proper.",SpineTextMsg,MessageBoxButtons.OK,MessageBoxIcon.Information );
                    }
                }
            }
            catch (Exception)
            { }
        }
        
        /// <summary>
        /// Turns the mapping grid into two stored queries. One is the read query: SELECT src AS
        /// src_&lt;dest&gt;, ... FROM table WHERE flag=0 [ORDER BY date, time]. The other is the
        /// mark-as-done query: UPDATE table SET flag=1, ErrMsg='' WHERE key=?. The edit path parses
        /// both back by position and by keyword, so their shape must stay as built here.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                if (validateSaveData())
                {
                    // Holds the source expression for the current mapping row: a column name, a
                    // quoted constant, or 0 when the row is unmapped.
                    string SrcSelField = string.Empty;
                    string Msg = string.Empty;
                    System.Text.StringBuilder SrcField = new StringBuilder();
                    System.Text.StringBuilder SelQueryStr = new StringBuilder();
                    System.Text.StringBuilder UpQueryStr = new StringBuilder();
                    System.Text.StringBuilder UserKeyField = new StringBuilder();
                    System.Text.StringBuilder OrderByStr = new StringBuilder();

                    // The select items are appended in grid row order. The edit path puts them
                    // back into the rows by this same index.
                    for (int i = 0; i < GridView2.Rows.Count; i++)
                    {
                        // An unmapped row becomes the literal 0. This keeps one select item per
                        // grid row, so the edit path can map the items back to rows by index.
                        SrcSelField = (GridView2.Rows[i].Cells[gv2SrcField].Value == null || GridView2.Rows[i].Cells[gv2SrcField].Value.ToString() == "") ? "0" : GridView2.Rows[i].Cells[gv2SrcField].Value.ToString();
                        //----------------------------
                        if (SrcSelField == "I~Spine")
                        {
                            SrcSelField = "'I'";
                        }
                        else if (SrcSelField == "O~Spine")
                        {
                            SrcSelField = "'O'";
                        }
                        else if (SrcSelField == "Z~Spine")
                        {
                            SrcSelField = "'Z'";
                        }
                        //----------------------------
                        if (SrcSelField != null)
                        {
                            // A comma goes before every item except the first, with no space after
                            // it. The edit path splits the list on commas alone.
                            if (SelQueryStr.Length > 0)
                            {
                                SelQueryStr.Append(",");
                            }
                            // Unmapped code and text fields get an empty string instead of 0.
                            if ((GridView2.Rows[i].Cells[gv2DestField].Value.ToString().ToLower().Trim() == "emp_code" || GridView2.Rows[i].Cells[gv2DestField].Value.ToString().ToLower().Trim() == "usermacname" || GridView2.Rows[i].Cells[gv2DestField].Value.ToString().ToLower().Trim() == "loginsysuser") && SrcSelField == "0")
                            {
                                SelQueryStr.Append("''");
                            }
                            else
                            {
                                SelQueryStr.Append(SrcSelField);
                            }
                            
                            // The src_ alias carries the destination field name. For example, an
                            // Emp mapping gives "Emp AS src_emp_code". When editing, the third
                            // word of the item is compared with src_bodytemp.
                            SelQueryStr.Append(@" AS src_");
                            // The destination name is used with its grid casing, so "Dt" gives
                            // "PDate AS src_Dt" when the date is mapped to PDate.
                            SelQueryStr.Append(GridView2.Rows[i].Cells[gv2DestField].Value);

                            // Rows are ordered by the mapped date column, then the time column. If
                            // both map to the same source column, it is listed only once. An
                            // unmapped date gives "ORDER BY 0".
                            if (GridView2.Rows[i].Cells[gv2DestField].Value.ToString().ToLower() == "dt" || GridView2.Rows[i].Cells[gv2DestField].Value.ToString().ToLower() == "entry_time")
                            {
                                if (OrderByStr.Length > 0)
                                {
                                    if (OrderByStr.ToString().Trim().ToLower() == (SrcSelField ?? "").Trim().ToLower())
                                    {
                                        // continue skips only the ORDER BY append for this row.
                                        // Its select item was already added above.
                                        continue;
                                    }
                                    OrderByStr.Append(",");
                                }
                                // Example: Dt mapped to PDate and Entry_Time mapped to PTime give
                                // "PDate,PTime". Both mapped to Stamp give just "Stamp".
                                OrderByStr.Append(SrcSelField);
                            }
                        }
                    }

                    string SrcFldType = string.Empty;
                    string FldSize = string.Empty;
                    // This instance is used only for the flag column type read below. Another
                    // instance is made before the save.
                    objAttenInfo = new DailyAttenInfo(conString);
                    // Reads the type of the chosen flag column, so it can be compared as '0' or
                    // '1' for strings and as 0 or 1 otherwise.
                    objAttenInfo.getColumnSchema(lblDispConnStr.Text.Trim(),
                        drpSourceTable.SelectedValue.ToString(), drpSrcUpdateFieldSelect.SelectedValue.ToString(),
                        ref  SrcFldType, ref  FldSize, Convert.ToInt32(drpDbType.SelectedValue));

                    if (SelQueryStr.Length > 0)
                    {
                        // Example: with srno→Id, emp_code→Emp, Dt→PDate, Entry_Time→PTime,
                        // In_Out→I~Spine, the other rows unmapped, table Punch and a numeric flag
                        // Done, the query is "SELECT Id AS src_srno,Emp AS src_emp_code,0 AS
                        // src_ticket_no,PDate AS src_Dt,PTime AS src_Entry_Time,'I' AS
                        // src_In_Out,'' AS src_UserMacName,'' AS src_LoginSysUser FROM Punch WHERE
                        // Done=0  ORDER BY PDate,PTime ".
                        SrcField.Append("SELECT ");
                        SrcField.Append(SelQueryStr.ToString());
                        SrcField.Append(" FROM ");
                        SrcField.Append(drpSourceTable.SelectedValue);
                        SrcField.Append(" WHERE ");

                        SrcField.Append(drpSrcUpdateFieldSelect.SelectedValue);
                        // The schema read gives a .NET type name. Only an exact "System.String"
                        // gets the quoted '0'. Any other value, including an empty one from a
                        // failed read, gives the unquoted 0.
                        if (SrcFldType == "System.String")
                        {
                            SrcField.Append("='0' ");
                        }
                        else
                        {
                            SrcField.Append("=0 ");
                        }
                        if (OrderByStr.Length > 0)
                        {
                            SrcField.Append(" ORDER BY ");
                            SrcField.Append(OrderByStr.ToString());
                            SrcField.Append(" ");
                        }
                    }



                    // Example for the same link: "UPDATE Punch SET Done=1  , ErrMsg=''  WHERE Id=?
                    // ". The edit path finds the flag column between "SET" and "=1" and the key
                    // column between "WHERE" and "=?".
                    UpQueryStr.Append("UPDATE ");
                    UpQueryStr.Append(drpSourceTable.SelectedValue);
                    UpQueryStr.Append(" SET ");

                    UpQueryStr.Append(drpSrcUpdateFieldSelect.SelectedValue);
                    if (SrcFldType == "System.String")
                    {
                        // The quoted form must stay exactly '1'. The edit path searches for "='1'"
                        // when it finds no "=1".
                        UpQueryStr.Append("='1' ");
                    }
                    else
                    {
                        UpQueryStr.Append("=1 ");
                    }
                    // The mark-as-done query clears the error field: the user-defined one when
                    // chosen, else ErrMsg.
                    UpQueryStr.Append(" , ");
                    UpQueryStr.Append(chkUserDefinedErrField.Checked ? drpSrcUpdateErrFieldSelect.SelectedValue : "ErrMsg");
                    UpQueryStr.Append("='' ");
                    //===============================================================
                    UpQueryStr.Append(" WHERE ");
                    UpQueryStr.Append(drpSrcUpdateKeyFieldSelect1.SelectedValue);
                    // "?" is the positional OLE DB placeholder for the key value of each record.
                    UpQueryStr.Append("=? ");

                    //===============================================================
                    if (SrcField.Length > 2000)
                    {
                        MessageBox.Show("* Select Query length is too long to store", SpineTextMsg, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                    if (UpQueryStr.Length > 2000)
                    {
                        MessageBox.Show("* Update Query length is too long to store", SpineTextMsg, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                    // Table, error field and database names are each limited to 50 characters
                    // before saving.
                    if (drpSourceTable.SelectedValue.ToString().Length > 50)
                    {
                        MessageBox.Show("* Source Table length is too long to store", SpineTextMsg, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                    if (UserKeyField.Length > 20)
                    {
                        MessageBox.Show("* Key Field length is too long to store", SpineTextMsg, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                    if (chkUserDefinedErrField.Checked)
                    {
                        if (drpSrcUpdateErrFieldSelect.SelectedValue.ToString().Length > 50)
                        {
                            MessageBox.Show("* User defined error field length is too long to store", SpineTextMsg, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return;
                        }
                    }
                    //----------------check len of UserKeyField
                    objAttenInfo = new DailyAttenInfo(conString);
                    // Passed only because GetDbSchema takes a table by ref. A "DBName" request
                    // fills DBName, not this table.
                    DataTable dt = new DataTable();
                    // Gets the database name for the link. For Access it falls back to the file
                    // name in the path, and for Oracle it uses the user name.
                    GetDbSchema(lblDispConnStr.Text, "DBName", ref dt, ref DBName,Convert.ToInt32( Conversion.Val( drpDbType.SelectedValue) ));
                    if (drpDbType.SelectedValue == "1")
	                {
                        if (DBName.Trim() == string.Empty)
                        {
                            // For example, C:\data\punch.mdb gives "punch". The forward slash is
                            // tried when no backslash is found.
                            var fileName = getSubStrBetween(txtServerName.Text, "\\", ".mdb");
                            DBName = (fileName == string.Empty ? getSubStrBetween(txtServerName.Text, "/", ".mdb") : fileName);
                        }
                    }

                    if (drpDbType.SelectedValue == "3")
                    {
                        // For Oracle, btnConnection_Click or the edit path has already copied the
                        // user name into txtDbName.
                        DBName = txtDbName.Text;
                    }
                    if (DBName.Length > 50)
                    {
                        MessageBox.Show("* Database name length is too long to store", SpineTextMsg, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                        // UserTransNo is empty for a new link (Val gives 0) and holds the selected
                        // link's number after an edit.
                        objAttenInfo.UserTransNo = Convert.ToInt32(Conversion.Val(UserTransNo));
                        objAttenInfo.UserDbName = DBName.Trim();
                        // The database type and the mode and active values below are stored as
                        // bytes, which Val turns from the drop-down strings.
                        objAttenInfo.UserDbType = Convert.ToByte(Conversion.Val(drpDbType.SelectedValue));

                        objAttenInfo.UserTabName = Convert.ToString(drpSourceTable.SelectedValue).Trim();
                        // The plain connection string is stored. fillGrid later uses it to count
                        // pending rows, and the edit path uses it to reconnect.
                        objAttenInfo.UserConnStr = lblDispConnStr.Text.Trim();
                        objAttenInfo.SelQueryStr = SrcField.ToString();
                        objAttenInfo.UpQueryStr = UpQueryStr.ToString();
                        // The key field is passed to saveApiConfig separately, so it is not stored
                        // here.
                        objAttenInfo.UserKeyField = string.Empty;
                        objAttenInfo.AttenMode = Convert.ToByte(Conversion.Val(drpAttenMode.SelectedValue));
                        objAttenInfo.ConnActive = Convert.ToByte(Conversion.Val(drpConnActive.SelectedValue));
                        if (chkUserDefinedErrField.Checked)
                        {
                            objAttenInfo.IsUserDefinedErrField = true;
                            // The chosen error column is stored alongside the flag, so the edit
                            // path can tick the checkbox and select the column again.
                            objAttenInfo.UserErrField = Convert.ToString(drpSrcUpdateErrFieldSelect.SelectedValue);
                        }
                        else
                        {
                            // The default name matches the column that the update query clears
                            // when no user-defined field is chosen.
                            objAttenInfo.UserErrField = "ErrMsg";
                            objAttenInfo.IsUserDefinedErrField = false;
                        }

                        if (objAttenInfo.saveApiConfig(drpSrcUpdateKeyFieldSelect1.SelectedValue.ToString(), ref Msg))
                    {
                        // A save can succeed and still return a message, which is shown as a
                        // warning before the list is refreshed.
                        if (Msg != "")
                        {
                            MessageBox.Show(Msg, SpineTextMsg, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        // flashFlag = true keeps fillGrid from resetting the progress bar range on
                        // later refreshes.
                        flashFlag = true;
                        fillGrid();
                        MessageBox.Show("Record save successfully...", SpineTextMsg, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        // Back to the list view at its compact size, with only panel1 visible.
                        Size = new Size(676, 376);
                        panel1.Visible = true;
                        panel2.Visible = false;
                        panel3.Visible = false;
                        panel4.Visible = false;
                    }
                    else
                    {
                        // The mapping panels stay open, so the user can change the entries and try
                        // again.
                        MessageBox.Show("Details not saved.", SpineTextMsg, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
            catch (Exception)
            { 
                MessageBox.Show("Something went wrong contact to administrator.", SpineTextMsg, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Restores the list view and clears the connection inputs, so the next add starts with
            // blank fields.
            Size = new Size(676, 376);
            panel1.Visible = true;
            panel2.Visible = false;
            panel3.Visible = false;
            panel4.Visible = false;

            EmptyFields();

            // Unchecking the header box raises ckBox_CheckedChanged only if it was checked. When
            // it runs, it clears column 0 of every row.
            ckBox.Checked = false;
            // The step labels and connection label are hidden until the next successful test or
            // edit shows them again.
            lblConnection.Visible = false;
            lblStep1.Visible = false;
            lblStep2.Visible = false;
            lblStep3.Visible = false;
            lblDispConnStr.Visible = false;
        }

        /// <summary>
        /// Clears the connection inputs and the mapping grid before an add or an edit.
        /// </summary>
        protected void EmptyFields()
        {
            // Index 0 is "--Select--", whose empty value makes validateConnectionDetails ask for a
            // type. The change also runs drpDbType_SelectedIndexChanged, which resets the server
            // label.
            drpDbType.SelectedIndex = 0;
            txtDbName.Text = string.Empty;
            txtUser.Text = string.Empty;
            txtPassword.Text = string.Empty;
            txtServerName.Text = string.Empty;
            txtConnectionString.Text = string.Empty;
            // Index 0 is Active.
            drpConnActive.SelectedIndex = 0;
            // Unchecking the box disables the error-field drop-down through
            // chkUserDefinedErrField_CheckedChanged.
            chkUserDefinedErrField.Checked = false;
            GridView2.DataSource = null;
        }

        /// <summary>
        /// Returns false after showing the first missing-input message, in the order of the checks.
        /// Oracle and MySQL need a user, MySQL needs a password, and Access needs a path.
        /// </summary>
        private bool validateConnectionDetails()
        {
            bool flag = true;

            // The empty value comes from the "--Select--" entry that FillDbType adds first.
            if (drpDbType.SelectedValue == string.Empty)
            {
                MessageBox.Show("* Please select Database type",SpineTextMsg,MessageBoxButtons.OK,MessageBoxIcon.Information);
                flag = false;
            }
            else if( txtServerName.Text.Trim()     == String.Empty && txtConnectionString.Text.Trim() == String.Empty )
            {
                MessageBox.Show( (drpDbType.SelectedValue == "1" ? "* Database Path" : "* Server name") + " can not be blank",SpineTextMsg,MessageBoxButtons.OK,MessageBoxIcon.Information);
                flag = false;
            }
            else if(  txtUser.Text.Trim()          == String.Empty && ( drpDbType.SelectedValue == "3" || drpDbType.SelectedValue == "4" ))
            {
                MessageBox.Show("* User name can not be blank" + (drpDbType.SelectedValue == "3"?", (* User name is Compulsory required for Oracle)": ""),SpineTextMsg,MessageBoxButtons.OK,MessageBoxIcon.Information);
                flag = false;
            }
            else if (txtServerName.Text.Trim() == String.Empty && drpDbType.SelectedValue == "1")
            {
                MessageBox.Show("* Database Path required for Ms Access", SpineTextMsg, MessageBoxButtons.OK, MessageBoxIcon.Information);
                flag = false;
            }
            else if (txtPassword.Text.Trim() == string.Empty && drpDbType.SelectedValue == "4")
            {
                MessageBox.Show("* Password can not be blank", SpineTextMsg, MessageBoxButtons.OK, MessageBoxIcon.Information);
                flag = false;
            }
        

            return flag;
        }

        /// <summary>
        /// Lists the source tables and then fills the column lists. When selectedValue is given, as
        /// on edit, that table is selected again. If no tables are found, the drop-downs keep their
        /// earlier contents.
        /// </summary>
        private void fillDbTables(int dbType, string selectedValue = "")
        {
            try
            {



                DataTable dt = new DataTable();
                // Reads from lblDispConnStr, so callers must set that label to the plain
                // connection string first.
                GetDbSchema(lblDispConnStr.Text, "Table", ref dt, ref DBName, dbType);
                // Unbinding first lets the list be cleared before the new table list is bound.
                drpSourceTable.DataSource = null;
                if (dt != null)
                {

                    if (dt.Rows.Count > 0)
                    {
                        drpSourceTable.Items.Clear();
                        // Binding and setting SelectedValue can raise
                        // drpSourceTable_SelectedIndexChanged, which also calls fillDbFields. The
                        // explicit call below makes sure the lists match the final selection.
                        drpSourceTable.DataSource = dt;
                        drpSourceTable.DisplayMember = "Table_Name";
                        drpSourceTable.ValueMember = "Table_Name";
                        if (selectedValue.Trim() != string.Empty)
                        {
                            // On edit this reselects the saved table. If the table is gone, the
                            // first table stays selected.
                            drpSourceTable.SelectedValue = selectedValue;
                        }
                        // Runs only when tables were found. Otherwise the column lists and mapping
                        // grid keep their earlier contents.
                        fillDbFields(dbType);
                    }
                   

                }
            }
            catch (Exception)
            {
                MessageBox.Show("Something went wrong contact to administrator.", SpineTextMsg, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

 
        /// <summary>
        /// Returns the table list, the column list or the database name of the source, depending on
        /// reqFor. Types 1 to 3 are read through OLE DB schema calls, and MySQL (4) through the
        /// WebConnection helper. On any error, dt is null.
        /// </summary>
        private void GetDbSchema(string ConnStr, string reqFor, ref DataTable dt, ref string DBName, int dbType)
        {
            // The DBName parameter hides the field of the same name. Callers pass the field by
            // ref, so a "DBName" request writes the field.
            try
            {
                switch (dbType)
                {
                    case 2: //Sql Server
                    case 3: //Oracle
                    case 1: //Ms Access
                        //---
                        using (System.Data.OleDb.OleDbConnection cn = new System.Data.OleDb.OleDbConnection(ConnStr))
                        {
                            // A failed open jumps to the catch, which sets dt to null for the
                            // caller.
                            cn.Open();
                            if (reqFor == "Table")
                            {
                                // The Oracle lookup uses the user name (txtDbName) as the schema
                                // restriction. The other types are not limited by schema.
                                if (drpDbType.SelectedValue == "3")//Oracle
                                {
                                    // The restriction order is catalog, schema, table name, table
                                    // type. Only the schema and type are fixed here.
                                    dt = cn.GetSchema("Tables", new String[] { null, txtDbName.Text, null, "Table" });
                                }
                                else
                                {
                                    dt = cn.GetSchema("Tables", new String[] { null, null, null, "Table" });
                                }
                                dt.DefaultView.Sort = "Table_Name asc";
                                // Distinct table names, sorted by name.
                                dt = dt.DefaultView.ToTable(true, new String[] { "Table_Name" });
                            }
                            else if (reqFor == "Column")
                            {
                                if (drpDbType.SelectedValue == "3")//Oracle
                                {
                                    // The Columns restrictions are catalog, schema and table. The
                                    // table is the one currently selected in drpSourceTable.
                                    dt = cn.GetOleDbSchemaTable(System.Data.OleDb.OleDbSchemaGuid.Columns, new Object[] { null, txtDbName.Text, drpSourceTable.SelectedValue.ToString() });
                                }
                                else
                                {
                                    dt = cn.GetOleDbSchemaTable(System.Data.OleDb.OleDbSchemaGuid.Columns, new Object[] { null, null, drpSourceTable.SelectedValue.ToString() });
                                }
                                dt.DefaultView.Sort = "Column_name asc";
                                // DataTable column lookup ignores case, so "Column_name" finds the
                                // provider's upper-case COLUMN_NAME column.
                                dt = dt.DefaultView.ToTable(true, new String[] { "Column_name" });
                            }
                            else if (reqFor == "DBName")
                            {
                                // This is the database name the provider reports. For Access it
                                // can be empty, and btnSave_Click then falls back to the file
                                // name.
                                DBName = cn.Database;
                            }
                            cn.Close();
                        }
                        break;
                    //-----------
                    case 4: //My Sql
                        string Msg = string.Empty;
                        //----A.
                        if (reqFor == "Table")
                        {
                            // dt receives whatever the tester returns. fillDbTables then binds it
                            // by its Table_Name column.
                            WebConnection.SpineGlobal.TestDbConn( SpineCommon.GlobalFunctions.ServerEncodeData(  ConnStr), ref Msg, ref dt,true, dbType);
                        }
                            //----B.
                        else if (reqFor == "Column")
                        {
                            // For MySQL, the request is passed in Msg as "columnschema|<table>".
                            Msg = "columnschema|" + drpSourceTable.SelectedValue;
                            WebConnection.SpineGlobal.TestDbConn(SpineCommon.GlobalFunctions.ServerEncodeData(ConnStr), ref Msg, ref dt, false, dbType);
                        }      
                            //----C.
                        else if (reqFor == "DBName")
                        {
                            // The name is read from the plain MySQL string through the
                            // WebConnection helper.
                            DBName = WebConnection.SpineGlobal.GetDataBaseNameFromConnectionString(ConnStr, dbType);
                        }

                        break;
                    //-------------
                    default:
                        // Any other type leaves dt and DBName as they were passed in.
                        break;
                }

            }
            catch (Exception)
            {
                dt = null;
            }
        }

        /// <summary>
        /// Fills the three key/flag/error drop-downs and rebuilds the mapping grid rows for the
        /// selected table. It runs again each time the source table changes.
        /// </summary>
        private void fillDbFields(int dbType)
        {
            try
            {
                // On failure dtFields becomes null. The Copy below then throws, and the catch
                // shows the generic message with the earlier lists left in place.
                GetDbSchema(lblDispConnStr.Text, "Column", ref dtFields, ref DBName, dbType);
                // The copies are taken before the blank row is added to dtFields. The flag and key
                // lists get their own blank first entry, but the error-field list (dtErrFields) has
                // none.
                DataTable dtFlagFields = dtFields.Copy();
                DataTable dtKeyFields = dtFields.Copy();
                DataTable dtErrFields = dtFields.Copy();
                DataRow dr = null;

                // The blank first row lets a mapping cell be set back to empty, which
                // validateSaveData and btnSave_Click treat as unmapped.
                dr = dtFields.NewRow();
                dr["Column_name"] = "";
                dtFields.Rows.InsertAt(dr, 0);
                //----------------------------
                dr = dtFlagFields.NewRow();
                dr["Column_name"] = "";
                dtFlagFields.Rows.InsertAt(dr, 0);
                //------------
                dr = dtKeyFields.NewRow();
                dr["Column_name"] = "";
                dtKeyFields.Rows.InsertAt(dr, 0);
                //----------------------------
                drpSrcUpdateFieldSelect.DataSource = dtFlagFields;
                drpSrcUpdateFieldSelect.DisplayMember = "Column_name";
                drpSrcUpdateFieldSelect.ValueMember = "Column_name";
                // Index 0 is the blank entry, so the flag and key fields must be chosen again
                // after every table change.
                drpSrcUpdateFieldSelect.SelectedIndex = 0;
                //----------------------------
                drpSrcUpdateKeyFieldSelect1.DataSource = dtKeyFields;
                drpSrcUpdateKeyFieldSelect1.DisplayMember = "Column_name";
                drpSrcUpdateKeyFieldSelect1.ValueMember = "Column_name";
                drpSrcUpdateKeyFieldSelect1.SelectedIndex = 0;
                //----------------------------
                drpSrcUpdateErrFieldSelect.DataSource = dtErrFields;
                drpSrcUpdateErrFieldSelect.DisplayMember = "Column_name";
                drpSrcUpdateErrFieldSelect.ValueMember = "Column_name";
                //----------1.---------

                DataTable dtDestFields = new DataTable();
                dtDestFields.Columns.Add("DestFieldDisp");
                dtDestFields.Columns.Add("DestField");
                dtDestFields.Columns.Add("DestFieldDataType");
                dtDestFields.Columns.Add("DestFieldSize");
                DataRow Row = null;

                //------------------------------------
                Row = dtDestFields.NewRow();
                Row["DestFieldDisp"] = @"Sr No. (Select Unique Primary key field)";
                Row["DestField"] = @"srno";
                // The type and size come from the HR database column. Both stay empty when that
                // lookup gives nothing.
                fillColumnSchema(Row, "Attendence", "srno", SpineGlobal.GDatabaseType);
                dtDestFields.Rows.Add(Row);
                //------------------------------------
                Row = dtDestFields.NewRow();
                Row["DestFieldDisp"] = @"Employee Code";
                Row["DestField"] = @"emp_code";
                fillColumnSchema(Row, "Attendence", "emp_code", SpineGlobal.GDatabaseType);
                dtDestFields.Rows.Add(Row);
                //------------------------------------
                Row = dtDestFields.NewRow();
                Row["DestFieldDisp"] = @"Ticket No";
                Row["DestField"] = @"ticket_no";
                // Ticket No is looked up in the empinfo table. The other destination fields come
                // from Attendence.
                fillColumnSchema(Row, "empinfo", "ticket_no", SpineGlobal.GDatabaseType);
                dtDestFields.Rows.Add(Row);
                //------------------------------------
                Row = dtDestFields.NewRow();
                Row["DestFieldDisp"] = @"Entry Date";
                Row["DestField"] = @"Dt";
                fillColumnSchema(Row, "Attendence", "Dt", SpineGlobal.GDatabaseType);
                dtDestFields.Rows.Add(Row);
                //------------------------------------
                Row = dtDestFields.NewRow();
                Row["DestFieldDisp"] = @"Entry Time";
                Row["DestField"] = @"Entry_Time";
                fillColumnSchema(Row, "Attendence", "Entry_Time", SpineGlobal.GDatabaseType);
                dtDestFields.Rows.Add(Row);
                //------------------------------------
                Row = dtDestFields.NewRow();
                Row["DestFieldDisp"] = @"In Out Flag";
                Row["DestField"] = @"In_Out";
                fillColumnSchema(Row, "Attendence", "In_Out", SpineGlobal.GDatabaseType);
                dtDestFields.Rows.Add(Row);
                //------------------------------------
                Row = dtDestFields.NewRow();
                Row["DestFieldDisp"] = @"Location";
                Row["DestField"] = @"UserMacName";
                fillColumnSchema(Row, "Attendence", "UserMacName", SpineGlobal.GDatabaseType);
                dtDestFields.Rows.Add(Row);
                //------------------------------------
                Row = dtDestFields.NewRow();
                Row["DestFieldDisp"] = @"UpdateUID";
                Row["DestField"] = @"LoginSysUser";
                fillColumnSchema(Row, "Attendence", "LoginSysUser", SpineGlobal.GDatabaseType);
                dtDestFields.Rows.Add(Row);
                //------------------------------------
                if(CaptureBodyTemp)
                {
                    Row = dtDestFields.NewRow();
                    Row["DestFieldDisp"] = @"Body Temperature";
                    Row["DestField"] = @"BodyTemp";
                    fillColumnSchema(Row, "Attendence", "BodyTemp", SpineGlobal.GDatabaseType);
                    dtDestFields.Rows.Add(Row);
                }

                if (dtDestFields.Rows.Count > 0)
                {
                    // Rows are added by hand instead of by binding, and the grid does not let the
                    // user add rows, so row i always matches dtDestFields row i.
                    GridView2.Rows.Clear();
                    for (int i = 0; i < dtDestFields.Rows.Count; i++)
                    {
                        GridView2.Rows.Add();
                        GridView2.Rows[i].Cells[gv2DestFieldDisp].Value = dtDestFields.Rows[i]["DestFieldDisp"] + "";
                        GridView2.Rows[i].Cells[gv2DestField].Value = dtDestFields.Rows[i]["DestField"] + "";
                        GridView2.Rows[i].Cells[gv2DestFieldDataType].Value = dtDestFields.Rows[i]["DestFieldDataType"] + "";
                        GridView2.Rows[i].Cells[gv2DestFieldSize].Value = dtDestFields.Rows[i]["DestFieldSize"] + "";
                    }
                    foreach (DataGridViewRow gr in GridView2.Rows)
                    {
                        // Each source cell gets its own data source, so the In Out row can offer
                        // more choices than the rest.
                        DataGridViewComboBoxCell ddlOpt = (DataGridViewComboBoxCell)gr.Cells[gv2SrcField];
                        // Only the In Out row gets the three constant pseudo-columns in addition
                        // to the real source columns.
                        if (gr.Cells[gv2DestFieldDisp].Value == "In Out Flag")
                        {
                            DataTable dtTemp = new DataTable();
                            // A copy is used so the three pseudo-columns appear only in the In Out
                            // row's list and not in dtFields.
                            dtTemp = dtFields.Copy();
                            DataRow rowTemp = null;
                            rowTemp = dtTemp.NewRow();
                            rowTemp["Column_name"] = "I~Spine";
                            dtTemp.Rows.Add(rowTemp);
                            rowTemp = dtTemp.NewRow();
                            rowTemp["Column_name"] = "O~Spine";
                            dtTemp.Rows.Add(rowTemp);
                            rowTemp = dtTemp.NewRow();
                            rowTemp["Column_name"] = "Z~Spine";
                            dtTemp.Rows.Add(rowTemp);
                            ddlOpt.DataSource = dtTemp;
                        }
                        else
                        {
                            // All other rows share dtFields, including its blank first row.
                            ddlOpt.DataSource = dtFields;
                        }

                        ddlOpt.DisplayMember = "Column_name";
                        ddlOpt.ValueMember = "Column_name";
                    }

                }

            }
            catch (Exception)
            {
                MessageBox.Show("Something went wrong contact to administrator.", SpineTextMsg, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        //------------------------------------------------
        private void fillColumnSchema(DataRow dr, string pTable, string pColumn, int dbType)
        {
            try
            {
                string columnDetails = string.Empty;
                string[] arrDetail = null;
                // conString is the encoded HR connection string, which getColumnsDatatype decodes
                // before the lookup.
                columnDetails = getColumnsDatatype(conString, pTable, pColumn, dbType);
                if (columnDetails.Trim() != string.Empty)
                {
                    arrDetail = columnDetails.Split('|');
                    // getColumnsDatatype returns either an empty string or "type|size", so a
                    // non-empty result always has both parts.
                    if (arrDetail.Length > 0)
                    {
                        dr["DestFieldDataType"] = arrDetail[0];
                        dr["DestFieldSize"] = arrDetail[1];
                    }
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Something went wrong contact to administrator.", SpineTextMsg, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Returns "type|size" for an HR table column, or an empty string if either part is missing
        /// or the lookup fails.
        /// </summary>
        public static string getColumnsDatatype(string pConnStr, string pTableName, string pColumnName, int dbType )
        {
            try
            {
                string Col_DataType = string.Empty;
                string Col_Size = string.Empty;
                // The helper is built on the static HR connection string, while the lookup itself
                // uses the decoded pConnStr.
                DailyAttenInfo objAttenInfo = new DailyAttenInfo(conString);
                objAttenInfo.getColumnSchema( SpineCommon.GlobalFunctions.ServerDecodeData( pConnStr), pTableName, pColumnName, ref Col_DataType, ref Col_Size, dbType);
                // Both the type and the size must be present. Otherwise the caller gets an empty
                // string and leaves the destination row's type and size blank.
                if (Col_DataType.Trim() != string.Empty && Col_Size.Trim() != string.Empty)
                {
                    return Col_DataType + "|" + Col_Size;
                }
                else
                {
                    return string.Empty;
                }
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Reloads grdMain from ApiConfig, applies the filter panel, and counts each link's pending
        /// records by running its read query as a count.
        /// </summary>
        public void fillGrid()
        {
            try
            {
                DailyAttenInfo objAttenInfo = new DailyAttenInfo(conString);

                // Reads the links for the mode in drpAttenMode (Daily, "1") over con, which must
                // already be open.
                DataTable dt = GetApiConfig(Convert.ToInt32(drpAttenMode.SelectedValue), con);

                DataView dv = new DataView(dt);
                if (dv.Count > 0)
                {

                    // The filter applies only to the rows loaded here. The list itself is always
                    // read again in full from ApiConfig.
                    if (txtSearch.Text.Trim() != string.Empty)
                    {
                        // cboFields holds the ApiConfig column names that btnFilter_Click binds.
                        // Its value becomes the left side of the row filter.
                        if (cboFields.SelectedValue == "LastAccessDt")
                        {
                            if (Information.IsDate(txtSearch.Text))
                            {
                                // Dates in a DataView filter go between # marks. Any text that is
                                // not a date clears the filter.
                                dv.RowFilter = cboFields.SelectedValue + " = #" + txtSearch.Text + "#";
                            }
                            else { dv.RowFilter = ""; }

                        }
                        else if (cboFields.SelectedValue == "UserDbType")
                        {
                            // Database type is stored as a code, so the typed type name is turned
                            // into its code before filtering.
                            if (txtSearch.Text.Trim() == "Ms Access")
                            {
                                dv.RowFilter = "Convert( " + cboFields.SelectedValue + ",'System.String') like '" + "1" + "%'";
                            }
                            else if (txtSearch.Text.Trim() == "Sql Server")
                            {
                                dv.RowFilter = "Convert( " + cboFields.SelectedValue + ",'System.String') like '" + "2" + "%'";
                            }
                            else if (txtSearch.Text.Trim() == "Oracle")
                            {
                                dv.RowFilter = "Convert( " + cboFields.SelectedValue + ",'System.String') like '" + "3" + "%'";
                            }
                            else if (txtSearch.Text.Trim() == "My Sql")
                            {
                                dv.RowFilter = "Convert( " + cboFields.SelectedValue + ",'System.String') like '" + "4" + "%'";
                            }
                            else
                            {
                                // Text that is not one of the four type names is matched as a
                                // prefix of the stored code. For example, "2" matches Sql Server
                                // links.
                                dv.RowFilter = "Convert( " + cboFields.SelectedValue + ",'System.String') like '" + txtSearch.Text + "%'";
                            }
                        }
                        else
                        {
                            // Prefix match on the column as text. For example, "Emp" on Table name
                            // gives "Convert( UserTabName,'System.String') like 'Emp%'".
                            dv.RowFilter = "Convert( " + cboFields.SelectedValue + ",'System.String') like '" + txtSearch.Text + "%'";
                        }
                    }
                    else
                    {
                        dv.RowFilter = "";
                    }

                    // Grid row i is filled from view row i, so the grid follows the filtered
                    // view's order.
                    grdMain.Rows.Clear();
                    // A new progress form is made on each refresh. Its bar value and timer tick
                    // are driven directly from this loop.
                    FlashScreen fs = new FlashScreen();
                    // The progress bar range is set only until the first save, delete or refresh
                    // sets flashFlag.
                    if (!flashFlag)
                    {
                        fs.pb.Value = 0;
                        fs.pb.Minimum = 0;
                        fs.pb.Maximum = dv.Count;
                    }

                    for (int i = 0; i < dv.Count; i++)
                    {
                        // The bar moves one step per link, reaching dv.Count on the last row.
                        fs.pb.Value = i + 1;
                        fs.timer1_Tick(null, null);
                        //--
                        grdMain.Rows.Add();
                        grdMain.Rows[i].Cells[gvDatabasename].Value = dv[i]["UserDbName"] + "";
                        // Type codes 1 to 4 get display names. Any other code leaves the type cell
                        // empty.
                        if (Convert.ToInt32(dv[i]["UserDbType"] + "") == 1)
                        {
                            grdMain.Rows[i].Cells[gvDatabasetype].Value = "Ms Access    ";
                        }
                        else if (Convert.ToInt32(dv[i]["UserDbType"] + "") == 2)
                        {
                            grdMain.Rows[i].Cells[gvDatabasetype].Value = "Sql Server";
                        }
                        else if (Convert.ToInt32(dv[i]["UserDbType"] + "") == 3)
                        {
                            grdMain.Rows[i].Cells[gvDatabasetype].Value = "Oracle";
                        }
                        else if (Convert.ToInt32(dv[i]["UserDbType"] + "") == 4)
                        {
                            grdMain.Rows[i].Cells[gvDatabasetype].Value = "My Sql";
                        }

                        grdMain.Rows[i].Cells[gvTablename].Value = dv[i]["UserTabName"] + "";
                        grdMain.Rows[i].Cells[gvConnection].Value = dv[i]["UserConnStr"] + "";

                        grdMain.Rows[i].Cells[gvActive].Value = (dv[i]["ConnActive"] + "" == "1" ? "Active" : "Deactive");
                        if (dv[i]["LastAccessDt"] != DBNull.Value)
                        {
                            // 12-hour time with AM or PM. A stored value for 5 March at 14:30
                            // shows as "05-03-… 02:30 PM" in dd-MM-yyyy order.
                            grdMain.Rows[i].Cells[gvLastAccessdate].Value = String.Format("{0:dd-MM-yyyy hh:mm tt}", Convert.ToDateTime(dv[i]["LastAccessDt"] + ""));
                        }
                        else
                        {
                            grdMain.Rows[i].Cells[gvLastAccessdate].Value = "";
                        }
                        // The hidden columns keep the stored values, so edit, report and delete
                        // can work from the grid row without another read.
                        grdMain.Rows[i].Cells[gvUserTransNo].Value = dv[i]["UserTransNo"] + "";
                        UserConnStr = dv[i]["UserConnStr"] + "";
                        grdMain.Rows[i].Cells[gvSelQueryStr].Value = dv[i]["SelQueryStr"] + "";
                        grdMain.Rows[i].Cells[gvUpQueryStr].Value = dv[i]["UpQueryStr"] + "";
                        grdMain.Rows[i].Cells[gvUserKeyField].Value = dv[i]["UserKeyField"] + "";
                        grdMain.Rows[i].Cells[gvAttenMode].Value = dv[i]["AttenMode"] + "";
                        //-------------
                        CountErrMsg = string.Empty;
                        CountQuery = string.Empty;
                        ApiDataCount = 0;
                        // A link with an empty read query leaves CountQuery empty for the count
                        // call.
                        if (grdMain.Rows[i].Cells[gvSelQueryStr].Value.ToString().Trim().Length > 0)
                        {
                            // Builds the count query from the read query. The select list between
                            // SELECT and FROM becomes COUNT(*), and the ORDER BY is dropped. For
                            // example, "SELECT a AS src_x FROM t WHERE f=0 ORDER BY a" becomes
                            // "SELECT COUNT(*) FROM t WHERE f=0".
                            CountQuery = grdMain.Rows[i].Cells[gvSelQueryStr].Value.ToString().Trim().Replace(getSubStrBetween(grdMain.Rows[i].Cells[gvSelQueryStr].Value.ToString().Trim(), "SELECT", "FROM"), " COUNT(*) ");
                            CountQuery = RemoveOrderByClause(CountQuery);

                        }
                        //----------
                        try
                        {
                            // A failure for one link leaves its count at 0, so the rest of the
                            // rows still load. An error message returned here shows the count in
                            // red with the message as its tooltip.
                            ApiDataCount = objAttenInfo.getApiDataCount( grdMain.Rows[i].Cells[gvConnection].Value.ToString().Trim(), CountQuery, ref CountErrMsg, Convert.ToInt32(dv[i]["UserDbType"]));
                        }
                        catch (Exception)
                        {
                        }
                        // A failed count still shows 0. The red colour and tooltip set below are
                        // the only sign that the count failed.
                        grdMain.Rows[i].Cells[gvPendingrecord].Value = ApiDataCount;
                        if (CountErrMsg.Trim() != string.Empty)
                        {
                            grdMain.Rows[i].Cells[gvPendingrecord].Style.ForeColor = Color.Red;
                            grdMain.Rows[i].Cells[gvPendingrecord].ToolTipText = CountErrMsg;
                        }
                    }
                    grdMain.Visible = true;
                }
                else
                {
                    // With no links at all, the grid is hidden and the header checkbox has nothing
                    // to act on.
                    grdMain.Visible = false;
                    MessageBox.Show("No Record found.", SpineTextMsg, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Something went wrong contact to administrator.", SpineTextMsg, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            // Goes back from the mapping panels to the connection panel. The entries are kept, so
            // the user can change them and test again.
            Size = new Size(676, 376);
            panel1.Visible = false;
            panel2.Visible = true;
            panel3.Visible = false;
            panel4.Visible = false;
            panel2.Location = new Point(3, 31);

            // The step labels are hidden again until the next successful connection test.
            lblConnection.Visible = false;
            lblStep1.Visible = false;
            lblStep2.Visible = false;
            lblStep3.Visible = false;
            lblDispConnStr.Visible = false;
        }

 

        /// <summary>
        /// Clears every source mapping and resets the flag and key drop-downs to their blank
        /// entries.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            // Index 0 is the blank entry in both lists. The error-field choice is left as it is.
            drpSrcUpdateFieldSelect.SelectedIndex = 0;
            drpSrcUpdateKeyFieldSelect1.SelectedIndex = 0;
            for (int i = 0; i < GridView2.Rows.Count; i++)
            {
                // An empty value counts as unmapped in validateSaveData and becomes 0 or '' in the
                // saved query.
                GridView2.Rows[i].Cells[gv2SrcField].Value  = "";
            }
        }

        #endregion
        #region"grid Events"
        /// <summary>
        /// Column 0 toggles the row's selection, 2 opens the report, 3 opens the report in reset
        /// mode, and 1 loads the link into the mapping panels for editing.
        /// </summary>
        private void grdMain_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // The checkbox column is read-only, so the toggle is done here by hand.
            if (e.ColumnIndex == gvChk)//check box
            {
                // Convert.ToString turns both an int 1 from the header box and a string "1" into
                // "1". An empty cell counts as unchecked.
                if (Convert.ToString(grdMain.CurrentRow.Cells[gvChk].Value) == "1")
                {
                    grdMain.CurrentRow.Cells[gvChk].Value = 0;
                }
                else
                {
                    grdMain.CurrentRow.Cells[gvChk].Value = 1;
                }
            }

            if (e.ColumnIndex == gvReport || e.ColumnIndex == gvReset)//Report reset
            {
                APIReports f = new APIReports();
                if (e.ColumnIndex == gvReset)
                {
                    f.flagReset = true;
                }
                // The report gets its own HR connection. It is disposed with the form once the
                // modal dialog closes.
                f.rptCon = new System.Data.OleDb.OleDbConnection(SpineCommon.GlobalFunctions.ServerDecodeData(conString));
                // The hidden TransNo column tells the report which link to show.
                f.UserTrans = Convert.ToInt32(grdMain.CurrentRow.Cells[gvUserTransNo].Value);
                f.ShowDialog();
                f.rptCon.Dispose();
                f.Dispose();
            }
            //---------------------------
            if (e.ColumnIndex == gvEdit)//edit
            {
                try
                {
                    // Rows whose table name is "N.A" are treated as system-generated and cannot be
                    // edited.
                    if (Convert.ToString(grdMain.CurrentRow.Cells[gvTablename].Value) != "N.A")
                    {
                        lblWaitMsg.Visible = true;
                        EmptyFields();
                        // Normalizing through Val means an empty or non-numeric cell becomes "0".
                        UserTransNo = Convert.ToString(Convert.ToInt32(Conversion.Val(grdMain.CurrentRow.Cells[gvUserTransNo].Value)));
                        objAttenInfo = new DailyAttenInfo(conString);
                        // Loads the stored link into objAttenInfo. Everything below fills the
                        // controls from its properties.
                        objAttenInfo.callFillApiConfig(Convert.ToInt32(Conversion.Val(UserTransNo)));

                        DataTable dt = new DataTable();
                        string Msg = string.Empty;
                        // The link must still connect before it can be edited. Otherwise the edit
                        // stops with the tester's message.
                        if
                            (!WebConnection.SpineGlobal.TestDbConn( SpineCommon.GlobalFunctions.ServerEncodeData( objAttenInfo.UserConnStr) , ref Msg, ref dt, true, objAttenInfo.UserDbType))
                        {
                            MessageBox.Show( Msg, SpineTextMsg, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            lblWaitMsg.Visible = false;
                            return;
                        }
                        //------------------------------
                        dt = null;
                        // An unknown stored type leaves the drop-down on "--Select--", as
                        // EmptyFields set it.
                        if (objAttenInfo.UserDbType == 1
                            || objAttenInfo.UserDbType == 2
                            || objAttenInfo.UserDbType == 3
                            || objAttenInfo.UserDbType == 4)
                        {
                            drpDbType.SelectedValue = objAttenInfo.UserDbType.ToString();
                        }
                        //-------------------------------
                        drpConnActive.SelectedValue = objAttenInfo.ConnActive.ToString();


                        txtDbName.Text = objAttenInfo.UserDbName ?? "";
                        // Must be set before fillDbTables, which reads the connection string from
                        // this label.
                        lblDispConnStr.Text = objAttenInfo.UserConnStr ?? "";
                        lblConnection.Text = "Connection successful.";

                        // A MySQL string is not an OLE DB string, so the server name is taken out
                        // by the WebConnection helper.
                        if (objAttenInfo.UserDbType == 4)
                        {
                            txtServerName.Text =  WebConnection.SpineGlobal.GetServerNameFromConnectionString( objAttenInfo.UserConnStr ?? "" , objAttenInfo.UserDbType);
                        }
                        else
                        {
                            // The connection is never opened. DataSource is parsed from the
                            // connection string alone.
                            using (System.Data.OleDb.OleDbConnection cn = new System.Data.OleDb.OleDbConnection( objAttenInfo.UserConnStr ?? ""))
                            {
                                txtServerName.Text = cn.DataSource;
                            }
                        }
                        
                        // Splits the stored select list on commas into one item per mapping row,
                        // such as "Emp AS src_emp_code". A source expression that itself contains
                        // a comma would shift every later row.
                        SrcSelFields = (getSubStrBetween((objAttenInfo.SelQueryStr ?? "").Trim(), "SELECT", "FROM")).Split(new String[] { "," }, StringSplitOptions.RemoveEmptyEntries);
                        SrcKeyFields = ((objAttenInfo.UserKeyField ?? "").Trim()).Split(new String[] { "," }, StringSplitOptions.RemoveEmptyEntries);
                        // Restores the saved table and fills the column lists and mapping grid for
                        // it.
                        fillDbTables(objAttenInfo.UserDbType, (objAttenInfo.UserTabName ?? "").Trim());
                        if (drpSourceTable.Items.Count == 0)
                        {
                            MessageBox.Show("Source table not found.",SpineTextMsg,MessageBoxButtons.OK,MessageBoxIcon.Information);
                            lblWaitMsg.Visible = false;
                            return;
                        }
                        ////---------------------
                        if (drpSrcUpdateFieldSelect.Items.Count > 0)
                        {
                            // Takes the flag column between "SET" and "=1", or "='1'" for string
                            // flags. For example, "UPDATE t SET Done='1'  , ErrMsg='' WHERE Id=? "
                            // gives "Done".
                            drpSrcUpdateFieldSelect.SelectedValue = (getSubStrBetween((objAttenInfo.UpQueryStr ?? "").Trim(), "SET", "=1").Trim() == String.Empty ? getSubStrBetween((objAttenInfo.UpQueryStr ?? "").Trim(), "SET", "='1'") : getSubStrBetween((objAttenInfo.UpQueryStr ?? "").Trim(), "SET", "=1"));
                        }
                        //-----------------------
                        if (drpAttenMode.SelectedValue == "1")
                        {
                            // The key column is the text between the last "WHERE" and "=?".
                            drpSrcUpdateKeyFieldSelect1.SelectedValue = getSubStrBetween( (objAttenInfo.UpQueryStr ?? "").Trim(),"WHERE","=?");
                        }
                        else if (drpAttenMode.SelectedValue == "2")
                        {
                            // Mode 2 queries are expected to carry a second condition after the
                            // key, joined by two spaces and AND.
                            drpSrcUpdateKeyFieldSelect1.SelectedValue = getSubStrBetween((objAttenInfo.UpQueryStr ?? "").Trim(), "WHERE", "=?  AND");
                        } 
                        //-----------------------
                        if (objAttenInfo.IsUserDefinedErrField && (objAttenInfo.UserErrField ?? "").Trim() != string.Empty)
                        {
                            chkUserDefinedErrField.Checked = true;
                            // Selecting by value works only if the stored column is still in the
                            // table's column list.
                            drpSrcUpdateErrFieldSelect.SelectedValue = (objAttenInfo.UserErrField ?? "").Trim();
                        }
                        else
                        {
                            chkUserDefinedErrField.Checked = false;
                        }


                        // Called directly so the server or path label matches the restored type,
                        // even when setting SelectedValue above raised no change event.
                        drpDbType_SelectedIndexChanged(null, null);
                        string TempStr = string.Empty;
                        // i indexes both the parsed items and GridView2 rows, so the saved items
                        // must be in the grid's row order.
                        for (int i = 0; i < SrcSelFields.Length; i++)
                        {
                            TempStr = SrcSelFields[i];
                            
                            // "Emp AS src_emp_code" splits into "Emp", "AS" and "src_emp_code".
                            // Only the first word goes back into the grid.
                            String[] tempArr = TempStr.Split(' ');
                            // A saved body temperature item is skipped when that capture is now
                            // off, because the grid has no row for it.
                            if (tempArr.Length >= 3)
                            {
                                if (tempArr[2].Trim().ToLower() == "src_bodytemp" && !CaptureBodyTemp)
                                {
                                    continue;
                                }
                            }
                            //----------------------------
                            if ( tempArr[0] == "'I'")
                            {
                                GridView2.Rows[i].Cells[gv2SrcField].Value = "I~Spine";
                            }
                            else if (tempArr[0] == "'O'")
                            {
                                GridView2.Rows[i].Cells[gv2SrcField].Value = "O~Spine";
                            }
                            else if (tempArr[0] == "'Z'")
                            {
                                GridView2.Rows[i].Cells[gv2SrcField].Value = "Z~Spine";
                            }
                            else
                            {
                                // An unmapped item gives 0 or '' here. Neither is in the combo
                                // list, so GridView2_DataError hides the error and the cell shows
                                // blank.
                                GridView2.Rows[i].Cells[gv2SrcField].Value = tempArr[0];
                            }
                            
                        }
                        // The form grows to fit both mapping panels.
                        Size = new Size(676, 683);

                        panel1.Visible = false;
                        panel2.Visible = false;
                        panel3.Visible = true;
                        panel4.Visible = true;

                        panel3.Location = new Point(3, 31);

                        panel4.Location = new Point(3, 465);
                        lblWaitMsg.Visible = false;
                        //---------------
                        lblConnection.Visible = true;
                        lblStep1.Visible = true;
                        lblStep2.Visible = true;
                        lblStep3.Visible = true;
                        lblDispConnStr.Visible = true;
                    }
                    else
                    {
                        // "N.A" rows can only be reported on or reset, not edited or deleted.
                        MessageBox.Show("Can not edited System generated data.", SpineTextMsg, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                catch (Exception)
                {
                    MessageBox.Show("Something went wrong contact to administrator.", SpineTextMsg, MessageBoxButtons.OK, MessageBoxIcon.Information); 
                }
            }
        }

        /// <summary>
        /// Returns the trimmed text between the last searchAfter and the last searchBefore. Both
        /// searches use LastIndexOf, so nested keywords resolve to the last one. An empty source
        /// gives an empty result, and out-of-range positions (such as a marker that is missing or
        /// in the wrong order) give an empty result through the catch.
        /// </summary>
        public string getSubStrBetween(string srcStr, string searchAfter, string searchBefore)
        {
            try
            {
                string returnStr = string.Empty;
                int strStart = 0;
                int strEnd = 0;
                // A null source throws here and reaches the catch, so it also gives an empty
                // result.
                if (srcStr.Trim() != string.Empty)
                {
                    // Example: for "SELECT a AS x FROM t", strStart is 0 + 6 = 6 and strEnd is 14
                    // - 6 = 8. Substring(6, 8) gives " a AS x ", which trims to "a AS x".
                    strStart = srcStr.LastIndexOf(searchAfter) + searchAfter.Length;
                    strEnd = srcStr.LastIndexOf(searchBefore) - strStart;
                    returnStr = srcStr.Substring(strStart, strEnd).Trim();
                }
                return returnStr;
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }


        #endregion
        #region"Validation"

        /// <summary>
        /// Shows the first rule that is broken and returns false. For Daily, the date, time, In Out
        /// and Sr No mappings are required, and at least one of Employee Code or Ticket No. The
        /// flag and key fields are always required.
        /// </summary>
        private bool validateSaveData()
        {
            try
            {
                bool flag = true;
                bool empCodeMapped = true;
                // The method goes on after this, so the mapping checks below can show a second
                // message.
                if (drpSourceTable.Items.Count == 0)
                {
                    MessageBox.Show("Source table not found", SpineTextMsg, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    flag = false;
                }
                string tempString = String.Empty;


                for (int i = 0; i < GridView2.Rows.Count; i++)
                {
                    // Convert.ToString turns a null cell value into an empty string, so tempString
                    // is never null and an untouched cell counts as blank.
                    tempString =  Convert.ToString( GridView2.Rows[i].Cells[gv2SrcField].Value );
                    if(tempString != null )
                    {
                        #region "Daily"
                        // The checks depend on the mode in drpAttenMode. Only Daily is offered, so
                        // the mode 2 branch is reached only if that list changes.
                        if (drpAttenMode.SelectedValue == "1")
                        {
                            if (GridView2.Rows[i].Cells[gv2DestField].Value.ToString().ToLower() == "srno" && tempString == "")
                            {
                                MessageBox.Show("* Mapping Source field for Sr No. can not be blank.", SpineTextMsg, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                flag = false;
                                break;
                            }
                            else if (GridView2.Rows[i].Cells[gv2DestField].Value.ToString().ToLower() == "emp_code" && tempString == "")
                            {
                                // A blank emp_code only marks the pair as open. The error is
                                // raised when ticket_no is also blank, which relies on emp_code
                                // coming first in the grid.
                                empCodeMapped = false;
                            }
                            else if (GridView2.Rows[i].Cells[gv2DestField].Value.ToString().ToLower() == "ticket_no" && tempString == ""
                                && !empCodeMapped
                                )
                            {
                                MessageBox.Show("* Mapping Source field for Employee Code or Ticket No can not be blank."
                                    + Environment.NewLine + "Please Map field for any one (Employee Code or Ticket No)"
                                    , SpineTextMsg, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                flag = false;
                                break;
                            }

                            else if (GridView2.Rows[i].Cells[gv2DestField].Value.ToString().ToLower() == "dt" && tempString == "")
                            {
                                MessageBox.Show("* Mapping Source field for Entry Date can not be blank.", SpineTextMsg, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                flag = false;
                                break;
                            }
                            else if (GridView2.Rows[i].Cells[gv2DestField].Value.ToString().ToLower() == "entry_time" && tempString == "")
                            {
                                MessageBox.Show("* Mapping Source field for Entry Time can not be blank.", SpineTextMsg, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                flag = false;
                                break;
                            }
                            else if (GridView2.Rows[i].Cells[gv2DestField].Value.ToString().ToLower() == "in_out" && tempString == "")
                            {
                                MessageBox.Show("* Mapping Source field for In Out Flag can not be blank.", SpineTextMsg, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                flag = false;
                                break;
                            }
                        }
                        #endregion
                        #region"Monthly"
                        else if (drpAttenMode.SelectedValue == "2")
                        {

                            if (GridView2.Rows[i].Cells[gv2DestField].Value.ToString().ToLower() == "emp_code" && tempString == "")
                            {
                                MessageBox.Show("* Mapping Source field for Employee Code can not be blank.", SpineTextMsg, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                flag = false;
                                break;
                            }
                            else if (GridView2.Rows[i].Cells[gv2DestField].Value.ToString().ToLower() == "mnth_year" && tempString == "")
                            {
                                MessageBox.Show("* Mapping Source field for Month Year can not be blank.", SpineTextMsg, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                flag = false;
                                break;
                            }
                        }
                        #endregion

                    }
                }
                #region "Validate Normal"
                if (flag)
                {
                    // The blank first entry that fillDbFields adds has the value "", so a list
                    // still on that entry fails here.
                    if(drpSrcUpdateFieldSelect.SelectedValue  == "")
                    {
                        MessageBox.Show("* Update Source Field can not be blank.", SpineTextMsg, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        flag = false;
                    }
                    else if (drpSrcUpdateKeyFieldSelect1.SelectedValue == "")
                    {
                        MessageBox.Show("* Where Key Field can not be blank.", SpineTextMsg, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        flag = false;
                    }
                    else if(chkUserDefinedErrField.Checked   && drpSrcUpdateErrFieldSelect.SelectedValue.ToString().Trim() =="")
                    {
                        MessageBox.Show("* Use user defined error field can not be blank.", SpineTextMsg, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        flag = false;
                    }
                }
                #endregion
                return flag;
            }
            catch (Exception)
            {
                return false;
            }
        }






        #endregion

        private void btnFilter_Click(object sender, EventArgs e)
        {

            // The button text itself records whether the filter is shown.
            if (btnFilter.Text == "Show Filter")
            {
                pnlFilter.Visible = true;
                btnFilter.Text = "Hide Filter";
                grdMain.Location = new Point(6, 108);
                Size = new Size(676, 412);
                // The field list is bound only when rows exist. With an empty grid, cboFields
                // keeps whatever it held before.
                if (grdMain.Rows.Count > 0)
                {
                    DataTable dt = new DataTable();
                    dt.Columns.Add("ColName");
                    dt.Columns.Add("ColValue");
                    // Each value is an ApiConfig column name, which fillGrid puts straight into
                    // the row filter.
                    dt.Rows.Add(new object[] { "Database name", "UserDbName" });
                    dt.Rows.Add(new object[] { "Database type", "UserDbType" });
                    dt.Rows.Add(new object[] { "Table name", "UserTabName" });
                    dt.Rows.Add(new object[] { "Connection", "UserConnStr" });
                    dt.Rows.Add(new object[] { "Last access date", "LastAccessDt" });
                    dt.Rows.Add(new object[] { "Active", "ConnActive" });
                    cboFields.DataSource = dt;
                    cboFields.DisplayMember = "ColName";
                    cboFields.ValueMember = "ColValue";
                }
            }
            else
            {
                // Hiding the filter resets the field and search text but does not reload the grid.
                // Filtered rows stay until the next fillGrid.
                pnlFilter.Visible = false;
                btnFilter.Text = "Show Filter";
                grdMain.Location = new Point(6, 65);
                Size = new Size(676, 376);
                if (cboFields.Items.Count > 0)
                {
                    cboFields.SelectedIndex = 0;
                }
                txtSearch.Text = "";

            }
        }

        /// <summary>
        /// Deletes every checked link except the "N.A" system rows. It stops at the first failed
        /// delete, and links deleted before that point stay deleted.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                // flag means at least one row was checked, flag1 means every delete tried so far
                // succeeded, and flag2 means a system row was checked.
                bool flag = false;
                bool flag1 = true;
                bool flag2 = false;
                objAttenInfo = new DailyAttenInfo(conString);
                int i = 0;
                foreach (DataGridViewRow gr in grdMain.Rows)
                {
                    // Convert.ToInt32 turns an empty cell into 0 and "1" or 1 into 1. Only 1
                    // counts as checked.
                    if (Convert.ToBoolean(Convert.ToInt32(gr.Cells[gvChk].Value)))
                    {
                        flag = true;
                        if (Convert.ToString(gr.Cells[gvTablename].Value) != "N.A")
                        {
                            // i runs alongside the foreach, so it indexes the same row as gr.
                            if (!objAttenInfo.deleteApiConfig(Convert.ToInt32(Conversion.Val(grdMain.Rows[i].Cells[gvUserTransNo].Value))))
                            {
                                flag1 = false;
                                break;
                            }
                        }
                        else
                        {
                            flag2 = true;
                        }
                    }
                    i++;
                }
                if (!flag)
                {
                    MessageBox.Show("* Please select a record.",SpineTextMsg,MessageBoxButtons.OK,MessageBoxIcon.Information);
                }
                else if (!flag1)
                {
                    MessageBox.Show("Record not deleted.",SpineTextMsg,MessageBoxButtons.OK ,MessageBoxIcon.Information);
                }
                else
                {
                    // The grid is reloaded only when every delete succeeded. After a failure,
                    // deleted rows still show until the next refresh.
                    flashFlag = true;
                    MessageBox.Show("Recored Deleted successfully....", SpineTextMsg, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    fillGrid();
                }
                if (flag2)
                {
                    // This message comes after the result message, so it can follow either a
                    // success or a failure.
                    MessageBox.Show("Can not deleted System generated data.", SpineTextMsg, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception)
            { }
        }

        private void drpDbType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Each type change resets the label first, so only Access shows the path label and
            // note.
            lblServerName.Text = "Server name * ";
            
            lblNote.Visible = false;
            if (drpDbType.SelectedValue == "1")
            {
                lblServerName.Text = "Database Path * ";
                lblNote.Visible = true;
            }
        }

        private void btnCancel1_Click(object sender, EventArgs e)
        {
            // Cancel on the mapping panel does the same reset as Cancel on the connection panel.
            btnCancel_Click(null, null);
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // The Filter button reloads the list with the current field and search text.
            fillGrid();
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {

            // The search text is cleared before fillGrid, so the refresh shows every link.
            flashFlag = true;
            txtSearch.Text = "";
            fillGrid();
            pnlFilter.Visible = false;
            btnFilter.Text = "Show Filter";
            grdMain.Location = new Point(6, 65);
            Size = new Size(676, 376);
            txtSearch.Text = "";
        }

        private void chkUserDefinedErrField_CheckedChanged(object sender, EventArgs e)
        {
            // The error-field drop-down can be used only while the box is checked.
            if (chkUserDefinedErrField.Checked)
            {
                drpSrcUpdateErrFieldSelect.Enabled = true;
            }
            else { drpSrcUpdateErrFieldSelect.Enabled = false; }
        }

        private void drpSourceTable_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedValue is null while the list is unbound in fillDbTables, so no column read
            // runs then.
            if (drpSourceTable.SelectedValue != null)
            {
                fillDbFields(Convert.ToInt32(Conversion.Val(drpDbType.SelectedValue)));
            }
        }

        /// <summary>
        /// Cancels grid data errors, such as a saved source column that is missing from the combo
        /// list, so no error dialog appears. The cell shows no value.
        /// </summary>
        private void GridView2_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Cancelling the event only stops the default error dialog.
            e.Cancel = true;
        }

        private void APISetting_Activated(object sender, EventArgs e)
        {
            try
            {
                // Exits the whole application if Flag is set when the form is activated.
                if (Flag)
                {
                    Application.Exit();
                }
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Cuts the query at the last "ORDER BY". A match at position 0 is left uncut, and an empty
        /// or null query gives an empty string.
        /// </summary>
        private string RemoveOrderByClause( string pQuery )
        {
            try
            {
                int pintPos = 0;
                // A null or blank query gives an empty string before any search is made.
                pQuery = Convert.ToString(pQuery ?? "").Trim();
                if (pQuery == string.Empty)
                {
                    return string.Empty;
                }
                // The search is case-sensitive and matches the upper-case "ORDER BY" that
                // btnSave_Click writes.
                pintPos = pQuery.LastIndexOf("ORDER BY");
                if (pintPos > 0)
                {
                    // Example: "SELECT COUNT(*) FROM t WHERE f=0  ORDER BY a " becomes "SELECT
                    // COUNT(*) FROM t WHERE f=0  ".
                    pQuery = pQuery.Substring(0, pintPos);
                }
                return pQuery;
            }
            catch (Exception)
            {
                return pQuery;
            }

        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            // This closes the form from the validation panel, which is the only way out after a
            // failed key check.
            Close();
        }

        /// <summary>
        /// "WHERE 1=2" returns no rows, so this checks only that ApiConfig exists and can be
        /// queried. Any error means false.
        /// </summary>
        private bool CheckApiConfigExists(System.Data.OleDb.OleDbConnection connection)
        {
            try
            {
                System.Text.StringBuilder sql = new System.Text.StringBuilder();
                //--------------------------------
                #region"Sql"
                sql.Append(" SELECT * FROM ApiConfig WHERE 1=2 ");
                #endregion
                //--------------------------------
                System.Data.OleDb.OleDbCommand Cmd = new System.Data.OleDb.OleDbCommand(sql.ToString());
                Cmd.Parameters.Clear();

                //-------------------------------
                Cmd.Connection = con;
                System.Data.OleDb.OleDbDataAdapter adp = new System.Data.OleDb.OleDbDataAdapter(Cmd);
                DataTable dt = new DataTable();
                // con was opened by ChkConnection. The adapter leaves a connection that is already
                // open as it is.
                adp.Fill(dt);
                //-----------
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        //-------------------------------
        private System.Data.DataTable GetApiConfig(int AttenMode,  System.Data.OleDb.OleDbConnection connection)
        {
            System.Data.DataTable dt = null;
            try
            {
                System.Text.StringBuilder sql = new System.Text.StringBuilder();
                //--------------------------------
                #region"Sql"
                sql.Append(" SELECT UserTransNo, UserDbName, UserDbType, UserTabName, ");
                sql.Append(" UserConnStr, SelQueryStr, UpQueryStr, UserKeyField, 0 AS PendingRec, " );
                sql.Append(" ConnActive, LastAccessDt, AttenMode " );
                sql.Append(" FROM ApiConfig " );
                // Links whose table name is TimeSheetMastList are never listed.
                sql.Append(" WHERE 1=1 and UserTabName <> 'TimeSheetMastList' " );
                // The AND clause and its parameter must be added together. fillGrid passes
                // drpAttenMode's own value, so both tests agree.
                if (Convert.ToInt32(drpAttenMode.SelectedValue) != 0)
                {
                    sql.Append(" AND AttenMode = ? ");
                }
                #endregion
                //--------------------------------
                System.Data.OleDb.OleDbCommand Cmd = new System.Data.OleDb.OleDbCommand(sql.ToString());
                Cmd.Parameters.Clear();
                if (AttenMode != 0)
                {
                    // OLE DB ignores the parameter name and binds it to the single "?".
                    Cmd.Parameters.Add("@AttenMode", OleDbType.Integer).Value = AttenMode;
                }
                
                //-------------------------------
                Cmd.Connection = con;
                System.Data.OleDb.OleDbDataAdapter adp = new System.Data.OleDb.OleDbDataAdapter(Cmd);
                dt = new DataTable();
                adp.Fill(dt);
                //-----------
                return dt;
            }
            catch (Exception)
            {
                // On error, dt is null if the failure came before the table was created, or an
                // empty or partly filled table after that.
                return dt;
            }
        }

        /// <summary>
        /// Runs the given query with optional date bounds. OLE DB parameters are positional, so the
        /// query's "?" marks must appear in from-then-to order and match the dates passed. A My Sql
        /// link (4) runs the query on its MySQL connection. Returns null on error.
        /// </summary>
        public System.Data.DataTable getApiErrorList(string  SelectQuery,System.Data.OleDb.OleDbConnection cnn, int pdbType, Nullable<DateTime> FromDt, Nullable<DateTime> ToDt)
        {
            System.Data.DataTable dt = null;
            try
            {
                System.Text.StringBuilder sql = new System.Text.StringBuilder();
                //--------------------------------
                #region"Sql"
                sql.Append(  SelectQuery);
                #endregion
                //--------------------------------
                System.Data.OleDb.OleDbCommand Cmd = new System.Data.OleDb.OleDbCommand(sql.ToString());
                Cmd.Parameters.Clear();
                // A missing date adds no parameter, so the query must hold a "?" only for each
                // date that is passed.
                if (FromDt.HasValue)
                {
                    Cmd.Parameters.Add("@fromDate", OleDbType.DBTimeStamp);
                    Cmd.Parameters["@fromDate"].Value = FromDt;
                }
                if (ToDt.HasValue)
                {
                    Cmd.Parameters.Add("@toDate", OleDbType.DBTimeStamp);
                    Cmd.Parameters["@toDate"].Value = ToDt;
                }
                Cmd.Connection = cnn;
                if (pdbType == 4)
                {
                    // The MySQL command is built on a new connection from the same connection
                    // string. The adapter opens and closes it itself.
                    MySqlConnector.MySqlCommand myCmd = new MySqlConnector.MySqlCommand(sql.ToString(), new MySqlConnector.MySqlConnection(cnn.ConnectionString));
                    foreach (OleDbParameter prm in Cmd.Parameters)
                    {
                        // Values are copied in order as unnamed parameters, so they fill the
                        // query's "?" marks from left to right.
                        myCmd.Parameters.Add(new MySqlConnector.MySqlParameter { Value = prm.Value });
                    }
                    dt = new DataTable();
                    new MySqlConnector.MySqlDataAdapter(myCmd).Fill(dt);
                    return dt;
                }
                // Every other type runs the OLE DB command on the connection the caller passed in.
                OleDbDataAdapter adp = new OleDbDataAdapter(Cmd);
                dt = new DataTable();
                adp.Fill(dt);
                //-----------
                return dt;
            }
            catch (Exception)
            {
                return dt;
            }
        }
 }

}
