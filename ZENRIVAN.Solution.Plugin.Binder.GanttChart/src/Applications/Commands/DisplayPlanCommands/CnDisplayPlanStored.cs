/*
 * Undo/redo storage holding a task index and a column scroll value as plain integers, both zero at
 * construction. Its properties accept any int, with no check against row counts or scroll limits,
 * so callers must store values that are valid when they are read back.
 */
namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Commands.DisplayPlanCommands
{
    using ZENRIVAN.General.WinFramework.Applications.UndoRedos;

    /// <summary>
    /// InDisplayPlanStoredインターフェイスの既定の実装を提供するクラスです。
    /// </summary>
    /// <remarks>
    /// Undo/Redo実装時に使用する記憶領域クラスです。
    /// </remarks>
    public class CnDisplayPlanStored : AgUndoRedoStored, InDisplayPlanStored
    {
        /// <summary>
        /// Zero is both the starting value and a valid-looking index, so an instance never set
        /// still reports task 0 and scroll value 0.
        /// </summary>
        private int _taskIndex;
        private int _columnScrollValue;

        public CnDisplayPlanStored()
        {
            this.InitializeInstance();
        }

        /// <summary>
        /// CnDisplayPlanStoredクラスの新しいインスタンスを初期化します。
        /// </summary>
        //## 構築

        /// <summary>
        /// CnDisplayPlanStoredオブジェクトを破棄します。
        /// </summary>
        /// <remarks>
        /// このデストラクタは、削除されるオブジェクトの参照を保持する未参照のオブジェクトが消去される前に呼び出されます。
        /// Disposeメソッドが呼出されたCnDisplayPlanStoredオブジェクトのFinalizeメソッドを呼出す必要はありません。
        /// </remarks>
        //## 消滅

        ~CnDisplayPlanStored()
        {
            // The finalizer passes false, so TerminateInstance is skipped and only the base
            // cleanup runs.
            this.Dispose(false);
        }

        protected override void DisposeCore(bool disposing)
        {
            if (disposing)
            {
                this.TerminateInstance();
            }

            base.DisposeCore(disposing);
        }

        //## 機能

        //## プロパティ
        public int TaskIndex
        {
            get { return _taskIndex; }
            set
            {
                int wk = value;
                // Writing an equal value is skipped, but the field always ends equal to value.
                if (wk != _taskIndex)
                {
                    _taskIndex = wk;
                }
            }
        }

        public int ColumnScrollValue
        {
            get { return _columnScrollValue; }
            set
            {
                // Same pattern as TaskIndex: the field always holds the last value set.
                int wk = value;
                if (wk != _columnScrollValue)
                {
                    _columnScrollValue = wk;
                }
            }
        }

        //## フィールド

        //## インターフェイスの実装
        private void InitializeInstance()
        {
            _taskIndex = 0;
            _columnScrollValue = 0;
        }

        private void TerminateInstance()
        {
        }
    }
}
