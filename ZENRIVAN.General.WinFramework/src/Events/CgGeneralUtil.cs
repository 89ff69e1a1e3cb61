/*
 * Raises a GeneralHandler event subscriber by subscriber, so each handler runs on the thread its
 * target control needs. Invoke waits: it uses Control.Invoke when the target control requires
 * marshalling and a direct call otherwise. BeginInvoke makes the same split without waiting. A
 * null handler does nothing, and subscribers are taken in invocation-list order.
 */
using System;
using System.Windows.Forms;

using ZENRIVAN.General.ComFramework.Utils;

namespace ZENRIVAN.General.WinFramework.Events
{
	/// <summary>
	/// CgGeneralUtil class는 EventHandler를 사용하기 위한 클래스 입니다.
	/// </summary>
    public static class CgGeneralUtil<TEventArgs> where TEventArgs : IgEventArgs
    {
        public static void Invoke(GeneralHandler<TEventArgs> generalHandler, Object sender, TEventArgs e)
        {
            if(CgInstanceUtil.IsNull(generalHandler) == false)
            {
                // Walking the list lets each subscriber be marshalled by its own target; one
                // multicast call would run them all on the current thread.
                Delegate[] delegates = generalHandler.GetInvocationList();

                foreach(Delegate oneDelegate in delegates)
                {
                    GeneralHandler<TEventArgs> oneHandler = (GeneralHandler<TEventArgs>)oneDelegate;

                    // Static handlers and targets that are not controls give null here and take
                    // the direct call.
                    Control control = oneHandler.Target as Control;

                    if(CgInstanceUtil.IsNull(control) == false)
                    {
                        if(control.InvokeRequired == true)
                        {
                            // Control.Invoke blocks until the control's thread has run the
                            // handler, so the next subscriber waits for it.
                            control.Invoke(oneHandler, new object[] { sender, e });
                        }
                        else
                        {
                            oneHandler.Invoke(sender, e);
                        }
                    }
                    else
                    {
                        oneHandler.Invoke(sender, e);
                    }
                }
            }
        }
        /// <summary>
        /// Returns without waiting. A handler whose target is a control with a handle is queued on
        /// that control's thread; any other runs through the delegate's own asynchronous
        /// BeginInvoke rather than on the caller's thread.
        /// </summary>
        public static void BeginInvoke(GeneralHandler<TEventArgs> generalHandler, Object sender, TEventArgs e)
        {
            if(CgInstanceUtil.IsNull(generalHandler) == false)
            {
                Delegate[] delegates = generalHandler.GetInvocationList();

                foreach(Delegate oneDelegate in delegates)
                {
                    GeneralHandler<TEventArgs> oneHandler = (GeneralHandler<TEventArgs>)oneDelegate;

                    Control control = oneHandler.Target as Control;

                    if(CgInstanceUtil.IsNull(control) == false)
                    {
                        if(control.InvokeRequired == true)
                        {
                            control.BeginInvoke(oneHandler, new object[] { sender, e });
                        }
                        else if(control.IsHandleCreated == true)
                        {
                            // Already on the control's thread and the handle exists: the call is
                            // still queued to its message loop instead of running inline.
                            control.BeginInvoke(oneHandler, new object[] { sender, e });
                        }
                        else
                        {
                            // A control without a handle cannot queue calls, so the delegate's own
                            // asynchronous BeginInvoke is used.
                            oneHandler.BeginInvoke(sender, e, null, null);
                        }
                    }
                    else
                    {
                        oneHandler.BeginInvoke(sender, e, null, null);
                    }
                }
            }
        }
    }
}
