/*
 * An undo/redo storage type that adds no fields or logic of its own to AnCurrentStored; all the
 * state it holds comes from that base class. Its own initialize and terminate hooks are empty, so
 * it serves as the concrete type behind InChangeProgressLineColorStored.
 */
namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Commands.ChangeProgressLineColorCommands
{
    using ZENRIVAN.General.WinFramework.Applications.UndoRedos;
    using ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Commands;
    using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarShapes;

    /// <summary>
    /// InChangeProgressLineColorStoredインターフェイスの既定の実装を提供するクラスです。
    /// </summary>
    /// <remarks>
    /// Undo/Redo実装時に使用する記憶領域クラスです。
    /// </remarks>
    public class CnChangeProgressLineColorStored : AnCurrentStored, InChangeProgressLineColorStored
    {
        //## コンストラクタ／デストラクタ

        /// <summary>
        /// CnChangeProgressLineColorStoredクラスの新しいインスタンスを初期化します。
        /// </summary>
        //## 構築

        public CnChangeProgressLineColorStored()
        {
            this.InitializeInstance();
        }

        /// <summary>
        /// CnChangeProgressLineColorStoredオブジェクトを破棄します。
        /// </summary>
        /// <remarks>
        /// このデストラクタは、削除されるオブジェクトの参照を保持する未参照のオブジェクトが消去される前に呼び出されます。
        /// Disposeメソッドが呼出されたCnChangeProgressLineColorStoredオブジェクトのFinalizeメソッドを呼出す必要はありません。
        /// </remarks>
        //## 消滅

        ~CnChangeProgressLineColorStored()
        {
            // The finalizer passes false, so the empty TerminateInstance is skipped and only the
            // base DisposeCore runs.
            this.Dispose(false);
        }

        protected override void DisposeCore(bool disposing)
        {
            // Explicit disposal runs TerminateInstance before the base class cleans up; keep that
            // order if cleanup is added.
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
