/*
 * Runs one worker object on its own background thread and tracks how that run ended. Start calls
 * StartBegin, then StartCore, which creates, names and starts the thread, then StartEnd. Stop
 * likewise wraps StopCore, which aborts and joins a running thread. The thread body, Run, moves
 * the state from Unstarted to Running and then to Succeeded, Failed or Aborted, and in every case
 * raises the completion event afterwards. The state and thread fields are shared between the
 * caller's thread and the worker thread.
 */
using ZENRIVAN.General.ComFramework.Utils;
using ZENRIVAN.General.WinFramework.Events;
using System;
using System.Threading;

namespace ZENRIVAN.General.WinFramework.Threads.Workers
{
    public abstract class AgWorkerThreadController : IgWorkerThreadController
    {
        #region フィールド

        /// <summary>
        /// These fields are written on one thread and read on another, hence volatile.
        /// </summary>
        private volatile IgWorkerThread _workerThread;
        private volatile Thread _thread;
        private volatile EgThreadState _threadState;

        private GeneralHandler<ZENRIVAN.General.WinFramework.Events.IgEventArgs> _completedEvent;
        #endregion

        #region コンストラクタ＆デストラクタ

        /// <summary>
        /// <p>新規インスタンスを作成します。</p>
        /// </summary>
        /// <param name="workerThread">組み込まれるワーカ・スレッド</param>
        protected AgWorkerThreadController(IgWorkerThread workerThread)
        {
            // 新規インスタンスを初期化します。
            InitializeInstance(workerThread);
        }

        /// <summary>
        /// <p>このインスタンスが破棄されるときによばれます。</p>
        /// </summary>
        ~AgWorkerThreadController()
        {
        }

        #endregion

        #region イベントハンドラ

        /// <summary>
        /// <p>スレッドが正常終了した場合に発生するイベントです。</p>
        /// </summary>
        /// <overview>
        /// <p>スレッドが正常終了した場合に発生するイベントです。</p>
        /// </overview>
        public event GeneralHandler<IgEventArgs> CompletedEvent
        {
            add
            {
                _completedEvent += value;
            }
            remove
            {
                // Removing from an empty handler list, or removing null, is ignored instead of
                // being passed to delegate removal.
                if ((!CgInstanceUtil.IsNull(_completedEvent)) && 
                    !CgInstanceUtil.IsNull(value))
                {
                    _completedEvent -= value;
                }
            }
        }

        #endregion

        #region プロパティ

        /// <summary>
        /// <p>スレッドの状態を取得します。</p>
        /// </summary>
        public EgThreadState ThreadState
        {
            get
            {
                return _threadState;
            }
            // Only subclasses can set the state; Run and InitializeInstance write the field
            // directly.
            protected set
            {
                _threadState = value;
            }
        }

        /// <summary>
        /// <p>開始前の状態か否かを取得します。</p>
        /// </summary>
        public bool IsUnstarted
        {
            get
            {
                return (_threadState == EgThreadState.Unstarted);
            }
        }

        /// <summary>
        /// <p>実行中か否かを取得します。</p>
        /// </summary>
        public bool IsRunning
        {
            get
            {
                return (_threadState == EgThreadState.Running);
            }
        }

        /// <summary>
        /// <p>中途で終了したか否かを取得します。</p>
        /// </summary>
        public bool IsAborted
        {
            get
            {
                return (_threadState == EgThreadState.Aborted);
            }
        }

        /// <summary>
        /// <p>失敗で終了したか否かを取得します。</p>
        /// </summary>
        public bool IsFailed
        {
            get
            {
                return (_threadState == EgThreadState.Failed);
            }
        }

        /// <summary>
        /// <p>正常終了したか否かを取得します。</p>
        /// </summary>
        public bool IsSucceeded
        {
            get
            {
                return (_threadState == EgThreadState.Succeeded);
            }
        }

        /// <summary>
        /// <p>スレッドを取得または設定します。</p>
        /// </summary>
        protected Thread Thread
        {
            get
            {
                return _thread;
            }
            set
            {
                _thread = value;
            }
        }

        /// <summary>
        /// <p>ワーカ・スレッドを取得します。</p>
        /// </summary>
        protected IgWorkerThread WorkerThread
        {
            get
            {
                return _workerThread;
            }
        }

        #endregion

        #region メソッド

