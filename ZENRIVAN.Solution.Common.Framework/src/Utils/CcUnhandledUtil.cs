/*
 * Catches exceptions raised on the Windows Forms UI thread and ends the application.
 * SetUnhandledHandler puts Application into catch mode and subscribes OnUnhandledException to
 * ThreadException. HandleException builds a text report with the time, source, target, message and
 * stack trace. It shows that report under the application name, logs the exception as fatal under
 * CcConstUtil.LOG_KEY, and then exits. A failure while showing or logging is swallowed, but the
 * exit still happens.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using ZENRIVAN.General.ComFramework.Utils;
using ZENRIVAN.General.ComFramework.Loggers;
using ZENRIVAN.General.WinFramework.Applications.Informations;
using ZENRIVAN.General.WinFramework.Tools.ToolForms;
using ZENRIVAN.Solution.Common.Framework.Definitions;
using ZENRIVAN.Solution.Common.Framework.Utils;
using System.Runtime.CompilerServices;

namespace ZENRIVAN.Solution.Common.Framework.Utils
{
    //----------------------------------------------------------------------
    /// <summary>
    /// ハンドルされない例外を扱うためのユーティリティクラスです。
    /// </summary>
    //----------------------------------------------------------------------
    public static class CcUnhandledUtil
    {
        #region + ハンドルされない例外が起こった時の処理(OnUnhandledException) +

        /// <summary>
        /// Receives ThreadException events once SetUnhandledHandler has subscribed it, and passes
        /// the exception on.
        /// </summary>
        private static void OnUnhandledException(Object sender , ThreadExceptionEventArgs e)
        {
            HandleException(e.Exception);
        }

        #endregion
    
        #region + ハンドルされない例外ハンドラを設定する(SetUnhandledHandler) +

        //------------------------------------------------------------------
        /// <summary>
        /// ハンドルされない例外ハンドラを設定します。
        /// </summary>
        //------------------------------------------------------------------
        public static void SetUnhandledHandler()
        {
            // This call must come before the first window is created; Windows Forms throws an
            // InvalidOperationException if it comes later.
            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
            // Each call adds another subscription, so calling this twice would handle, and report,
            // each exception twice.
            Application.ThreadException += new ThreadExceptionEventHandler(OnUnhandledException);
        }

        #endregion

        #region + 例外のメッセージを取得する(GetExceptionMessage) +

        /// <summary>
        /// Builds the report starting with the current time. Source, target, message and stack
        /// trace are added for a real exception; for a null one, a fixed text saying there are no
        /// error details is added instead.
        /// </summary>
        private static String GetExceptionMessage(Exception exception)
        {
            // Fixes the time stamp format at year, month, day and a 24-hour time with seconds.
            EgDateTimeFormat format = EgDateTimeFormat.YYYY_MM_DD_24HH_MM_SS;
            String dateTime = String.Format("<日時>\r\n {0}\r\n\r\n" , CgDateTimeUtil.ToString(DateTime.Now , format));
            String message = dateTime;

            if (!exception.IsNull())
            {
                message += String.Format("<発生元>\r\n {0}\r\n\r\n" , exception.Source);
                message += String.Format("<ターゲット>\r\n {0}\r\n\r\n" , exception.TargetSite);
                message += String.Format("<メッセージ>\r\n {0}\r\n\r\n" , exception.Message);
                message += String.Format("<スタックトレース>\r\n{0}\r\n" , exception.StackTrace);
            }
            else
            {
                message += String.Format("<内容>\r\n {0}\r\n" , "エラー詳細が存在しません。");
            }

            return message;
        }

        #endregion

        #region + 例外を取り扱う(HandleException) +

        /// <summary>
        /// Caption lookup, dialog and logging all run inside the try, so any failure among them is
        /// swallowed and the finally block still ends the application.
        /// </summary>
        private static void HandleException(Exception exception)
        {
            try
            {
                IgInformationManager informationManager = CgInformationManager.Global;
                IgInformationProvider informationProvider = informationManager.Provider;
                // The dialog caption is the application name taken from the global information
                // provider.
                String caption = informationProvider.ApplicationName; 
                String message = GetExceptionMessage(exception);

                // ユーザに例外情報を表示する。
                CgToolFormsUtil.ShowApplicationError(caption , message);

                // ログに例外情報を書き込む。
                IgLogger logger = CgLogManager.Global[CcConstUtil.LOG_KEY];

                // Logs the exception object itself rather than the formatted report.
                logger.WriteFatal(exception);
            }
            catch (Exception )
            {
                // 使われない。
            }
            finally
            {
                // Runs whether or not the dialog or logging succeeded, so every exception that
                // reaches this handler ends the application.
                Application.Exit();
            }
        }

        #endregion
    }
}
