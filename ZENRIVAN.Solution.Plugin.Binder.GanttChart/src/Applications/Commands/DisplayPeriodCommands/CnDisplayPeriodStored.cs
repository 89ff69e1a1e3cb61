/*
 * Undo/redo storage holding two integers, an old and a new display period, with no logic beyond
 * their accessors. Both start from fixed defaults set in InitializeInstance until a caller records
 * real values.
 */
namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Commands.DisplayPeriodCommands
{
    using ZENRIVAN.General.WinFramework.Applications.UndoRedos;

    public class CnDisplayPeriodStored : AgUndoRedoStored, InDisplayPeriodStored
    {
        /// <summary>
        /// Backing fields for the two properties; no range is enforced, so any int, zero and
        /// negatives included, is kept as given.
        /// </summary>
        private int _oldDisplayPeriod;
        private int _newDisplayPeriod;

        public CnDisplayPeriodStored()
        {
            this.InitializeInstance();
        }

        /// <summary>
        /// CnDisplayPeriodStoredクラスの新しいインスタンスを初期化します。
        /// </summary>
        //## 構築

        /// <summary>
        /// CnDisplayPeriodStoredオブジェクトを破棄します。
        /// </summary>
        /// <remarks>
        /// このデストラクタは、削除されるオブジェクトの参照を保持する未参照のオブジェクトが消去される前に呼び出されます。
        /// Disposeメソッドが呼出されたCnDisplayPeriodStoredオブジェクトのFinalizeメソッドを呼出す必要はありません。
        /// </remarks>
        //## 消滅

        ~CnDisplayPeriodStored()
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
        public int OldDisplayPeriod
        {
            get { return _oldDisplayPeriod; }
            set
            {
                int wk = value;
                // The comparison only skips writing an equal value; either way the field ends up
                // equal to value.
                if (wk != _oldDisplayPeriod)
                {
                    _oldDisplayPeriod = wk;
                }
            }
        }

        public int NewDisplayPeriod
        {
            get { return _newDisplayPeriod; }
            set
            {
                int wk = value;
                if (wk != _newDisplayPeriod)
                {
                    _newDisplayPeriod = wk;
                }
            }
        }

        //## フィールド

        //## インターフェイスの実装
        private void InitializeInstance()
        {
            // Defaults until a caller sets the properties: an instance read before that reports 1
            // for the old period and 70 for the new.
            _oldDisplayPeriod = 1;
            _newDisplayPeriod = 70;
        }

        private void TerminateInstance()
        {
        }
    }
}