        /// <summary>
        /// <p>スレッドを開始します。</p>
        /// </summary>
        public void Start()
        {
            // 開始開始処理
            StartBegin();

            // 開始処理
            StartCore();

            // 開始終了処理
            StartEnd();
        }

        /// <summary>
        /// <p>スレッドを中止します。</p>
        /// </summary>
        public void Stop()
        {
            // 停止開始処理
            StopBegin();

            // 停止処理
            StopCore();

            // 停止終了処理
            StopEnd();
        }

        #endregion

        #region 保護
        #region ユーザ定義コード

        /// <summary>
        /// <p>スレッド開始する直前に呼ばれます。</p>
        /// </summary>
        protected virtual void StartBegin()
        {
        }

        /// <summary>
        /// <p>スレッド開始後に直ぐに呼ばれます。</p>
        /// </summary>
        protected virtual void StartEnd()
        {
        }

        /// <summary>
        /// <p>スレッド停止する直前に呼ばれます。</p>
        /// </summary>
        protected virtual void StopBegin()
        {
        }

        /// <summary>
        /// <p>スレッド停止後に直ぐに呼ばれます。</p>
        /// </summary>
        protected virtual void StopEnd()
        {
        }

        /// <summary>
        /// <p>実行メソッド（スレッド）。</p>
        /// </summary>
        protected virtual void Run()
        {
            try
            {
                // Set on the worker thread before the work starts; the finally block reads it to
                // tell success from failure.
                _threadState = EgThreadState.Running;
                _workerThread.Run();
            }
            catch (ThreadAbortException)
            {
                _threadState = EgThreadState.Aborted;
                // ResetAbort cancels the automatic rethrow at the end of this catch, so the thread
                // ends normally after the finally block.
                Thread.ResetAbort();
            }
            catch (System.Exception)
            {
                // Any other exception is swallowed here and recorded only as the Failed state.
                _threadState = EgThreadState.Failed;
            }
            finally
            {
                // Still Running means neither catch ran, so the work returned normally. For
                // example, a worker that throws leaves the state at Failed and this branch is
                // skipped.
                if (IsRunning)
                {
                    _threadState = EgThreadState.Succeeded;
                }
                // Raised after every outcome with a null argument, so handlers must read
                // ThreadState or the Is... properties to learn the result.
                RaiseCompletedEvent(this, null);
            }
        }

        /// <summary>
        /// Passes the handler list to CgGeneralUtil.BeginInvoke; with no subscribers the field is
        /// null.
        /// </summary>
        protected void RaiseCompletedEvent(object sender, CgEventArgs e)
        {
            // コールバック用のハンドラがあれば
            CgGeneralUtil<IgEventArgs>.BeginInvoke(_completedEvent, sender, e);
        }

        #endregion
        #endregion

        #region プライベート

        // インスタンスを初期化します。
        private void InitializeInstance(IgWorkerThread workerThread)
        {
            // The worker is fixed here and has no setter, so a controller serves one worker for
            // its whole lifetime.
            _workerThread = workerThread;
            _thread = null;
            _threadState = EgThreadState.Unstarted;
            _completedEvent = null;
        }

        // スレッドを開始します。
        private void StartCore()
        {
            // Each start builds a new Thread over Run. The thread is named after the worker's type
            // full name, and IsBackground lets the process exit while the thread still runs.
            _thread = new Thread(this.Run);
            _thread.Name = _workerThread.GetType().FullName;
            _thread.IsBackground = true;
            _thread.Start();
        }

        // スレッドを中止します。
        private void StopCore()
        {
            try
            {
                if (!CgInstanceUtil.IsNull(_thread))
                {
                    // Aborts only a thread that is alive and whose state is still Running; a
                    // finished or never-started thread is left as it is.
                    if( (_thread.IsAlive) &&
                        (this.IsRunning) &&
                        (!CgInstanceUtil.IsNull(_thread)) )
                    {
                        _thread.Abort();
                        // Join waits until the worker thread has ended, so the state is final when
                        // Stop returns.
                        _thread.Join();
                    }
                }
            }
            catch (System.Threading.ThreadStateException ex)
            {
                // A ThreadStateException from Abort or Join is written to debug output and not
                // passed on.
                string message = "StopCore()";
                CgDebugUtil.WriteLine(this, message, ex.ToString());
            }
            finally
            {
                // The thread reference is cleared on every path, so a later Start creates a fresh
                // thread.
                _thread = null;
            }
        }

        #endregion
    }
}
