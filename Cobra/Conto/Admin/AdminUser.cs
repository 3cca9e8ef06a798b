namespace Cobra.Conto.Admin
{
    using Cobra.Conto.Login;

    /// <summary>
    /// The logged-in user of the admin program: ContoUser with the admin program's own profile
    /// (module "Admin") and the admin program's names of the login states and password checks.
    /// </summary>
    public static class AdminUser
    {
        public enum LoginStates
        {
            None,
            LoggedIn,
            /// <summary>Logged in without a password of his own: a password must be set.</summary>
            FirstLogin
        }

        public enum PasswordValidity
        {
            Valid,
            TooShort,
            SameAsCurrent,
            NotLoggedIn
        }

        public static LoginStates LoginState
        {
            get
            {
                switch (ContoUser.LoginState)
                {
                    case ContoUser.LoginStates.Counted: return LoginStates.LoggedIn;
                    case ContoUser.LoginStates.Auto: return LoginStates.FirstLogin;
                    default: return LoginStates.None;
                }
            }
        }

        public static string Favorites
        {
            get { return ContoUser.Favorites; }
            set { ContoUser.Favorites = value; }
        }

        public static bool StartFavorites
        {
            get { return ContoUser.StartFavorites; }
            set { ContoUser.StartFavorites = value; }
        }

        public static string MenuTreeFont
        {
            get { return ContoUser.MenuTreeFont; }
            set { ContoUser.MenuTreeFont = value; }
        }

        /// <summary>Logs in with the password typed in the last AdminLoginDialog.GetLogin; codes as ContoUser.Login.</summary>
        public static int Login(string userName)
        {
            return Login(userName, AdminLoginDialog.TakePassword());
        }

        /// <summary>Logs in; 0 ok, 1 try limit reached, 2 unknown user or wrong password, 3 locked.</summary>
        public static int Login(string userName, string password)
        {
            ContoUser.ProfileModule = "Admin";
            return ContoUser.Login(userName, password);
        }

        public static void SaveProfile()
        {
            ContoUser.SaveUserProfile();
        }

        public static PasswordValidity SetPassword(string password)
        {
            return (PasswordValidity)(int)ContoUser.SetPassword(password);
        }

        public static string PasswordValidityMessage(PasswordValidity validity)
        {
            return ContoUser.PasswordValidityMessage((ContoUser.PasswordValidity)(int)validity);
        }
    }
}
