/*
 * Shows standard message boxes for application errors, errors, information, and yes/no or
 * yes/no/cancel questions. Each group of overloads fills in what the caller left out and forwards
 * to its fullest overload. The defaults are the application name from CgInformationManager as
 * title, no owner, and the first button as default. The fullest overload fixes the buttons and
 * icon and calls ShowMsgBox, which turns a null title or message into an empty string and picks
 * the MessageBox.Show overload with or without an owner. Application-error overloads that take an
 * exception build their text through GetApplicationErrorMessage.
 */
namespace ZENRIVAN.General.WinFramework.Utils {
    using System;
    using System.Windows.Forms;
    using ZENRIVAN.General.ComFramework.Utils;
    using ZENRIVAN.General.WinFramework.Applications.Informations;

    // ========================================
    // UANode: Utils::CgMsgBoxUtil

    public static class CgMsgBoxUtil {

        // ====================
        // Command/Method - Message Box/Application Error

        public static void ShowApplicationError(Exception exception) {
            // The title is the application name from the global information provider; the
            // exception only shapes the message text.
            string title = CgInformationManager.Global.Provider.ApplicationName;
            string message = GetApplicationErrorMessage(exception);
            // Every application-error overload ends in the three-argument owner version, so its
            // buttons and icon apply to all of them.
            ShowApplicationError(title, message);
            return;
        }
        public static void ShowApplicationError(string message) {
            string title = CgInformationManager.Global.Provider.ApplicationName;
            ShowApplicationError(title, message);
            return;
        }
        public static void ShowApplicationError(IWin32Window owner, Exception exception) {
            string title = CgInformationManager.Global.Provider.ApplicationName;
            string message = GetApplicationErrorMessage(exception);
            ShowApplicationError(owner, title, message);
            return;
        }
        public static void ShowApplicationError(IWin32Window owner, string message) {
            string title = CgInformationManager.Global.Provider.ApplicationName;
            ShowApplicationError(owner, title, message);
            return;
        }
        /// <summary>
        /// A null title becomes an empty caption in ShowMsgBox; it does not fall back to the
        /// application name.
        /// </summary>
        public static void ShowApplicationError(string title, Exception exception) {
            string message = GetApplicationErrorMessage(exception);
            ShowApplicationError(title, message);
            return;
        }
        public static void ShowApplicationError(string title, string message) {
            // A null owner makes ShowMsgBox use the MessageBox.Show overload without an owner.
            ShowApplicationError(null, title, message);
            return;
        }
        public static void ShowApplicationError(IWin32Window owner, string title, Exception exception) {
            string message = GetApplicationErrorMessage(exception);
            ShowApplicationError(owner, title, message);
            return;
        }
        /// <summary>
        /// OK button with the Error icon, exactly as ShowError; only the exception-based overloads
        /// add the fixed header text.
        /// </summary>
        public static void ShowApplicationError(IWin32Window owner, string title, string message) {
            MessageBoxButtons buttons = MessageBoxButtons.OK;
            MessageBoxIcon icon = MessageBoxIcon.Error;

            ShowMsgBox(owner, title, message, buttons, icon);
            return;
        }

        // ====================
        // Command/Method - Message Box/Error

        public static void ShowError(string message) {
            string title = CgInformationManager.Global.Provider.ApplicationName;
            ShowError(title, message);
            return;
        }
        public static void ShowError(IWin32Window owner, string message) {
            string title = CgInformationManager.Global.Provider.ApplicationName;
            ShowError(owner, title, message);
            return;
        }
        public static void ShowError(string title, string message) {
            ShowError(null, title, message);
            return;
        }
        /// <summary>
        /// The message is shown as given, and null appears as an empty text.
        /// </summary>
        public static void ShowError(IWin32Window owner, string title, string message) {
            MessageBoxButtons buttons = MessageBoxButtons.OK;
            MessageBoxIcon icon = MessageBoxIcon.Error;

            ShowMsgBox(owner, title, message, buttons, icon);
            return;
        }

        // ====================
        // Command/Method - Message Box/Information

        public static void ShowInformation(string message) {
            string title = CgInformationManager.Global.Provider.ApplicationName;
            ShowInformation(title, message);
            return;
        }
        public static void ShowInformation(IWin32Window owner, string message) {
            string title = CgInformationManager.Global.Provider.ApplicationName;
            ShowInformation(owner, title, message);
            return;
        }
        public static void ShowInformation(string title, string message) {
            ShowInformation(null, title, message);
            return;
        }
        /// <summary>
        /// OK button with the Information icon; the DialogResult from ShowMsgBox is ignored.
        /// </summary>
        public static void ShowInformation(IWin32Window owner, string title, string message) {
            MessageBoxButtons buttons = MessageBoxButtons.OK;
            MessageBoxIcon icon = MessageBoxIcon.Information;

            ShowMsgBox(owner, title, message, buttons, icon);
            return;
        }

        // ====================
        // Command/Method - Message Box/Confirmation

        public static DialogResult ShowConfirmation(string message) {
            string title = CgInformationManager.Global.Provider.ApplicationName;
            // Button1 is Yes, so pressing Enter answers Yes unless the caller passes another
            // default.
            MessageBoxDefaultButton defButton = MessageBoxDefaultButton.Button1;

            return (ShowConfirmation(title, message, defButton));
        }
         public static DialogResult ShowConfirmation(string message, MessageBoxDefaultButton defButton) {
            string title = CgInformationManager.Global.Provider.ApplicationName;

            return (ShowConfirmation(title, message, defButton));
        }
        public static DialogResult ShowConfirmation(string title, string message, MessageBoxDefaultButton defButton) {
            return (ShowConfirmation(null, title, message, defButton));
        }

