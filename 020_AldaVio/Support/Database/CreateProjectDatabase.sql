-- Project database: every table and column of the project data library
-- (008_AldaVioProjectFileDAL), written from its *Metadata classes with the esDefault
-- (SQL Server) type names. A new project's database is made by running these statements
-- on an empty database file. Keys: the data library makes the Guid keys; defaults that
-- only SQL Server can compute (newid()) are left out.

CREATE TABLE [AccountInfo] (
  [AccountInfoGUID] uniqueidentifier NOT NULL,
  [AccountName] nvarchar(255),
  [ContactName] nvarchar(255),
  [ContactPhone] nvarchar(255),
  [ContactFax] nvarchar(255),
  [ContactEmail] nvarchar(255),
  [AccountWebsite] nvarchar(255),
  [AccountAddress1] nvarchar(255),
  [AccountAddress2] nvarchar(255),
  [AccountCity] nvarchar(255),
  [AccountState] nvarchar(255),
  [AccountPostalCode] nvarchar(255),
  [User1] nvarchar(255),
  [User2] nvarchar(255),
  [User3] nvarchar(255),
  [ProjectID] uniqueidentifier,
  [User4] nvarchar(255),
  [CreatedOn] datetime,
  [ModifiedOn] datetime,
  [RepGUID] uniqueidentifier,
  [ProjectRevisionCount] int,
  PRIMARY KEY ([AccountInfoGUID])
);

CREATE TABLE [AccountInfo_tombstones] (
  [ID] uniqueidentifier NOT NULL,
  [DeletedPK] uniqueidentifier,
  [DeletedDate] datetime,
  PRIMARY KEY ([ID])
);

CREATE TABLE [BOMDetail] (
  [BomDetailGUID] uniqueidentifier NOT NULL,
  [FileName] nvarchar(50) NOT NULL,
  [BOMClass] nvarchar(50),
  [Manufacturer] nvarchar(50),
  [Item] nvarchar(50),
  [QTY] int,
  [Vendor1] nvarchar(50),
  [Vendor2] nvarchar(50),
  [Cost1] real,
  [Cost2] real,
  [Ext1] real,
  [Ext2] real,
  [Status] nvarchar(50),
  [User1] nchar(50),
  [User2] nchar(50),
  [User3] nchar(50),
  [User4] nchar(50),
  [CreatedOn] datetime,
  [ModifiedOn] datetime,
  [RepGUID] uniqueidentifier,
  [Description] nchar(50),
  PRIMARY KEY ([BomDetailGUID])
);

CREATE TABLE [BOMDetail_tombstones] (
  [ID] uniqueidentifier NOT NULL,
  [DeletedPK] uniqueidentifier,
  [DeletedDate] datetime,
  PRIMARY KEY ([ID])
);

CREATE TABLE [BOMMaster] (
  [BOMFileName] nvarchar(50) NOT NULL,
  [BOMDate] datetime,
  [BOMDescription] nvarchar(255),
  [CreatedOn] datetime,
  [ModifiedOn] datetime,
  [RepGUID] uniqueidentifier,
  [BomMasterGUID] uniqueidentifier NOT NULL,
  PRIMARY KEY ([BomMasterGUID])
);

CREATE TABLE [BOMMaster_tombstones] (
  [ID] uniqueidentifier NOT NULL,
  [DeletedPK] uniqueidentifier,
  [DeletedDate] datetime,
  PRIMARY KEY ([ID])
);

CREATE TABLE [CableConductors] (
  [PtoPID] uniqueidentifier NOT NULL,
  [CableID] uniqueidentifier,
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
  [Gauge] nvarchar(50),
  [Notes] nvarchar(255),
  [Conn1JumperedTo] nvarchar(50),
  [Conn2JumperedTo] nvarchar(50),
  [TerminationMethod1] nvarchar(50),
  [TerminationMethod2] nvarchar(50),
  [DetailSheet] nvarchar(255),
  [CreatedBy] nvarchar(50),
  [CurrentProjectRevision] nvarchar(50),
  [User1] nvarchar(255),
  [User2] nvarchar(255),
  [User3] nvarchar(255),
  [User4] nvarchar(255),
  [CreatedOn] datetime,
  [ModifiedOn] datetime,
  [RepGUID] uniqueidentifier,
  [CableConductorList] nvarchar(255),
  [WireTagGuid] uniqueidentifier,
  [TotalBundlesInLayer] int,
  PRIMARY KEY ([PtoPID])
);

CREATE TABLE [CableConductors_tombstones] (
  [ID] uniqueidentifier NOT NULL,
  [DeletedPK] uniqueidentifier,
  [DeletedDate] datetime,
  PRIMARY KEY ([ID])
);

CREATE TABLE [CableNoFormatDetail] (
  [FormatDetailGUID] uniqueidentifier NOT NULL,
  [ID] int,
  [CableFormat] nvarchar(50),
  [Field] nvarchar(50),
  [Sequential] bit DEFAULT ((0)),
  [SeqOn] nvarchar(50),
  [Format] nvarchar(50),
  [AllowNull] bit,
  [UserEdit] bit DEFAULT ((0)),
  [AlwaysDisplay] bit DEFAULT ((0)),
  [Order] int DEFAULT ((0)),
  [SSMA_TimeStamp] timestamp,
  [CreatedOn] datetime,
  [ModifiedOn] datetime,
  [RepGUID] uniqueidentifier,
  [FK_CableFormatMaster] uniqueidentifier,
  PRIMARY KEY ([FormatDetailGUID])
);

