/*
 * Runs a command in one of three modes (execute, undo or redo) through a fixed pipeline that
 * derived classes fill in by overriding hooks. Each public entry point sets the mode and resets
 * the result to Succeeded. It then calls a Begin hook, StartCommand and an End hook, each only
 * while the result is still Succeeded, and always calls the Final hook; a result other than
 * Succeeded also clears CanUndoRedo. StartCommand either calls Run directly or hands this object
 * to a progress form when the request is marked background, and Run dispatches on the mode to a
 * second Begin/Core/End/Final chain gated the same way. Undo and Redo reuse the request stored by
 * the last Execute.
 */
using System;
using System.Windows.Forms;
using ZENRIVAN.General.WinFramework.Threads.Progresses;
using ZENRIVAN.General.WinFramework.Tools.ToolForms;
using ZENRIVAN.General.WinFramework.Tools.ToolForms.Progresses;
using ZENRIVAN.General.WinFramework.Utils;
using ZENRIVAN.General.ComFramework.SubClasses.Systems;
using ZENRIVAN.General.ComFramework.Utils;


namespace ZENRIVAN.General.WinFramework.Applications.Commands
{
    /// <summary>
    /// Derived classes put the real work in RunExecutionCore, RunUndoCore and RunRedoCore and may
    /// keep undo data in UndoRedoStored, which this class disposes. CommandResult is the one flag
    /// that both the outer and inner chains read to decide whether to continue, so any hook stops
    /// the remaining gated steps by setting it to Failed or Canceled.
    /// </summary>
    public abstract class AgCommand : AgDisposableProgressThread, IgCommand
    {
        #region Constructor & Destructor

        /// <summary>
        /// コンストラクタ
        /// </summary>
        protected AgCommand()
        {
            // Sets every field to its starting value, including CommandResult as Succeeded, before
            // any derived constructor body runs.
            InitializeInstance();
        }


        /// <summary>
        /// デストラクタ
        /// </summary>
        ~AgCommand()
        {
            Dispose(false);
        }

        #endregion Constructor & Destructor

        #region Event

        #region Protected

        #endregion Protected

        #endregion Event

        #region Protected

        /// <summary>
        /// リソースを破棄する
        /// </summary>
        /// <param name="disposing">マネージリソース・アンマネージリソースの破棄を示す値(マネージリソースのみの破棄=false、全てのリソースの破棄=true)</param>
        protected override void DisposeCore(bool disposing)
        {
            // TerminateInstance, which disposes the held undo data and drops the request, runs
            // only when disposing is true; with false, only the base DisposeCore runs.
            if (disposing)
            {
                TerminateInstance();
            }

            base.DisposeCore(disposing);
        }

        #endregion Protected

        #region Public

        /// <summary>
        /// Undo/Redo可否
        /// </summary>
        public bool CanUndoRedo
        {
            // Derived classes set this to mark the command as undoable; the entry points force it
            // back to false after a run that did not succeed.
            get
            {
                return _canUndoRedo;
            }

            protected set
            {
                bool tmpValue = value;

                if (tmpValue != _canUndoRedo)
                {
                    _canUndoRedo = tmpValue;
                }
            }
        }


        /// <summary>
        /// Undo/Redo文言
        /// </summary>
        public string UndoRedoText
        {
            // Starts as an empty string and is reset to one on disposal; the pipeline itself never
            // reads it.
            get
            {
                return _undoRedoText;
            }

            protected set
            {
                string tmpValue = value;

                if (tmpValue != _undoRedoText)
                {
                    _undoRedoText = tmpValue;
                }
            }
        }

        #endregion Public

        #region Protected

        /// <summary>
        /// コマンド種別
        /// </summary>
        protected EgCommandKind CommandKind
        {
            get
            {
                return _commandKind;
            }
        }


        /// <summary>
        /// Execution判定
        /// </summary>
        protected bool IsExecution
        {
            get
            {
                // CommandKind is set at the start of Execute, Undo or Redo and stays set until the
                // next call, so Run and every hook can tell which mode is running; Run dispatches
                // only these three values.
                return (CommandKind == EgCommandKind.Execution);
            }
        }


