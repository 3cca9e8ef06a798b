CREATE PROCEDURE [dbo].[sp_cobrabackup]
AS
BEGIN
    DECLARE @database nvarchar(128), @path nvarchar(4000), @file nvarchar(4000)
    SET @database = DB_NAME()
    EXEC master.dbo.xp_instance_regread N'HKEY_LOCAL_MACHINE', N'Software\Microsoft\MSSQLServer\MSSQLServer', N'BackupDirectory', @path OUTPUT, 'no_output'
    SET @file = @path + N'\' + @database + N'.bak'
    BACKUP DATABASE @database TO DISK = @file WITH INIT
END
GO