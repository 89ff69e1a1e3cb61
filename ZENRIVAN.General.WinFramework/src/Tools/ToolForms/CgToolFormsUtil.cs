/*
 * Static entry points that start splash and progress controllers and show the application error
 * form. ShowSplash starts its controller and blocks until the splash form is ready before
 * returning it. ShowProgress wires an optional completion handler and the cancel setting before
 * starting, and ShowApplicationError turns a null title or message into an empty string before
 * showing the form.
 */
using System;
using System.Windows.Forms;
using ZENRIVAN.General.WinFramework.Events;
using ZENRIVAN.General.WinFramework.Threads.Splashes;
using ZENRIVAN.General.WinFramework.Threads.Progresses;
using ZENRIVAN.General.WinFramework.Tools.ToolForms.ApplicationErrors;

using ZENRIVAN.General.ComFramework.Utils;

namespace ZENRIVAN.General.WinFramework.Tools.ToolForms
{
    /// <summary>
    /// ツールフォームのユーティリティクラスの
    /// 静的メソッドへのブリッジを提供します。
    /// </summary>
    public static class CgToolFormsUtil
    {
        #region メソッド

        public static IgSplashThreadController
                      ShowSplash(IgSplashThread splashThread,
                                 Form mainForm)
        {
            IgSplashThreadController controller
                = new CgSplashThreadController(
                            splashThread, mainForm);
            controller.Start();
            // Blocks the calling thread until the splash form is ready, so the returned controller
            // already has a form to act on.
            controller.WaitReadySplashForm();
            return controller;
        }

        public static IgProgressThreadController
                      ShowProgress(IgProgressThread progressThread,
                                   Type progressFormType,
                                   bool canCancel)
        {
            // Passing null for the handler makes the full overload skip the subscription.
            return ShowProgress(
                        progressThread, progressFormType,
                        canCancel, null);
        }

        public static IgProgressThreadController
                      ShowProgress(IgProgressThread progressThread,
                                   Type progressFormType,
                                   bool canCancel,
                                   GeneralHandler<IgEventArgs> completedHandler)
        {
            IgProgressThread progThread = progressThread;
            Type progFormType = progressFormType;
            bool cancel = canCancel;
            GeneralHandler<IgEventArgs> completedHandl = completedHandler;

            IgProgressThreadController controller
                = new CgProgressThreadController(
                            progThread, progFormType);
            if (!CgInstanceUtil.IsNull(completedHandl))
            {
                // Subscribed before Start so the handler is in place before the work begins and
                // cannot miss the completion.
                controller.CompletedEvent += completedHandl;
            }
            // Set before Start, so the setting is already present when the work begins.
            controller.CanCancel = cancel;
            controller.Start();

            return controller;
        }

        public static void
            ShowApplicationError(String title,
                                 String message)
        {
            // The form created here is disposed by the using block as soon as ShowForm returns.
            using (IgApplicationErrorForm
                    applicationErrorForm = new CgApplicationErrorForm())
            {
                ShowApplicationError(
                        applicationErrorForm, title, message);
            }
        }

        public static void
            ShowApplicationError(IgApplicationErrorForm applicationErrorForm,
                                 String title,
                                 String message)
        {
            // A null title or message becomes an empty string, so ShowForm never receives null
            // from this method.
            String destTitle = (CgInstanceUtil.IsNull(title) ? "" : title);
            String destMessage = (CgInstanceUtil.IsNull(message) ? "" : message);

            applicationErrorForm.ShowForm(destTitle, destMessage);
        }

        #endregion
    }
}