        /// <summary>
        /// Undo判定
        /// </summary>
        protected bool IsUndo
        {
            get
            {
                return (CommandKind == EgCommandKind.Undo);
            }
        }


        /// <summary>
        /// Redo判定
        /// </summary>
        protected bool IsRedo
        {
            get
            {
                return (CommandKind == EgCommandKind.Redo);
            }
        }


        /// <summary>
        /// コマンド結果
        /// </summary>
        protected EgCommandResult CommandResult
        {
            get
            {
                return _commandResult;
            }

            // Derived code assigns Failed or Canceled here to stop the remaining gated steps; only
            // ClearCommandResult, at the start of each entry point, sets it back to Succeeded.
            set
            {
                EgCommandResult tmpValue = value;

                if (tmpValue != _commandResult)
                {
                    _commandResult = tmpValue;
                }
            }
        }


        /// <summary>
        /// Canceled判定
        /// </summary>
        protected bool IsCanceled
        {
            get
            {
                return (CommandResult == EgCommandResult.Canceled);
            }
        }


        /// <summary>
        /// Failed判定
        /// </summary>
        protected bool IsFailed
        {
            get
            {
                return (CommandResult == EgCommandResult.Failed);
            }
        }


        /// <summary>
        /// Succeeded判定
        /// </summary>
        protected bool IsSucceeded
        {
            get
            {
                return (CommandResult == EgCommandResult.Succeeded);
            }
        }


        /// <summary>
        /// コマンドリクエスト
        /// </summary>
        protected IgCommandRequest CommandRequest
        {
            get
            {
                return _commandRequest;
            }
        }


        /// <summary>
        /// Undo / Redoオブジェクト存在判定
        /// </summary>
        protected bool IsValidUndoRedoStored
        {
            get
            {
                return CgInstanceUtil.IsAlived(_undoRedoStored);
            }
        }


        /// <summary>
        /// Undo / Redoオブジェクト
        /// </summary>
        protected UndoRedos.IgUndoRedoStored UndoRedoStored
        {
            get
            {
                return _undoRedoStored;
            }

            // Assigning replaces the reference without disposing the previous object; only
            // DisposeUndoRedoStored, reached through Dispose, disposes what is held at that
            // moment.
            set
            {
                UndoRedos.IgUndoRedoStored tmpValue = value;

                _undoRedoStored = tmpValue;
            }
        }

        /// <summary>
        /// 待機カーソル使用判定
        /// </summary>
        protected bool UseWaitCursor
        {
            get
            {
                return _useWaitCursor;
            }

            // Read only by RunCommonBegin, and only for foreground runs; the default is false, so
            // no wait cursor is shown unless a derived class asks for it.
            set
            {
                bool tmpValue = value;

                if (tmpValue != _useWaitCursor)
                {
                    _useWaitCursor = tmpValue;
                }
            }
        }
        #endregion Protected

        #region IgCommand 実装

        /// <summary>
        /// 実行
        /// </summary>
        /// <param name="commandRequest">コマンドリクエスト</param>
        /// <returns>コマンド結果</returns>
        public EgCommandResult Execute(IgCommandRequest commandRequest)
        {
            // [Note] _commandRequestは先に初期化する
            _commandRequest = commandRequest;

            // The request must be stored first because StartCommand and RunCommonBegin read
            // IsBackground from it; a null request makes those reads throw a
            // NullReferenceException.
            _commandKind = EgCommandKind.Execution;
            // Every run starts as Succeeded, so a Canceled or Failed result left by a previous run
            // does not block this one.
            ClearCommandResult();

            // Begin
            if (IsSucceeded)
            {
                // Example: if ExecuteBegin calls ShowConfirmation and the user answers anything
                // but Yes, the result becomes Canceled. StartCommand and ExecuteEnd are then
                // skipped, ExecuteFinal still runs, CanUndoRedo is set to false and Canceled is
                // returned.
                ExecuteBegin();
            }


            // Exec
            if (IsSucceeded)
            {
                StartCommand();
            }


            // End
            if (IsSucceeded)
            {
                ExecuteEnd();
            }


            // Final
            ExecuteFinal();
            
            
            // 失敗
            if (!IsSucceeded)
            {
                // This runs after the Final hook, so no Final override can leave CanUndoRedo true
                // once a run has failed or been canceled.
                CanUndoRedo = false;
            }


            return CommandResult;
        }


