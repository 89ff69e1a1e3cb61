/*
 * A serializable row collection type for the WBS grid that adds nothing to AgRowCollection; its
 * constructor calls an empty initialization hook, and its finalizer does nothing.
 */
using System;
using ZENRIVAN.General.WinGridControl.RowColumns.Rows;

namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.WbsGrids.WbsRows {
    /// <summary>
    /// PmWbsRowCollectionクラスのクラス実装ファイルです。
    /// </summary>
    [Serializable]
    public class CnWbsRowCollection : AgRowCollection, InWbsRowCollection {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CnWbsRowCollection() {
            InitializeInstance();
        }

        /// <summary>
        /// インスタンス解放時のデストラクタ処理
        /// </summary>
        ~CnWbsRowCollection() { }

        /// <summary>
        /// インスタンス変数の初期化処理
        /// </summary>
        private void InitializeInstance() { }
    }
}
