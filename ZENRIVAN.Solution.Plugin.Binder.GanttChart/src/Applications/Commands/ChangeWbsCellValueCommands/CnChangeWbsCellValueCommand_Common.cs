/*
 * Writes a WBS grid cell edit into the gantt document and lets it be undone and redone. Execution
 * copies the row, column, old value and new value into Stored. Execute, undo and redo then all
 * pass through ChangeWbs, which writes the text to the matching task's WBS. Undo and redo also
 * rewrite the grid cell from Stored, because only execution starts from a cell that already holds
 * the edit.
 */
using System;
using ZENRIVAN.General.ComFramework.Utils;
using ZENRIVAN.General.WinFramework.Applications.UndoRedos;
using ZENRIVAN.General.WinGridControl.Cells;
using ZENRIVAN.General.WinGridControl.RowColumns.Rows;
using ZENRIVAN.Solution.Common.Framework.Applications.Commands;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.WbsGrids.WbsColumns;

namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Commands.ChangeWbsCellValueCommands {
    public partial class CnChangeWbsCellValueCommand {
        protected override void RunExecutionCore() {
            IgCellValueChangedEventArgs args = CellValueChangedEventArgs;

            UndoRedoText = string.Format(_FORMAT_UNDOREDO, args.NewValue);

            // Stored keeps both values, so later undo and redo never read the event arguments
            // again.
            Stored.RowIndex = args.RowIndex;
            Stored.ColumnIndex = args.ColumnIndex;
            Stored.OldValue = args.OldValue;
            Stored.NewValue = args.NewValue;

            // The column index is read as an EnWbsKind, with EnWbsKind.No passed as the fallback.
            // The cell is not written here because the edit came from it.
            var wbsKind = CgConvertUtil.ToEnum<EnWbsKind>(args.ColumnIndex, EnWbsKind.No);
            var value = Convert.ToString(args.NewValue);
            ChangeWbs(args.RowIndex, wbsKind, value);
        }

        protected override void RunUndoCore() {
            int rowIndex = Stored.RowIndex;
            int columnIndex = Stored.ColumnIndex;
            IgCell cell = WbsGrid.BodyPanel.Rows[rowIndex].Cells[columnIndex];
            // Value-changed events are switched off during the write, so restoring the old value
            // is not reported as a new edit. They are switched back on right after.
            cell.IsEnableValueChangedEvent = false;
            cell.Value = Stored.OldValue;
            cell.IsEnableValueChangedEvent = true;

            var wbsKind = CgConvertUtil.ToEnum<EnWbsKind>(columnIndex, EnWbsKind.No);
            // Convert.ToString turns a null value into an empty string.
            var value = Convert.ToString(Stored.OldValue);
            ChangeWbs(rowIndex, wbsKind, value);
        }

        protected override void RunRedoCore() {
            int rowIndex = Stored.RowIndex;
            int columnIndex = Stored.ColumnIndex;
            IgCell cell = WbsGrid.BodyPanel.Rows[rowIndex].Cells[columnIndex];
            cell.IsEnableValueChangedEvent = false;
            cell.Value = Stored.NewValue;
            cell.IsEnableValueChangedEvent = true;

            var wbsKind = CgConvertUtil.ToEnum<EnWbsKind>(columnIndex, EnWbsKind.No);
            var value = Convert.ToString(Stored.NewValue);
            ChangeWbs(rowIndex, wbsKind, value);
        }

        /// <summary>
        /// 指定の行番号と値によるWBSの変更
        /// </summary>
        /// <param name="rowIndex">行番号</param>
        /// <param name="wbsKind">WBS種別</param>
        /// <param name="value">値</param>
        private void ChangeWbs(int rowIndex, EnWbsKind wbsKind, string value) {
            // The row index is used directly as the task index, so grid rows must line up one to
            // one with Document.Current.Tasks. Any kind other than Name and Member leaves the
            // document unchanged.
            switch (wbsKind) {
                default:
                    return;
                case EnWbsKind.Name:
                    Document.Current.Tasks[rowIndex].Wbs.Name = value;
                    return;
                case EnWbsKind.Member:
                    Document.Current.Tasks[rowIndex].Wbs.Member = value;
                    return;
            }
        }
    }
}