        /// <summary>
        /// Undo
        /// </summary>
        /// <returns>コマンド結果</returns>
        public EgCommandResult Undo()
        {
            // Undo takes no request and reuses CommandRequest from the last Execute. Execute must
            // therefore have run first; otherwise StartCommand reads IsBackground from a null
            // reference.
            _commandKind = EgCommandKind.Undo;
            ClearCommandResult();

            // Begin
            if (IsSucceeded)
            {
                UndoBegin();
            }


            // Exec
            if (IsSucceeded)
            {
                StartCommand();
            }


            // End
            if (IsSucceeded)
            {
                UndoEnd();
            }


            // Final
            UndoFinal();
            
            
            // 失敗
            if (!IsSucceeded)
            {
                CanUndoRedo = false;
            }


            return CommandResult;
        }


        /// <summary>
        /// Redo
        /// </summary>
        /// <returns>コマンド結果</returns>
        public EgCommandResult Redo()
        {
            // Same sequence as Undo but with the Redo hooks, again relying on the request stored
            // by Execute.
            _commandKind = EgCommandKind.Redo;
            ClearCommandResult();

            // Begin
            if (IsSucceeded)
            {
                RedoBegin();
            }


            // Exec
            if (IsSucceeded)
            {
                StartCommand();
            }


            // End
            if (IsSucceeded)
            {
                RedoEnd();
            }


            // Final
            RedoFinal();
            
            
            // 失敗
            if (!IsSucceeded)
            {
                CanUndoRedo = false;
            }


            return CommandResult;
        }

        #endregion IgCommand 実装

        #region Virtual

        /// <summary>
        /// Execution初期化
        /// </summary>
        protected virtual void ExecuteBegin()
        {
        }


        /// <summary>
        /// Execution終了
        /// </summary>
        protected virtual void ExecuteEnd()
        {
        }


        /// <summary>
        /// Execution最終
        /// </summary>
        protected virtual void ExecuteFinal()
        {
        }


        /// <summary>
        /// Undo初期化
        /// </summary>
        protected virtual void UndoBegin()
        {
        }


        /// <summary>
        /// Undo終了
        /// </summary>
        protected virtual void UndoEnd()
        {
        }


        /// <summary>
        /// Undo最終
        /// </summary>
        protected virtual void UndoFinal()
        {
        }


        /// <summary>
        /// Redo初期化
        /// </summary>
        protected virtual void RedoBegin()
        {
        }


        /// <summary>
        /// Redo終了
        /// </summary>
        protected virtual void RedoEnd()
        {
        }


        /// <summary>
        /// Redo最期
        /// </summary>
        protected virtual void RedoFinal()
        {
        }


        /// <summary>
        /// コマンド開始
        /// </summary>
        private void StartCommand()
        {
            // A true IsBackground hands this command to a progress form through
            // CgToolFormsUtil.ShowProgress; false calls Run directly on the calling thread.
            if (CommandRequest.IsBackground)
            {
                RunBack();
            }
            else
            {
                RunFore();
            }
        }