CREATE TABLE [CableNoFormatDetail_tombstones] (
  [ID] uniqueidentifier NOT NULL,
  [DeletedPK] uniqueidentifier,
  [DeletedDate] datetime,
  PRIMARY KEY ([ID])
);

CREATE TABLE [CableNoFormatMaster] (
  [FormatGUID] uniqueidentifier NOT NULL,
  [FormatName] nvarchar(50) NOT NULL,
  [FormatDescription] nvarchar(255),
  [FormatMaskSimple] ntext,
  [FormatMaskComplex] ntext,
  [SelectedFormat] bit DEFAULT ((0)),
  [CreatedOn] datetime,
  [ModifiedOn] datetime,
  [RepGUID] uniqueidentifier,
  PRIMARY KEY ([FormatGUID])
);

CREATE TABLE [CableNoFormatMaster_tombstones] (
  [ID] uniqueidentifier NOT NULL,
  [DeletedPK] uniqueidentifier,
  [DeletedDate] datetime,
  PRIMARY KEY ([ID])
);

CREATE TABLE [Cables] (
  [CableGUID] uniqueidentifier NOT NULL,
  [CableID] int,
  [CableTypeManu] nvarchar(50),
  [CableType] nvarchar(50),
  [CableNoPrefix] nvarchar(50),
  [CableMask] varchar(255),
  [CableNo] nvarchar(50),
  [CableNoSuffix] nvarchar(50),
  [SRCSys] nvarchar(50),
  [DestSys] nvarchar(50),
  [SRCPin] nvarchar(50),
  [DestPin] nvarchar(50),
  [SRCLoc] nvarchar(50),
  [DestLoc] nvarchar(50),
  [SRCConn] nvarchar(50),
  [DestConn] nvarchar(50),
  [Integrator] nvarchar(50),
  [Sheet] nvarchar(100),
  [SRCAlias] nvarchar(50),
  [DSTAlias] nvarchar(50),
  [Available] bit DEFAULT ((0)),
  [SignalType] nvarchar(50),
  [Length] int DEFAULT ((0)),
  [ReplacedBY] nvarchar(50),
  [MultiCore] bit DEFAULT ((0)),
  [AvailableCores] bit DEFAULT ((0)),
  [DateOriginated] datetime,
  [DateModified] datetime,
  [ProjectRevision] nvarchar(50),
  [CreatedBy] nvarchar(50),
  [User1] nvarchar(255),
  [User2] nvarchar(255),
  [User3] nvarchar(255),
  [User4] nvarchar(255),
  [NamedPath] nvarchar(50),
  [CktNo] nvarchar(50),
  [CktSrc] nvarchar(50),
  [CktDst] nvarchar(50),
  [CktID] uniqueidentifier,
  [CreatedOn] datetime,
  [ModifiedOn] datetime,
  [RepGUID] uniqueidentifier,
  [CablePair] nvarchar(50),
  [CableTypeDesc] nvarchar(50),
  [Description] nvarchar(50),
  [DestDescription] nvarchar(50),
  [SRCDescription] nvarchar(50),
  [DrawingName] nvarchar(50),
  [Fragment1] nvarchar(50),
  [Fragment2] nvarchar(50),
  [ProjectName] nvarchar(50),
  [SRCType] nvarchar(50),
  [SignalClass] nvarchar(50),
  [SignalCode] nvarchar(50),
  [WireTypeManu] nvarchar(50),
  [Application] nvarchar(50),
  [BrakedownElement] nvarchar(50),
  [PortDescriptionRef] nvarchar(50),
  [PortType] nvarchar(50),
  [CableSegmentNo] nvarchar(50),
  [SegmentQty] nvarchar(50),
  [SegmentLenth] nvarchar(50),
  [FullLenth] nvarchar(50),
  [CableTypeAlias] nvarchar(50),
  [CableTypeCategory] nvarchar(50),
  [DestMachineName] nvarchar(50),
  [DestPath] nvarchar(50),
  [IsModified] bit,
  [ModifiedBy] nvarchar(50),
  [OverShoot] nvarchar(50),
  [RowVersion] nvarchar(50),
  [SRCMachineName] nvarchar(50),
  [SRCPath] nvarchar(50),
  [StdCatLenInMeter] nvarchar(50),
  [User5] nvarchar(50),
  PRIMARY KEY ([CableGUID])
);

CREATE TABLE [cables_drawings_cables] (
  [cableDrawCableGuid] uniqueidentifier NOT NULL,
  [FigureHandle] nvarchar(50) NOT NULL,
  [DrawingID] uniqueidentifier NOT NULL,
  [CableID] uniqueidentifier NOT NULL,
  [SrcSys] nvarchar(50),
  [SrcPin] nvarchar(50),
  [DestSys] nvarchar(50),
  [DestPin] nvarchar(50),
  [CableNo] nvarchar(50),
  [CreatedOn] datetime,
  [ModifiedOn] datetime,
  [RepGUID] uniqueidentifier,
  PRIMARY KEY ([cableDrawCableGuid], [FigureHandle], [DrawingID], [CableID])
);

CREATE TABLE [cables_drawings_cables_tombstones] (
  [ID] uniqueidentifier NOT NULL,
  [DeletedPK] uniqueidentifier,
  [DeletedDate] datetime,
  PRIMARY KEY ([ID])
);

