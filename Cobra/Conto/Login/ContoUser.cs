namespace Cobra.Conto.Login
{
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using Cobra.Context;
    using Cobra.Db;
    using Cobra.Util;

    /// <summary>
    /// The logged-in user of the Conto programs (one per process). Login checks the user's newest
    /// UserPassword row (salted hash, as UserMassDialog writes it); the user's profile (favourites,
    /// menu font, confirm-exit, tax year) is kept per program module in ContoUserProfile.
    /// Login result codes: 0 logged in, 1 the try limit was reached (the user is now locked),
    /// 2 unknown user or wrong password, 3 locked user.
    /// </summary>
    public static class ContoUser
    {
        public enum LoginStates
        {
            /// <summary>Not logged in.</summary>
            None,
            /// <summary>Logged in without a password of his own (none yet, or a single-use one): a password must be set.</summary>
            Auto,
            /// <summary>Logged in with his own password.</summary>
            Counted
        }

        public enum PasswordValidity
        {
            OK,
            TooShort,
            SameAsCurrent,
            NotLoggedIn
        }

        /// <summary>Failed password entries after which the user is locked.</summary>
        public const int MaxLoginFails = 3;
        public const int MinPasswordLength = 5;
        private const string EmptyFavorites = "<Favorites />";

        private static int mId;
        private static string mFullName = string.Empty;
        private static LoginStates mLoginState = LoginStates.None;
        private static string mFavorites = EmptyFavorites;

        /// <summary>The profile module the user's profile is stored under ("Conto"; the admin program uses "Admin").</summary>
        internal static string ProfileModule = "Conto";

        public static int Id { get { return mId; } }
        public static string FullName { get { return mFullName; } }
        public static LoginStates LoginState { get { return mLoginState; } }

        /// <summary>The favourites of the navigator as XML (root element "Favorites").</summary>
        public static string Favorites
        {
            get { return mFavorites; }
            set { mFavorites = string.IsNullOrEmpty(value) ? EmptyFavorites : value; }
        }

        /// <summary>Whether the navigator starts showing the favourites.</summary>
        public static bool StartFavorites { get; set; }
        /// <summary>The navigator's font as text (FontUtils), empty: the default.</summary>
        public static string MenuTreeFont { get; set; }
        /// <summary>Whether the program asks before exit.</summary>
        public static bool ConfirmExit { get; set; }
        /// <summary>The tax year the user last worked in (0: none); Login makes it Globals.CurrentTaxYearId.</summary>
        public static int TaxYearId { get; set; }

        /// <summary>Automatic login without credentials: there is none, so the caller asks for them (2).</summary>
        public static int Login()
        {
            Logout();
            return 2;
        }

        /// <summary>Logs the user in with his password; returns the codes described at the class.</summary>
        public static int Login(string loginName, string password)
        {
            Logout();
            if (string.IsNullOrEmpty(loginName))
                return 2;
            using (SqlConnection connection = ConnectionManager.GetSqlConnection())
            {
                connection.Open();
                int id, state, fails;
                string fullName;
                using (SqlCommand command = new SqlCommand("SELECT [Id], [FullName], [State], [LoginFails] FROM [dbo].[ContoUser] WHERE [LoginName] = @LoginName", connection))
                {
                    command.Parameters.AddWithValue("@LoginName", loginName);
                    using (SqlDataReader reader = command.ExecuteReader())
                    {
                        if (!reader.Read())
                            return 2;
                        id = reader.GetInt32(0);
                        fullName = reader.IsDBNull(1) ? loginName : reader.GetString(1);
                        state = reader.IsDBNull(2) ? 0 : reader.GetInt32(2);
                        fails = reader.IsDBNull(3) ? 0 : reader.GetInt32(3);
                    }
                }
                if (state != 0)
                    return 3;

                string hash, salt;
                bool singleUse;
                bool hasPassword = ReadPassword(connection, id, out hash, out salt, out singleUse);
                bool valid = hasPassword ? new SaltedHash().VerifyHashString(password ?? string.Empty, hash, salt) : string.IsNullOrEmpty(password);
                if (!valid)
                {
                    fails++;
                    bool locked = fails >= MaxLoginFails;
                    Execute(connection, "UPDATE [dbo].[ContoUser] SET [LoginFails] = @LoginFails, [State] = @State WHERE [Id] = @Id",
                        "@LoginFails", fails, "@State", locked ? 1 : 0, "@Id", id);
                    return locked ? 1 : 2;
                }
                if (fails != 0)
                    Execute(connection, "UPDATE [dbo].[ContoUser] SET [LoginFails] = 0 WHERE [Id] = @Id", "@Id", id);

                mId = id;
                mFullName = fullName;
                mLoginState = hasPassword && !singleUse ? LoginStates.Counted : LoginStates.Auto;
                LoadProfile(connection);
                Globals.CurrentTaxYearId = TaxYearId;
            }
            return 0;
        }

        /// <summary>Stores a new password of the logged-in user.</summary>
        public static PasswordValidity SetPassword(string password)
        {
            if (mLoginState == LoginStates.None)
                return PasswordValidity.NotLoggedIn;
            if (password == null || password.Length < MinPasswordLength)
                return PasswordValidity.TooShort;
            SaltedHash saltedHash = new SaltedHash();
            using (SqlConnection connection = ConnectionManager.GetSqlConnection())
            {
                connection.Open();
                string hash, salt;
                bool singleUse;
                if (ReadPassword(connection, mId, out hash, out salt, out singleUse) && saltedHash.VerifyHashString(password, hash, salt))
                    return PasswordValidity.SameAsCurrent;
                saltedHash.GetHashAndSaltString(password, out hash, out salt);
                Execute(connection, "INSERT INTO [dbo].[UserPassword] ([ContoUserId], [Stored], [PasswordHash], [PasswordSalt], [SingleUse]) VALUES (@ContoUserId, GETDATE(), @PasswordHash, @PasswordSalt, 0)",
                    "@ContoUserId", mId, "@PasswordHash", hash, "@PasswordSalt", salt);
            }
            mLoginState = LoginStates.Counted;
            return PasswordValidity.OK;
        }

        public static string PasswordValidityMessage(PasswordValidity validity)
        {
            switch (validity)
            {
                case PasswordValidity.OK: return "A jelszó megfelelő.";
                case PasswordValidity.TooShort: return string.Format("A jelszó túl rövid, legalább {0} karakter legyen.", MinPasswordLength);
                case PasswordValidity.SameAsCurrent: return "Az új jelszó nem egyezhet meg a jelenlegivel.";
                default: return "Nincs bejelentkezett felhasználó.";
            }
        }

        /// <summary>Saves the user's profile (favourites, menu font, confirm-exit, tax year).</summary>
        public static void SaveUserProfile()
        {
            if (mLoginState == LoginStates.None)
                return;
            object[] values = new object[]
            {
                "@ContoUserId", mId, "@Module", ProfileModule, "@Favorites", mFavorites, "@StartFavorites", StartFavorites,
                "@MenuTreeFont", string.IsNullOrEmpty(MenuTreeFont) ? (object)DBNull.Value : MenuTreeFont, "@ConfirmExit", ConfirmExit,
                "@TaxYearId", TaxYearId == 0 ? (object)DBNull.Value : TaxYearId
            };
            using (SqlConnection connection = ConnectionManager.GetSqlConnection())
            {
                connection.Open();
                int rows = Execute(connection, "UPDATE [dbo].[ContoUserProfile] SET [Favorites] = @Favorites, [StartFavorites] = @StartFavorites, [MenuTreeFont] = @MenuTreeFont, "
                    + "[ConfirmExit] = @ConfirmExit, [TaxYearId] = @TaxYearId WHERE [ContoUserId] = @ContoUserId AND [Module] = @Module", values);
                if (rows == 0)
                    Execute(connection, "INSERT INTO [dbo].[ContoUserProfile] ([ContoUserId], [Module], [Favorites], [StartFavorites], [MenuTreeFont], [ConfirmExit], [TaxYearId]) "
                        + "VALUES (@ContoUserId, @Module, @Favorites, @StartFavorites, @MenuTreeFont, @ConfirmExit, @TaxYearId)", values);
            }
        }

        private static void Logout()
        {
            mId = 0;
            mFullName = string.Empty;
            mLoginState = LoginStates.None;
            mFavorites = EmptyFavorites;
            StartFavorites = false;
            MenuTreeFont = string.Empty;
            ConfirmExit = true;
            TaxYearId = 0;
        }

        private static void LoadProfile(SqlConnection connection)
        {
            using (SqlCommand command = new SqlCommand("SELECT [Favorites], [StartFavorites], [MenuTreeFont], [ConfirmExit], [TaxYearId] FROM [dbo].[ContoUserProfile] "
                + "WHERE [ContoUserId] = @ContoUserId AND [Module] = @Module", connection))
            {
                command.Parameters.AddWithValue("@ContoUserId", mId);
                command.Parameters.AddWithValue("@Module", ProfileModule);
                using (SqlDataReader reader = command.ExecuteReader())
                {
                    if (!reader.Read())
                        return;
                    Favorites = reader.IsDBNull(0) ? null : reader.GetString(0);
                    StartFavorites = !reader.IsDBNull(1) && reader.GetBoolean(1);
                    MenuTreeFont = reader.IsDBNull(2) ? string.Empty : reader.GetString(2);
                    ConfirmExit = reader.IsDBNull(3) || reader.GetBoolean(3);
                    TaxYearId = reader.IsDBNull(4) ? 0 : reader.GetInt32(4);
                }
            }
        }

        /// <summary>The user's newest password (by Stored, then Id); false when he has none.</summary>
        private static bool ReadPassword(SqlConnection connection, int userId, out string hash, out string salt, out bool singleUse)
        {
            hash = salt = null;
            singleUse = false;
            using (SqlCommand command = new SqlCommand("SELECT TOP 1 [PasswordHash], [PasswordSalt], [SingleUse] FROM [dbo].[UserPassword] "
                + "WHERE [ContoUserId] = @ContoUserId ORDER BY [Stored] DESC, [Id] DESC", connection))
            {
                command.Parameters.AddWithValue("@ContoUserId", userId);
                using (SqlDataReader reader = command.ExecuteReader())
                {
                    if (!reader.Read())
                        return false;
                    hash = reader.IsDBNull(0) ? null : reader.GetString(0);
                    salt = reader.IsDBNull(1) ? null : reader.GetString(1);
                    singleUse = !reader.IsDBNull(2) && reader.GetBoolean(2);
                    return true;
                }
            }
        }

        /// <summary>Runs a statement with parameters given as name, value pairs.</summary>
        private static int Execute(SqlConnection connection, string sql, params object[] parameters)
        {
            using (SqlCommand command = new SqlCommand(sql, connection))
            {
                for (int i = 0; i < parameters.Length; i += 2)
                    command.Parameters.AddWithValue((string)parameters[i], parameters[i + 1] ?? DBNull.Value);
                return command.ExecuteNonQuery();
            }
        }
    }
}
