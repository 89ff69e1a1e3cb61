/*
 * Changes the outline colour of the progress shape on the active task's plan bar. The builder
 * checks the request in the same way as the other colour builders. The command then opens a colour
 * dialog seeded with the current colour, applies a non-empty choice and writes an undo label.
 * Before the dialog and after the change it stores clones of the document's whole current data,
 * and undo and redo later swap these back into the document. If there is no active task or the
 * dialog returns an empty colour, the command ends as Canceled and nothing is recorded. Its
 * private properties walk from the requesting panel to the owning chart, its grids and the
 * document, and rely on the casts that CanHandle has already checked.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using ZENRIVAN.General.ComFramework.Utils;
using ZENRIVAN.General.WinGridControl.Cells;
using ZENRIVAN.General.WinFramework.Utils;
using ZENRIVAN.General.WinFramework.Applications.Forms;
using ZENRIVAN.General.WinFramework.Applications.Commands;
using ZENRIVAN.General.WinFramework.Applications.Documents;
using ZENRIVAN.General.WinFramework.Applications.UndoRedos;

using ZENRIVAN.Solution.Common.Framework.Applications.Commands;

using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.Bars;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Documents;

namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Commands.ChangeProgressLineColorCommands {
    // ===================================================
    // - Enumerations
    // ===================================================

    // ===================================================
    // - Structures
    // ===================================================

    // ===================================================
    // - Interfaces
    // ===================================================

    // ===================================================
    // - Attributes
    // ===================================================

    // ===================================================
    // - Classes
    // ===================================================
    /// <summary>
    /// クラス
    /// </summary>
    public class CnChangeProgressLineColorCommandBuilder : AgCommandBuilder {
        /// <summary>
        /// This becomes base.CommandType. CanHandle uses it to accept only requests for
        /// CnChangeProgressLineColorCommand.
        /// </summary>
        private static readonly Type __TYPE = typeof(CnChangeProgressLineColorCommand);

        #region コンストラクタ／デストラクタ
        public CnChangeProgressLineColorCommandBuilder()
            : base(__TYPE) {
        }

        ~CnChangeProgressLineColorCommandBuilder() {
        }
        #endregion

        public override bool CanHandle(IgCommandRequest commandRequest) {
            IgCommandRequest cr = commandRequest;

            #region 依頼元チェック
            // The Executant property below casts to this panel type without checking, so this test
            // is what keeps that cast valid.
            if ((cr.Executant is UIs.Gantts.WbsGrids.WbsPanels.InWbsBodyPanel) == false) {
                return false;
            }
            #endregion

            #region 依頼コマンドチェック
            if (cr.CommandType.Equals(base.CommandType) == false) {
                return false;
            }
            #endregion

            #region 依頼コマンド引数チェック
            IgCommandDocumentArgs commandArgs = cr.CommandArgs as IgCommandDocumentArgs;

            if (CgInstanceUtil.IsNull(commandArgs) == true) {
                return false;
            }

            if (commandArgs.HasDocument == false) {
                return false;
            }

            // Because exactly one document is required, the Document property can cast ga.Document
            // directly.
            if (commandArgs.Documents.Count != 1) {
                return false;
            }

            foreach (IgDocument document in commandArgs.Documents) {
                InGanttChartDocument ganttChartDocument;

                ganttChartDocument = document as InGanttChartDocument;

                if (CgInstanceUtil.IsAlived(ganttChartDocument) == false) {
                    return false;
                }
            }
            #endregion

            return true;
        }
    }

    /// <summary>
    /// データ・コマンドクラス
    /// </summary>
    public class CnChangeProgressLineColorCommand : AcCommand {
        #region 定数
        /// <summary>
        /// Builds the undo/redo label. The task number is shown one-based. For example, a taskIndex
        /// of 2 becomes "No.3", followed by the old and new colours as CgColorUtil formats them.
        /// </summary>
        private const string _FORMAT_UNDOREDO = "\"No.{0}\" 進捗外枠色変更({1}→{2})";
        #endregion

        // ===================================================
        // - Constructors and Destructor
        // ===================================================
        #region コンストラクタ／デストラクタ
        public CnChangeProgressLineColorCommand() {
            // インスタンスの初期化
            this.InitializeInstance();
        }

        /// <summary>
        /// A finalizer run passes false, so TerminateInstance is skipped and only the base cleanup
        /// runs.
        /// </summary>
        ~CnChangeProgressLineColorCommand() {
            base.Dispose(false);
        }

        /// <summary>
        /// TerminateInstance runs only on an explicit Dispose. The base cleanup runs in both cases.
        /// </summary>
        protected override void DisposeCore(bool disposing) {
            if (disposing == true) {
                // インスタンスの終了(明示的なDispose呼出し時)
                this.TerminateInstance();
            }
            base.DisposeCore(disposing);
        }
        #endregion

        // ===================================================
        // - Properties
        // ===================================================
        #region プロパティ
        /// <summary>
        /// 実行依頼者
        /// </summary>
        private UIs.Gantts.WbsGrids.WbsPanels.InWbsBodyPanel Executant {
            // The cast relies on CanHandle having accepted only an InWbsBodyPanel requester.
            get { return (UIs.Gantts.WbsGrids.WbsPanels.InWbsBodyPanel) base.CommandRequest.Executant; }
        }

        /// <summary>
        /// ガントチャート
        /// </summary>
        private UIs.Gantts.InGanttChart GanttChart {
            // Goes from the panel to its owning WBS grid, then to the Gantt chart that owns both
            // grids. WbsGrid, BarGrid and ExecutantOwnerForm all start from here.
            get { return ((UIs.Gantts.WbsGrids.InWbsGrid) Executant.OwnerGrid).OwnerGanttChart; }
        }

        /// <summary>
        /// 実行依頼先のWBSグリッド
        /// </summary>
        private UIs.Gantts.WbsGrids.InWbsGrid WbsGrid {
            get { return this.GanttChart.WbsGrid; }
        }

        /// <summary>
        /// 実行依頼先のバーグリッド
        /// </summary>
        private UIs.Gantts.BarGrids.InBarGrid BarGrid {
            get { return this.GanttChart.BarGrid; }
        }

        /// <summary>
        /// コマンド実行依頼者のオーナーフォーム
        /// </summary>
        private Form ExecutantOwnerForm {
            // The chart's MDI child form is used as the owner of the colour dialog.
            get { return GanttChart.OwnerMdiChildForm.AsForm; }
        }

        /// <summary>
        /// ドキュメント
        /// </summary>
        private InGanttChartDocument Document {
            get {
                IgCommandArgs e = base.CommandRequest.CommandArgs;
                IgCommandDocumentArgs ga = (IgCommandDocumentArgs) e;
                // The double cast works because the builder accepted only requests with exactly
                // one document, and that document is an InGanttChartDocument.
                return (InGanttChartDocument) ga.Document; // コマンドビルダではドキュメントの検証を行っているので問題なし。
            }
        }

        /// <summary>
        /// 作業表
        /// </summary>
        private InCurrent Current {
            get { return Document.Current; }
        }

        /// <summary>
        /// 復帰を使用時の保存品
        /// </summary>
        private InChangeProgressLineColorStored Stored {
            // The cast holds because InitializeInstance sets UndoRedoStored to a
            // CnChangeProgressLineColorStored when the command is constructed.
            get { return (InChangeProgressLineColorStored) base.UndoRedoStored; }
        }
        #endregion

        /// <summary>
        /// 実行
        /// </summary>
        protected override void RunExecutionCore() {
            // When no task is active, the whole colour step is skipped, and the second if below
            // marks the command Canceled.
            bool exists = GanttChart.IsExistsActiveTask;

            if (exists == true) {
                int taskIndex = GanttChart.ActiveTaskIndex;
                // The active task index is used directly as a position in Current.Tasks. The same
                // number later appears in the undo label.
                UIs.Gantts.BarGrids.BarShapes.InProgress progress = Current.Tasks[taskIndex].Bar.Plan.Progress;
                Color oldLineColor = progress.LineColor;

                // 実行前の情報を保存
                StoreByOld();

                // 色選択
                Color newLineColor;

                // The dialog opens with the current outline colour preselected. A returned
                // Color.Empty is the only result treated as no choice.
                newLineColor = CgDialogUtil.ShowColorDialog(this.ExecutantOwnerForm, oldLineColor, true);

                // Picking the same colour that is already set still counts as a change, because
                // only Color.Empty is rejected. Such a pick still records an undo step.
                if (newLineColor != Color.Empty) {
                    // カレントの情報に反映
                    progress.LineColor = newLineColor;

                    // 取消・復帰名を設定
                    base.UndoRedoText = string.Format(_FORMAT_UNDOREDO, taskIndex + 1,
                                                                        CgColorUtil.ToString(oldLineColor),
                                                                        CgColorUtil.ToString(newLineColor));
                } else {
                    // The before-snapshot taken above stays in Stored, but the Canceled result set
                    // below keeps this run out of the undo history.
                    exists = false; // コマンドを実行しなかったことにして、コマンド終了。
                }
            }

            // This branch runs after a successful pick. The bar grid body is redrawn before the
            // after-snapshot is taken, so both undo and redo have a full state to restore.
            if (exists == true) {
                // コマンド実行先を再描画
                this.BarGrid.BodyPanel.Redraw();

                // 実行後の情報を保存
                StoreByNew();

            } else {
                // コマンドを実行しなかったので、
                // 取消・復帰に記録されないように、コマンド結果を実行中止に設定。
                base.CommandResult = EgCommandResult.Canceled;
            }
        }

        /// <summary>
        /// 取消
        /// </summary>
        protected override void RunUndoCore() {
            // カレントに戻しIDを取消前のものに設定
            Document.ReplaceCurrent(Stored.OldCurrent.Clone(Document));

            // コマンド実行先を再描画
            this.BarGrid.BodyPanel.Redraw();
        }

        /// <summary>
        /// 復帰
        /// </summary>
        protected override void RunRedoCore() {
            // カレントに戻しIDを復帰後のものに設定
            Document.ReplaceCurrent(Stored.NewCurrent.Clone(Document));

            // コマンド実行先を再描画
            this.BarGrid.BodyPanel.Redraw();
        }

        /// <summary>
        /// インスタンスの初期化
        /// </summary>
        private void InitializeInstance() {
            // Runs in the constructor. It turns undo/redo on and creates the stored object before
            // any StoreByOld call can reach it through the Stored property.
            base.UseWaitCursor = false;
            base.CanUndoRedo = true;
            base.UndoRedoStored = new CnChangeProgressLineColorStored();
        }

        /// <summary>
        /// インスタンスの終了(InitializeInstance()内で初期化したものを終了する)
        /// </summary>
        private void TerminateInstance() {
            // no stuffs
        }

        /// <summary>
        /// 実行前の情報を取消復帰保存品に保存
        /// </summary>
        private void StoreByOld() {
            // Clones the whole current data, not just the one colour. When undo clones it again it
            // brings back everything in Current as it was before the dialog.
            Stored.OldCurrent = Current.Clone(Document);
        }

        /// <summary>
        /// 実行後の情報を取消復帰保存品に保存
        /// </summary>
        private void StoreByNew() {
            // Taken after the colour was applied. Redo replaces the document's current data with a
            // fresh clone of this snapshot rather than with the snapshot itself.
            Stored.NewCurrent = Current.Clone(Document);
        }
    }
}
