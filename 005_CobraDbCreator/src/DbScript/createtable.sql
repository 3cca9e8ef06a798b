CREATE TABLE [dbo].[DatabaseRevision] (
    [Id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Revision] [int] NOT NULL,
    [Performed] [datetime] NOT NULL DEFAULT (GETDATE())
)
GO
INSERT INTO [dbo].[DatabaseRevision] ([Revision]) VALUES (20100301)
GO
CREATE TABLE [dbo].[LorlaliaDatabaseRevison] (
    [Id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Revision] [int] NOT NULL,
    [ProductId] [int] NOT NULL,
    [Performed] [datetime] NULL
)
GO
INSERT INTO [dbo].[LorlaliaDatabaseRevison] ([Revision], [ProductId], [Performed]) VALUES (101, 1, GETDATE())
INSERT INTO [dbo].[LorlaliaDatabaseRevison] ([Revision], [ProductId], [Performed]) VALUES (201, 2, GETDATE())
INSERT INTO [dbo].[LorlaliaDatabaseRevison] ([Revision], [ProductId], [Performed]) VALUES (301, 3, GETDATE())
INSERT INTO [dbo].[LorlaliaDatabaseRevison] ([Revision], [ProductId], [Performed]) VALUES (401, 4, GETDATE())
INSERT INTO [dbo].[LorlaliaDatabaseRevison] ([Revision], [ProductId], [Performed]) VALUES (501, 5, GETDATE())
INSERT INTO [dbo].[LorlaliaDatabaseRevison] ([Revision], [ProductId], [Performed]) VALUES (601, 6, GETDATE())
GO
CREATE TABLE [dbo].[Avatar] (
    [Id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY
)
GO
CREATE TABLE [dbo].[UserGroup] (
    [Id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Name] [nvarchar](100) NOT NULL,
    [Description] [nvarchar](255) NULL
)
GO
CREATE TABLE [dbo].[WorkGroup] (
    [Id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Name] [nvarchar](100) NOT NULL,
    [Description] [nvarchar](255) NULL
)
GO
CREATE TABLE [dbo].[FuncSpace] (
    [Id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Name] [nvarchar](100) NOT NULL,
    [Description] [nvarchar](255) NULL
)
GO
CREATE TABLE [dbo].[ContoUser] (
    [Id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [LoginName] [nvarchar](50) NOT NULL,
    [FullName] [nvarchar](100) NOT NULL,
    [AvatarId] [int] NULL,
    [State] [int] NOT NULL DEFAULT (0),
    [LoginFails] [int] NOT NULL DEFAULT (0),
    [UserGroupId] [int] NULL
)
GO
CREATE TABLE [dbo].[ContoUserProfile] (
    [ContoUserId] [int] NOT NULL REFERENCES [dbo].[ContoUser] ([Id]) ON DELETE CASCADE,
    [Module] [nvarchar](20) NOT NULL,
    [Favorites] [nvarchar](max) NULL,
    [StartFavorites] [bit] NOT NULL DEFAULT (0),
    [MenuTreeFont] [nvarchar](200) NULL,
    [ConfirmExit] [bit] NOT NULL DEFAULT (1),
    [TaxYearId] [int] NULL,
    PRIMARY KEY ([ContoUserId], [Module])
)
GO
CREATE TABLE [dbo].[UserPassword] (
    [Id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [ContoUserId] [int] NOT NULL REFERENCES [dbo].[ContoUser] ([Id]) ON DELETE CASCADE,
    [Stored] [datetime] NOT NULL,
    [PasswordHash] [nvarchar](256) NOT NULL,
    [PasswordSalt] [nvarchar](256) NOT NULL,
    [SingleUse] [bit] NOT NULL DEFAULT (0)
)
GO
CREATE TABLE [dbo].[SystemProfile] (
    [Name] [nvarchar](100) NOT NULL PRIMARY KEY,
    [Value] [nvarchar](max) NULL
)
GO
CREATE TABLE [dbo].[SystemDefault] (
    [Id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [PartnerNameCheckingCharNumbers] [int] NULL,
    [PartnerNameCheckingFromBegin] [bit] NULL,
    [PartnerNameDifferenceIndex] [int] NULL
)
GO
CREATE TABLE [dbo].[PluginParam] (
    [Id] [uniqueidentifier] NOT NULL PRIMARY KEY,
    [Value] [nvarchar](max) NOT NULL
)
GO
CREATE TABLE [dbo].[SystemLog] (
    [Id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [SystemId] [int] NOT NULL DEFAULT (0),
    [ContoUserId] [int] NULL,
    [LogDate] [datetime] NOT NULL DEFAULT (GETDATE()),
    [LogText] [nvarchar](max) NOT NULL
)
GO
CREATE TABLE [dbo].[Language] (
    [Id] [nvarchar](10) NOT NULL PRIMARY KEY,
    [Name] [nvarchar](50) NOT NULL
)
GO
CREATE TABLE [dbo].[Country] (
    [Id] [nvarchar](2) NOT NULL PRIMARY KEY,
    [Name] [nvarchar](100) NOT NULL
)
GO
CREATE TABLE [dbo].[ZipCode] (
    [Id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [CountryId] [nvarchar](2) NOT NULL,
    [ZipCode] [nvarchar](10) NOT NULL,
    [City] [nvarchar](100) NOT NULL
)
GO
CREATE TABLE [dbo].[Bank] (
    [Id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Name] [nvarchar](100) NOT NULL,
    [BankCode] [nvarchar](8) NULL,
    [SwiftCode] [nvarchar](11) NULL
)
GO
CREATE TABLE [dbo].[Currency] (
    [Id] [nvarchar](3) NOT NULL PRIMARY KEY,
    [Name] [nvarchar](50) NULL,
    [IsActive] [bit] NOT NULL DEFAULT (1)
)
GO
CREATE TABLE [dbo].[TaxYear] (
    [Id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Name] [nvarchar](50) NOT NULL,
    [YearNum] [int] NOT NULL,
    [StartDate] [datetime] NOT NULL,
    [EndDate] [datetime] NOT NULL,
    [IsClosed] [bit] NOT NULL DEFAULT (0),
    [ParentTaxYearId] [int] NULL,
    [CurrencyId] [nvarchar](3) NOT NULL,
    [TaxCurrencyId] [nvarchar](3) NOT NULL,
    [VoucherFormat] [int] NULL,
    [VoucherDigits] [int] NULL,
    [VoucherSepFirst] [nvarchar](5) NULL,
    [VoucherSepLast] [nvarchar](5) NULL,
    [ReferenceNumFormat] [int] NULL,
    [ReferenceNumDigits] [int] NULL,
    [ReferenceNumSepFirst] [nvarchar](5) NULL,
    [ReferenceNumSepLast] [nvarchar](5) NULL,
    [CurrencyEvaluationMode] [int] NULL,
    [CurrencyExchangeType] [int] NULL,
    [SalesExchanceType] [int] NULL,
    [BookingExchangeType] [int] NULL,
    [StockEvaluationMode] [int] NULL,
    [SecondaryAccountAllowed] [bit] NULL,
    [LedgerItemCollectorToSecondaryAccount] [bit] NULL,
    [LedgerRoundingThresholdAmount] [decimal](18, 2) NULL,
    [LedgerRounding] [bit] NULL,
    [ParallelBooking] [bit] NULL,
    [CashAccounting] [bit] NULL,
    [BankTransactionBooking] [bit] NULL,
    [FinanceLockDate] [datetime] NULL,
    [timestamp] [timestamp] NOT NULL
)
GO
CREATE TABLE [dbo].[Firm] (
    [Id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [ShortName] [nvarchar](50) NOT NULL DEFAULT (N''),
    [FullName] [nvarchar](200) NULL
)
GO
CREATE TABLE [dbo].[Division] (
    [Id] [int] NOT NULL PRIMARY KEY,
    [Name] [nvarchar](100) NOT NULL,
    [RealCountryId] [nvarchar](2) NULL,
    [PostCountryId] [nvarchar](2) NULL
)
GO
CREATE TABLE [dbo].[Category] (
    [Id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [TableType] [int] NOT NULL,
    [Name] [nvarchar](100) NOT NULL
)
GO
CREATE TABLE [dbo].[Channel] (
    [Id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Name] [nvarchar](100) NOT NULL
)
GO
CREATE TABLE [dbo].[Partner] (
    [Id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Name] [nvarchar](200) NOT NULL,
    [PartnerType] [int] NOT NULL DEFAULT (0),
    [CategoryId] [int] NULL
)
GO
CREATE TABLE [dbo].[Contact] (
    [Id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [PartnerId] [int] NOT NULL REFERENCES [dbo].[Partner] ([Id]) ON DELETE CASCADE,
    [Name] [nvarchar](100) NULL,
    [Email] [nvarchar](100) NULL,
    [Phone] [nvarchar](50) NULL
)
GO
CREATE TABLE [dbo].[PartnerChannel] (
    [Id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [PartnerId] [int] NOT NULL REFERENCES [dbo].[Partner] ([Id]) ON DELETE CASCADE,
    [ChannelId] [int] NOT NULL,
    [ChannelValue] [nvarchar](100) NOT NULL
)
GO
CREATE TABLE [dbo].[FileStore] (
    [Id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [SrcAvatarId] [int] NULL,
    [CreateDate] [datetime] NOT NULL DEFAULT (GETDATE()),
    [AccessLevelId] [int] NOT NULL DEFAULT (0),
    [IsGenerated] [bit] NOT NULL DEFAULT (0),
    [IsArchiveable] [bit] NOT NULL DEFAULT (0),
    [IsArchived] [bit] NOT NULL DEFAULT (0),
    [IsSigned] [bit] NOT NULL DEFAULT (0),
    [Name] [nvarchar](255) NOT NULL,
    [OriginalName] [nvarchar](255) NULL,
    [FileExtension] [nvarchar](10) NULL,
    [LinkedText] [nvarchar](max) NULL,
    [FileContent] [varbinary](max) NULL
)
GO
CREATE TABLE [dbo].[Attachment] (
    [Id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [FromAvatarId] [int] NOT NULL REFERENCES [dbo].[Avatar] ([Id]) ON DELETE CASCADE,
    [ToFileStoreId] [int] NOT NULL REFERENCES [dbo].[FileStore] ([Id]),
    [IsGenerated] [bit] NOT NULL DEFAULT (0),
    [IsDefault] [bit] NOT NULL DEFAULT (0)
)
GO
CREATE TABLE [dbo].[Report] (
    [Id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [ReportTypeId] [int] NOT NULL,
    [Kind] [int] NOT NULL,
    [Name] [nvarchar](255) NOT NULL,
    [CobraCode] [nvarchar](50) NULL,
    [Version] [int] NOT NULL,
    [OriginalName] [nvarchar](255) NULL,
    [Description] [nvarchar](max) NULL,
    [IsGenerated] [bit] NOT NULL,
    [IsEnabled] [bit] NOT NULL,
    [IsBilingual] [bit] NOT NULL,
    [ReportFile] [varbinary](max) NOT NULL,
    [LocalizedText] [nvarchar](max) NULL,
    [SampleData] [nvarchar](max) NULL,
    [Hash] [nvarchar](64) NULL
)
GO
CREATE TABLE [dbo].[LorlaliaDocuments] (
    [Id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [PorductId] [int] NOT NULL,
    [Name] [nvarchar](255) NULL,
    [FileExtension] [nvarchar](10) NULL,
    [FileName] [nvarchar](255) NOT NULL,
    [FileContent] [varbinary](max) NULL
)
GO
CREATE TABLE [dbo].[LorlaliaEmailTemplate] (
    [Id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [ProductId] [int] NOT NULL,
    [Name] [nvarchar](100) NOT NULL,
    [Subject] [nvarchar](255) NOT NULL,
    [BodyHtml] [nvarchar](max) NOT NULL
)
GO
CREATE TABLE [dbo].[Email] (
    [Id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [To] [nvarchar](500) NOT NULL,
    [FromName] [nvarchar](100) NULL,
    [Subject] [nvarchar](500) NULL,
    [Body] [nvarchar](max) NULL,
    [MailAsHtml] [bit] NOT NULL,
    [DueDate] [datetime] NOT NULL,
    [SrcAvatarId] [int] NULL,
    [ContoUserId] [int] NULL,
    [State] [int] NOT NULL,
    [ErrorText] [nvarchar](max) NULL,
    [CreateDate] [datetime] NOT NULL,
    [SentDate] [datetime] NULL
)
GO
CREATE TABLE [dbo].[Query] (
    [Id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Name] [nvarchar](100) NOT NULL,
    [QueryText] [nvarchar](max) NOT NULL
)
GO