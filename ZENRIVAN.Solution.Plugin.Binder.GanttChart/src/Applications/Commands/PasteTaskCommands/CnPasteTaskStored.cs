/*
 * Holds what is needed to undo or redo a paste of tasks: the index of the first pasted task, the
 * number of pasted tasks, and the pasted WBS and bar body rows. The object owns both row arrays.
 * Setting either array disposes the rows it held before, and disposing the object disposes the
 * rows of both arrays one entry at a time. Until they are set, both counts are zero and both
 * arrays are null.
 */
using ZENRIVAN.General.ComFramework.Utils;
using ZENRIVAN.General.WinFramework.Applications.Commands;
using ZENRIVAN.General.WinFramework.Applications.Documents;
using ZENRIVAN.General.WinFramework.Applications.UndoRedos;
using ZENRIVAN.General.WinGridControl.MouseTools;
using ZENRIVAN.Solution.Common.Framework.Applications.Commands;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Documents;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarRows;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.WbsGrids.WbsRows;
namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Commands.PasteTaskCommands
{
    /// <summary>
    /// 貼り付けのUndoRedo情報
    /// </summary>
    public class CnPasteTaskStored
        : AnCurrentStored, InPasteTaskStored
    {
        #region フィールド
        /// <summary>
        ///  貼り付け開始インデックス
        /// </summary>
        private int _startTaskIndex;

        /// <summary>
        ///  貼り付けタスク数
        /// </summary>
        private int _taskCount;

        /// <summary>
        ///  貼り付けWBS行
        /// </summary>
        private InWbsBodyRow[] _wbsBodyRows;

        /// <summary>
        ///  貼り付けバー行
        /// </summary>
        private InBarBodyRow[] _barBodyRows;
        #endregion

        #region プロパティ

        /// <summary>
        ///  貼り付け開始インデックス
        /// </summary>
        public int StartTaskIndex
        {
            get
            {
                return _startTaskIndex;
            }

            set
            {
                int value0 = value;
                // The value is stored only when it differs, which gives the same result as a plain
                // assignment; nothing else is notified.
                if (value0 != _startTaskIndex)
                {
                    _startTaskIndex = value0;
                }
            }
        }


        /// <summary>
        ///  貼り付けタスク数
        /// </summary>
        public int TaskCount
        {
            get
            {
                return _taskCount;
            }

            set
            {
                int value0 = value;
                if (value0 != _taskCount)
                {
                    _taskCount = value0;
                }
            }
        }

        /// <summary>
        ///  貼り付けWBS行
        /// </summary>
        public InWbsBodyRow[] WbsBodyRows
        {
            get
            {
                return _wbsBodyRows;
            }

            set
            {
                InWbsBodyRow[] values0 = value;

                // WBS行
                DisposeWbsBodyRows();
                // The previous array's rows have already been disposed and cleared above, so rows
                // handed in earlier must not be used afterwards. Assigning the array already held
                // would dispose its own rows and then store it with null entries.
                _wbsBodyRows = values0;
            }
        }

        /// <summary>
        ///  貼り付けバー行
        /// </summary>
        public InBarBodyRow[] BarBodyRows
        {
            get
            {
                return _barBodyRows;
            }

            set
            {
                InBarBodyRow[] values0 = value;

                // バー行
                DisposeBarBodyRows();
                // Follows the same rule as the WBS rows: the rows of the previous bar array are
                // disposed before the new array is kept.
                _barBodyRows = values0;
            }
        }
        #endregion


        #region コンストラクタ・デストラクタ
        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public CnPasteTaskStored() 
            : base()
        {
            this.InitializeInstance();
        }
        
        /// <summary>
        /// デストラクタ
        /// </summary>
        ~CnPasteTaskStored()
        {
            this.Dispose(false);
        }

        /** 
         * @brief 管理リソース破棄処理
         * @param disposing true:解放対象有   false:解放対象無
         * @note
         * @attention
         *    なるべくこのメソッドはオーバーライドせず、Disposeメソッドはprotected virtualで定義すること。
         */
        protected override void DisposeCore(bool disposing)
        {
            // The rows are disposed only when disposing is true; with false, only the base cleanup
            // runs.
            if (disposing)
            {
                this.TerminateInstance();
            }

            base.DisposeCore(disposing);
        }
        #endregion

        #region privateメソッド
        /// <summary>
        ///  インスタンス初期化処理
        /// </summary>
        private void InitializeInstance()
        {
            // The starting state has no pasted range and no rows.
            _startTaskIndex = 0;
            _taskCount = 0;
            _wbsBodyRows = null;
            _barBodyRows = null;
        }

        /// <summary>
        ///  インスタンス終了処理
        /// </summary>
        private void TerminateInstance()
        {
            // Both arrays are disposed, the WBS rows first.
            DisposeWbsBodyRows();
            DisposeBarBodyRows();
        }

        /** 
         * @brief WBS行をインスタンス破棄処理
         * @param なし
         * @return なし
         * @note
         * @attention
         */
        private void DisposeWbsBodyRows()
        {
            // A null array is skipped, so calling this again after the rows have been disposed
            // does nothing.
            bool isValid0 = CgInstanceUtil.IsNull(_wbsBodyRows) == false;
            if (isValid0 == true)
            {
                // Every entry must be non-null, because Dispose is called on each one without a
                // check. Each entry is cleared after disposal, and the array reference is dropped
                // last.
                for (int i = 0; i < _wbsBodyRows.Length; i++)
                {
                    _wbsBodyRows[i].Dispose();
                    _wbsBodyRows[i] = null;
                }
                _wbsBodyRows = null;
            }
        }

        /** 
         * @brief バー行をインスタンス破棄処理
         * @param なし
         * @return なし
         * @note
         * @attention
         */
        private void DisposeBarBodyRows()
        {
            // Follows the same rules as DisposeWbsBodyRows, applied to the bar rows.
            bool isValid0 = CgInstanceUtil.IsNull(_barBodyRows) == false;
            if (isValid0 == true)
            {
                for (int i = 0; i < _barBodyRows.Length; i++)
                {
                    _barBodyRows[i].Dispose();
                    _barBodyRows[i] = null;
                }
                _barBodyRows = null;
            }
        }
        #endregion
    }
}
