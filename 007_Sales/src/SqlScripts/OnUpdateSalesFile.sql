CREATE TRIGGER [dbo].[OnUpdateSalesFile] ON [dbo].[SalesFile] AFTER UPDATE
AS
BEGIN
    SET NOCOUNT ON
    -- A numbering file saved without an Avatar gets one, as a new file does.
    IF EXISTS (SELECT [Id] FROM [dbo].[SalesFile] WHERE [AvatarId] IS NULL)
    BEGIN
        INSERT INTO [dbo].[Avatar] DEFAULT VALUES
        UPDATE [dbo].[SalesFile] SET [AvatarId] = SCOPE_IDENTITY() WHERE [Id] = (SELECT MIN([Id]) FROM [dbo].[SalesFile] WHERE [AvatarId] IS NULL)
    END
END
