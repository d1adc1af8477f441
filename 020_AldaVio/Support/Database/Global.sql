-- Global equipment database: every table and column of the global data library
-- (003_AldaVioGlobalDataAccess), written from its *Metadata classes. Global.vdb3 beside it, the file
-- DataAccess.GetGlobalConnection opens, is made by: sqlite3 Global.vdb3 < Global.sql
-- Keys: the data library makes the Guid keys; defaults only SQL Server can compute (newid()) are left out.

PRAGMA page_size = 512;

CREATE TABLE [CablePairs] (
  [PairGUID] uniqueidentifier NOT NULL,
  [FK_CableType] uniqueidentifier,
  [PairID] int,
  [CableTypeID] int,
  [PairNumber] int,
  [PairColorCode] nvarchar(50),
  [ConductorNumber] nvarchar(50),
  [ConductorColor] nvarchar(50),
  [ConductorGauge] nvarchar(50),
  [Note] nvarchar(255),
  [CreatedOn] datetime,
  [ModifiedOn] datetime,
  [PairName] nvarchar(255),
  [CorePairs] nvarchar(255),
  PRIMARY KEY ([PairGUID])
);

CREATE TABLE [CablePairs_tombstones] (
  [ID] uniqueidentifier NOT NULL,
  [DeletedPK] uniqueidentifier,
  [DeletedDate] datetime,
  PRIMARY KEY ([ID])
);

CREATE TABLE [CableTypes] (
  [CableTypeGUID] uniqueidentifier NOT NULL,
  [CableTypeID] int NOT NULL,
  [ManufacturerID] nvarchar(50),
  [CableType] nvarchar(50),
  [CableDescription] nvarchar(50),
  [CableMultiCore] bit,
  [CableCoreNumber] nvarchar(50),
  [CableCoreScheme] nvarchar(50),
  [CableRating] nvarchar(50),
  [CableConductors] nvarchar(50),
  [CableStandardLen] nvarchar(50),
  [CableWeight] nvarchar(50),
  [CableOD] nvarchar(50),
  [CableCharZ] nvarchar(50),
  [CableGuage] nvarchar(50),
  [CableVendor1] nvarchar(50),
  [CableVendor2] nvarchar(50),
  [CableCost1] money,
  [CableCost2] money,
  [CableShielding] nvarchar(50),
  [ModifiedBy] int,
  [ModifiedOn] datetime,
  [CreatedOn] datetime,
  PRIMARY KEY ([CableTypeGUID])
);

CREATE TABLE [CableTypes_tombstones] (
  [ID] uniqueidentifier NOT NULL,
  [DeletedPK] uniqueidentifier,
  [DeletedDate] datetime,
  PRIMARY KEY ([ID])
);

CREATE TABLE [ColorCodes] (
  [ColorCodeGUID] uniqueidentifier NOT NULL,
  [CCID] int,
  [CCName] nvarchar(50),
  [CCDescription] nvarchar(50),
  [ConductorNumber] nvarchar(50),
  [ColorCode] nvarchar(50),
  [Notes] nvarchar(255),
  [ModifiedBy] int,
  [ModifiedOn] datetime,
  [CreatedOn] datetime,
  PRIMARY KEY ([ColorCodeGUID])
);

CREATE TABLE [ColorCodes_tombstones] (
  [ID] uniqueidentifier NOT NULL,
  [DeletedPK] uniqueidentifier,
  [DeletedDate] datetime,
  PRIMARY KEY ([ID])
);

CREATE TABLE [Connectors] (
  [ConnectorGUID] uniqueidentifier NOT NULL,
  [Primary key] int,
  [Connector] nvarchar(50),
  [Description] nvarchar(50),
  [DefaultPinOut] nvarchar(50),
  [Manufacturer] nvarchar(50),
  [PartNumber] nvarchar(50),
  [TerminationMethod] nvarchar(50),
  [ConnVendor1] nvarchar(50),
  [ConnVendor2] nvarchar(50),
  [ConnCost1] money,
  [ConnCost2] money,
  [ModifiedBy] int,
  [ModifiedOn] datetime,
  [CreatedOn] datetime,
  PRIMARY KEY ([ConnectorGUID])
);

CREATE TABLE [Connectors_tombstones] (
  [ID] uniqueidentifier NOT NULL,
  [DeletedPK] uniqueidentifier,
  [DeletedDate] datetime,
  PRIMARY KEY ([ID])
);

