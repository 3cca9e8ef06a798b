INSERT INTO [dbo].[Language] ([Id], [Name]) VALUES (N'hu-HU', N'magyar')
INSERT INTO [dbo].[Language] ([Id], [Name]) VALUES (N'en-US', N'English')
INSERT INTO [dbo].[Language] ([Id], [Name]) VALUES (N'de-DE', N'Deutsch')
GO