        /// <summary>
        /// 背面実行
        /// </summary>
        private void RunBack()
        {
            Type formType = typeof(CgProgressForm);
            IgProgressThreadController progressThreadController = null;

            // Passes this command itself as the progress thread, together with the CgProgressForm
            // type. The returned controller's ThreadState is read afterwards and turned into a
            // CommandResult.
            progressThreadController = CgToolFormsUtil.ShowProgress(this, formType, true);

            // Unstarted, Running and Failed become Failed, and Aborted becomes Canceled. Any state
            // not listed here leaves CommandResult as it stands, for example Succeeded if Run set
            // nothing else.
            switch (progressThreadController.ThreadState)
            {
                // Aborted以外は失敗
                case Threads.Workers.EgThreadState.Unstarted:
                case Threads.Workers.EgThreadState.Running:
                case Threads.Workers.EgThreadState.Failed:
                    CommandResult = EgCommandResult.Failed;
                    break;


                // Aborted:中断
                case Threads.Workers.EgThreadState.Aborted:
                    CommandResult = EgCommandResult.Canceled;
                    break;
            }

            // Processes pending window messages before control returns to the End and Final hooks
            // of the entry point.
            Application.DoEvents();
        }


        /// <summary>
        /// 前面実行
        /// </summary>
        private void RunFore()
        {
            Run();
        }


        /// <summary>
        /// 実行開始
        /// </summary>
        public sealed override void Run()
        {
            // Execution
            if (IsExecution)
            {
                // Run is sealed, so derived classes customize behaviour through the Run*Begin,
                // Core, End and Final hooks rather than by replacing this dispatch.
                RunExecution();
            }


            // Undo
            else if (IsUndo)
            {
                RunUndo();
            }


            // Redo
            else if (IsRedo)
            {
                RunRedo();
            }


            // 条件判定異常
            else
            {
                const string MethodName = "Run()";

                // Reached only when CommandKind holds none of the three modes. The case is written
                // to the debug output, no hook runs and CommandResult is left unchanged.
                CgDebugUtil.WriteUnhandledCase(this, MethodName, CommandKind);
            }
        }


        /// <summary>
        /// Execution実行
        /// </summary>
        private void RunExecution()
        {
            // The inner chain mirrors the outer one. Begin, Core and End run only while the result
            // is Succeeded, and Final always runs, so a Core override that sets Failed still gets
            // its Final call.
            if (IsSucceeded)
            {
                RunExecutionBegin();
            }


            if (IsSucceeded)
            {
                RunExecutionCore();
            }


            if (IsSucceeded)
            {
                RunExecutionEnd();
            }


            RunExecutionFinal();
        }


        /// <summary>
        /// Undo実行
        /// </summary>
        private void RunUndo()
        {
            if (IsSucceeded)
            {
                RunUndoBegin();
            }


            if (IsSucceeded)
            {
                RunUndoCore();
            }


            if (IsSucceeded)
            {
                RunUndoEnd();
            }


            RunUndoFinal();
        }


        /// <summary>
        /// Redo実行
        /// </summary>
        private void RunRedo()
        {
            if (IsSucceeded)
            {
                RunRedoBegin();
            }


            if (IsSucceeded)
            {
                RunRedoCore();
            }


            if (IsSucceeded)
            {
                RunRedoEnd();
            }


            RunRedoFinal();
        }


        /// <summary>
        /// Execution実行始動
        /// </summary>
        protected virtual void RunExecutionBegin()
        {
            // An override that calls this base method keeps RunCommonBegin, which resets the
            // progress display or sets the wait cursor.
            RunCommonBegin();
        }


        /// <summary>
        /// Execution実行本体
        /// </summary>
        protected virtual void RunExecutionCore()
        {
        }


        /// <summary>
        /// Execution実行終了
        /// </summary>
        protected virtual void RunExecutionEnd()
        {
            // An override that calls this base method keeps background runs reporting 100 percent
            // progress.
            RunCommonEnd();
        }


        /// <summary>
        /// Execution実行最終
        /// </summary>
        protected virtual void RunExecutionFinal()
        {
        }


        /// <summary>
        /// Undo実行始動
        /// </summary>
        protected virtual void RunUndoBegin()
        {
            // Same common start step as RunExecutionBegin.
            RunCommonBegin();
        }


        /// <summary>
        /// Undo実行本体
        /// </summary>
        protected virtual void RunUndoCore()
        {
        }


        /// <summary>
        /// Undo実行終了
        /// </summary>
        protected virtual void RunUndoEnd()
        {
            // Same common end step as RunExecutionEnd.
            RunCommonEnd();
        }