CREATE TABLE [Cables_tombstones] (
  [ID] uniqueidentifier NOT NULL,
  [DeletedPK] uniqueidentifier,
  [DeletedDate] datetime,
  PRIMARY KEY ([ID])
);

CREATE TABLE [Chases] (
  [ChaseGUID] uniqueidentifier NOT NULL,
  [ChaseName] nvarchar(50),
  [ChaseStartLocation] nvarchar(50),
  [ChaseEndLocation] nvarchar(50),
  [ChaseDescription] nvarchar(50),
  [ChaseFillLevel] nchar(10),
  [ChaseType] nvarchar(50),
  [ChaseCapacity] bigint,
  [CircuitID] uniqueidentifier,
  [ChaseLength] bigint,
  [CreatedOn] datetime,
  [ModifiedOn] datetime,
  [RepGUID] uniqueidentifier,
  PRIMARY KEY ([ChaseGUID])
);

CREATE TABLE [Chases_tombstones] (
  [ID] uniqueidentifier NOT NULL,
  [DeletedPK] uniqueidentifier,
  [DeletedDate] datetime,
  PRIMARY KEY ([ID])
);

CREATE TABLE [Circuits] (
  [CktGUID] uniqueidentifier NOT NULL,
  [CktNO] nvarchar(50),
  [CktSrc] nvarchar(50),
  [CktDst] nvarchar(50),
  [CktDescription] nvarchar(255),
  [IPAddress] nvarchar(50),
  [SubNetMask] nvarchar(50),
  [CktSrcLocation] nvarchar(50),
  [CktDstLocation] nvarchar(50),
  [CreatedOn] datetime,
  [ModifiedOn] datetime,
  [RepGUID] uniqueidentifier,
  PRIMARY KEY ([CktGUID])
);

CREATE TABLE [Circuits_tombstones] (
  [ID] uniqueidentifier NOT NULL,
  [DeletedPK] uniqueidentifier,
  [DeletedDate] datetime,
  PRIMARY KEY ([ID])
);

CREATE TABLE [DefaultDisplaySettings] (
  [DefaultDisplaySettingsGUID] uniqueidentifier NOT NULL,
  [DescriptorIndexes] nvarchar(255),
  [DescriptorVSpacing] nvarchar(50),
  [DescriptorHOffset] nvarchar(50),
  [UseProjectDisplaySettings] bit DEFAULT ((0)),
  [ProjectDisplaySettings] nvarchar(255),
  [SSMA_TimeStamp] timestamp,
  [CreatedOn] datetime,
  [ModifiedOn] datetime,
  [RepGUID] uniqueidentifier,
  PRIMARY KEY ([DefaultDisplaySettingsGUID])
);

CREATE TABLE [DefaultDisplaySettings_tombstones] (
  [ID] uniqueidentifier NOT NULL,
  [DeletedPK] uniqueidentifier,
  [DeletedDate] datetime,
  PRIMARY KEY ([ID])
);

CREATE TABLE [DiscrepancyReport] (
  [DiscrepGUID] uniqueidentifier NOT NULL,
  [Category] nvarchar(50),
  [SysName] nvarchar(50),
  [Port] nvarchar(50),
  [PortType] nvarchar(50),
  [Description] nvarchar(255),
  [CableNo] nvarchar(50),
  [CreatedOn] datetime,
  [ModifiedOn] datetime,
  [RepGUID] uniqueidentifier,
  PRIMARY KEY ([DiscrepGUID])
);

CREATE TABLE [DiscrepancyReport_tombstones] (
  [ID] uniqueidentifier NOT NULL,
  [DeletedPK] uniqueidentifier,
  [DeletedDate] datetime,
  PRIMARY KEY ([ID])
);

CREATE TABLE [DrawingRevisions] (
  [DwgRevGUID] uniqueidentifier NOT NULL,
  [DrawingID] uniqueidentifier,
  [RevisionName] nvarchar(50),
  [RevisionDescription] nvarchar(255),
  [RevisionDate] datetime,
  [Current] bit,
  [ArchivePath] nvarchar(255),
  [Notes] text,
  [CreatedOn] datetime,
  [ModifiedOn] datetime,
  [RepGUID] uniqueidentifier,
  PRIMARY KEY ([DwgRevGUID])
);

CREATE TABLE [DrawingRevisions_tombstones] (
  [ID] uniqueidentifier NOT NULL,
  [DeletedPK] uniqueidentifier,
  [DeletedDate] datetime,
  PRIMARY KEY ([ID])
);

CREATE TABLE [Drawings] (
  [DrawingGUID] uniqueidentifier NOT NULL,
  [ProjectID] uniqueidentifier,
  [DrawingName] nvarchar(255),
  [DrawingShort] nvarchar(50),
  [DrawingLong] nvarchar(255),
  [CurrentRevision] nvarchar(50) DEFAULT ((0)),
  [DrawingNumber] nvarchar(50),
  [FSCM] nvarchar(50),
  [SheetPrefix] nvarchar(50),
  [DrawingPath] varchar(255),
  [Locked] bit DEFAULT ((0)),
  [LockedBy] nvarchar(50),
  [User1] nvarchar(50),
  [User2] nvarchar(50),
  [User3] nvarchar(50),
  [User4] nvarchar(50),
  [CheckedOut] bit,
  [CheckedOutBy] nvarchar(50),
  [ExpectedReturnDate] datetime,
  [ExcludeFromProject] bit,
  [Status] nvarchar(50),
  [CurrentOwner] nvarchar(50),
  [CreatedDate] datetime,
  [ModifiedDate] datetime,
  [CreatedOn] datetime,
  [ModifiedOn] datetime,
  [RepGUID] uniqueidentifier,
  [ChildIndex] int,
  PRIMARY KEY ([DrawingGUID])
);

