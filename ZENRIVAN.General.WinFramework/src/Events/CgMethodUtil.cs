/*
 * Runs each handler of a MethodInvoker delegate one at a time. A handler whose target is a Control
 * is called on that control's thread when the caller is on another thread. Invoke waits for each
 * handler to finish. BeginInvoke returns without waiting: it queues through Control.BeginInvoke
 * when the control has a handle, and otherwise falls back to the delegate's own asynchronous call.
 * A null delegate does nothing.
 */
using System;
using System.Windows.Forms;
using ZENRIVAN.General.ComFramework.Utils;

namespace ZENRIVAN.General.WinFramework.Events
{
    public static class CgMethodUtil
    {
        //--------//
        // INVOKE //
        //--------//
        public static void Invoke(MethodInvoker methodInvoker)
        {
            if (CgInstanceUtil.IsNull(methodInvoker) == false) // Null 이 아니라면
            {
                // Splitting the multicast delegate lets each handler be marshalled to its own
                // target control, rather than running the whole chain on one thread.
                Delegate[] invocationList = methodInvoker.GetInvocationList();

                MethodInvoker invoker;
                Control control;

                foreach (Delegate invocation in invocationList)
                {
                    invoker = (MethodInvoker)invocation;
                    // Target is the instance a handler was bound to; a static method or a
                    // non-control instance gives null here, and the handler then runs directly.
                    control = invoker.Target as Control;

                    if (CgInstanceUtil.IsNull(control) == false) // Null 이 아니라면
                    {
                        if (control.InvokeRequired == true)
                        {
                            // Blocks until the handler has run on the control's thread. Handlers
                            // run in order, and one that throws stops the ones after it.
                            control.Invoke(invoker);
                        }
                        else
                        {
                            // Already on the control's thread, so a direct call avoids a needless
                            // round trip through the message queue.
                            invoker();
                        }
                    }
                    else
                    {
                        // Not bound to a control, so the handler runs on the calling thread.
                        invoker();
                    }
                }
            }
        }

        //-------------//
        // BEGIN-INVOKE //
        //-------------//
        public static void BeginInvoke(MethodInvoker methodInvoker)
        {
            if (CgInstanceUtil.IsNull(methodInvoker) == false) // Null 이 아니라면
            {
                Delegate[] invocationList = methodInvoker.GetInvocationList();

                MethodInvoker invoker;
                Control control;

                foreach (Delegate invocation in invocationList)
                {
                    invoker = (MethodInvoker)invocation;
                    control = invoker.Target as Control;

                    if (CgInstanceUtil.IsNull(control) == false) // Null 이 아니라면
                    {
                        if (control.InvokeRequired == true)
                        {
                            // Queues the call on the control's thread and returns without waiting.
                            control.BeginInvoke(invoker);
                        }
                        else if (control.IsHandleCreated == true)
                        {
                            // With no marshalling needed, the handler is still queued on the
                            // control's own thread, so it never touches the control off that thread.
                            control.BeginInvoke(invoker);
                        }
                        else
                        {
                            // A control without a handle can't queue work through
                            // Control.BeginInvoke, so the delegate's own asynchronous invocation
                            // is used instead.
                            invoker.BeginInvoke(null, null);
                        }
                    }
                    else
                    {
                        // Non-control handlers are started asynchronously on the thread pool
                        // through the delegate, with no callback or state.
                        invoker.BeginInvoke(null, null);
                    }
                }
            }
        }
    }
}
