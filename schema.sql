-- HR database tables that the program names, for MariaDB (run with lower_case_table_names=1,
-- since the SQL names its tables in mixed case). Only the columns that the code names.

-- Attendance API links (APISetting).
CREATE TABLE ApiConfig (
    UserTransNo INT AUTO_INCREMENT PRIMARY KEY,
    UserDbName VARCHAR(50),
    UserDbType INT,
    UserTabName VARCHAR(50),
    UserConnStr VARCHAR(400),
    SelQueryStr VARCHAR(2000),
    UpQueryStr VARCHAR(2000),
    UserKeyField VARCHAR(20),
    ConnActive INT,
    LastAccessDt DATETIME,
    AttenMode INT,
    IsUserDefinedErrField INT,
    UserErrField VARCHAR(50)
);

-- Attendance entries that the links fill.
CREATE TABLE Attendence (
    srno INT,
    emp_code INT,
    Dt DATETIME,
    Entry_Time DATETIME,
    In_Out CHAR(1),
    UserMacName VARCHAR(50),
    LoginSysUser VARCHAR(50),
    BodyTemp DECIMAL(5, 2)
);

-- Attendance settings.
CREATE TABLE AttenSett (
    CaptureTemp CHAR(1)
);

CREATE TABLE empinfo (
    emp_code INT PRIMARY KEY,
    ticket_no VARCHAR(20),
    emp_t_code VARCHAR(20),
    emp_name VARCHAR(100),
    dept VARCHAR(50),
    gr_code VARCHAR(20),
    br_code VARCHAR(20),
    do_join DATETIME,
    date_cm DATETIME,
    Do_resign DATETIME,
    checker CHAR(1),
    emp_status CHAR(1),
    photo VARCHAR(200),
    PMSCategoryId INT,
    DivisionId INT,
    CategoryID INT,
    GroupId INT,
    UnitID INT,
    DesigId INT,
    BankId INT
);

CREATE TABLE DivisionMaster (DivisionId INT PRIMARY KEY, DivisionName VARCHAR(50));
CREATE TABLE EmpCategory (CategoryID INT PRIMARY KEY, CategoryName VARCHAR(50));
CREATE TABLE EmpGroup (GroupID INT PRIMARY KEY, GroupName VARCHAR(50));
CREATE TABLE EmpUnit (UnitID INT PRIMARY KEY, UnitName VARCHAR(50));
CREATE TABLE DesigMaster (DesigId INT PRIMARY KEY, DesigName VARCHAR(50));
CREATE TABLE BankMaster (BankId INT PRIMARY KEY);
CREATE TABLE EmpUserLogin (EMP_CODE INT PRIMARY KEY);

-- Approval work flows: the approvers of each employee by level, and the stage of each level.
CREATE TABLE WorkFlow_Rule (
    Apr_level_Id INT PRIMARY KEY,
    WorkModule_ID INT,
    w_Stage INT
);
CREATE TABLE WorkFlow_EmpInfo (
    Emp_Code INT,
    Apr_Level_Id INT,
    Apr_Emp_Code INT
);
CREATE TABLE WorkFlowEmpInfo (
    emp_code INT,
    Apr_Level_Id INT,
    Apr_Emp_Code INT
);

-- Appraisal (PMS, SpinePMS). Five approval stages at most.
CREATE TABLE AppraisalPeriod (
    PeriodId INT PRIMARY KEY,
    PeriodAlias VARCHAR(50),
    FromDt DATETIME,
    ToDt DATETIME,
    IsActive INT
);
CREATE TABLE PMSCategory (
    PMSCategoryId INT PRIMARY KEY,
    PMSCategoryName VARCHAR(50)
);
CREATE TABLE GoalHeadCategory (
    GoalHeadCategoryId INT PRIMARY KEY,
    GoalHeadCategoryName VARCHAR(50),
    WtgPer DECIMAL(10, 2)
);
CREATE TABLE GoalCategory (
    GoalCategoryId INT PRIMARY KEY,
    GoalCategoryName VARCHAR(50),
    GoalHeadCategoryId INT,
    CatPrintOrder INT
);
CREATE TABLE GoalMast (
    GoalId INT PRIMARY KEY,
    GoalDef VARCHAR(100),
    GoalDesc VARCHAR(200),
    GoalType INT,
    GoalCategoryId INT,
    PMSCategoryId INT,
    CompWtgValue DECIMAL(10, 2),
    GoalPrintOrder INT,
    MeasureVal VARCHAR(50),
    MeasureFreq VARCHAR(50)
);
-- A goal of a period; Emp_Code 0 gives it to every employee.
CREATE TABLE AppraisalMast (
    AppId INT PRIMARY KEY,
    GoalId INT,
    PeriodId INT,
    Emp_Code INT,
    IsActive INT,
    empValue DECIMAL(10, 2),
    targetDt DATETIME
);
CREATE TABLE GoalAchieveList (
    AppraisalAppId INT,
    Remark VARCHAR(200),
    EmpValue DECIMAL(10, 2),
    CompDt DATETIME,
    EntryDt DATETIME,
    EntryType VARCHAR(10),
    Hod_EmpCode INT
);
CREATE TABLE AppraisalValues (
    AppId INT,
    Emp_Code INT,
    GoalBaseVal DECIMAL(10, 2),
    SelfValue DECIMAL(10, 2),
    SelfDesc VARCHAR(200),
    HeadValue1 DECIMAL(10, 2),
    HeadDesc1 VARCHAR(200),
    HeadValue2 DECIMAL(10, 2),
    HeadDesc2 VARCHAR(200),
    HeadValue3 DECIMAL(10, 2),
    HeadDesc3 VARCHAR(200),
    HeadValue4 DECIMAL(10, 2),
    HeadDesc4 VARCHAR(200),
    HeadValue5 DECIMAL(10, 2),
    HeadDesc5 VARCHAR(200),
    HRValue DECIMAL(10, 2),
    HRDesc VARCHAR(200)
);
CREATE TABLE AppraisalSubmit (
    Emp_Code INT,
    PeriodId INT,
    SubmitHodFlag1 INT,
    SubmitHodFlag2 INT,
    SubmitHodFlag3 INT,
    SubmitHodFlag4 INT,
    SubmitHodFlag5 INT,
    SubmitHrFlag INT,
    CompletedByHRFlag INT,
    HeadEmp_Code1 INT,
    HeadEmp_Code2 INT,
    HeadEmp_Code3 INT,
    HeadEmp_Code4 INT,
    HeadEmp_Code5 INT,
    NormVal DECIMAL(10, 2),
    NormPer DECIMAL(10, 2),
    FinalScoreVal DECIMAL(10, 2)
);
CREATE TABLE PMSApproverCount (
    Emp_Code INT PRIMARY KEY
);