CREATE TABLE [Drawings_tombstones] (
  [ID] uniqueidentifier NOT NULL,
  [DeletedPK] uniqueidentifier,
  [DeletedDate] datetime,
  PRIMARY KEY ([ID])
);

CREATE TABLE [DrawingStatesEnum] (
  [ID] uniqueidentifier NOT NULL,
  [Value] nvarchar(50),
  [CreatedOn] datetime,
  [ModifiedOn] datetime,
  [RepGUID] uniqueidentifier,
  PRIMARY KEY ([ID])
);

CREATE TABLE [DrawingStatesEnum_tombstones] (
  [ID] uniqueidentifier NOT NULL,
  [DeletedPK] uniqueidentifier,
  [DeletedDate] datetime,
  PRIMARY KEY ([ID])
);

CREATE TABLE [Groups] (
  [GroupGUID] uniqueidentifier NOT NULL,
  [Name] nvarchar(50),
  [Description] nvarchar(50),
  [CreatedOn] datetime,
  [ModifiedOn] datetime,
  [RepGUID] uniqueidentifier,
  PRIMARY KEY ([GroupGUID])
);

CREATE TABLE [Groups_tombstones] (
  [ID] uniqueidentifier NOT NULL,
  [DeletedPK] uniqueidentifier,
  [DeletedDate] datetime,
  PRIMARY KEY ([ID])
);

CREATE TABLE [LockCables] (
  [LockID] int NOT NULL,
  [LockCables] bit DEFAULT ((0)),
  [LockedBy] nvarchar(50),
  [CreatedOn] datetime,
  [ModifiedOn] datetime,
  [RepGUID] uniqueidentifier,
  PRIMARY KEY ([LockID])
);

CREATE TABLE [LockCables_tombstones] (
  [ID] uniqueidentifier NOT NULL,
  [DeletedPK] uniqueidentifier,
  [DeletedDate] datetime,
  PRIMARY KEY ([ID])
);

CREATE TABLE [LockSys] (
  [LockID] int NOT NULL,
  [LockSystems] bit DEFAULT ((0)),
  [LockedBy] nvarchar(50),
  [CreatedOn] datetime,
  [ModifiedOn] datetime,
  [RepGUID] uniqueidentifier,
  PRIMARY KEY ([LockID])
);

CREATE TABLE [LockSys_tombstones] (
  [ID] uniqueidentifier NOT NULL,
  [DeletedPK] uniqueidentifier,
  [DeletedDate] datetime,
  PRIMARY KEY ([ID])
);

CREATE TABLE [NamedPaths] (
  [NamedPathGUID] uniqueidentifier NOT NULL,
  [NamedPath] nvarchar(50),
  [PathLength] int DEFAULT ((0)),
  [PathLengthValue] nvarchar(50),
  [SlopFactor] float DEFAULT ((0)),
  [End1EntryPosition] nvarchar(50),
  [End2EntryPosition] nvarchar(50),
  [ServiceLoopLength] int DEFAULT ((0)),
  [End1RackSpaces] int DEFAULT ((0)),
  [End2RackSpaces] int DEFAULT ((0)),
  [SSMA_TimeStamp] timestamp,
  [CreatedOn] datetime,
  [ModifiedOn] datetime,
  [RepGUID] uniqueidentifier,
  PRIMARY KEY ([NamedPathGUID])
);

CREATE TABLE [NamedPaths_tombstones] (
  [ID] uniqueidentifier NOT NULL,
  [DeletedPK] uniqueidentifier,
  [DeletedDate] datetime,
  PRIMARY KEY ([ID])
);

CREATE TABLE [Permissions] (
  [PermGUID] uniqueidentifier NOT NULL,
  [GroupID] uniqueidentifier,
  [PermissonName] nvarchar(50),
  [PermissionValue] int,
  [AllowedValues] nvarchar(50),
  [CreatedOn] datetime,
  [ModifiedOn] datetime,
  [RepGUID] uniqueidentifier,
  PRIMARY KEY ([PermGUID])
);

CREATE TABLE [Permissions_tombstones] (
  [ID] uniqueidentifier NOT NULL,
  [DeletedPK] uniqueidentifier,
  [DeletedDate] datetime,
  PRIMARY KEY ([ID])
);

CREATE TABLE [PermissionValueEnums] (
  [ID] uniqueidentifier NOT NULL,
  [ValueEnum] nvarchar(50),
  [CreatedOn] datetime,
  [ModifiedOn] datetime,
  [RepGUID] uniqueidentifier,
  PRIMARY KEY ([ID])
);

CREATE TABLE [PermissionValueEnums_tombstones] (
  [ID] uniqueidentifier NOT NULL,
  [DeletedPK] uniqueidentifier,
  [DeletedDate] datetime,
  PRIMARY KEY ([ID])
);