CREATE TABLE [Equipment] (
  [EquipmentGUID] uniqueidentifier NOT NULL,
  [FK_Manufacturer] uniqueidentifier,
  [EquipmentName] nvarchar(50),
  [Abbreviation] nvarchar(50),
  [AccessoryOf] nvarchar(50),
  [EquipmentDescription] nvarchar(50),
  [ManufacturerID] nvarchar(50),
  [EquipmentID] int,
  [EquipmentType] nvarchar(50),
  [EquipmentWeight] float,
  [EquipmentWeightValue] nvarchar(50),
  [EquipmentHeight] float,
  [EquipmentHValue] nvarchar(50),
  [EquipmentWidth] float,
  [EquipmentWValue] nvarchar(50),
  [EquipmentDepth] float,
  [EquipmentDValue] nvarchar(50),
  [EquipmentPower] float,
  [EquipmentPValue] nvarchar(50),
  [EquipmentVoltage] nvarchar(50),
  [EquipmentVValue] nvarchar(50),
  [DisplayAsDA] bit,
  [BlockRef] nvarchar(255),
  [EquipmentVendor1] nvarchar(50),
  [EquipmentVendor2] nvarchar(50),
  [EquipmentCost1] money,
  [EquipmentCost2] money,
  [Image] image,
  [ImagePath] nvarchar(255),
  [DocumentPath] nvarchar(255),
  [DWGIconPath] nvarchar(255),
  [SKU] nvarchar(50),
  [Approved] bit,
  [Category] ntext,
  [IndustrySectors] ntext,
  [Synonyms] ntext,
  [DisplayParams] ntext,
  [User1] nvarchar(255),
  [User2] nvarchar(255),
  [User3] nvarchar(255),
  [User4] nvarchar(255),
  [ModifiedBy] int,
  [ModifiedOn] datetime,
  [CreatedOn] datetime,
  [ManufacturerName] nvarchar(255),
  [TagName] nvarchar(255),
  PRIMARY KEY ([EquipmentGUID])
);

CREATE TABLE [Equipment_tombstones] (
  [ID] uniqueidentifier NOT NULL,
  [DeletedPK] uniqueidentifier,
  [DeletedDate] datetime,
  PRIMARY KEY ([ID])
);

CREATE TABLE [Inputs] (
  [InputGUID] uniqueidentifier NOT NULL,
  [FK_Equip] uniqueidentifier,
  [EquipmentID] int,
  [Name] nvarchar(32),
  [Grouping] nvarchar(50),
  [Type] nvarchar(10),
  [Conn] nvarchar(10),
  [InputID] int,
  [DisplayOrder] smallint,
  [PinType] nvarchar(10),
  [ModifiedBy] int,
  [ModifiedOn] datetime,
  [CreatedOn] datetime,
  [Visible] bit,
  [Preview] nvarchar(50),
  PRIMARY KEY ([InputGUID])
);

CREATE TABLE [Inputs_tombstones] (
  [ID] uniqueidentifier NOT NULL,
  [DeletedPK] uniqueidentifier,
  [DeletedDate] datetime,
  PRIMARY KEY ([ID])
);

CREATE TABLE [Kits] (
  [KitsGUID] uniqueidentifier NOT NULL,
  [FKManuID] uniqueidentifier,
  [KitName] nvarchar(50),
  [Description] ntext,
  [PartNumber] nvarchar(50),
  [SKU] nvarchar(50),
  [Approved] bit,
  [ModifiedBy] int,
  [ModifiedOn] datetime,
  [CreatedOn] datetime,
  PRIMARY KEY ([KitsGUID])
);

CREATE TABLE [Kits_tombstones] (
  [ID] uniqueidentifier NOT NULL,
  [DeletedPK] uniqueidentifier,
  [DeletedDate] datetime,
  PRIMARY KEY ([ID])
);

CREATE TABLE [KitsItems] (
  [PkKitGUID] uniqueidentifier NOT NULL,
  [PkEquipGUID] uniqueidentifier NOT NULL,
  [CreatedOn] datetime,
  [ModifiedOn] datetime,
  [Quantity] int,
  PRIMARY KEY ([PkKitGUID], [PkEquipGUID])
);

CREATE TABLE [KitsItems_tombstones] (
  [ID] uniqueidentifier NOT NULL,
  [DeletedPK] uniqueidentifier,
  [DeletedDate] datetime,
  PRIMARY KEY ([ID])
);

CREATE TABLE [KitsRelations] (
  [KitRelationGUID] uniqueidentifier NOT NULL,
  [Fkkit] uniqueidentifier,
  [FkEquip] uniqueidentifier,
  [Qty] bigint,
  [ModifiedBy] int,
  [ModifiedOn] datetime,
  [CreatedOn] datetime,
  PRIMARY KEY ([KitRelationGUID])
);

