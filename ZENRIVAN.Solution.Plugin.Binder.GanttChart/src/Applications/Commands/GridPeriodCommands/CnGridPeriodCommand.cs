/*
 * Lets the user change a Gantt chart's grid period through a modal dialog, and rebuilds the chart
 * only when the period actually changes. The command first scans every task's plan bar for the
 * earliest start and the latest end. It hands these, with the current period from the document's
 * appearance, to the dialog. On OK with new dates it writes them into the appearance, clears and
 * sets up the chart again, and restores two WBS column widths. It then refreshes holidays, resets
 * scrolling and redraws both grids.
 */
using ZENRIVAN.General.ComFramework;
using ZENRIVAN.General.WinFramework.Applications.Commands;
using ZENRIVAN.General.WinGridControl.Panels;
using ZENRIVAN.General.WinGridControl.RowColumns.Columns;
using ZENRIVAN.Solution.Common.Framework.Applications.Commands;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Documents;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarShapes;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.WbsGrids;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Commands.GridPeriodCommands
{
    /// <summary>
    /// グリッド期間コマンドです。
    /// </summary>
    public class CnGridPeriodCommand : AcCommand
    {
        /// <summary>
        /// 指定値で初期化します。
        /// </summary>
        public CnGridPeriodCommand() : base()
        {
            this.InitializeInstance();
        }

        /// <summary>
        /// ファイナライズです。
        /// </summary>
        ~CnGridPeriodCommand()
        {
            this.Dispose(false);
        }

        /// <summary>
        /// 現在のインスタンスを解放します。
        /// </summary>
        /// <param name="disposing">マネージ リソースとアンマネージ リソースの両方を解放する場合は true。アンマネージ リソースだけを解放する場合は false。</param>
        protected override void DisposeCore(bool disposing)
        {
            if (disposing)
            {
                this.TerminateInstance();
            }
            base.DisposeCore(disposing);
        }

        #region プロパティ(private)

        /// <summary>
        /// 実行者の取得／設定プロパティです。
        /// </summary>
        private InGanttChart Executant
        {
            get
            {
                // This is a direct cast, so a request whose executant is not an InGanttChart
                // throws InvalidCastException. Every property below that goes through Executant
                // depends on it.
                return (InGanttChart)this.CommandRequest.Executant;
            }
        }

        /// <summary>
        /// WBS グリッドの取得／設定プロパティです。
        /// </summary>
        private InWbsGrid WbsGrid
        {
            get
            {
                return this.Executant.WbsGrid;
            }
        }

        /// <summary>
        /// バー グリッドの取得／設定プロパティです。
        /// </summary>
        private InBarGrid BarGrid
        {
            get
            {
                return this.Executant.BarGrid;
            }
        }

        /// <summary>
        /// 実行者の親フォームの取得／設定プロパティです。
        /// </summary>
        private Form ExecutantOwnerForm
        {
            get
            {
                return this.Executant.OwnerMdiChildForm.AsForm;
            }
        }

        /// <summary>
        /// ドキュメントの取得／設定プロパティです。
        /// </summary>
        private InGanttChartDocument Document
        {
            get
            {
                // Likewise casts the command arguments to IgCommandDocumentArgs and their document
                // to InGanttChartDocument. Current and the appearance are both reached through
                // this.
                return (InGanttChartDocument)((IgCommandDocumentArgs)this.CommandRequest.CommandArgs).Document;
            }
        }

        /// <summary>
        /// 現在のガントチャート情報の取得／設定プロパティです。
        /// </summary>
        private InCurrent Current
        {
            get
            {
                return this.Document.Current;
            }
        }

        #endregion

        #region メソッド(protected)

        /// <summary>
        /// コマンドを実行します。
        /// </summary>
        protected override void RunExecutionCore()
        {
            #region 現在のガントチャート情報からバーをリストアップし、最小開始日、最大終了日を求める
            // These are sentinels for the scan below. With no tasks they stay at DateTime.MaxValue
            // and DateTime.MinValue and reach the dialog unchanged.
            DateTime minBarStartDate = DateTime.MaxValue;
            DateTime maxBarEndDate = DateTime.MinValue;
            {
                InPlan bar;
                foreach (var task in this.Current.Tasks)
                {
                    bar = task.Bar.Plan;
                    // Only the planned bar is used. For example, plans spanning days 5 to 9 and
                    // days 3 to 7 give an earliest start of day 3 and a latest end of day 9.
                    if (bar.StartDate < minBarStartDate)
                    { 
                        minBarStartDate = bar.StartDate; 
                    }
                    if (bar.EndDate > maxBarEndDate)
                    { 
                        maxBarEndDate = bar.EndDate; 
                    }
                }
            }
            #endregion

            #region グリッド期間
            InAppearance appearance = this.Document.Appearance;
            DateTime gridPeriodStartDate = appearance.StartDate;
            DateTime gridPeriodEndDate = appearance.EndDate;
            #endregion

            bool dialogOk = false;
            #region グリッド期間入力
            using (InGridPeriodForm form = new CnGridPeriodForm())
            {
                form.StartDate = gridPeriodStartDate;
                form.EndDate = gridPeriodEndDate;

                // Note the crossover: the earliest bar start becomes the form's MaxStartDate, and
                // the latest bar end becomes its MinEndDate.
                form.MaxStartDate = minBarStartDate;
                form.MinEndDate = maxBarEndDate;

                // The form is shown modally over the chart's MDI child form. Dates are read back
                // only on OK, and the using block disposes the form either way.
                DialogResult result = form.AsForm.ShowDialog(this.ExecutantOwnerForm);
                dialogOk = result == DialogResult.OK;
                if (dialogOk)
                {
                    gridPeriodStartDate = form.StartDate;
                    gridPeriodEndDate = form.EndDate;
                }
            }
            #endregion

            if (dialogOk)
            {
                // dialogOk is reused here to mean "OK and changed". If both dates equal the stored
                // ones, nothing is rebuilt.
                dialogOk = appearance.StartDate != gridPeriodStartDate || appearance.EndDate != gridPeriodEndDate;
                if (dialogOk)
                {
                    // Widths of row header columns 1 and 2 are read before Clear and Setup. After
                    // Setup they are written back to the same columns of both the row header panel
                    // and the body panel.
                    int rowHeaderColumnIndex = 1;
                    int wbsHorzLength = ((WbsGrid.RowHeaderPanel as IgGridPanel).Columns as IList<IgColumn>)[rowHeaderColumnIndex].Width;
                    int numberingRowHeaderColumnIndex = 2;
                    int wbsNumberingHorzLength = ((WbsGrid.RowHeaderPanel as IgGridPanel).Columns as IList<IgColumn>)[numberingRowHeaderColumnIndex].Width;
                    #region 情報の反映
                    appearance.StartDate = gridPeriodStartDate;
                    appearance.EndDate = gridPeriodEndDate;

                    // The display start is moved to the new period start, whatever it was before.
                    appearance.DisplayStartDate = gridPeriodStartDate;
                    // ZigzagDate is clamped into the new period. For a period of days 10 to 40, a
                    // zigzag date of day 5 becomes day 10, one of day 50 becomes day 40, and day
                    // 20 is kept.
                    if (appearance.ZigzagDate < gridPeriodStartDate)
                    {
                        appearance.ZigzagDate = gridPeriodStartDate;
                    }
                    if (appearance.ZigzagDate > gridPeriodEndDate)
                    {
                        appearance.ZigzagDate = gridPeriodEndDate;
                    }

                    Cursor.Current = Cursors.WaitCursor;
                    // Setup runs after the appearance has been updated, so it sees the new period.
                    // The saved widths and the holidays are applied only after this rebuild.
                    this.Executant.Clear();
                    this.Executant.Setup();
                    Cursor.Current = Cursors.WaitCursor;

                    (WbsGrid.RowHeaderPanel as IgGridPanel).Columns[rowHeaderColumnIndex].Width = wbsHorzLength;
                    (WbsGrid.RowHeaderPanel as IgGridPanel).Columns[numberingRowHeaderColumnIndex].Width = wbsNumberingHorzLength;
                    (WbsGrid.BodyPanel as IgGridPanel).Columns[rowHeaderColumnIndex].Width = wbsHorzLength;
                    (WbsGrid.BodyPanel as IgGridPanel).Columns[numberingRowHeaderColumnIndex].Width = wbsNumberingHorzLength;
                    Cursor.Current = Cursors.WaitCursor;

                    //ガントチャートの休日対応
                    BarGrid.UpdateHolidays();
                    Cursor.Current = Cursors.WaitCursor;

                    #endregion
                    //スクロールして表示をリセットする
                    WbsGrid.RowScrollValue = 0;
                    BarGrid.ColumnScrollValue = 0;
                    Cursor.Current = Cursors.WaitCursor;

                    #region 再描画
                    // Both grids are redrawn last, after their scroll positions have been reset to
                    // zero.
                    WbsGrid.Redraw(true);
                    BarGrid.Redraw(true);
                    #endregion
                }
            }
            // Both a cancelled dialog and an unchanged period end with a Canceled result.
            if (!dialogOk)
            {
                this.CommandResult = EgCommandResult.Canceled;
            }
        }

        #endregion

        #region メソッド(private)

        /// <summary>
        /// インスタンスの諸変数を初期化します。
        /// </summary>
        private void InitializeInstance()
        {
            this.UseWaitCursor = true;
            // The wait cursor is turned on for this command, and the command is excluded from undo
            // and redo.
            this.CanUndoRedo = false;
        }

        /// <summary>
        /// インスタンスの諸変数を解放します。
        /// </summary>
        private void TerminateInstance()
        {
        }

        #endregion
    }
}