CREATE TABLE [ProjectInfo] (
  [Name] nvarchar(255),
  [Description] nvarchar(255),
  [CurrentProjectRevision] nvarchar(255),
  [DateCreated] datetime,
  [DateModified] datetime,
  [LastModifiedBy] nvarchar(255),
  [TotalEditTime] nvarchar(255),
  [IsSticky] bit DEFAULT ((0)),
  [CheckedOut] bit DEFAULT ((0)),
  [CheckedOutBy] nvarchar(255),
  [ExpectedReturnDate] datetime,
  [Creator] nvarchar(255),
  [Dirty] bit DEFAULT ((0)),
  [User1] nvarchar(255),
  [User2] nvarchar(255),
  [User3] nvarchar(255),
  [ProejctInfoGUID] uniqueidentifier NOT NULL,
  [User4] nvarchar(255),
  [user5] nchar(10),
  [ProjectLeadPerson] nvarchar(50),
  [CreatedOn] datetime,
  [ModifiedOn] datetime,
  [RepGUID] uniqueidentifier,
  PRIMARY KEY ([ProejctInfoGUID])
);

CREATE TABLE [ProjectInfo_tombstones] (
  [ID] uniqueidentifier NOT NULL,
  [DeletedPK] uniqueidentifier,
  [DeletedDate] datetime,
  PRIMARY KEY ([ID])
);

CREATE TABLE [ProjectRevisions] (
  [PrjRevGUID] uniqueidentifier NOT NULL,
  [ProjectID] uniqueidentifier,
  [RevisionName] nvarchar(50),
  [RevisionDescription] varchar(255),
  [RevisionDate] datetime,
  [Current] bit,
  [ArchivePath] nvarchar(255),
  [Notes] text,
  [CreatedOn] datetime,
  [ModifiedOn] datetime,
  [RepGUID] uniqueidentifier,
  PRIMARY KEY ([PrjRevGUID])
);

CREATE TABLE [ProjectRevisions_tombstones] (
  [ID] uniqueidentifier NOT NULL,
  [DeletedPK] uniqueidentifier,
  [DeletedDate] datetime,
  PRIMARY KEY ([ID])
);

CREATE TABLE [ProjectSettings] (
  [SettingD] uniqueidentifier NOT NULL,
  [SettingName] nvarchar(50),
  [SettingValue] nvarchar(255),
  [AllowedValues] nvarchar(255),
  [DefaultValue] nvarchar(255),
  [CreatedOn] datetime,
  [ModifiedOn] datetime,
  [RepGUID] uniqueidentifier,
  PRIMARY KEY ([SettingD])
);

CREATE TABLE [ProjectSettings_tombstones] (
  [ID] uniqueidentifier NOT NULL,
  [DeletedPK] uniqueidentifier,
  [DeletedDate] datetime,
  PRIMARY KEY ([ID])
);

CREATE TABLE [ProjectSignalTypes] (
  [SignalTypeGUID] uniqueidentifier NOT NULL,
  [Type] nvarchar(10),
  [Color] nvarchar(50),
  [SignalType] nvarchar(50),
  [CableManu] nvarchar(50),
  [CableRange] nchar(10),
  [CableType] nvarchar(50),
  [CableNoPrefix] nvarchar(50),
  [LineType] nvarchar(50),
  [LineTypeScale] nchar(10),
  [CreatedOn] datetime,
  [ModifiedOn] datetime,
  [RepGUID] uniqueidentifier,
  PRIMARY KEY ([SignalTypeGUID])
);

CREATE TABLE [ProjectSignalTypes_tombstones] (
  [ID] uniqueidentifier NOT NULL,
  [DeletedPK] uniqueidentifier,
  [DeletedDate] datetime,
  PRIMARY KEY ([ID])
);

CREATE TABLE [RelatedProjects] (
  [RelatedProjGUID] uniqueidentifier NOT NULL,
  [ProjectName] nvarchar(50),
  [ProjectDescription] nvarchar(255),
  [ProjectConnectionMode] bit,
  [Path] nvarchar(255),
  [ConnectionString] nvarchar(255),
  [Host] nvarchar(50),
  [User] nvarchar(50),
  [Password] nvarchar(50),
  [ProjectLocatorFileXML] text,
  [CreatedOn] datetime,
  [ModifiedOn] datetime,
  [RepGUID] uniqueidentifier,
  PRIMARY KEY ([RelatedProjGUID])
);

CREATE TABLE [RelatedProjects_tombstones] (
  [ID] uniqueidentifier NOT NULL,
  [DeletedPK] uniqueidentifier,
  [DeletedDate] datetime,
  PRIMARY KEY ([ID])
);

CREATE TABLE [RelatedProjectsSettings] (
  [RelProjSetGUID] uniqueidentifier NOT NULL,
  [RelatedProjectSearchOption] int,
  [AllowSearch] bit,
  [AllowEdit] bit,
  [CreatedOn] datetime,
  [ModifiedOn] datetime,
  [RepGUID] uniqueidentifier,
  PRIMARY KEY ([RelProjSetGUID])
);

CREATE TABLE [RelatedProjectsSettings_tombstones] (
  [ID] uniqueidentifier NOT NULL,
  [DeletedPK] uniqueidentifier,
  [DeletedDate] datetime,
  PRIMARY KEY ([ID])
);

