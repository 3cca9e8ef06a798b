INSERT INTO [dbo].[SystemDefault] ([PartnerNameCheckingCharNumbers], [PartnerNameCheckingFromBegin], [PartnerNameDifferenceIndex]) VALUES (5, 1, 0)
GO
INSERT INTO [dbo].[Category] ([TableType], [Name]) VALUES (97, N'Vevő')
INSERT INTO [dbo].[Category] ([TableType], [Name]) VALUES (97, N'Szállító')
GO