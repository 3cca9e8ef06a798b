namespace Cobra.Conto.Admin
{
    using Cobra.Custom;

    /// <summary>The users (ContoUser): login name, full name, group, lock, failed logins.</summary>
    public class UserBrowserHandler : GridEditDialog
    {
        public UserBrowserHandler()
            : base("Felhasználók", "ContoUser", "Id", true,
                "SELECT [Id], [LoginName], [FullName], [UserGroupId], [State], [LoginFails] FROM [dbo].[ContoUser] ORDER BY [LoginName]")
        {
            // A user's passwords and profiles go with him.
            DeleteSql = "DELETE FROM [dbo].[UserPassword] WHERE [ContoUserId] = @Original_Id; DELETE FROM [dbo].[ContoUserProfile] WHERE [ContoUserId] = @Original_Id; "
                + "DELETE FROM [dbo].[ContoUser] WHERE [Id] = @Original_Id";
            AddColumn("LoginName", "Bejelentkezési név", 130, true, true);
            AddColumn("FullName", "Teljes név", 180, true, true);
            ComboColumn group = new ComboColumn();
            // The group list is read once, when the handler is constructed. Groups added later
            // appear only in a new handler.
            group.DataSource = Query("SELECT [Id], [Name] FROM [dbo].[UserGroup] ORDER BY [Name]");
            group.ValueMember = "Id";
            group.DisplayMember = "Name";
            // The cell stores the group's Id and shows its Name.
            AddColumn(group, "UserGroupId", "Csoport", 120, true, false);
            LockStateColumn locked = new LockStateColumn();
            // State holds 1 for a locked user and 0 otherwise.
            locked.TrueValue = 1;
            locked.FalseValue = 0;
            AddColumn(locked, "State", "Zárolt", 60, true, false);
            AddColumn("LoginFails", "Hibás belépés", 80, true, false);
        }
    }

    /// <summary>The user groups (UserGroup).</summary>
    public class UserGroupBrowserHandler : GridEditDialog
    {
        public UserGroupBrowserHandler()
            : base("Felhasználói csoportok", "UserGroup", "Id", true, "SELECT [Id], [Name], [Description] FROM [dbo].[UserGroup] ORDER BY [Name]")
        {
            // Users are detached from the group first, so no ContoUser row refers to the deleted
            // group.
            DeleteSql = "UPDATE [dbo].[ContoUser] SET [UserGroupId] = NULL WHERE [UserGroupId] = @Original_Id; DELETE FROM [dbo].[UserGroup] WHERE [Id] = @Original_Id";
            AddColumn("Name", "Megnevezés", 200, true, true);
            AddColumn("Description", "Leírás", 340, true, false);
        }
    }

    /// <summary>The work groups (WorkGroup).</summary>
    public class WorkGroupBrowserHandler : GridEditDialog
    {
        public WorkGroupBrowserHandler()
            : base("Munkacsoportok", "WorkGroup", "Id", true, "SELECT [Id], [Name], [Description] FROM [dbo].[WorkGroup] ORDER BY [Name]")
        {
            AddColumn("Name", "Megnevezés", 200, true, true);
            AddColumn("Description", "Leírás", 340, true, false);
        }
    }

    /// <summary>The function spaces (FuncSpace).</summary>
    public class FuncSpacesFormHandler : GridEditDialog
    {
        public FuncSpacesFormHandler()
            : base("Funkcióterek", "FuncSpace", "Id", true, "SELECT [Id], [Name], [Description] FROM [dbo].[FuncSpace] ORDER BY [Name]")
        {
            AddColumn("Name", "Megnevezés", 200, true, true);
            AddColumn("Description", "Leírás", 340, true, false);
        }
    }

    /// <summary>The system profile: named settings (SystemProfile: Name, Value).</summary>
    public class SystemProfileBrowserHandler : GridEditDialog
    {
        public SystemProfileBrowserHandler()
            : base("Rendszer profil", "SystemProfile", "Name", false, "SELECT [Name], [Value] FROM [dbo].[SystemProfile] ORDER BY [Name]")
        {
            AddColumn("Name", "Beállítás", 240, true, true);
            AddColumn("Value", "Érték", 300, true, false);
        }
    }

    /// <summary>The plugins' parameter sets (PluginParam: Id uniqueidentifier, new rows get a new one; Value as DataSet XML).</summary>
    public class PluginBrowserHandler : GridEditDialog
    {
        public PluginBrowserHandler()
            : base("Bővítmények", "PluginParam", "Id", false, "SELECT [Id], [Value] FROM [dbo].[PluginParam] ORDER BY [Id]")
        {
            AddColumn("Id", "Azonosító", 240, false, false);
            AddColumn("Value", "Paraméterek", 340, true, false);
        }
    }
}
