INSERT INTO [dbo].[Bank] ([Name], [BankCode], [SwiftCode]) VALUES (N'OTP Bank Nyrt.', N'117', N'OTPVHUHB')
INSERT INTO [dbo].[Bank] ([Name], [BankCode], [SwiftCode]) VALUES (N'K&H Bank Zrt.', N'104', N'OKHBHUHB')
INSERT INTO [dbo].[Bank] ([Name], [BankCode], [SwiftCode]) VALUES (N'CIB Bank Zrt.', N'107', N'CIBHHUHB')
INSERT INTO [dbo].[Bank] ([Name], [BankCode], [SwiftCode]) VALUES (N'Erste Bank Hungary Zrt.', N'116', N'GIBAHUHB')
INSERT INTO [dbo].[Bank] ([Name], [BankCode], [SwiftCode]) VALUES (N'Raiffeisen Bank Zrt.', N'120', N'UBRTHUHB')
GO