-- VIP_Manage.mdb: the program's database (tables, the v_taskAll view, the Config seed rows).
-- Plain SQL; the Jet stand-in (stubs/OleDb) makes the database from this file when it is missing.
-- Access types: AutoNumber = INTEGER PRIMARY KEY AUTOINCREMENT, Number = INT, Yes/No = BIT,
-- Date/Time = DATETIME, Text/Memo = TEXT; Number and Yes/No fields default to 0 as in Access.

CREATE TABLE User_Info (
  US_Id INT PRIMARY KEY,
  US_Code TEXT, US_Password TEXT, US_Name TEXT, US_CSName TEXT, US_CFName TEXT, US_Address TEXT,
  US_Contact_Name TEXT, US_Contact_Mobile TEXT, US_Contact_Tel TEXT,
  US_Contact_Count INT DEFAULT 0, US_Active_Count INT DEFAULT 0, US_M_Id INT DEFAULT 0, US_Type INT DEFAULT 0
);

-- 联系人字段定义（所有用户共用）：字段名、显示名、默认显示、顺序
CREATE TABLE Config (
  id INTEGER PRIMARY KEY AUTOINCREMENT,
  name TEXT, [desc] TEXT, IsDefault INT DEFAULT 0, sort INT DEFAULT 0
);

-- 每个用户的联系人列设置
CREATE TABLE Contact_Config (
  CC_Id INTEGER PRIMARY KEY AUTOINCREMENT,
  CC_Name TEXT, CC_IsVisible INT DEFAULT 0, CC_Sort INT DEFAULT 0, CC_US_Id INT DEFAULT 0
);

CREATE TABLE Contact_Info (
  CID INTEGER PRIMARY KEY AUTOINCREMENT,
  CT_Id INT DEFAULT 0,
  CT_US_Id INT DEFAULT 0,
  CT_Name TEXT,
  CT_Nickname TEXT,
  CT_Sex TEXT,
  CT_Moblie1 TEXT,
  CT_Moblie2 TEXT,
  CT_Tel TEXT,
  CT_Tel2 TEXT,
  CT_Email TEXT,
  CT_Email1 TEXT,
  CT_Email2 TEXT,
  CT_Company TEXT,
  CT_Department TEXT,
  CT_Position TEXT,
  CT_Fax TEXT,
  CT_QQ TEXT,
  CT_MSN TEXT,
  CT_Url TEXT,
  CT_Address TEXT,
  CT_Address2 TEXT,
  CT_Zip TEXT,
  CT_Birthday TEXT,
  CT_National TEXT,
  CT_PL TEXT,
  CT_Education TEXT,
  CT_Expertise TEXT,
  CT_SF TEXT,
  CT_Biographical TEXT,
  CT_Incentive TEXT,
  CT_Desc TEXT,
  US_Pinyin TEXT, US_PinyinShort TEXT,
  CT_Del INT DEFAULT 0, CT_Sync BIT DEFAULT 0
);

-- COG_Id: 0 未分组, -1 回收站, otherwise the group's G_Id
CREATE TABLE Contact_Group (
  G_Id INTEGER PRIMARY KEY AUTOINCREMENT,
  COG_Id INT DEFAULT 0, COG_Name TEXT, COG_US_Id INT DEFAULT 0, COG_Create_Date DATETIME
);

CREATE TABLE Contact_InfoGP_Relations (
  CGR_Id INTEGER PRIMARY KEY AUTOINCREMENT,
  CGR_US_Id INT DEFAULT 0, CGR_CT_Id INT DEFAULT 0, CGR_COG_Id INT DEFAULT 0, CGR_Create_Date DATETIME
);

-- 短信：MEM_Type 0 发出/1 收到，MEM_IsDraft 1 草稿，MEM_MER_Id 互动活动
CREATE TABLE Meeting_Message (
  MEM_Id INTEGER PRIMARY KEY AUTOINCREMENT,
  MEM_Mobile TEXT, MEM_Content TEXT,
  MEM_MER_Id INT DEFAULT 0, MEM_CT_Id INT DEFAULT 0, MEM_US_Id INT DEFAULT 0,
  MEM_Send_Date DATETIME, MEM_Create_Date DATETIME, MEM_Timing_Date TEXT,
  MEM_Msgtype INT DEFAULT 0, MEM_Msgsmtype INT DEFAULT 0, MEM_Type INT DEFAULT 0, MEM_Sendstatus INT DEFAULT 0,
  MEM_Send_Count INT DEFAULT 0, MEM_IsDraft INT DEFAULT 0, MEM_Del BIT DEFAULT 0,
  MEM_Period TEXT, MEM_MER_AnswerType TEXT
);

-- 互动短信活动：MER_Del 0 正常/1 删除/2 清除
CREATE TABLE Meeting_ReCord (
  MER_Id INTEGER PRIMARY KEY AUTOINCREMENT,
  MER_No INT DEFAULT 0, MER_US_Id INT DEFAULT 0,
  MER_Name TEXT, MER_Desc TEXT, MER_Address TEXT, MER_Meet_Date TEXT, MER_End_Date TEXT, MER_Create_Date DATETIME,
  MER_Del INT DEFAULT 0, MER_Type INT DEFAULT 0, MER_ISInteract BIT DEFAULT 0, MER_Sync BIT DEFAULT 0,
  MER_Answer TEXT, MER_AnswerType TEXT, MER_Blessing TEXT, MER_AnswerAndBlessing TEXT,
  MER_Confirm TEXT, MER_NoConfirm TEXT, MER_NoDisturb TEXT,
  MER_ConfirmCount INT DEFAULT 0, MER_NoConfirmCount INT DEFAULT 0, MER_NoDisturbCount INT DEFAULT 0,
  MER_Count_SMS INT DEFAULT 0, MER_NoSendCount INT DEFAULT 0
);

