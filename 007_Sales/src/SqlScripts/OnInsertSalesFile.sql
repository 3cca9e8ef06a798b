CREATE TRIGGER [dbo].[OnInsertSalesFile] ON [dbo].[SalesFile] AFTER INSERT
AS
BEGIN
    SET NOCOUNT ON
    -- A new numbering file gets its own Avatar (the id its attachments and extra data hang on).
    IF EXISTS (SELECT [Id] FROM inserted WHERE [AvatarId] IS NULL)
    BEGIN
        INSERT INTO [dbo].[Avatar] DEFAULT VALUES
        UPDATE [dbo].[SalesFile] SET [AvatarId] = SCOPE_IDENTITY() WHERE [Id] = (SELECT MIN([Id]) FROM [dbo].[SalesFile] WHERE [AvatarId] IS NULL)
    END
END
