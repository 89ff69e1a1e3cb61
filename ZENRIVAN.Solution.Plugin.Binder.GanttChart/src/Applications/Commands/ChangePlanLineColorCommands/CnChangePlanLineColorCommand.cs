/*
 * Lets the user choose a new outline color for the plan bar of the active task in a Gantt chart,
 * and records the change so it can be undone and redone. RunExecutionCore reads the current color
 * for the plan's type and snapshots the document's Current as the undo state. It then shows a
 * color dialog and writes the chosen color to the property that matches the plan type. On success
 * it redraws the bar grid and snapshots Current again as the redo state. RunUndoCore and
 * RunRedoCore put a clone of the matching snapshot back into the document. Every piece of context
 * is reached through CommandRequest, so the request must be set before any Run method is called.
 */
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Windows.Forms;

using ZENRIVAN.General.ComFramework.Utils;
using ZENRIVAN.General.WinFramework.Utils;
using ZENRIVAN.General.WinFramework.Applications.Commands;
using ZENRIVAN.General.WinFramework.Applications.UndoRedos;
using ZENRIVAN.General.WinGridControl.Cells;
using ZENRIVAN.Solution.Common.Framework.Applications.Commands;
using ZENRIVAN.Solution.Common.Framework.Applications.Documents;
using ZENRIVAN.Solution.Common.Framework.Applications.Forms;
using ZENRIVAN.Solution.Common.Framework.Definitions;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Documents;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarShapes;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.WbsGrids;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.WbsGrids.WbsPanels;

namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Commands.ChangePlanLineColorCommands {
    /// <summary>
    ///  『計画の外枠色変更』コマンド クラス
    ///
    /// 【スーパー クラス：AcCommand】
    /// </summary>
    public class CnChangePlanLineColorCommand : AcCommand {
        [SuppressMessage("Microsoft.StyleCop.CSharp.NamingRules", "SA1310:FieldNamesMustNotContainUnderscore", Justification = "Reviewed.")]
        private const string _FORMAT_UNDOREDO = "\"No.{0}\" 計画({1})外枠色変更({2}→{3})";

        /// <summary>
        ///  コンストラクタ
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors", Justification = "Reviewed.")]
        public CnChangePlanLineColorCommand() {
            // Turns on undo support and creates the snapshot holder here, because the Stored
            // property casts that holder and every Run method depends on it.
            InitializeInstance();
        }

        /// <summary>
        ///  デストラクタ
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1063:ImplementIDisposableCorrectly", Justification = "Reviewed.")]
        ~CnChangePlanLineColorCommand() {
            Dispose(false);
        }

        #region Dispose系処理
        /// <summary>
        ///  Disposeの内部処理
        /// </summary>
        /// <param name="disposing">[I/-] 明示的な破棄が呼ばれたか</param>
        [SuppressMessage("Microsoft.Design", "CA1063:ImplementIDisposableCorrectly", Justification = "Reviewed.")]
        protected override void DisposeCore(bool disposing) {
            if (disposing) {
                // 破棄可能な未管理リソースの解放
                TerminateInstance();
            }

            // 破棄不可能な未管理リソースの解放
            base.DisposeCore(disposing);
        }

        #endregion

        /// <summary>
        ///  実行者を取得する
        /// </summary>
        private InWbsBodyPanel Executant {
            get {
                // The request's executant must be an InWbsBodyPanel, or this cast throws
                // InvalidCastException. GanttChart and every property built on it go through this
                // cast.
                return (InWbsBodyPanel)CommandRequest.Executant;
            }
        }

        /// <summary>
        ///  ガントチャートを取得する
        /// </summary>
        private InGanttChart GanttChart {
            get {
                // Walks from the body panel to the grid that owns it, then to the chart that owns
                // that grid. The owning grid must be an InWbsGrid.
                return ((InWbsGrid)Executant.OwnerGrid).OwnerGanttChart;
            }
        }

        /// <summary>
        ///  工期グリッドを取得する
        /// </summary>
        private InWbsGrid WbsGrid {
            get {
                return GanttChart.WbsGrid;
            }
        }

        /// <summary>
        ///  作業グリッドを取得する
        /// </summary>
        private InBarGrid BarGrid {
            get {
                return GanttChart.BarGrid;
            }
        }

        /// <summary>
        ///  親フォームを取得する
        /// </summary>
        private Form ExecutantOwnerForm {
            get {
                return GanttChart.OwnerMdiChildForm.AsForm;
            }
        }

        /// <summary>
        ///  ドキュメントを取得する
        /// </summary>
        private InGanttChartDocument Document {
            get {
                IgCommandArgs wkCommandArgs = CommandRequest.CommandArgs;

                // CommandArgs must be document args holding an InGanttChartDocument, or one of
                // these casts throws.
                IgCommandDocumentArgs commandArgs = (IgCommandDocumentArgs)wkCommandArgs;

                return (InGanttChartDocument)commandArgs.Document;
            }
        }

        /// <summary>
        ///  カレントを取得する
        /// </summary>
        private InCurrent Current {
            get {
                return Document.Current;
            }
        }

        /// <summary>
        ///  保存を取得する
        /// </summary>
        private InChangePlanLineColorStored Stored {
            get {
                // This cast holds only because InitializeInstance puts a
                // CnChangePlanLineColorStored into UndoRedoStored.
                return (InChangePlanLineColorStored)UndoRedoStored;
            }
        }

        /// <summary>
        ///  コマンド実装クラスの実行時の固有の処理を行う
        /// </summary>
        protected override void RunExecutionCore() {
            bool isSuccess = false;

            // A block that runs once. Each break jumps to the result handling below with isSuccess
            // false, which marks the command Canceled.
            do {
                //------------------------------
                // 概要
                //------------------------------
                isSuccess = GanttChart.IsExistsActiveTask;
                // With no active task there is no plan to recolor, so the command ends as Canceled
                // and nothing is stored.
                if(!isSuccess) { break; }

                int activeTaskIndex = GanttChart.ActiveTaskIndex;

                InTaskCollection taskCollection = Current.Tasks;

                InTask task = taskCollection[activeTaskIndex];

                InPlan beforePlan = task.Bar.Plan;

                // Each plan type keeps its own line color. A type outside the three cases keeps
                // Black and an empty label here, and the second switch then changes nothing.
                Color oldLineColor = Color.Black;
                string planType = "";
                switch(beforePlan.PlanType) {
                    case EnPlanType.Normal:
                        oldLineColor = beforePlan.NormalLineColor;
                        planType = CcConstUtil.GANTT_CHART_PLAN_TYPE_NORMAL;
                        break;

                    case EnPlanType.Group:
                        oldLineColor = beforePlan.GroupLineColor;
                        planType = CcConstUtil.GANTT_CHART_PLAN_TYPE_GROUP;
                        break;

                    case EnPlanType.Milestone:
                        oldLineColor = beforePlan.MilestoneLineColor;
                        planType = CcConstUtil.GANTT_CHART_PLAN_TYPE_MILESTONE;
                        break;
                }

                //------------------------------
                // 既に複写されている情報を万が一にも使わないようにする
                //------------------------------
                StoreByOld();

                //------------------------------
                // ユーザーに指定させる
                //------------------------------
                Color newLineColor = CgDialogUtil.ShowColorDialog(ExecutantOwnerForm, oldLineColor, true);

                // The old snapshot was taken before the dialog opened, so it holds the unchanged
                // color. A result of Color.Empty counts as a cancel: the plan is left alone and no
                // redo snapshot is taken.
                isSuccess = (newLineColor != Color.Empty);
                if(!isSuccess) { break; }

                //------------------------------
                // 色の変更
                //------------------------------
                switch(beforePlan.PlanType) {
                    // Writes to the same color property that was read for this plan type, so the
                    // undo text and the change always refer to one property.
                    case EnPlanType.Normal:
                        beforePlan.NormalLineColor = newLineColor;
                        break;

                    case EnPlanType.Group:
                        beforePlan.GroupLineColor = newLineColor;
                        break;

                    case EnPlanType.Milestone:
                        beforePlan.MilestoneLineColor = newLineColor;
                        break;
                }

                //------------------------------
                // 取り消し／やり直し情報を設定する
                //------------------------------
                UndoRedoText = string.Format(_FORMAT_UNDOREDO, activeTaskIndex + 1, planType, CgColorUtil.ToString(oldLineColor), CgColorUtil.ToString(newLineColor));
            }
            while(false);

            //------------------------------
            // 実行結果と後処理
            //------------------------------
            if(isSuccess) {
                // Reached only after a color was applied and the undo text was set. The task
                // number in that text is the zero-based index plus one, so index 4 shows as No.5.
                BarGrid.BodyPanel.Redraw();

                // The new snapshot is taken after the change, so redo brings back the chosen
                // color.
                StoreByNew();
            }
            else {
                // Both an absent active task and a cancelled dialog end here.
                CommandResult = EgCommandResult.Canceled;
            }
        }

        /// <summary>
        ///  コマンド実装クラスの取り消し実行時の固有の処理を行う
        /// </summary>
        protected override void RunUndoCore() {
            // Passes a fresh Clone of the old snapshot rather than the snapshot itself, so the
            // stored object is never handed to the document and later undo and redo steps can use
            // it again.
            Document.ReplaceCurrent(Stored.OldCurrent.Clone(Document));

            BarGrid.BodyPanel.Redraw();
        }

        /// <summary>
        ///  コマンド実装クラスのやり直し実行時の固有の処理を行う
        /// </summary>
        protected override void RunRedoCore() {
            // Mirrors RunUndoCore, using the snapshot taken after the color change.
            Document.ReplaceCurrent(Stored.NewCurrent.Clone(Document));

            BarGrid.BodyPanel.Redraw();
        }

        /// <summary>
        ///  インスタンスの初期化を行う
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors", Justification = "Reviewed.")]
        private void InitializeInstance() {
            // The command runs without a wait cursor.
            UseWaitCursor = false;

            CanUndoRedo = true;

            // Creates the holder that StoreByOld and StoreByNew fill, and that RunUndoCore and
            // RunRedoCore read.
            UndoRedoStored = new CnChangePlanLineColorStored();
        }

        /// <summary>
        ///  インスタンスの終了処理を行う
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1063:ImplementIDisposableCorrectly", Justification = "Reviewed.")]
        private void TerminateInstance() {
        }

        /// <summary>
        ///  複写を行う（旧）
        /// </summary>
        private void StoreByOld() {
            // Called before the dialog opens, so a snapshot left from an earlier run is never used
            // for undo.
            Stored.OldCurrent = Current.Clone(Document);
        }

        /// <summary>
        ///  複写を行う（新）
        /// </summary>
        private void StoreByNew() {
            // Called only on success, after the color property has been set.
            Stored.NewCurrent = Current.Clone(Document);
        }
    }
}
