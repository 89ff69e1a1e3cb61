/*
 * An undo/redo storage type that adds no state or behavior to AnCurrentStored. Everything it keeps
 * comes from the base class, and its own hooks are empty, so it is simply the concrete type behind
 * InResizePlanLeftStored.
 */
namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Commands.ResizePlanLeftCommands
{
    using ZENRIVAN.General.WinFramework.Applications.UndoRedos;
    using ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Commands;

    /// <summary>
    /// InResizePlanLeftStoredインターフェイスの既定の実装を提供するクラスです。
    /// </summary>
    /// <remarks>
    /// Undo/Redo実装時に使用する記憶領域クラスです。
    /// </remarks>
    public class CnResizePlanLeftStored : AnCurrentStored, InResizePlanLeftStored
    {
        //## コンストラクタ／デストラクタ

        /// <summary>
        /// CnResizePlanLeftStoredクラスの新しいインスタンスを初期化します。
        /// </summary>
        //## 構築

        public CnResizePlanLeftStored()
        {
            this.InitializeInstance();
        }

        /// <summary>
        /// CnResizePlanLeftStoredオブジェクトを破棄します。
        /// </summary>
        /// <remarks>
        /// このデストラクタは、削除されるオブジェクトの参照を保持する未参照のオブジェクトが消去される前に呼び出されます。
        /// Disposeメソッドが呼出されたCnResizePlanLeftStoredオブジェクトのFinalizeメソッドを呼出す必要はありません。
        /// </remarks>
        //## 消滅

        ~CnResizePlanLeftStored()
        {
            // The finalizer passes false, so the empty TerminateInstance is skipped and only the
            // base DisposeCore runs.
            this.Dispose(false);
        }

        protected override void DisposeCore(bool disposing)
        {
            // Explicit disposal runs TerminateInstance before the base cleanup; keep that order if
            // anything is added.
            if (disposing)
            {
                this.TerminateInstance();
            }

            base.DisposeCore(disposing);
        }

        private void InitializeInstance()
        {
        }

        private void TerminateInstance()
        {
        }
        //## 機能

        //## プロパティ

        //## フィールド

        //## インターフェイスの実装
    }
}
