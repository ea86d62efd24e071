-- HR database tables that the program names, for MariaDB (run with lower_case_table_names=1,
-- since the SQL names its tables in mixed case). Only the columns that the code names.

-- Attendance API links (001_APISetting).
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
    ticket_no VARCHAR(20)
);
