/*
 * Holds the title, message and percentage that a worker publishes while it runs. Each setter
 * stores the value and then raises UpdatedEvent so that listeners, such as a progress form, can
 * refresh. The fields are volatile so that a value written on the worker thread can be read from
 * another thread.
 */
using ZENRIVAN.General.ComFramework.Utils;

using ZENRIVAN.General.WinFramework.Events;

namespace ZENRIVAN.General.WinFramework.Threads.Progresses
{
    public abstract class AgProgressThread
           : Workers.AgWorkerThread
           , IgProgressThread
    {
        private volatile string _title;
        private volatile string _message;
        private volatile int _progress;

        /// <summary>
        /// Handlers subscribed through UpdatedEvent; starts as null.
        /// </summary>
        private GeneralHandler<IgEventArgs> _updatedEvent;

        protected AgProgressThread()
        {
            InitializeInstance();
        }
        ~AgProgressThread()
        {
        }

        /// <summary>
        /// A remove request changes the handler list only when both the list and the handler being
        /// removed are non-null.
        /// </summary>
        public event GeneralHandler<IgEventArgs> UpdatedEvent
        {
            add
            {
                _updatedEvent += value;
            }
            remove
            {
                if (!CgInstanceUtil.IsNull(_updatedEvent))
                {
                    if (!CgInstanceUtil.IsNull(value))
                    {
                        _updatedEvent -= value;
                    }
                }
            }
        }

        /// <summary>
        /// A null value is stored as an empty string, so readers never get null.
        /// </summary>
        public string Title
        {
            get
            {
                return _title;
            }
            set
            {
                string title = (value);
                title = (CgInstanceUtil.IsNull(title)) ? "" : title;

                _title = title;

                RaiseUpdatedEvent();
            }
        }
        public string Message
        {
            get
            {
                return _message;
            }
            set
            {
                string message = (value);
                message = (CgInstanceUtil.IsNull(message)) ? "" : message;

                _message = message;

                RaiseUpdatedEvent();
            }
        }
        /// <summary>
        /// Clamped to the range 0 to 100; for example, 150 is stored as 100 and -5 as 0.
        /// </summary>
        public int Progress
        {
            get
            {
                return _progress;
            }
            set
            {
                int progress = (value);
                progress = (progress < 0) ? 0 : progress;
                progress = (progress > 100) ? 100 : progress;

                _progress = progress;

                RaiseUpdatedEvent();
            }
        }

        /// <summary>
        /// Passes this as the sender and null as the event arguments.
        /// </summary>
        protected void RaiseUpdatedEvent()
        {
            CgGeneralUtil<IgEventArgs>.Invoke(_updatedEvent, this, null);
        }

        void InitializeInstance()
        {
            _title = "";
            _message = "";
            _progress = 0;

            _updatedEvent = null;
        }
    }
}