CREATE TABLE [SalesMasterData] (
  [SalesMasterGUID] uniqueidentifier NOT NULL,
  [DocType] nvarchar(255),
  [DocNo] nvarchar(255),
  [Order] nvarchar(255),
  [JobNo] nvarchar(255),
  [ProjectName] nvarchar(255),
  [SellToName] nvarchar(255),
  [RelatedProjectNo] nvarchar(255),
  [FileName] nvarchar(255),
  [ProjectID] uniqueidentifier,
  [FilePath] nvarchar(255),
  [CreatedOn] datetime,
  [ModifiedOn] datetime,
  [RepGUID] uniqueidentifier,
  PRIMARY KEY ([SalesMasterGUID])
);

CREATE TABLE [SalesMasterData_tombstones] (
  [ID] uniqueidentifier NOT NULL,
  [DeletedPK] uniqueidentifier,
  [DeletedDate] datetime,
  PRIMARY KEY ([ID])
);

CREATE TABLE [SalesRowData] (
  [SalesRowGUID] uniqueidentifier NOT NULL,
  [FK_Master] uniqueidentifier,
  [DocNo] nvarchar(255),
  [LineNo] nvarchar(255),
  [AldaVioExclusion] bit DEFAULT ((0)),
  [AldaVioName] nvarchar(255),
  [ItemNo] nvarchar(255),
  [PkgNo] nvarchar(255),
  [MfrCode] nvarchar(255),
  [VariantCode] nvarchar(255),
  [VendorItemNo] nvarchar(255),
  [ItemDescription] nvarchar(255),
  [OrderQty] nvarchar(255),
  [UnitOfMeas] nvarchar(255),
  [ChangeOrder] nvarchar(255),
  [ChangeOrderNo] nvarchar(255),
  [CreatedOn] datetime,
  [ModifiedOn] datetime,
  [RepGUID] uniqueidentifier,
  PRIMARY KEY ([SalesRowGUID])
);

CREATE TABLE [SalesRowData_tombstones] (
  [ID] uniqueidentifier NOT NULL,
  [DeletedPK] uniqueidentifier,
  [DeletedDate] datetime,
  PRIMARY KEY ([ID])
);

CREATE TABLE [SettingsValueEnums] (
  [ID] uniqueidentifier NOT NULL,
  [ValueEnum] nvarchar(50),
  [CreatedOn] datetime,
  [ModifiedOn] datetime,
  [RepGUID] uniqueidentifier,
  PRIMARY KEY ([ID])
);

CREATE TABLE [SettingsValueEnums_tombstones] (
  [ID] uniqueidentifier NOT NULL,
  [DeletedPK] uniqueidentifier,
  [DeletedDate] datetime,
  PRIMARY KEY ([ID])
);

CREATE TABLE [SysNameFormatDetail] (
  [SysFmtDetGUID] uniqueidentifier NOT NULL,
  [ID] int,
  [FormatName] nvarchar(50),
  [Field] nvarchar(50),
  [Sequential] bit DEFAULT ((0)),
  [SeqOn] nvarchar(50),
  [Format] nvarchar(50),
  [AllowNull] bit DEFAULT ((0)),
  [UserEdit] bit DEFAULT ((0)),
  [AlwaysDisplay] bit DEFAULT ((0)),
  [Order] int DEFAULT ((0)),
  [SSMA_TimeStamp] timestamp,
  [CreatedOn] datetime,
  [ModifiedOn] datetime,
  [RepGUID] uniqueidentifier,
  [FK_SysNameFormatDetail] uniqueidentifier,
  [Delimiter] nvarchar(50),
  PRIMARY KEY ([SysFmtDetGUID])
);

CREATE TABLE [SysNameFormatDetail_tombstones] (
  [ID] uniqueidentifier NOT NULL,
  [DeletedPK] uniqueidentifier,
  [DeletedDate] datetime,
  PRIMARY KEY ([ID])
);

CREATE TABLE [SysNameFormatMaster] (
  [FormatGUID] uniqueidentifier NOT NULL,
  [FormatName] nvarchar(50),
  [FormatDescription] nvarchar(255),
  [FormatMaskSimple] ntext,
  [FormatMaskComplex] ntext,
  [SelectedFormat] bit DEFAULT ((0)),
  [CreatedOn] datetime,
  [ModifiedOn] datetime,
  PRIMARY KEY ([FormatGUID])
);

CREATE TABLE [SysNameFormatMaster_tombstones] (
  [ID] uniqueidentifier NOT NULL,
  [DeletedPK] uniqueidentifier,
  [DeletedDate] datetime,
  PRIMARY KEY ([ID])
);

CREATE TABLE [sysnames_cables_sysnames] (
  [SysCabSysGUID] uniqueidentifier NOT NULL,
  [FigureHandle] nvarchar(50) NOT NULL,
  [CableID] uniqueidentifier NOT NULL,
  [SysNameID] uniqueidentifier NOT NULL,
  [CreatedOn] datetime,
  [ModifiedOn] datetime,
  [RepGUID] uniqueidentifier,
  [CableNumber] nvarchar(50),
  [DrawingName] nvarchar(50),
  [SrcSys] nvarchar(50),
  [SrcPin] nvarchar(50),
  [DestSys] nvarchar(50),
  [DestPin] nvarchar(50),
  PRIMARY KEY ([SysCabSysGUID], [FigureHandle], [CableID], [SysNameID])
);

CREATE TABLE [sysnames_cables_sysnames_tombstones] (
  [ID] uniqueidentifier NOT NULL,
  [DeletedPK] uniqueidentifier,
  [DeletedDate] datetime,
  PRIMARY KEY ([ID])
);

