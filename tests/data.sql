-- Test data, loaded after schema.sql into the HR database (hrms), and again before each test.
-- It also makes the attendance sources that the links read and their users on this machine.

CREATE USER IF NOT EXISTS admin@'%';
GRANT ALL ON punch.* TO admin@'%';
CREATE USER IF NOT EXISTS orasrc@'%' IDENTIFIED BY 'orasrc';
GRANT ALL ON orasrc.* TO orasrc@'%';

INSERT INTO AttenSett (CaptureTemp) VALUES ('N');
INSERT INTO empinfo (emp_code, ticket_no) VALUES (1, 'T001'), (2, 'T002');

INSERT INTO ApiConfig (UserTransNo, UserDbName, UserDbType, UserTabName, UserConnStr, SelQueryStr, UpQueryStr, UserKeyField, ConnActive, LastAccessDt, AttenMode, IsUserDefinedErrField, UserErrField) VALUES
(1, 'attsrc', 2, 'punchlog', 'Provider=SQLOLEDB;Data Source=127.0.0.1;Password=spine;User ID=spine;Initial Catalog=attsrc',
 'SELECT Id AS src_srno,EmpCode AS src_emp_code,0 AS src_ticket_no,PunchDate AS src_Dt,PunchTime AS src_Entry_Time,Direction AS src_In_Out,Device AS src_UserMacName,'''' AS src_LoginSysUser FROM punchlog WHERE TrfFlag=0  ORDER BY PunchDate,PunchTime ',
 'UPDATE punchlog SET TrfFlag=1  , ErrMsg=''''  WHERE Id=? ', 'Id', 1, '2026-12-01 09:30:00', 1, 0, 'ErrMsg'),
(2, 'nosuchdb', 2, 'punchlog', 'Provider=SQLOLEDB;Data Source=127.0.0.1;Password=spine;User ID=spine;Initial Catalog=nosuchdb',
 'SELECT Id AS src_srno FROM punchlog WHERE TrfFlag=0 ', 'UPDATE punchlog SET TrfFlag=1  , ErrMsg=''''  WHERE Id=? ', 'Id', 1, NULL, 1, 0, 'ErrMsg'),
(3, 'mysrc', 4, 'punchlog', 'server=127.0.0.1;Persist Security Info=True;user id=spine;password=spine;database=mysrc',
 'SELECT Id AS src_srno,EmpCode AS src_emp_code,0 AS src_ticket_no,PunchDate AS src_Dt,PunchTime AS src_Entry_Time,''I'' AS src_In_Out,'''' AS src_UserMacName,'''' AS src_LoginSysUser FROM punchlog WHERE TrfFlag=0  ORDER BY PunchDate,PunchTime ',
 'UPDATE punchlog SET TrfFlag=1  , ErrMsg=''''  WHERE Id=? ', 'Id', 0, '2026-12-02 18:00:00', 1, 1, 'ErrMsg'),
(4, 'System', 2, 'N.A', '', '', '', '', 1, NULL, 1, 0, 'ErrMsg'),
(5, 'attsrc', 2, 'TimeSheetMastList', '', '', '', '', 1, NULL, 1, 0, 'ErrMsg');

-- Sources: Ms Access (C:\data\punch.mdb), Sql Server (attsrc), Oracle (user orasrc), My Sql (mysrc).
DROP DATABASE IF EXISTS punch;
DROP DATABASE IF EXISTS attsrc;
DROP DATABASE IF EXISTS orasrc;
DROP DATABASE IF EXISTS mysrc;
CREATE DATABASE punch;
CREATE DATABASE attsrc;
CREATE DATABASE orasrc;
CREATE DATABASE mysrc;

CREATE TABLE attsrc.PunchLog (
    Id INT PRIMARY KEY,
    EmpCode VARCHAR(10),
    PunchDate DATETIME,
    PunchTime DATETIME,
    Direction CHAR(1),
    Device VARCHAR(20),
    TrfFlag INT,
    ErrMsg VARCHAR(100)
);
INSERT INTO attsrc.PunchLog VALUES
(1, '1', '2026-12-01', '2026-12-01 09:00:00', 'I', 'Gate1', 0, ''),
(2, '1', '2026-12-01', '2026-12-01 18:00:00', 'O', 'Gate1', 0, ''),
(3, '2', '2026-12-02', '2026-12-02 09:10:00', 'I', 'Gate2', 1, ''),
(4, '2', '2026-12-03', '2026-12-03 09:05:00', 'I', 'Gate2', 2, 'Employee not found'),
(5, '3', '2026-12-03', '2026-12-03 09:20:00', 'I', 'Gate1', 2, 'Invalid time');

-- A source whose transfer flag is text.
CREATE TABLE attsrc.GateLog (
    RecNo INT PRIMARY KEY,
    Badge VARCHAR(10),
    LogTime DATETIME,
    Done CHAR(1),
    ErrMsg VARCHAR(100),
    Remarks VARCHAR(100)
);
INSERT INTO attsrc.GateLog VALUES
(1, '1', '2026-12-01 09:00:00', '0', '', ''),
(2, '2', '2026-12-01 09:05:00', '2', '', 'Card expired');

CREATE TABLE punch.PunchLog LIKE attsrc.PunchLog;
INSERT INTO punch.PunchLog SELECT * FROM attsrc.PunchLog;
CREATE TABLE orasrc.PunchLog LIKE attsrc.PunchLog;
INSERT INTO orasrc.PunchLog SELECT * FROM attsrc.PunchLog;
CREATE TABLE mysrc.PunchLog LIKE attsrc.PunchLog;
INSERT INTO mysrc.PunchLog SELECT * FROM attsrc.PunchLog;
