INSERT INTO [dbo].[SystemProfile] ([Name], [Value]) VALUES (N'Data.Currency.Default', N'HUF')
INSERT INTO [dbo].[SystemProfile] ([Name], [Value]) VALUES (N'VoucherFromat.Format', N'0')
INSERT INTO [dbo].[SystemProfile] ([Name], [Value]) VALUES (N'VoucherFromat.Digits', N'5')
INSERT INTO [dbo].[SystemProfile] ([Name], [Value]) VALUES (N'VoucherFromat.SepFirst', N'-')
INSERT INTO [dbo].[SystemProfile] ([Name], [Value]) VALUES (N'VoucherFromat.SepLast', N'/')
INSERT INTO [dbo].[SystemProfile] ([Name], [Value]) VALUES (N'Right.DataSpace.Default', N'0')
GO