CREATE TABLE [sysnames_drawings_sysnames] (
  [SysDrawSysGUID] uniqueidentifier NOT NULL,
  [FigureHandle] nvarchar(50) NOT NULL,
  [DrawingID] uniqueidentifier NOT NULL,
  [SysNameID] uniqueidentifier NOT NULL,
  [SysName] nvarchar(50),
  [DrawingName] nvarchar(50),
  [EntityType] nvarchar(50),
  [CreatedOn] datetime,
  [ModifiedOn] datetime,
  [RepGUID] uniqueidentifier,
  [SysNameDrawingGUID] nvarchar(50),
  [DrawingPath] nvarchar(50),
  PRIMARY KEY ([SysDrawSysGUID], [FigureHandle], [DrawingID], [SysNameID])
);

CREATE TABLE [sysnames_drawings_sysnames_tombstones] (
  [ID] uniqueidentifier NOT NULL,
  [DeletedPK] uniqueidentifier,
  [DeletedDate] datetime,
  PRIMARY KEY ([ID])
);

CREATE TABLE [Systems] (
  [SysNameGUID] uniqueidentifier NOT NULL,
  [Sysname] nvarchar(50),
  [SysNameMask] nvarchar(255),
  [Available] bit DEFAULT ((0)),
  [EquipID] int DEFAULT ((0)),
  [Location] nvarchar(50),
  [Elevation] nvarchar(50),
  [Alias] nvarchar(50),
  [ag] nvarchar(50),
  [Manufacturer] nvarchar(50),
  [EquipmentName] nvarchar(50),
  [Flags] nvarchar(50),
  [IsSequencial] nvarchar(50),
  [Conflict] nvarchar(100),
  [DateAdded] datetime,
  [DateModified] datetime,
  [CurrentProjectRevision] nvarchar(50),
  [User1] nvarchar(50),
  [User2] nvarchar(50),
  [User3] nvarchar(50),
  [User4] nvarchar(50),
  [CreatedOn] datetime,
  [ModifiedOn] datetime,
  [RepGUID] uniqueidentifier,
  [IPAddress] nvarchar(50),
  [SubnetMask] nvarchar(50),
  [PowerConsumption] nvarchar(50),
  [PowerConsumptionUnit] nvarchar(50),
  [Weight] nvarchar(50),
  [WeightUnit] nvarchar(50),
  [Category] nvarchar(50),
  [DeviceDes] nvarchar(50),
  [Discipline] nvarchar(50),
  [FieldNumber] nvarchar(50),
  [Layer] nvarchar(50),
  [LookUp] nvarchar(50),
  [MACAddress] nvarchar(50),
  [Model] nvarchar(50),
  [Part] nvarchar(50),
  [Rack] nvarchar(50),
  [RackLetter] nvarchar(50),
  [RackSysname] nvarchar(50),
  [Room] nvarchar(50),
  [SlotLocation] nvarchar(50),
  [SubLocation] nvarchar(50),
  [SubSystemName] nvarchar(50),
  [SysExternalID] nvarchar(50),
  [Sysnotes] nvarchar(50),
  [Title] nvarchar(50),
  [WireType] nvarchar(50),
  [idPrefix] nvarchar(50),
  [Group] nvarchar(50),
  [Spoolgrouping] nvarchar(50),
  [Standard] nvarchar(50),
  [Status] nvarchar(50),
  [Tag] nvarchar(50),
  [User5] nvarchar(50),
  [User6] nvarchar(50),
  [User7] nvarchar(50),
  [User8] nvarchar(50),
  [User9] nvarchar(50),
  [RackSysNameGUID] uniqueidentifier,
  [SysNameDrawingGUID] uniqueidentifier,
  [ProjectID] uniqueidentifier,
  [FKSysNameFormat] uniqueidentifier,
  [SysIndex] int,
  [Comments] nvarchar(50),
  [CreatedBy] nvarchar(50),
  [CreatedPWD] nvarchar(50),
  [DXFFilename] nvarchar(50),
  [DXFStream] nvarchar(50),
  [EquipmentRef] nvarchar(50),
  [LogicalSheetsRef] nvarchar(50),
  [ProductBG] nvarchar(50),
  [SuitableFor] nvarchar(50),
  [SystemImage] nvarchar(50),
  [SystemRef] nvarchar(50),
  [SystemRefGUID] uniqueidentifier,
  [SystemRefRev] nvarchar(50),
  [SystemsRef] nvarchar(50),
  [UserRef] nvarchar(50),
  [Column1] nvarchar(50),
  [Column2] nvarchar(50),
  [Column3] nvarchar(50),
  [Column4] nvarchar(50),
  [Column5] nvarchar(50),
  [Column6] nvarchar(50),
  PRIMARY KEY ([SysNameGUID])
);

CREATE TABLE [Systems_tombstones] (
  [ID] uniqueidentifier NOT NULL,
  [DeletedPK] uniqueidentifier,
  [DeletedDate] datetime,
  PRIMARY KEY ([ID])
);

CREATE TABLE [tblProjectPrefs] (
  [ID] uniqueidentifier NOT NULL,
  [UsePinouts] bit DEFAULT ((0)),
  [PinoutConflictMode] nvarchar(80),
  [NetlistOnOpen] bit DEFAULT ((0)),
  [NetlistOnSave] bit DEFAULT ((0)),
  [SysNameDelim] nvarchar(50),
  [SysLocationDelim] nvarchar(50),
  [SysLocSlotDelim] nvarchar(50),
  [SysPinDelim] nvarchar(50),
  [SSMA_TimeStamp] timestamp,
  [CreatedOn] datetime,
  [ModifiedOn] datetime,
  [RepGUID] uniqueidentifier,
  PRIMARY KEY ([ID])
);

