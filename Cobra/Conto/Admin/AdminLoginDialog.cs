namespace Cobra.Conto.Admin
{
    using System.Windows.Forms;
    using Cobra.Conto.Login;

    /// <summary>
    /// The admin program's login dialog: it returns the user name; the password typed with it is
    /// kept for the following AdminUser.Login(userName), which checks it.
    /// </summary>
    public static class AdminLoginDialog
    {
        private static string mPassword;

        /// <summary>Shows the login dialog; false when the user cancelled it.</summary>
        public static bool GetLogin(IWin32Window owner, out string userName)
        {
            string password;
            bool ok = LoginDialog.GetLogin(owner, out userName, out password);
            mPassword = ok ? password : null;
            return ok;
        }

        /// <summary>The password of the last GetLogin, handed out once.</summary>
        internal static string TakePassword()
        {
            string password = mPassword;
            mPassword = null;
            return password ?? string.Empty;
        }
    }
}
