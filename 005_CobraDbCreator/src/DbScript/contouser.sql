INSERT INTO [dbo].[ContoUser] ([LoginName], [FullName], [State], [LoginFails]) VALUES (N'cobra', N'Cobra', 0, 0)
GO
INSERT INTO [dbo].[UserPassword] ([ContoUserId], [Stored], [PasswordHash], [PasswordSalt], [SingleUse])
SELECT [Id], GETDATE(), N'5Nuuf6bASoC5HznQ8SsLeg3BpeKlum/KVFmebzyVrJ4=', N'XwHB2rIgxplUcZpQ3FuRbA==', 0 FROM [dbo].[ContoUser] WHERE [LoginName] = N'cobra'
GO