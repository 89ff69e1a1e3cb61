/*
 * Undo/redo storage that takes all its state from CnRemoveTaskStored and adds nothing. It carries
 * exactly what that class stores while being the distinct type behind InCutTaskStored. Its
 * initialize and terminate hooks are empty.
 */
namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Commands.CutTaskCommands
{
    using ZENRIVAN.General.WinFramework.Applications.UndoRedos;
    using ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Commands.RemoveTaskCommands;

    /// <summary>
    /// InCutTaskStoredインターフェイスの既定の実装を提供するクラスです。
    /// </summary>
    /// <remarks>
    /// Undo/Redo実装時に使用する記憶領域クラスです。
    /// </remarks>
    public class CnCutTaskStored : CnRemoveTaskStored, InCutTaskStored
    {
        //## コンストラクタ／デストラクタ

        /// <summary>
        /// CnCutTaskStoredクラスの新しいインスタンスを初期化します。
        /// </summary>
        //## 構築
        public CnCutTaskStored()
        {
            this.InitializeInstance();
        }

        /// <summary>
        /// CnCutTaskStoredオブジェクトを破棄します。
        /// </summary>
        /// <remarks>
        /// このデストラクタは、削除されるオブジェクトの参照を保持する未参照のオブジェクトが消去される前に呼び出されます。
        /// Disposeメソッドが呼出されたCnCutTaskStoredオブジェクトのFinalizeメソッドを呼出す必要はありません。
        /// </remarks>
        //## 消滅

        ~CnCutTaskStored()
        {
            // The finalizer passes false, so the empty TerminateInstance is skipped and the base
            // DisposeCore still runs.
            this.Dispose(false);
        }

        protected override void DisposeCore(bool disposing)
        {
            // Explicit disposal runs TerminateInstance first, then the CnRemoveTaskStored cleanup
            // through the base call.
            if (disposing)
            {
                this.TerminateInstance();
            }

            base.DisposeCore(disposing);
        }

        //## 機能

        //## プロパティ

        //## フィールド

        //## インターフェイスの実装
        private void InitializeInstance()
        { 
        }

        private void TerminateInstance()
        { 
        }
    }
}