CREATE TABLE [tblProjectPrefs_tombstones] (
  [ID] uniqueidentifier NOT NULL,
  [DeletedPK] uniqueidentifier,
  [DeletedDate] datetime,
  PRIMARY KEY ([ID])
);

CREATE TABLE [TodoList] (
  [TodoGUID] uniqueidentifier NOT NULL,
  [Item] nvarchar(50),
  [Description] nvarchar(255),
  [AssignedTo] nvarchar(50),
  [Status] nvarchar(50),
  [ExpectedCompletionDate] datetime,
  [CompletedDate] datetime,
  [ProjectID] uniqueidentifier,
  [Priority] nvarchar(50),
  [RelatedProjectObject] nvarchar(50),
  [CreatedOn] datetime,
  [ModifiedOn] datetime,
  [RepGUID] uniqueidentifier,
  PRIMARY KEY ([TodoGUID])
);

CREATE TABLE [TodoList_tombstones] (
  [ID] uniqueidentifier NOT NULL,
  [DeletedPK] uniqueidentifier,
  [DeletedDate] datetime,
  PRIMARY KEY ([ID])
);

CREATE TABLE [UnassignedCables] (
  [CableGUID] uniqueidentifier NOT NULL,
  [FKDrawing] uniqueidentifier,
  [Handle] nvarchar(50),
  [SRCSys] nvarchar(50),
  [DestSys] nvarchar(50),
  [SRCPin] nvarchar(50),
  [DestPin] nvarchar(50),
  [SRCConn] nvarchar(50),
  [DestConn] nvarchar(50),
  [SignalType] nvarchar(50),
  [ProjectRevision] nvarchar(50),
  [CreatedBy] nvarchar(50),
  [CreatedOn] datetime,
  [ModifiedOn] datetime,
  [CableName] nvarchar(50),
  [CableType] nvarchar(50),
  [ProjectID] uniqueidentifier,
  PRIMARY KEY ([CableGUID])
);

CREATE TABLE [UnassignedCables_tombstones] (
  [ID] uniqueidentifier NOT NULL,
  [DeletedPK] uniqueidentifier,
  [DeletedDate] datetime,
  PRIMARY KEY ([ID])
);

CREATE TABLE [UnassignedSystems] (
  [SysNameGUID] uniqueidentifier NOT NULL,
  [FKDrawing] uniqueidentifier,
  [FigureHandle] nvarchar(50),
  [Manufacturer] nvarchar(50),
  [EquipmentName] nvarchar(50),
  [EntityType] nvarchar(50),
  [CurrentProjectRevision] nvarchar(50),
  [CreatedOn] datetime,
  [ModifiedOn] datetime,
  [FigureID] uniqueidentifier,
  PRIMARY KEY ([SysNameGUID])
);

CREATE TABLE [UnassignedSystems_tombstones] (
  [ID] uniqueidentifier NOT NULL,
  [DeletedPK] uniqueidentifier,
  [DeletedDate] datetime,
  PRIMARY KEY ([ID])
);

CREATE TABLE [Users] (
  [UserGUID] uniqueidentifier NOT NULL,
  [UserName] nvarchar(50),
  [Password] nvarchar(50),
  [GroupID] uniqueidentifier,
  [CreatedOn] datetime,
  [ModifiedOn] datetime,
  [RepGUID] uniqueidentifier,
  PRIMARY KEY ([UserGUID])
);

CREATE TABLE [Users_tombstones] (
  [ID] uniqueidentifier NOT NULL,
  [DeletedPK] uniqueidentifier,
  [DeletedDate] datetime,
  PRIMARY KEY ([ID])
);

CREATE TABLE [WorkOrder] (
  [FK_ProjectGUID] uniqueidentifier,
  [WorkOrderGUID] uniqueidentifier NOT NULL,
  [OrderDate] datetime,
  [CompletionDate] datetime,
  [Description] text,
  [AssignedTo] nchar(10),
  [CreatedOn] datetime,
  [ModifiedOn] datetime,
  PRIMARY KEY ([WorkOrderGUID])
);

CREATE TABLE [WorkOrder_tombstones] (
  [ID] uniqueidentifier NOT NULL,
  [DeletedPK] uniqueidentifier,
  [DeletedDate] datetime,
  PRIMARY KEY ([ID])
);

CREATE TABLE [WorkOrderDetail] (
  [WorkDetGUID] uniqueidentifier NOT NULL,
  [Item] nvarchar(50),
  [Description] nvarchar(50),
  [CableID] uniqueidentifier,
  [SysNameID] uniqueidentifier,
  [CktID] uniqueidentifier,
  [FK_WorkOrder] uniqueidentifier,
  [CreatedOn] datetime,
  [ModifiedOn] datetime,
  PRIMARY KEY ([WorkDetGUID])
);

CREATE TABLE [WorkOrderDetail_tombstones] (
  [ID] uniqueidentifier NOT NULL,
  [DeletedPK] uniqueidentifier,
  [DeletedDate] datetime,
  PRIMARY KEY ([ID])
);