        public static DialogResult ShowConfirmation(IWin32Window owner, string message) {
            string title = CgInformationManager.Global.Provider.ApplicationName;
            MessageBoxDefaultButton defButton = MessageBoxDefaultButton.Button1;

            return (ShowConfirmation(owner, title, message, defButton));
        }
        public static DialogResult ShowConfirmation(IWin32Window owner, string message, MessageBoxDefaultButton defButton) {
            string title = CgInformationManager.Global.Provider.ApplicationName;

            return (ShowConfirmation(owner, title, message, defButton));
        }
        public static DialogResult ShowConfirmation(IWin32Window owner, string title, string message, MessageBoxDefaultButton defButton) {
            // Yes and No only; the caller receives the DialogResult from MessageBox.Show.
            MessageBoxButtons buttons = MessageBoxButtons.YesNo;
            MessageBoxIcon icon = MessageBoxIcon.Question;
            DialogResult ret = ShowMsgBox(owner, title, message, buttons, icon, defButton);

            return (ret);
        }

        // ====================
        // Command/Method - Message Box/Confirmation Ex

        public static DialogResult ShowConfirmationEx(string message) {
            string title = CgInformationManager.Global.Provider.ApplicationName;
            // Same defaults as ShowConfirmation; only the button set differs.
            MessageBoxDefaultButton defButton = MessageBoxDefaultButton.Button1;

            return (ShowConfirmationEx(title, message, defButton));
        }
         public static DialogResult ShowConfirmationEx(string message, MessageBoxDefaultButton defButton) {
            string title = CgInformationManager.Global.Provider.ApplicationName;

            return (ShowConfirmationEx(title, message, defButton));
        }
        public static DialogResult ShowConfirmationEx(string title, string message, MessageBoxDefaultButton defButton) {
            return (ShowConfirmationEx(null, title, message, defButton));
        }

        public static DialogResult ShowConfirmationEx(IWin32Window owner, string message) {
            string title = CgInformationManager.Global.Provider.ApplicationName;
            MessageBoxDefaultButton defButton = MessageBoxDefaultButton.Button1;

            return (ShowConfirmationEx(owner, title, message, defButton));
        }
        public static DialogResult ShowConfirmationEx(IWin32Window owner, string message, MessageBoxDefaultButton defButton) {
            string title = CgInformationManager.Global.Provider.ApplicationName;

            return (ShowConfirmationEx(owner, title, message, defButton));
        }
        public static DialogResult ShowConfirmationEx(IWin32Window owner, string title, string message, MessageBoxDefaultButton defButton) {
            // Adds Cancel, so callers must handle three results; passing Button3 as default makes
            // Cancel the Enter choice.
            MessageBoxButtons buttons = MessageBoxButtons.YesNoCancel;
            MessageBoxIcon icon = MessageBoxIcon.Question;
            DialogResult ret = ShowMsgBox(owner, title, message, buttons, icon, defButton);

            return (ret);
        }

        // ====================
        // Subroutine - Message Box/MessageBox

        private static DialogResult ShowMsgBox(IWin32Window owner, string title, string message, MessageBoxButtons buttons, MessageBoxIcon icon) {
            // Nulls become empty strings here and again in the six-argument overload, because the
            // confirmation methods call that overload directly; this version always uses Button1
            // as the default.
            IWin32Window _owner  = owner;
            string       _title  = (CgInstanceUtil.IsNull(title))   ? "" : title;
            string       _message= (CgInstanceUtil.IsNull(message)) ? "" : message;
            MessageBoxButtons _buttons = buttons;
            MessageBoxIcon    _icon    = icon;
            MessageBoxDefaultButton def = MessageBoxDefaultButton.Button1;

            return (ShowMsgBox(_owner, _title, _message, _buttons, _icon, def));
        }
        private static DialogResult ShowMsgBox(IWin32Window owner, string title, string message, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defButtons) {
            IWin32Window _owner  = owner;
            string       _title  = (CgInstanceUtil.IsNull(title))   ? "" : title;
            string       _message= (CgInstanceUtil.IsNull(message)) ? "" : message;
            MessageBoxButtons _buttons = buttons;
            MessageBoxIcon    _icon    = icon;
            MessageBoxDefaultButton defButton = defButtons;
            // None is only a starting value, since both branches below replace it.
            DialogResult ret = DialogResult.None;

            // With an owner, the box is shown for that window; without one, the overload without
            // an owner is used.
            if (CgInstanceUtil.IsNull(_owner)) {
                ret = MessageBox.Show(_message, _title, _buttons, _icon, defButton);
            }
            else {
                ret = MessageBox.Show(_owner, _message, _title, _buttons, _icon, defButton);
            }
            return (ret);
        }

        // ====================
        // Function - Message Box/Application Error

        private static string GetApplicationErrorMessage(Exception exception) {
            // The text is a fixed two-line header, then, for a non-null exception, a blank line, a
            // bracketed label line and the exception's Message indented by two spaces; type, stack
            // trace and inner exceptions are left out.
            Exception _exception = exception;
            string    message    = "";

            message += "以下の問題が発生したためアプリケーションを終了いたします。\r\n";
            message += "ご迷惑をおかけして誠に申し訳ございません。";

            // A null exception gives the header alone; an exception whose Message is "Disk full"
            // ends the text with the label line followed by "\r\n  Disk full".
            if (CgInstanceUtil.IsNull(_exception) == false) {
                message += string.Format("\r\n\r\n[メッセージ]\r\n  {0}", _exception.Message);
            }
            return (message);
        }
    }
}
