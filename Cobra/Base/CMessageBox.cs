/*
 * Wraps MessageBox.Show with fixed captions, icons and texts, so callers pick a kind of message
 * (warning, error, success, failure, notice) instead of assembling one. Most overloads funnel into
 * a few full ones: the Warning overloads into the owner/text/details Warning, the Error overloads
 * into the owner/text/details Error, and the Success overloads into the owner/text Success. Join
 * places optional details under the main text. Only the Error overload taking an exception logs
 * anything, through CApplicationContext.LogException.
 */
namespace Cobra.Base
{
    using System;
    using System.Windows.Forms;
    using Cobra.Context;

    /// <summary>The suite's message boxes: MessageBox.Show with the common captions and texts.</summary>
    public static class CMessageBox
    {
        /// <summary>
        /// Public so forms can reuse them directly; DialogBase uses MsgErrSave and CapConfirmation.
        /// </summary>
        public const string MsgErrNotNull = "A *-gal jelölt mezők kitöltése kötelező!";
        public const string MsgErrSave = "Hiba történt az adatok mentése közben.";
        public const string CapConfirmation = "Megerősítés";

        /// <summary>
        /// These texts are used only by the helpers below and other code in the assembly.
        /// </summary>
        internal const string CapWarning = "Figyelmeztetés";
        internal const string CapError = "Hiba";
        internal const string CapInformation = "Információ";
        internal const string MsgSuccess = "A művelet sikeresen befejeződött.";
        internal const string MsgFailed = "A művelet nem sikerült.";
        internal const string MsgUnderConstruction = "Ez a funkció még nem érhető el.";
        internal const string MsgNoInternet = "Nincs internetkapcsolat, a művelet nem hajtható végre.";

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons)
        {
            return MessageBox.Show(text, caption, buttons);
        }

        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons,
            MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
        {
            return MessageBox.Show(owner, text, caption, buttons, icon, defaultButton);
        }

        /// <summary>As the other overload; details, when not empty, are shown below the text.</summary>
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons,
            MessageBoxIcon icon, MessageBoxDefaultButton defaultButton, string details)
        {
            // Same as the overload above, but the details go through Join, so empty or null
            // details change nothing.
            return MessageBox.Show(owner, Join(text, details), caption, buttons, icon, defaultButton);
        }

        public static void Warning(string text)
        {
            // The cast picks the string overload; a bare null would also match the Exception
            // overload, making the call ambiguous.
            Warning(null, text, (string)null);
        }

        public static void Warning(string text, string details)
        {
            Warning(null, text, details);
        }

        public static void Warning(IWin32Window owner, string text)
        {
            Warning(owner, text, (string)null);
        }

        public static void Warning(IWin32Window owner, string text, string details)
        {
            MessageBox.Show(owner, Join(text, details), CapWarning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        public static void Warning(IWin32Window owner, Exception exception)
        {
            // The exception must not be null, since its Message is read.
            Warning(owner, exception.Message, (string)null);
        }

        public static void Warning(IWin32Window owner, string text, Exception exception)
        {
            Warning(owner, text, exception.Message);
        }

        public static void Error(string text, Exception exception)
        {
            Error(null, text, exception);
        }

        /// <summary>Shows the error and appends the exception to the error log.</summary>
        public static void Error(IWin32Window owner, string text, Exception exception)
        {
            // The exception is logged before the box appears, so the entry exists even if the
            // program ends while the message is open.
            CApplicationContext.LogException(exception);
            Error(owner, text, exception.Message);
        }

        public static void Error(IWin32Window owner, string text, string details)
        {
            MessageBox.Show(owner, Join(text, details), CapError, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static void Success()
        {
            Success(null, MsgSuccess);
        }

        public static void Success(string text)
        {
            Success(null, text);
        }

        public static void Success(IWin32Window owner, string text)
        {
            MessageBox.Show(owner, text, CapInformation, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public static void Failed(string details)
        {
            // This goes through the string overload of Error, so nothing is logged here.
            Error(null, MsgFailed, details);
        }

        public static void UnderConstruction(IWin32Window owner)
        {
            MessageBox.Show(owner, MsgUnderConstruction, CapInformation, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public static void NoInternet()
        {
            Warning(null, MsgNoInternet, (string)null);
        }

        private static string Join(string text, string details)
        {
            // For example, text "Hiba" with details "x" gives "Hiba", an empty line, then "x".
            return string.IsNullOrEmpty(details) ? text : text + Environment.NewLine + Environment.NewLine + details;
        }
    }
}
