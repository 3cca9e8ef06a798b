ALTER TABLE [dbo].[Sales] ADD [AvatarId] [int] NULL REFERENCES [dbo].[Avatar] ([Id]) ON DELETE CASCADE
