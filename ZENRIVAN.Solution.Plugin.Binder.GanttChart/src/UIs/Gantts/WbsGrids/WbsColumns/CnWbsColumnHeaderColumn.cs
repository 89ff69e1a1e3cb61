/*
 * Represents a column of the WBS column-header area, bound at construction to the column header
 * panel that owns it. A new instance runs the base constructor and then InitializeInstance, while
 * a copy made by Clone runs the base copy constructor and then CloneInstance. Disposing with the
 * managed flag set runs TerminateInstance before the base DisposeCore, and the finalizer calls
 * Dispose(false), for which DisposeCore skips TerminateInstance. All three hooks have empty
 * bodies, so the column's behaviour comes from AnWbsColumn. This type adds the
 * InWbsColumnHeaderColumn contract that column header cells take as their owner column.
 */
using System;

using ZENRIVAN.General.WinGridControl.Cells;
using ZENRIVAN.General.ComFramework.Utils;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.WbsGrids.WbsPanels;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.WbsGrids.WbsRows;

namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.WbsGrids.WbsColumns
{
    // ========================================================================
    /// <summary>
    /// WBSヘッダー列を示します。
    /// </summary>
    [Serializable]
    public class CnWbsColumnHeaderColumn
        : AnWbsColumn, InWbsColumnHeaderColumn
    {
        //-----------------------------------------------------------
        // 生成・消滅
        //-----------------------------------------------------------
        #region ■生成・消滅

        /// <summary>
        /// 生成。
        /// </summary>
        /// <param name="ownerWbsHeaderPanel">所有WBSヘッダーパネル。</param>
        public CnWbsColumnHeaderColumn(
            InWbsColumnHeaderPanel ownerWbsHeaderPanel)
            : base(ownerWbsHeaderPanel)
        {
            // The owner panel goes to the base constructor, and InitializeInstance then runs on
            // the fully built base part.
            this.InitializeInstance();
        }

        /// <summary>
        /// 複製。
        /// </summary>
        /// <param name="source">複製元。</param>
        protected CnWbsColumnHeaderColumn(CnWbsColumnHeaderColumn source)
            : base(source)
        {
            // Copies do not run InitializeInstance, so CloneInstance is the hook for copying any
            // fields this type would add beyond the base.
            this.CloneInstance(source);
        }

        /// <summary>
        /// 消滅。
        /// </summary>
        ~CnWbsColumnHeaderColumn()
        {
            // ファイナライザから呼び出された場合、
            // 管理対象ではないフィールドを解放する必要があります。
            this.Dispose(false);
        }

        /// <summary>
        /// 破棄時。
        /// </summary>
        /// <param name="disposing">解放フラグ。</param>
        protected override void DisposeCore(bool disposing)
        {
            // 重要:
            //   ファイナライザから呼び出された場合は、
            //   必ず管理対象ではないフィールドを解放してください。

            // --------------------------------
            // 管理対象フィールドを解放します。

            if (disposing)
            {
                // 独自の処理。

                this.TerminateInstance();
            }

            // --------------------------------
            // 既定の処理を実行します。

            base.DisposeCore(disposing);
        }

        #endregion

        //-----------------------------------------------------------
        // ICloneable
        //-----------------------------------------------------------
        #region ■ICloneable

        /// <summary>
        /// 複製。
        /// </summary>
        /// <returns>複製インスタンス。</returns>
        public override object Clone()
        {
            // Returns object to match the overridden signature, and the result is always a new
            // CnWbsColumnHeaderColumn made from this one through the protected copy constructor,
            // so callers cast it back to use it as a column.
            return new CnWbsColumnHeaderColumn(this);
        }

        #endregion

        //-----------------------------------------------------------
        // メソッド
        //-----------------------------------------------------------
        #region ■メソッド

        // ------------------------------------------
        // 生成・開始・終了・複製時
        // ------------------------------------------

        /// <summary>
        /// 初期化時。
        /// </summary>
        private void InitializeInstance()
        {
        }

        /// <summary>
        /// 複製時。
        /// </summary>
        /// <param name="source">複製元。</param>
        private void CloneInstance(CnWbsColumnHeaderColumn source)
        {
        }

        /// <summary>
        /// 終了時。
        /// </summary>
        private void TerminateInstance()
        {
        }

        #endregion
    }
}
