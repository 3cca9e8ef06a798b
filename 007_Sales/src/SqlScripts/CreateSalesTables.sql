CREATE TABLE [dbo].[SalesCategory] (
    [Id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Name] [nvarchar](100) NOT NULL
)
CREATE TABLE [dbo].[SalesFile] (
    [Id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Name] [nvarchar](100) NOT NULL,
    [VoucherSign] [nvarchar](20) NOT NULL,
    [YearNum] [nvarchar](10) NOT NULL,
    [Digits] [int] NOT NULL DEFAULT (4),
    [CurrentCounter] [int] NOT NULL DEFAULT (1),
    [IsArchive] [bit] NOT NULL DEFAULT (0),
    [AvatarId] [int] NULL
)
CREATE TABLE [dbo].[Sales] (
    [Id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [SalesFileId] [int] NOT NULL REFERENCES [dbo].[SalesFile] ([Id]),
    [PartnerId] [int] NOT NULL REFERENCES [dbo].[Partner] ([Id]),
    [SalesUserId] [int] NULL,
    [Subject] [nvarchar](200) NOT NULL,
    [Date] [datetime] NOT NULL,
    [OrdinalNumber] [int] NOT NULL,
    [VoucherNum] [nvarchar](50) NOT NULL,
    [StatusId] [int] NOT NULL,
    [InitiatedId] [int] NOT NULL,
    [Value] [decimal](18, 2) NULL,
    [ClosingVoucher] [nvarchar](100) NULL,
    [ClosingDocument] [nvarchar](200) NULL,
    [Description] [nvarchar](max) NULL,
    [ContactName] [nvarchar](100) NULL,
    [Email] [nvarchar](100) NULL,
    [Phone] [nvarchar](50) NULL
)
CREATE TABLE [dbo].[SalesTodo] (
    [Id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [SalesId] [int] NOT NULL REFERENCES [dbo].[Sales] ([Id]) ON DELETE CASCADE,
    [UserId] [int] NOT NULL,
    [Name] [nvarchar](200) NOT NULL,
    [Date] [datetime] NOT NULL,
    [Deadline] [datetime] NOT NULL,
    [Note] [nvarchar](max) NOT NULL,
    [IsClosed] [bit] NOT NULL DEFAULT (0)
)
CREATE TABLE [dbo].[SalesEvent] (
    [Id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [SalesId] [int] NOT NULL REFERENCES [dbo].[Sales] ([Id]) ON DELETE CASCADE,
    [SalesCategoryId] [int] NOT NULL REFERENCES [dbo].[SalesCategory] ([Id]),
    [UserId] [int] NOT NULL,
    [Date] [datetime] NOT NULL,
    [Name] [nvarchar](200) NOT NULL,
    [Description] [nvarchar](max) NOT NULL,
    [IsGenerated] [bit] NOT NULL DEFAULT (0)
)
CREATE TABLE [dbo].[SalesStatus] (
    [Id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [SalesId] [int] NOT NULL REFERENCES [dbo].[Sales] ([Id]) ON DELETE CASCADE,
    [ChangeDate] [datetime] NOT NULL,
    [StatusId] [int] NOT NULL,
    [FormerStatusId] [int] NOT NULL
)
INSERT INTO [dbo].[SalesCategory] ([Name]) VALUES (N'Általános')
INSERT INTO [dbo].[SalesCategory] ([Name]) VALUES (N'Telefonhívás')
INSERT INTO [dbo].[SalesCategory] ([Name]) VALUES (N'Személyes találkozó')
