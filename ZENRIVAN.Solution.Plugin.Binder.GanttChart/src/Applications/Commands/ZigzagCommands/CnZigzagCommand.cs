/*
 * Lets the user turn the zigzag line of the bar grid on or off and pick its date through a dialog,
 * as an undoable command. Execution reads IsZigzag and ZigzagDate from the document's appearance
 * and opens the dialog prefilled with them and with the chart's start and end dates. Only when the
 * dialog returns OK and at least one value differs are old and new values stored, the new ones
 * written and the bar grid redrawn. Cancelling, or confirming without a change, marks the command
 * Canceled. Undo and redo write the stored old or new pair back into the appearance and redraw.
 */
using System;
using System.Windows.Forms;
using ZENRIVAN.General.ComFramework.Utils;
using ZENRIVAN.General.WinFramework.Applications.Commands;
using ZENRIVAN.Solution.Common.Framework.Applications.Commands;
using ZENRIVAN.Solution.Common.Framework.Applications.Forms;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Documents;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids;

namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Commands.ZigzagCommands
{
    /// <summary>
    /// E[WYsRh
    /// </summary>
    public class CnZigzagCommand : AcCommand
    {
        // -------------------------------------------------------------------
        // \z[֐
        // -------------------------------------------------------------------
        #region \z[֐

        // t[h /////////////////////////////////////////////////

        private const string _FORMAT_UNDOREDO = "\"{0}\" イナズマ線";

        /// <summary>
        /// RXgN^
        /// </summary>
        public CnZigzagCommand()
        {
            this.InitializeInstance();
        }

        /// <summary>
        /// fXgN^
        /// </summary>
        ~CnZigzagCommand()
        {
            base.Dispose(false);
        }

        /// <summary>
        /// fŊ֐iŪj
        /// </summary>
        /// <param name="disposing">éfobONςł邩</param>
        protected override void DisposeCore(bool disposing)
        {
            if (disposing)
            {
                this.TerminateInstance();
            }

            base.DisposeCore(disposing);
        }

        #endregion ///////////////////////////////////////////

        // ݒvp[eB //////////////////////////////////////////////

        #region ݒvp[eB

        /// <summary>
        /// K^[Qbgntg[g
        /// </summary>
        private InGanttChart Executant
        {
            get
            {
                // Issued directly on the Gantt chart; the request's executant must be an
                // InGanttChart or this cast throws.
                return (InGanttChart)this.CommandRequest.Executant;
            }
        }

        /// <summary>
        /// WbStbhOg[g
        /// </summary>
        private UIs.Gantts.WbsGrids.InWbsGrid WbsGrid
        {
            get
            {
                return this.Executant.WbsGrid;
            }
        }

        /// <summary>
        /// r[gntg[g
        /// </summary>
        private InBarGrid BarGrid
        {
            get
            {
                return this.Executant.BarGrid;
            }
        }

        /// <summary>
        /// K^[Q@\tH[
        /// </summary>
        private Form ExecutantOwnerForm
        {
            get
            {
                // The dialog is shown modally over the MDI child form that hosts the chart.
                return ((IcFileItemMdiChildUserControl)this.Executant).OwnerMdiChildForm.AsForm;
            }
        }

        /// <summary>
        /// Kg[g
        /// </summary>
        private InGanttChartDocument Document
        {
            get
            {
                IgCommandDocumentArgs e = (IgCommandDocumentArgs)this.CommandRequest.CommandArgs;

                // The document comes from the command arguments, which must be
                // IgCommandDocumentArgs carrying a Gantt chart document.
                return (InGanttChartDocument)e.Document;
            }
        }

        private InCurrent Current
        {
            get
            {
                return this.Document.Current;
            }
        }

        /// <summary>
        /// Kf[^iWbȡj
        /// </summary>
        private InZigzagStored Stored
        {
            get
            {
                return (InZigzagStored)this.UndoRedoStored;
            }
        }

        #endregion ///////////////////////////////////////////

        #region AcCommandmp[h

        /// <summary>
        /// ŝs
        /// </summary>
        protected override void RunExecutionCore()
        {
            // Every value this command changes lives in the document's appearance object; the task
            // data is not touched.
            InAppearance appearance = this.Document.Appearance;

            bool isOk = false;

            // Vݒ
            bool isZigzag = appearance.IsZigzag;
            // The new values start equal to the current ones and are overwritten only when the
            // dialog returns OK.
            bool newIsZigzag = isZigzag;

            DateTime date = appearance.ZigzagDate;
            DateTime newDate = date;
            // The using block disposes the dialog after its values have been read back.
            using (InZigzagForm form = new CnZigzagForm())
            {
                form.IsZigzag = isZigzag;
                form.Date = date;
                // The chart's StartDate and EndDate are handed to the dialog together with the
                // current setting.
                form.StartDate = appearance.StartDate;
                form.EndDate = appearance.EndDate;

                // Only DialogResult.OK counts as a confirmation; any other result leaves isOk
                // false.
                DialogResult ret = base.ShowDialog(this.ExecutantOwnerForm, form.AsForm);
                isOk = (ret == DialogResult.OK);
                if (isOk)
                {
                    newIsZigzag = form.IsZigzag;
                    newDate = form.Date;
                }
            }

            if (isOk)
            {
                // A confirmed dialog with no change is treated like a cancel, so no undo entry is
                // made. Example: line on with an unchanged date, user confirms on with the same
                // date, so both comparisons are false.
                isOk = (isZigzag != newIsZigzag || date != newDate);
                if (isOk)
                {
                    string stored = GetUndoRedoText(isZigzag, newIsZigzag, date, newDate);
                    this.UndoRedoText = string.Format(_FORMAT_UNDOREDO, stored);

                    // The old values are stored before the appearance is overwritten, so undo
                    // still has the previous pair.
                    this.Store(isZigzag, newIsZigzag, date, newDate);
                    appearance.IsZigzag = newIsZigzag;
                    appearance.ZigzagDate = newDate;
                }
            }

            if (isOk)
            {
                // Shows the wait cursor while the bar grid is redrawn with the new setting.
                Cursor.Current = Cursors.WaitCursor;
                this.BarGrid.Redraw(false);
            }
            else
            {
                // Reached on a cancelled dialog and on a confirmed dialog without any change.
                this.CommandResult = EgCommandResult.Canceled;
            }
        }

        /// <summary>
        /// s
        /// </summary>
        protected override void RunUndoCore()
        {
            InAppearance appearance = this.Document.Appearance;

            // Vݒ
            appearance.IsZigzag = Stored.OldIsZigzag;
            // Restores both stored old values; the flag and the date are always restored together.
            appearance.ZigzagDate = Stored.OldDate;

            Cursor.Current = Cursors.WaitCursor;
            this.BarGrid.Redraw(false);
        }

        /// <summary>
        /// s
        /// </summary>
        protected override void RunRedoCore()
        {
            InAppearance appearance = this.Document.Appearance;

            // VݒKp
            appearance.IsZigzag = Stored.NewIsZigzag;
            // Writes back the new pair stored during execution.
            appearance.ZigzagDate = Stored.NewDate;

            Cursor.Current = Cursors.WaitCursor;
            this.BarGrid.Redraw(false);
        }

        #endregion ///////////////////////////////////////////

        #region nh

        /// <summary>
        /// X^X̏ڂpR[hB
        /// </summary>
        private void InitializeInstance()
        {
            // Rg[h
            this.UseWaitCursor = false;
            // CanUndoRedo is set, and the CnZigzagStored created next backs the Stored property.
            this.CanUndoRedo = true;

            // XgA쐬
            base.UndoRedoStored = new CnZigzagStored();
        }

        /// <summary>
        /// X^X̔jpR[hB
        /// </summary>
        private void TerminateInstance()
        {
        }

        /// <summary>
        /// iisj
        /// </summary>
        /// <param name="oldIsZigzag">zbps̐Vݒ</param>
        /// <param name="newIsZigzag">zbps̍ݒ</param>
        /// <param name="oldDate">zbps̐Vݒ</param>
        /// <param name="newDate">zbps̍ݒ</param>
        private void Store(bool oldIsZigzag, bool newIsZigzag, DateTime oldDate, DateTime newDate)
        {
            // Fills all four values at once; RunUndoCore reads the Old pair and RunRedoCore the
            // New pair.
            Stored.OldIsZigzag = oldIsZigzag;
            Stored.NewIsZigzag = newIsZigzag;
            Stored.OldDate = oldDate;
            Stored.NewDate = newDate;
        }

        /// <summary>
        /// [̕ԂB
        /// </summary>
        /// <param name="oldIsZigzag">zbps̐Vݒ</param>
        /// <param name="newIsZigzag">zbps̍ݒ</param>
        /// <param name="oldDate">zbps̐Vݒ</param>
        /// <param name="newDate">zbps̍ݒ</param>
        /// <returns></returns>
        private string GetUndoRedoText(bool oldIsZigzag, bool newIsZigzag, DateTime oldDate, DateTime newDate)
        {
            string text = "";

            // The label depends only on the two flags and is one of four fixed texts; for example
            // old on and new off picks "表示 → 非表示".
            if (oldIsZigzag)
            {
                text = "表示 → 表示";
                if (!newIsZigzag)
                {
                    text = "表示 → 非表示";
                }
            }
            else
            {
                text = "非表示 → 表示";
                if (!newIsZigzag)
                {
                    text = "非表示 → 非表示";
                }
            }

            // Both dates are appended in parentheses in the YYYYMMDD format of CgDateTimeUtil, so
            // the text names both the flag transition and the dates even when only one of them
            // changed.
            text = string.Format("{0} ({1} → {2})",
                text,
                CgDateTimeUtil.ToString(oldDate, EgDateTimeFormat.YYYYMMDD),
                CgDateTimeUtil.ToString(newDate, EgDateTimeFormat.YYYYMMDD));

            return text;
        }

        #endregion ///////////////////////////////////////////

    }
}
