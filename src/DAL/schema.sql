-- 升级数据库的表结构 (SQL Server)。DBHelper 使用这两张表。
CREATE TABLE dbo.sys_PackageTable (
    ISID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    VersionNo nvarchar(50) NULL,
    FileVersion nvarchar(50) NULL,
    FileName nvarchar(50) NULL,
    FileType nvarchar(50) NULL,
    FileSize decimal(18,2) NULL,
    FileBody image NULL,
    CreationTime datetime NULL,
    Remark nvarchar(max) NULL
);

CREATE TABLE dbo.sys_UpgraderVersion (
    isid int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    FileBody image NULL,
    VersionNo nvarchar(50) NULL,
    UploadTime datetime NULL,
    UploadUser varchar(50) NULL,
    UpgraderName varchar(50) NULL
);
