-- Schema of Data\Data.mdb (an SQLite file read through the OleDb stand-in in stubs/OleDb).
-- src/Data/Data.mdb is made from this file: sqlite3 src/Data/Data.mdb < src/Data/schema.sql
CREATE TABLE ClientInfo (ClientID integer primary key autoincrement, ClientTypeID int, DepartmentID int,
 ClientName varchar, Sex varchar, Marital varchar, MobileNumber varchar, PostCode varchar, Fax varchar,
 CompanyTel varchar, CompanyAddress varchar, Popsinger varchar, Company varchar, Phone varchar, Address varchar,
 Email varchar, QQ varchar, MSN varchar, HomePage varchar, FamilyMember varchar, Character varchar, Hobbies varchar,
 Event varchar, CAddress varchar, IncomeLevel varchar, EducationalLevel varchar, GraduateSchool varchar,
 Specialty varchar, Remark varchar, jiguang varchar, Birthday datetime, FatherBirthday datetime,
 MotherBirthday datetime, SpouseBirthday datetime, ChildrenBirthday datetime, WorkTime datetime,
 ContactTime datetime, GraduateTime datetime, CDate datetime, begindate datetime, enddate datetime, Pric image);
CREATE TABLE ClientType (ClientTypeID integer primary key autoincrement, ClientTypeName varchar, TypeColor varchar);
CREATE TABLE DepartmentKeyin (DepartmentID integer primary key autoincrement, DepartmentName varchar,
 SuperiorOrganization int, Responsibleperson varchar, Remark varchar);
CREATE TABLE GenJin (InFoID integer primary key autoincrement, CID int, LDate datetime, GenJinDataTime datetime,
 NextDataTime datetime, GenJinYuanYin varchar, GCount int, Marking varchar, IsNext bit, Remark varchar);
CREATE TABLE GenJinXiangXi (GenJinXiangXiID integer primary key autoincrement, InFoID int, GenJinDataTime datetime,
 DuiFaDaFu varchar, Remark varchar);
CREATE TABLE DayPrompting (DayPromptingID integer primary key autoincrement, [DateTime] datetime,
 NextPrompting datetime, LoseEfficacyPrompting datetime, WeekPrompting varchar, EventPrompting varchar,
 Priority varchar, WeekInterval int, DayInterval int, IsAccomplish bit);
CREATE TABLE Conference (ConferenceID integer primary key autoincrement, DataTimes datetime, ThingsUndone varchar,
 Harvest varchar, InTheRoughEvent varchar, Analyzed varchar, RemedialMeasure varchar);
CREATE TABLE Course (CourseID integer primary key autoincrement, CData datetime, CPath varchar);
CREATE TABLE PlannedTarget (PlannedTargetID integer primary key autoincrement, DateTimes datetime, GeRenPV int,
 GeRenZhengQuPV int, XiaoZuPV int, XiaoZuZhengQuPV int, TuanTiPV int, TuanTiZhengQuPV int, BenYueYaoYuRenYuan int,
 XinZhengKeHu int, XinZhengYeWwDaiBiao int, XinZhengYeWuZhuRen int, BeiZhu varchar, CID varchar);
CREATE TABLE ProductBrand (BrandID integer primary key autoincrement, BrandName varchar, BrandRemark varchar);
CREATE TABLE ProductType (TypeID integer primary key autoincrement, BrandID int, TypeName varchar, ProportionOfNet int);
CREATE TABLE ProductInfo (ProductID integer primary key autoincrement, PID int, TypeKeyinID int, Shelflife int,
 [Count] int, ProductName varchar, Specification varchar, Remark varchar, ProductImagePath image, Pricing real,
 Points real, ProductionDate datetime);
CREATE TABLE Purchase (PurchaseID integer primary key autoincrement, ProductID int, ProductCount int, PDate datetime,
 Sdate datetime, ProductPrice real, FactAmount real, Remark varchar);
CREATE TABLE Sales (SalesID integer primary key autoincrement, ProductID int, ClientID int, SellCount int,
 TicketNumber varchar, Status varchar, DescriptionField varchar, SDate datetime, Discount real, SellingPrice real,
 ProportionOfNet real, NetAmount real, FactAmount real, Paid real, Arrears real);
CREATE TABLE Wzscj (WID integer primary key autoincrement, UrlName varchar, Url varchar, Remark varchar);
CREATE TABLE Tmp1007 (TmpId int primary key, TmpValue varchar);
CREATE TABLE helpword (ids integer primary key autoincrement, strtext varchar, names varchar, mark int);
INSERT INTO Tmp1007 (TmpId, TmpValue) VALUES (1, '');
INSERT INTO Tmp1007 (TmpId, TmpValue) VALUES (4, '');
INSERT INTO ClientType (ClientTypeName, TypeColor) VALUES ('伙伴', 'White');
