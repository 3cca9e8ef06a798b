CREATE TABLE [dbo].[Sms] (
    [Id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [TypeId] [int] NOT NULL,
    [DueDate] [datetime] NOT NULL,
    [ContoUserId] [int] NULL,
    [SrcAvatarId] [int] NULL,
    [PartnerId] [int] NULL,
    [ContactId] [int] NULL,
    [ContactName] [nvarchar](100) NULL,
    [PhoneNumber] [nvarchar](50) NOT NULL,
    [Body] [nvarchar](max) NOT NULL
)
CREATE TABLE [dbo].[SmsRelation] (
    [Id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [SmsId] [int] NOT NULL REFERENCES [dbo].[Sms] ([Id]) ON DELETE CASCADE,
    [RelatedId] [int] NOT NULL,
    [TableId] [int] NOT NULL
)
