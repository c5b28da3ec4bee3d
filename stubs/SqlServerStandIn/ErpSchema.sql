-- Tables of the ERP database that only the given SQL reads or writes (no EF model maps them).
CREATE TABLE IF NOT EXISTS Branches (BranchId INTEGER PRIMARY KEY, BranchCode INTEGER, Name TEXT, Arabic_Name TEXT, DataBaseName TEXT, ServerName TEXT, LogDatabaseName TEXT, DCenterFolderName TEXT, IsVisible INTEGER NOT NULL DEFAULT 1, IsDefault INTEGER NOT NULL DEFAULT 0, EmployeesCountLicense TEXT, UsersCountLicense TEXT, ConcurrentUsersCountLicense TEXT, PayrollDataBaseName TEXT, PayrollServerName TEXT, BranchColor TEXT, InventoryBranchCountLicense TEXT, RoomsCount INTEGER NOT NULL DEFAULT 0);
CREATE TABLE IF NOT EXISTS AppSettings (AppSettingId INTEGER PRIMARY KEY, KeySetting TEXT);
CREATE TABLE IF NOT EXISTS AppSettingsBranches (BranchId INTEGER NOT NULL, AppSettingId INTEGER NOT NULL, ValueSetting TEXT, PRIMARY KEY (BranchId, AppSettingId));
CREATE TABLE IF NOT EXISTS ExceptionLog (ExceptionLogId INTEGER PRIMARY KEY AUTOINCREMENT, BranchId INTEGER, Category TEXT, Title TEXT, ErrorMessage TEXT, CreationDate TEXT, UserCode INTEGER, MachineName TEXT);
CREATE TABLE IF NOT EXISTS EmailNotificationLog (EmailNotificationLogId INTEGER PRIMARY KEY AUTOINCREMENT, TransactionCode INTEGER, ToUsers TEXT, CCUsers TEXT, Status INTEGER, ErrorMessage TEXT, AppModuleCode INTEGER, RequestTypeId INTEGER, CreationDate TEXT, CreatedBy INTEGER);
CREATE TABLE IF NOT EXISTS Reports (ReportCode INTEGER PRIMARY KEY, Name TEXT, Arabic_Name TEXT);
CREATE TABLE IF NOT EXISTS ReportsAppModules (ReportCode INTEGER NOT NULL, AppModuleCode INTEGER NOT NULL, PRIMARY KEY (ReportCode, AppModuleCode));
CREATE TABLE IF NOT EXISTS LabelsName (LabelKey TEXT PRIMARY KEY, Name TEXT, Arabic_Name TEXT);
CREATE TABLE IF NOT EXISTS SecurityUserEmployee (SecurityUserCode INTEGER NOT NULL, EmployeeCode INTEGER NOT NULL, PRIMARY KEY (SecurityUserCode, EmployeeCode));
CREATE TABLE IF NOT EXISTS WF_MasterRequests (MasterRequestCode INTEGER PRIMARY KEY, EmployeeCode INTEGER, RequestTypeCode INTEGER, MainType INTEGER, DepartmentApproval INTEGER);
CREATE TABLE IF NOT EXISTS WF_TrainingCourseRequest (MasterRequestCode INTEGER NOT NULL, CourseCode INTEGER NOT NULL, PRIMARY KEY (MasterRequestCode, CourseCode));
CREATE TABLE IF NOT EXISTS EmailTemplate (EmailTemplateCode INTEGER PRIMARY KEY AUTOINCREMENT, EmailTemplateTypeCode INTEGER NOT NULL, Name TEXT NOT NULL, Arabic_Name TEXT NOT NULL, Subject TEXT NOT NULL, Body TEXT NOT NULL, MessageTemplate TEXT NOT NULL, IsDefault INTEGER NOT NULL, SubjectAppendCode INTEGER, GeneralTypeCode INTEGER, JobTypeCode INTEGER);