CREATE TABLE [KitsRelations_tombstones] (
  [ID] uniqueidentifier NOT NULL,
  [DeletedPK] uniqueidentifier,
  [DeletedDate] datetime,
  PRIMARY KEY ([ID])
);

CREATE TABLE [Manufacturers] (
  [ManuGUID] uniqueidentifier NOT NULL,
  [ManufacturerID] nvarchar(50),
  [ManufacturerName] nvarchar(50),
  [DisplayInEquipment] bit,
  [DisplayInCableTypes] bit,
  [ManfacturerWebSite] ntext,
  [ManufacturerImage] image,
  [UserAdded] nvarchar(50),
  [ModifiedBy] int,
  [ModifiedOn] datetime,
  [CreatedOn] datetime,
  PRIMARY KEY ([ManuGUID])
);

CREATE TABLE [Manufacturers_tombstones] (
  [ID] uniqueidentifier NOT NULL,
  [DeletedPK] uniqueidentifier,
  [DeletedDate] datetime,
  PRIMARY KEY ([ID])
);

CREATE TABLE [Outputs] (
  [OutputGUID] uniqueidentifier NOT NULL,
  [FkEquipment] uniqueidentifier,
  [EquipmentID] int,
  [Name] nvarchar(32),
  [Grouping] nvarchar(50),
  [Type] nvarchar(10),
  [Conn] nvarchar(10),
  [OutputID] int,
  [DisplayOrder] smallint,
  [PinType] nvarchar(10),
  [ModifiedBy] int,
  [ModifiedOn] datetime,
  [CreatedOn] datetime,
  [PartNumber] nvarchar(50),
  [Preview] nvarchar(50),
  [Visible] bit,
  PRIMARY KEY ([OutputGUID])
);

CREATE TABLE [Outputs_tombstones] (
  [ID] uniqueidentifier NOT NULL,
  [DeletedPK] uniqueidentifier,
  [DeletedDate] datetime,
  PRIMARY KEY ([ID])
);

CREATE TABLE [PinOutProfiles] (
  [PinoutGUID] uniqueidentifier NOT NULL,
  [PtoPKey] int,
  [PinoutProfileName] nvarchar(50),
  [Conn1] nvarchar(50),
  [Pin1] nvarchar(50),
  [Function1] nvarchar(50),
  [Conn2] nvarchar(50),
  [Pin2] nvarchar(50),
  [Function2] nvarchar(50),
  [CableManu] nvarchar(50),
  [CablePN] nvarchar(50),
  [Conductor] nvarchar(50),
  [ColorCode] nvarchar(50),
  [PairNumber] nvarchar(50),
  [PairColorCode] nvarchar(50),
  [Notes] nvarchar(50),
  [Gauge] nvarchar(50),
  [Conn1JumperedTo] nvarchar(50),
  [Conn2JumperedTo] nvarchar(50),
  [TerminationMethod1] nvarchar(50),
  [TerminationMethod2] nvarchar(50),
  [DetailSheet] nvarchar(50),
  [ModifiedBy] int,
  [ModifiedOn] datetime,
  [CreatedOn] datetime,
  [CableConductorList] nvarchar(50),
  [TotalBundlesInLayer] int,
  [WireTagGuid] uniqueidentifier,
  [SRCPinsCfg] nvarchar(50),
  PRIMARY KEY ([PinoutGUID])
);

CREATE TABLE [PinOutProfiles_tombstones] (
  [ID] uniqueidentifier NOT NULL,
  [DeletedPK] uniqueidentifier,
  [DeletedDate] datetime,
  PRIMARY KEY ([ID])
);

CREATE TABLE [Pins] (
  [PinoutGUID] uniqueidentifier NOT NULL,
  [FkConnector] uniqueidentifier,
  [PinOutKey] int,
  [ConnectorKey] int,
  [ConnectorName] nvarchar(50),
  [ProfileName] nvarchar(50),
  [PinNumber] nvarchar(32),
  [Function] nvarchar(255),
  [Conductor] nvarchar(50),
  [JumperedTo] nvarchar(50),
  [ModifiedBy] int,
  [ModifiedOn] datetime,
  [CreatedOn] datetime,
  PRIMARY KEY ([PinoutGUID])
);

CREATE TABLE [Pins_tombstones] (
  [ID] uniqueidentifier NOT NULL,
  [DeletedPK] uniqueidentifier,
  [DeletedDate] datetime,
  PRIMARY KEY ([ID])
);

