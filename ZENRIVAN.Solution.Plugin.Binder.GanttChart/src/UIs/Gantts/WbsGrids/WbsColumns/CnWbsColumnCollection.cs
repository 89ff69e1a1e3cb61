/*
 * Holds the columns of a WBS grid, with all collection behaviour coming from AgColumnCollection.
 * The constructor only calls an initialization hook whose body is empty, and the finalizer does
 * nothing. What this type adds on top of the base collection is the InWbsColumnCollection
 * contract.
 */
using System;

using ZENRIVAN.General.WinGridControl.RowColumns.Columns;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.WbsGrids.WbsCells;

namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.WbsGrids.WbsColumns
{
    // ========================================================================
    /// <summary>
    /// WBS列コレクションを示します。
    /// </summary>
    [Serializable]
    public class CnWbsColumnCollection
        : AgColumnCollection, InWbsColumnCollection
    {
        //-----------------------------------------------------------
        // 生成・消滅
        //-----------------------------------------------------------
        #region ■生成・消滅

        /// <summary>
        /// 生成。
        /// </summary>
        public CnWbsColumnCollection() : base()
        {
            // Runs after the base constructor, and because InitializeInstance has no body, a new
            // collection starts exactly as the base leaves it.
            this.InitializeInstance();
        }

        /// <summary>
        /// 消滅。
        /// </summary>
        ~CnWbsColumnCollection()
        {
        }

        /// <summary>
        /// 初期化時。
        /// </summary>
        private void InitializeInstance()
        {
        }

        #endregion
    }

}
