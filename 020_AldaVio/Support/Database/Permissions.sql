-- Permissions database (Permissions.vdb3, a SQLite file), from the metadata of 007_AldaVioPermissionsDAL (VISTADB map).
-- Build: sqlite3 Permissions.vdb3 < Permissions.sql
-- First start: the groups "Administrators" (whose rows DataAccess.SetPermissionsCollectionConnection loads) and
-- "Everyone" (the group the setup wizard gives a new user), each with the entries of
-- PermissionsFunctions.CreateDefaultPermissionGroupSet. Guids are 16-byte blobs (as Mono.Data.Sqlite
-- binds them), booleans 0/1.
CREATE TABLE [Groups] (
  [PK] Integer PRIMARY KEY AUTOINCREMENT,
  [GroupName] NVarChar(50) NOT NULL,
  [Description] Text
);
CREATE TABLE [Permissions] (
  [Name] NVarChar(50),
  [AllowEdit] Bit,
  [AllowDelete] Bit,
  [AllowAddNew] Bit,
  [GroupName] NVarChar(255),
  [PermGUID] UniqueIdentifier NOT NULL PRIMARY KEY,
  [FK_Groups] Int
);
CREATE TABLE [Projects] (
  [ProjectName] NVarChar(50),
  [ProjectPath] NVarChar(255),
  [ProjectGUID] UniqueIdentifier
);
CREATE TABLE [Users] (
  [Pk] Integer PRIMARY KEY AUTOINCREMENT,
  [UserName] NVarChar(50),
  [Group] NVarChar(50)
);
INSERT INTO [Groups] ([GroupName], [Description]) VALUES ('Administrators', NULL), ('Everyone', NULL);
INSERT INTO [Permissions] ([Name], [AllowEdit], [AllowDelete], [AllowAddNew], [GroupName], [PermGUID], [FK_Groups])
SELECT n.column1, 1, 1, 1, g.[GroupName],
       randomblob(16), g.[PK]
FROM [Groups] g
CROSS JOIN (VALUES ('CableTypes'), ('ColorCodes'), ('Connectors'), ('Kits'), ('Manufacturers'), ('Equipment'), ('Inputs'), ('Outputs'),
  ('PinOutProfiles'), ('Pins'), ('Preferences'), ('SignalTypes'), ('AccountInfo'), ('BOMMaster'), ('BOMDetail'), ('CableNoFormatMaster'),
  ('Cables'), ('Chases'), ('Circuits'), ('DefaultDisplaySettings'), ('DiscrepancyReport'), ('DrawingRevisions'), ('Drawings'),
  ('NamedPaths'), ('ProjectInfo'), ('ProjectRevisions'), ('ProjectSettings'), ('RelatedProjects'), ('RelatedProjectsSettings'),
  ('SalesMasterData'), ('SalesRowData'), ('Systems'), ('TodoList'), ('WorkOrder'), ('WorkOrderDetail'), ('Reports')) n;
