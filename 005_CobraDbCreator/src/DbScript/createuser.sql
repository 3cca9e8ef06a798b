USE [<DATABASENAME>]
GO
IF NOT EXISTS (SELECT [name] FROM [master].[sys].[server_principals] WHERE [name] = N'cobra')
    CREATE LOGIN [cobra] WITH PASSWORD = N'cobra', DEFAULT_DATABASE = [<DATABASENAME>], CHECK_POLICY = OFF
GO
IF NOT EXISTS (SELECT [name] FROM [sys].[database_principals] WHERE [name] = N'cobra') AND SUSER_SNAME() <> N'cobra'
    CREATE USER [cobra] FOR LOGIN [cobra]
GO
IF SUSER_SNAME() <> N'cobra'
    EXEC sp_addrolemember N'db_owner', N'cobra'
GO