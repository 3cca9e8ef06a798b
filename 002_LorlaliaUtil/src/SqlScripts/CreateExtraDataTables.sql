CREATE TABLE [dbo].[ExtraDataCategory] (
    [Id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Name] [nvarchar](100) NOT NULL
)
CREATE TABLE [dbo].[ExtraData] (
    [Id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Name] [nvarchar](100) NOT NULL,
    [ProductType] [int] NOT NULL,
    [OrdinalNumber] [int] NOT NULL,
    [DataType] [int] NOT NULL,
    [IsPrintable] [bit] NOT NULL DEFAULT (0),
    [CategoryId] [int] NULL
)
CREATE TABLE [dbo].[ExtraDataComboValue] (
    [Id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [ExtraDataId] [int] NOT NULL REFERENCES [dbo].[ExtraData] ([Id]) ON DELETE CASCADE,
    [ComboValue] [nvarchar](100) NOT NULL
)
CREATE TABLE [dbo].[ExtraDataSourceData] (
    [ExtraDataId] [int] NOT NULL REFERENCES [dbo].[ExtraData] ([Id]) ON DELETE CASCADE,
    [SrcAvatarId] [int] NOT NULL,
    [Value] [nvarchar](max) NULL,
    [ComboValue] [nvarchar](100) NULL,
    PRIMARY KEY ([ExtraDataId], [SrcAvatarId])
)
