INSERT INTO [dbo].[Currency] ([Id], [Name], [IsActive]) VALUES (N'HUF', N'magyar forint', 1)
INSERT INTO [dbo].[Currency] ([Id], [Name], [IsActive]) VALUES (N'EUR', N'euró', 1)
INSERT INTO [dbo].[Currency] ([Id], [Name], [IsActive]) VALUES (N'USD', N'amerikai dollár', 1)
INSERT INTO [dbo].[Currency] ([Id], [Name], [IsActive]) VALUES (N'GBP', N'angol font', 0)
INSERT INTO [dbo].[Currency] ([Id], [Name], [IsActive]) VALUES (N'CHF', N'svájci frank', 0)
GO