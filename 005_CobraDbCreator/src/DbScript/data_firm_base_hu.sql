INSERT INTO [dbo].[Firm] ([ShortName], [FullName]) VALUES (N'', NULL)
GO
INSERT INTO [dbo].[Channel] ([Name]) VALUES (N'E-mail')
INSERT INTO [dbo].[Channel] ([Name]) VALUES (N'Telefon')
GO