-- 节日 / 纪念日
CREATE TABLE Task_Info (
  TAI_Id INTEGER PRIMARY KEY AUTOINCREMENT,
  TAI_Name TEXT, TAI_Date DATETIME, TAI_Send_Date DATETIME, TAI_Type TEXT, TAI_Cycle TEXT, TAI_US_Id INT DEFAULT 0
);

-- 定时问候
CREATE TABLE Task (
  TA_Id INTEGER PRIMARY KEY AUTOINCREMENT,
  TA_TAI_Id INT DEFAULT 0, TA_CT_Id INT DEFAULT 0, TA_US_Id INT DEFAULT 0,
  TA_Content TEXT, TA_Send_Date TEXT, TA_Start_Date DATETIME, TA_End_Date DATETIME, TA_Create_Date DATETIME,
  TA_IS_Send BIT DEFAULT 0
);

CREATE TABLE Note_Book (
  NOB_Id INTEGER PRIMARY KEY AUTOINCREMENT,
  NOB_CT_Id INT DEFAULT 0, NOT_US_Id INT DEFAULT 0,
  NOT_Contact TEXT, NOT_Create_Date DATETIME, NOT_Money TEXT, NOT_Total TEXT
);

-- 推荐短信（系统短信）
CREATE TABLE Recommend_SMS (
  RES_Id INTEGER PRIMARY KEY AUTOINCREMENT,
  RES_Sys_Id INT DEFAULT 0, RES_Name TEXT, RES_Content TEXT, RES_Type TEXT, RES_Create_Date DATETIME, RES_US_Id INT DEFAULT 0
);

-- 已上传记录：Temp_Table 联系人, Temp_Table1 短信, Temp_Table2 活动, Temp_Table3 任务
CREATE TABLE Temp_Table (TET_Id INTEGER PRIMARY KEY AUTOINCREMENT, TET_tbname TEXT, TET_number INT DEFAULT 0, TET_US_Id INT DEFAULT 0);
CREATE TABLE Temp_Table1 (TET_Id INTEGER PRIMARY KEY AUTOINCREMENT, TET_tbname TEXT, TET_number INT DEFAULT 0, TET_US_Id INT DEFAULT 0);
CREATE TABLE Temp_Table2 (TET_Id INTEGER PRIMARY KEY AUTOINCREMENT, TET_tbname TEXT, TET_number INT DEFAULT 0, TET_US_Id INT DEFAULT 0);
CREATE TABLE Temp_Table3 (TET_Id INTEGER PRIMARY KEY AUTOINCREMENT, TET_tbname TEXT, TET_number INT DEFAULT 0, TET_US_Id INT DEFAULT 0);

-- 任务列表：任务 + 联系人 + 所在分组 + 节日类型
CREATE VIEW v_taskAll AS
SELECT t.*, c.CT_Name, c.CT_Moblie1, c.US_Pinyin, c.US_PinyinShort, r.CGR_COG_Id, g.COG_Name, i.TAI_Name, i.TAI_Type
FROM Task t
INNER JOIN Contact_Info c ON c.CT_Id = t.TA_CT_Id AND c.CT_US_Id = t.TA_US_Id
INNER JOIN Contact_InfoGP_Relations r ON r.CGR_CT_Id = t.TA_CT_Id AND r.CGR_US_Id = t.TA_US_Id
LEFT JOIN Contact_Group g ON g.COG_Id = r.CGR_COG_Id AND g.COG_US_Id = t.TA_US_Id
LEFT JOIN Task_Info i ON i.TAI_Id = t.TA_TAI_Id;

INSERT INTO Config (name, [desc], IsDefault, sort) VALUES
('CT_Name','姓名',1,1),
('CT_Nickname','昵称',0,2),
('CT_Sex','性别',1,3),
('CT_Moblie1','手机1',1,4),
('CT_Moblie2','手机2',0,5),
('CT_Tel','电话',0,6),
('CT_Tel2','公司电话2',0,7),
('CT_Email','邮件',1,8),
('CT_Email1','公司邮件1',0,9),
('CT_Email2','公司邮件2',0,10),
('CT_Company','公司名称',1,11),
('CT_Department','部门',0,12),
('CT_Position','职位',1,13),
('CT_Fax','传真',0,14),
('CT_QQ','QQ',0,15),
('CT_MSN','MSN',0,16),
('CT_Url','网站',0,17),
('CT_Address','家庭地址',0,18),
('CT_Address2','公司地址',0,19),
('CT_Zip','邮编',0,20),
('CT_Birthday','生日',0,21),
('CT_National','民族',0,22),
('CT_PL','政治面貌',0,23),
('CT_Education','学历',0,24),
('CT_Expertise','专业特长',0,25),
('CT_SF','社会职务',0,26),
('CT_Biographical','个人履历',0,27),
('CT_Incentive','奖惩记录',0,28),
('CT_Desc','描述',0,29);
