-- Test data, loaded after schema.sql into the HR database (hrms), and again before each test.
-- It also makes the attendance sources that the links read and their users on this machine.

CREATE USER IF NOT EXISTS admin@'%';
GRANT ALL ON punch.* TO admin@'%';
CREATE USER IF NOT EXISTS orasrc@'%' IDENTIFIED BY 'orasrc';
GRANT ALL ON orasrc.* TO orasrc@'%';
-- The HR database as an Oracle schema, for the appraisal layer.
CREATE USER IF NOT EXISTS hrms@'%' IDENTIFIED BY 'hrms';
GRANT ALL ON hrms.* TO hrms@'%';

INSERT INTO AttenSett (CaptureTemp) VALUES ('N');
-- Employees 1, 2, 3, 5 and 6 are appraised; 4 is their approver at both stages; 3 has left.
INSERT INTO empinfo (emp_code, ticket_no, emp_t_code, emp_name, dept, gr_code, br_code, do_join, date_cm, Do_resign, checker, emp_status, photo, PMSCategoryId, DivisionId, CategoryID, GroupId, UnitID, DesigId, BankId) VALUES
(1, 'T001', 'E001', 'Asha Rao', 'Sales', 'G1', 'B1', '2020-01-06', '2020-07-06', '2099-12-31', 'Y', 'A', 'asha.jpg', 1, 1, 1, 1, 1, 1, 1),
(2, 'T002', 'E002', 'Ben Das', 'Sales', 'G1', 'B1', '2021-02-01', '2021-08-01', '2099-12-31', 'Y', 'A', 'ben.jpg', 1, 1, 1, 1, 1, 1, 1),
(3, NULL, 'E003', 'Chitra Iyer', 'Sales', 'G1', 'B1', '2019-05-01', '2019-11-01', '2099-12-31', 'Y', 'L', NULL, 1, 1, 1, 1, 1, 1, 1),
(4, NULL, 'E004', 'Dev Mehta', 'Sales', 'G2', 'B1', '2015-03-01', '2015-09-01', '2099-12-31', 'N', 'A', NULL, 2, 1, 2, 2, 1, 2, 1),
(5, NULL, 'E005', 'Esha Pal', 'Sales', 'G1', 'B1', '2022-01-10', '2022-07-10', '2099-12-31', 'Y', 'A', NULL, 1, 1, 1, 1, 1, 1, 1),
(6, NULL, 'E006', 'Farah Khan', 'Sales', 'G2', 'B1', '2018-04-01', '2018-10-01', '2099-12-31', 'Y', 'A', 'farah.jpg', 2, 1, 2, 2, 1, 2, 1);
INSERT INTO DivisionMaster VALUES (1, 'West');
INSERT INTO EmpCategory VALUES (1, 'Officer'), (2, 'Manager');
INSERT INTO EmpGroup VALUES (1, 'Field'), (2, 'Head office');
INSERT INTO EmpUnit VALUES (1, 'Mumbai');
INSERT INTO DesigMaster VALUES (1, 'Sales Officer'), (2, 'Sales Manager');
INSERT INTO BankMaster VALUES (1);

INSERT INTO WorkFlow_Rule VALUES (1, 1, 1), (2, 1, 2);
INSERT INTO WorkFlow_EmpInfo VALUES (1, 1, 4), (1, 2, 4), (2, 1, 4), (2, 2, 4), (3, 1, 4), (3, 2, 4), (5, 1, 4), (5, 2, 4), (6, 1, 4), (6, 2, 4);
INSERT INTO WorkFlowEmpInfo VALUES (1, 2, 4), (2, 2, 4), (3, 2, 4);

INSERT INTO AppraisalPeriod VALUES
(1, 'FY26', '2025-04-01', '2026-03-31', 1),
(2, 'FY25', '2024-04-01', '2025-03-31', 4),
(3, 'FY24', '2023-04-01', '2024-03-31', 0);
INSERT INTO PMSCategory VALUES (1, 'Staff'), (2, 'Managers');
INSERT INTO GoalHeadCategory VALUES (1, 'KRA', 70), (2, 'KSA', 30);
INSERT INTO GoalCategory VALUES (1, 'Sales', 1, 1), (2, 'Skills', 2, 2);
INSERT INTO GoalMast VALUES
(1, 'Revenue growth in the west', 'Grow the revenue', 1, 1, 1, 60, 1, '', ''),
(2, 'Teamwork', 'Works well in a team', 0, 2, 1, 40, 2, '', ''),
(3, 'Client visits', 'Visit clients', 2, 1, 1, 0, 3, '4', 'Month');
-- Goals 1 and 2 are every employee's in FY26 and goal 1 in FY25; goal 3 is Asha's own.
INSERT INTO AppraisalMast VALUES
(1, 1, 1, 0, 1, 100, '2026-03-31'),
(2, 2, 1, 0, 1, 5, '2026-03-31'),
(3, 3, 1, 1, 1, 12, '2026-03-31'),
(4, 1, 2, 0, 1, 80, '2025-03-31');
INSERT INTO GoalAchieveList VALUES
(3, 'Visited 5 clients', 5, '2025-06-30', '2025-07-01', 'Self', 4),
(3, 'Visited 4 clients', 4, '2025-05-31', '2025-06-01', 'Self', 4);
INSERT INTO AppraisalValues (AppId, Emp_Code, GoalBaseVal, SelfValue, SelfDesc, HeadValue1, HeadDesc1, HeadValue2, HeadDesc2, HRValue, HRDesc) VALUES
(1, 1, 5, 4, 'Met', 3, 'Close', 4, 'Good', 4, 'Good'),
(2, 1, 5, 3, 'Fair', 4, 'Fine', 3, 'Fair', 3, 'Fair'),
(1, 2, 5, 5, 'Beat', 4, 'Yes', 5, 'Yes', 5, 'Top'),
(2, 2, 5, 2, 'Low', 2, 'Low', 2, 'Low', 1, 'Poor'),
(1, 3, 5, 3, 'Some', 3, 'Some', NULL, NULL, NULL, NULL),
(2, 3, 5, 3, 'Some', 2, 'Less', NULL, NULL, NULL, NULL),
(1, 6, 5, 4, 'Met', 4, 'Met', 4, 'Met', NULL, NULL),
(2, 6, 5, 4, 'Good', 3, 'Fair', 4, 'Good', NULL, NULL),
(4, 1, 5, 3, 'Fair', 3, 'Fair', 3, 'Fair', 3, 'Fair'),
(4, 2, 5, 4, 'Good', 4, 'Good', 4, 'Good', 4, 'Good');
-- FY26: Asha is done, Ben waits at stage 2, Chitra at stage 1, Farah with HR, Esha has not begun.
INSERT INTO AppraisalSubmit (Emp_Code, PeriodId, SubmitHodFlag1, SubmitHodFlag2, SubmitHrFlag, CompletedByHRFlag, HeadEmp_Code1, NormVal, NormPer, FinalScoreVal) VALUES
(1, 1, 1, 1, 1, 1, 4, 3.5, 90, 3.6),
(2, 1, 1, 1, 0, 0, 4, NULL, NULL, NULL),
(3, 1, 1, 0, 0, 0, 4, NULL, NULL, NULL),
(6, 1, 1, 1, 1, 0, NULL, NULL, NULL, NULL),
(1, 2, 1, 1, 1, 1, 4, 3, 100, 3),
(2, 2, 1, 1, 1, 1, 4, 3.2, 80, 3.2);
INSERT INTO PMSApproverCount VALUES (1), (2), (3), (6);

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
