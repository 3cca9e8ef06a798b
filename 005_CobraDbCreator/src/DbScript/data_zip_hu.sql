INSERT INTO [dbo].[ZipCode] ([CountryId], [ZipCode], [City]) VALUES (N'HU', N'1011', N'Budapest')
INSERT INTO [dbo].[ZipCode] ([CountryId], [ZipCode], [City]) VALUES (N'HU', N'3525', N'Miskolc')
INSERT INTO [dbo].[ZipCode] ([CountryId], [ZipCode], [City]) VALUES (N'HU', N'4024', N'Debrecen')
INSERT INTO [dbo].[ZipCode] ([CountryId], [ZipCode], [City]) VALUES (N'HU', N'6720', N'Szeged')
INSERT INTO [dbo].[ZipCode] ([CountryId], [ZipCode], [City]) VALUES (N'HU', N'7621', N'Pécs')
INSERT INTO [dbo].[ZipCode] ([CountryId], [ZipCode], [City]) VALUES (N'HU', N'9021', N'Győr')
GO