        /// <summary>
        /// Undo実行最終
        /// </summary>
        protected virtual void RunUndoFinal()
        {
        }


        /// <summary>
        /// Redo実行始動
        /// </summary>
        protected virtual void RunRedoBegin()
        {
            // Same common start step as RunExecutionBegin.
            RunCommonBegin();
        }


        /// <summary>
        /// Redo実行本体
        /// </summary>
        protected virtual void RunRedoCore()
        {
        }


        /// <summary>
        /// Redo実行終了
        /// </summary>
        protected virtual void RunRedoEnd()
        {
            // Same common end step as RunExecutionEnd.
            RunCommonEnd();
        }


        /// <summary>
        /// Redo実行最終
        /// </summary>
        protected virtual void RunRedoFinal()
        {
        }


        /// <summary>
        /// 実行始動共通処理
        /// </summary>
        private void RunCommonBegin()
        {
            if (CommandRequest.IsBackground)
            {
                // For background runs the progress display is reset before the work starts: the
                // application name as title, an empty message and 0 percent. RunCommonEnd later
                // sets it to 100.
                Title = Informations.CgInformationManager.Global.Provider.ApplicationName;
                Message = "";
                Progress = 0;
            }
            else
            {
                if (UseWaitCursor)
                {
                    Cursor.Current = Cursors.WaitCursor;
                }
            }
        }


        /// <summary>
        /// 実行終了共通処理
        /// </summary>
        private void RunCommonEnd()
        {
            if (CommandRequest.IsBackground)
            {
                // Progress reaches 100 only when the End step runs, which requires the result to
                // still be Succeeded; a failed or canceled run leaves the last value in place.
                Progress = 100;
            }
        }

        #endregion Virtual

        #region Public

        #endregion Public

        #region Protected

        /// <summary>
        /// Form表示(オーナー未指定)
        /// </summary>
        /// <param name="form">指定Form</param>
        /// <returns>DialogResult</returns>
        protected DialogResult ShowDialog(Form form)
        {
            // A null owner makes the overload below fall back to the parameterless ShowDialog.
            Form owner = (Form)null;

            return ShowDialog(owner, form);
        }


        /// <summary>
        /// Form表示
        /// </summary>
        /// <param name="owner">オーナーForm</param>
        /// <param name="form">指定Form</param>
        /// <returns>DialogResult</returns>
        protected DialogResult ShowDialog(Form owner, Form form)
        {
            CgInstanceUtil.IsNull(owner);

            DialogResult retValue = DialogResult.None;

            // When IsAlived accepts the owner, the dialog is shown modal to that owner; otherwise
            // the parameterless form is used.
            if (CgInstanceUtil.IsAlived(owner))
            {
                retValue = form.ShowDialog(owner);
            }
            else
            {
                retValue = form.ShowDialog();
            }
            
            // Any result other than OK, such as Cancel, No or None, marks the command Canceled and
            // stops the remaining gated steps of the current run. The DialogResult is still
            // returned so the caller can inspect it.
            if (retValue != DialogResult.OK)
            {
                CommandResult = EgCommandResult.Canceled;
            }


            return retValue;
        }


        /// <summary>
        /// 確認メッセージボックス表示(オーナー未指定)
        /// </summary>
        /// <param name="message">確認メッセージ</param>
        /// <returns>確認がOKならtrue、NGならfalse</returns>
        protected bool ShowConfirmation(String message)
        {
            Form owner = (Form)null;

            return ShowConfirmation(owner, message);
        }


        /// <summary>
        /// 確認メッセージボックス表示
        /// </summary>
        /// <param name="owner">オーナーForm</param>
        /// <param name="message">確認メッセージ</param>
        /// <returns>確認がOKならtrue、NGならfalse</returns>
        protected bool ShowConfirmation(Form owner, string message)
        {
            CgInstanceUtil.IsNull(owner);

            DialogResult dialogResult = Utils.CgMsgBoxUtil.ShowConfirmation(owner, message);
            // Only Yes counts as confirmation; No or any other answer returns false and marks the
            // command Canceled.
            bool retValue = (dialogResult == DialogResult.Yes);

            if (!retValue)
            {
                CommandResult = EgCommandResult.Canceled;
            }


            return retValue;
        }


