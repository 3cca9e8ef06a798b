CREATE TABLE [dbo].[LorlaliaSmsTemplate] (
    [Id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [ProductId] [int] NOT NULL,
    [Name] [nvarchar](100) NOT NULL,
    [Body] [nvarchar](max) NOT NULL
)