CREATE TABLE [Preferences] (
  [PrefsGUID] uniqueidentifier NOT NULL,
  [PrefsKey] int,
  [UserID] int,
  [BlockDisplayPrefs] bit,
  [BlockWidth] nvarchar(6),
  [BlockPinSpacing] smallint,
  [BlockColor] smallint,
  [BlockBasePoint] nvarchar(10),
  [BlockUseDefaultNames] bit,
  [BlockTearSettings] bit,
  [BlockHeight] int,
  [BlockColoredPins] bit,
  [BlockPinWidth] real,
  [CablesAutoPoint] bit NOT NULL,
  [CablesRepeat] bit NOT NULL,
  [CablesAutoDraw] bit NOT NULL,
  [CablesVerifySettings] bit NOT NULL,
  [CablesAutoPlace] bit NOT NULL,
  [CablesAutoPlaceDist] smallint,
  [CablesAssignUseDestType] bit NOT NULL,
  [CablesStartNO] nvarchar(50),
  [CableTypeDefManu] nvarchar(50),
  [CableTypeDefPN] nvarchar(50),
  [CableSaveEveryTime] bit,
  [CableColorLine] bit,
  [CableColorText] bit,
  [CableSignalLayer] bit,
  [CableWarnSig] bit,
  [CableAllwaysDisplayOptionAssignment] bit,
  [CableWarnConnectorMismatch] bit,
  [PinoutMode] nvarchar(50),
  [scEquipLib] nvarchar(8),
  [scCables] nvarchar(8),
  [scJFLib] nvarchar(8),
  [scRTRLib] nvarchar(8),
  [scAssSys] nvarchar(8),
  [scEditSys] nvarchar(8),
  [scAssCable] nvarchar(8),
  [scDelCable] nvarchar(8),
  [scEditCable] nvarchar(8),
  [scAssJack] nvarchar(8),
  [scDelJack] nvarchar(8),
  [scLinkP] nvarchar(8),
  [scAddJack] nvarchar(8),
  [scAddJB] nvarchar(8),
  [scAddRTR] nvarchar(8),
  [scAddP] nvarchar(8),
  [scLinkPCont] nvarchar(8),
  [SysNameFMT] nvarchar(50),
  [UseDefaultJack] bit,
  [UseDefaultJB] bit,
  [DefaultJack] nvarchar(50),
  [DefaultJB] nvarchar(50),
  [DisplayJackConn] bit,
  [JFSpacing] int,
  [AutoAlias] bit,
  [GenPersistTBs] bit,
  [GenHideDeleteWarnings] bit,
  [PinoutAssignmentSettings] nvarchar(50),
  [AutoSaveDuration] nvarchar(50),
  [DisplayGettingStartedDialog] bit,
  [ModifiedBy] int,
  [ModifiedOn] datetime,
  [CreatedOn] datetime,
  PRIMARY KEY ([PrefsGUID])
);

CREATE TABLE [Preferences_tombstones] (
  [ID] uniqueidentifier NOT NULL,
  [DeletedPK] uniqueidentifier,
  [DeletedDate] datetime,
  PRIMARY KEY ([ID])
);

CREATE TABLE [RevisionNo] (
  [DbRevGUID] uniqueidentifier NOT NULL,
  [PK] int,
  [MajorRev] int,
  [MinorRev] int,
  [Comments] nvarchar(50),
  [ModifiedBy] int,
  [ModifiedOn] datetime,
  [CreatedOn] datetime,
  PRIMARY KEY ([DbRevGUID])
);

CREATE TABLE [RevisionNo_tombstones] (
  [ID] uniqueidentifier NOT NULL,
  [DeletedPK] uniqueidentifier,
  [DeletedDate] datetime,
  PRIMARY KEY ([ID])
);

CREATE TABLE [SignalTypes] (
  [SigGUID] uniqueidentifier NOT NULL,
  [PK] int,
  [Type] nvarchar(50),
  [Color] nvarchar(50),
  [LineType] nvarchar(50),
  [SignalType] nvarchar(50),
  [OnLayer] nvarchar(50),
  [CableManu] nvarchar(50),
  [CableType] nvarchar(50),
  [CableNoPrefix] nvarchar(50),
  [CableNoRange] nvarchar(50),
  [ModifiedBy] int,
  [ModifiedOn] datetime,
  [CreatedOn] datetime,
  [MaxLength] int,
  [MinLength] int,
  [ConnectionName] nvarchar(50),
  PRIMARY KEY ([SigGUID])
);

CREATE TABLE [SignalTypes_tombstones] (
  [ID] uniqueidentifier NOT NULL,
  [DeletedPK] uniqueidentifier,
  [DeletedDate] datetime,
  PRIMARY KEY ([ID])
);