        /// <summary>
        /// エラーメッセージボックス表示(オーナー未指定)
        /// </summary>
        /// <param name="message">エラーメッセージ</param>
        protected void ShowError(String message)
        {
            Form owner = (Form)null;

            this.ShowError(owner, message);
        }


        /// <summary>
        /// エラーメッセージボックス表示
        /// </summary>
        /// <param name="owner">オーナーForm</param>
        /// <param name="message">エラーメッセージ</param>
        protected void ShowError(Form owner, string message)
        {
            CgInstanceUtil.IsNull(owner);

            CgMsgBoxUtil.ShowError(owner, message);

            // Showing an error marks the command Failed. The remaining gated steps are then
            // skipped, and the entry point returns Failed unless later code changes the result.
            CommandResult = EgCommandResult.Failed;
        }

        #endregion Protected

        #region Private

        /// <summary>
        /// 生成
        /// </summary>
        private void InitializeInstance()
        {
            {
                // Nothing is held yet at construction, so the undo data reference is simply set to
                // null; TerminateInstance is where a held object gets disposed.
                _commandKind = EgCommandKind.Execution;
                _commandRequest = (IgCommandRequest)null;
                _canUndoRedo = false;
                _undoRedoText = "";
                _undoRedoStored = (UndoRedos.IgUndoRedoStored)null;
                _useWaitCursor = false;
                ClearCommandResult();
            }
        }


        /// <summary>
        /// 破棄
        /// </summary>
        private void TerminateInstance()
        {
            {
                _commandKind = EgCommandKind.Execution;
                _commandRequest = (IgCommandRequest)null;
                _canUndoRedo = false;
                _undoRedoText = "";
                _useWaitCursor = false;

                // Disposes the held undo data, then resets the result; afterwards the command
                // reads as a fresh Execution with no request.
                DisposeUndoRedoStored();
                ClearCommandResult();

                CgDebugUtil.WriteLine(this, "TerminateInstance", "Disposed");
            }
        }


        /// <summary>
        /// コマンド結果クリア
        /// </summary>
        private void ClearCommandResult()
        {
            _commandResult = EgCommandResult.Succeeded;
        }


        /// <summary>
        /// Undo/Redo情報開放
        /// </summary>
        private void DisposeUndoRedoStored()
        {
            // The stored object is disposed through an IDisposable cast, so anything placed in
            // UndoRedoStored must also implement IDisposable or the cast throws. The field is
            // cleared afterwards.
            if (CgInstanceUtil.IsAlived(_undoRedoStored))
            {
                ((IDisposable)_undoRedoStored).Dispose();
            }
            _undoRedoStored = (UndoRedos.IgUndoRedoStored)null;
        }

        #endregion Private


        #region アタッチメント( Disposable、List )

        #region フィールド

        // 導出値
        private volatile EgCommandKind _commandKind = EgCommandKind.Execution;                  // コマンド種別
        /// <summary>
        /// The fields are volatile so that a read on any thread sees the latest write. This matters
        /// because background runs hand the same object to the progress machinery.
        /// </summary>
        private volatile IgCommandRequest _commandRequest = null;                               // コマンドリクエスト
        private volatile EgCommandResult _commandResult = EgCommandResult.Succeeded;            // コマンド結果

        private volatile bool _canUndoRedo = false;                                             // Undo/Redo可否
        private volatile string _undoRedoText = "";                                             // Undo/Redoテキスト
        /// <summary>
        /// Owned by this command: DisposeUndoRedoStored disposes it when the command is disposed.
        /// </summary>
        private volatile UndoRedos.IgUndoRedoStored _undoRedoStored = null;                     // Undo/Redoオブジェクト

        private volatile bool _useWaitCursor = false;                                           // カーソル待機フラグ

        #endregion フィールド
        #endregion アタッチメント( Disposable、List )
    }
}
