/*
 * An MDI child window that shows one Gantt chart document. Its hidden menu strip is merged into
 * the main window's "_msMain" strip, and every menu click is routed by the item's Name through
 * ExecuteCommandCore. File, undo and redo commands are handled here, while editing, task and tool
 * commands go to the embedded CnGanttChart. The returned EgActions can request UpdateMenuItems,
 * which recomputes enabled and checked states from the chart, the undo history and the document
 * appearance. Loading attaches the chart to the print arguments and applies holidays and line
 * style.
 */
using System;
using System.Drawing.Printing;
using System.Windows.Forms;

using ZENRIVAN.General.ComFramework.Utils;
using ZENRIVAN.General.WinFramework.Applications.Prints;
using ZENRIVAN.General.WinFramework.Applications.Strips;
using ZENRIVAN.General.WinFramework.Applications.UndoRedos;
using ZENRIVAN.General.WinFramework.SubClasses.Systems.Windows.Forms;

using ZENRIVAN.Solution.Common.Framework.Applications.Forms;

using ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Documents;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Prints;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts;

namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Forms
{
    /// <summary>
    /// ガントチャートのドキュメントを１つ表示するＭＤＩ子ウィンドウです。
    /// ガントチャート（ＷＢＳグリッド＋バーグリッド）を保持し、メニューをメインウィンドウへ結合します。
    /// </summary>
    public class CnGanttChartForm : CcFileItemMdiChildForm
    {
        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// The designer code shown never assigns this container, so it stays null and Dispose skips
        /// it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Built hidden with AllowMerge false; its items reach the user only after MergeStrip
        /// merges them into the main strip. File, Edit and Tool use MatchOnly, so they join the
        /// main menus with the same text. Task is inserted as a new top menu at index 4. Items
        /// marked Replace take the place of main-menu items at their MergeIndex, and the Tool items
        /// are inserted at indexes 0 to 6.
        /// </summary>
        private System.Windows.Forms.MenuStrip _msGanttChart;
        private System.Windows.Forms.ToolStripMenuItem _tsmiFile;
        private System.Windows.Forms.ToolStripMenuItem _tsmiFileClose;
        private System.Windows.Forms.ToolStripMenuItem _tsmiFileSave;
        private System.Windows.Forms.ToolStripMenuItem _tsmiFilePageSetting;
        private System.Windows.Forms.ToolStripMenuItem _tsmiFilePreview;
        private System.Windows.Forms.ToolStripMenuItem _tsmiFilePrint;
        private System.Windows.Forms.ToolStripMenuItem _tsmiEdit;
        private System.Windows.Forms.ToolStripMenuItem _tsmiEditUndo;
        private System.Windows.Forms.ToolStripMenuItem _tsmiEditRedo;
        private System.Windows.Forms.ToolStripSeparator _tssSeparator1;
        private System.Windows.Forms.ToolStripMenuItem _tsmiEditCut;
        private System.Windows.Forms.ToolStripMenuItem _tsmiEditCopy;
        private System.Windows.Forms.ToolStripMenuItem _tsmiEditPaste;
        private System.Windows.Forms.ToolStripMenuItem _tsmiTask;
        private System.Windows.Forms.ToolStripMenuItem _tsmiTaskAdd;
        private System.Windows.Forms.ToolStripMenuItem _tsmiTaskInsert;
        private System.Windows.Forms.ToolStripMenuItem _tsmiTaskRemove;
        private System.Windows.Forms.ToolStripSeparator _tssTaskSeparator1;
        private System.Windows.Forms.ToolStripMenuItem _tsmiTaskLevelUp;
        private System.Windows.Forms.ToolStripMenuItem _tsmiTaskLevelDown;
        private System.Windows.Forms.ToolStripSeparator _tssTaskSeparator2;
        private System.Windows.Forms.ToolStripMenuItem _tsmiTaskMilestone;
        private System.Windows.Forms.ToolStripMenuItem _tsmiTaskLinkRemove;
        private System.Windows.Forms.ToolStripSeparator _tssTaskSeparator3;
        private System.Windows.Forms.ToolStripMenuItem _tsmiTaskPlanDisplay;
        private System.Windows.Forms.ToolStripMenuItem _tsmiTaskAllPlanMove;
        private System.Windows.Forms.ToolStripSeparator _tssTaskSeparator4;
        private System.Windows.Forms.ToolStripMenuItem _tsmiTaskColor;
        private System.Windows.Forms.ToolStripMenuItem _tsmiTaskColorPlanLine;
        private System.Windows.Forms.ToolStripMenuItem _tsmiTaskColorPlanFill;
        private System.Windows.Forms.ToolStripMenuItem _tsmiTaskColorProgressLine;
        private System.Windows.Forms.ToolStripMenuItem _tsmiTaskColorProgressFill;
        private System.Windows.Forms.ToolStripMenuItem _tsmiTaskColorProgressRate;
        private System.Windows.Forms.ToolStripMenuItem _tsmiTool;
        private System.Windows.Forms.ToolStripMenuItem _tsmiToolBarPlanMode;
        private System.Windows.Forms.ToolStripMenuItem _tsmiToolBarProgressMode;
        private System.Windows.Forms.ToolStripSeparator _tssToolSeparator1;
        private System.Windows.Forms.ToolStripMenuItem _tsmiToolZigzag;
        private System.Windows.Forms.ToolStripMenuItem _tsmiToolGridPeriod;
        private System.Windows.Forms.ToolStripMenuItem _tsmiToolDisplayPeriod;
        private System.Windows.Forms.ToolStripSeparator _tssToolSeparator2;
        /// <summary>
        /// Fills the client area. The GanttChart property exposes it as InGanttChart, and all
        /// delegated commands are sent to it.
        /// </summary>
        private ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.CnGanttChart _gntGanttChart;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            // Components are released only on explicit disposal with a non-null container; the
            // base call runs either way.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this._msGanttChart = new System.Windows.Forms.MenuStrip();
            this._tsmiFile = new System.Windows.Forms.ToolStripMenuItem();
            this._tsmiFileClose = new System.Windows.Forms.ToolStripMenuItem();
            this._tsmiFileSave = new System.Windows.Forms.ToolStripMenuItem();
            this._tsmiFilePageSetting = new System.Windows.Forms.ToolStripMenuItem();
            this._tsmiFilePreview = new System.Windows.Forms.ToolStripMenuItem();
            this._tsmiFilePrint = new System.Windows.Forms.ToolStripMenuItem();
            this._tsmiEdit = new System.Windows.Forms.ToolStripMenuItem();
            this._tsmiEditUndo = new System.Windows.Forms.ToolStripMenuItem();
            this._tsmiEditRedo = new System.Windows.Forms.ToolStripMenuItem();
            this._tssSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this._tsmiEditCut = new System.Windows.Forms.ToolStripMenuItem();
            this._tsmiEditCopy = new System.Windows.Forms.ToolStripMenuItem();
            this._tsmiEditPaste = new System.Windows.Forms.ToolStripMenuItem();
            this._tsmiTask = new System.Windows.Forms.ToolStripMenuItem();
            this._tsmiTaskAdd = new System.Windows.Forms.ToolStripMenuItem();
            this._tsmiTaskInsert = new System.Windows.Forms.ToolStripMenuItem();
            this._tsmiTaskRemove = new System.Windows.Forms.ToolStripMenuItem();
            this._tssTaskSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this._tsmiTaskLevelUp = new System.Windows.Forms.ToolStripMenuItem();
            this._tsmiTaskLevelDown = new System.Windows.Forms.ToolStripMenuItem();
            this._tssTaskSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this._tsmiTaskMilestone = new System.Windows.Forms.ToolStripMenuItem();
            this._tsmiTaskLinkRemove = new System.Windows.Forms.ToolStripMenuItem();
            this._tssTaskSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this._tsmiTaskPlanDisplay = new System.Windows.Forms.ToolStripMenuItem();
            this._tsmiTaskAllPlanMove = new System.Windows.Forms.ToolStripMenuItem();
            this._tssTaskSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this._tsmiTaskColor = new System.Windows.Forms.ToolStripMenuItem();
            this._tsmiTaskColorPlanLine = new System.Windows.Forms.ToolStripMenuItem();
            this._tsmiTaskColorPlanFill = new System.Windows.Forms.ToolStripMenuItem();
            this._tsmiTaskColorProgressLine = new System.Windows.Forms.ToolStripMenuItem();
            this._tsmiTaskColorProgressFill = new System.Windows.Forms.ToolStripMenuItem();
            this._tsmiTaskColorProgressRate = new System.Windows.Forms.ToolStripMenuItem();
            this._tsmiTool = new System.Windows.Forms.ToolStripMenuItem();
            this._tsmiToolBarPlanMode = new System.Windows.Forms.ToolStripMenuItem();
            this._tsmiToolBarProgressMode = new System.Windows.Forms.ToolStripMenuItem();
            this._tssToolSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this._tsmiToolZigzag = new System.Windows.Forms.ToolStripMenuItem();
            this._tsmiToolGridPeriod = new System.Windows.Forms.ToolStripMenuItem();
            this._tsmiToolDisplayPeriod = new System.Windows.Forms.ToolStripMenuItem();
            this._tssToolSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this._gntGanttChart = new ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.CnGanttChart();
            this._msGanttChart.SuspendLayout();
            this.SuspendLayout();
            //
            // _msGanttChart
            //
            this._msGanttChart.AllowMerge = false;
            this._msGanttChart.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this._tsmiFile,
                this._tsmiEdit,
                this._tsmiTask,
                this._tsmiTool});
            this._msGanttChart.Location = new System.Drawing.Point(0, 0);
            this._msGanttChart.Name = "_msGanttChart";
            this._msGanttChart.Size = new System.Drawing.Size(592, 24);
            this._msGanttChart.TabIndex = 0;
            this._msGanttChart.Visible = false;
            //
            // _tsmiFile
            //
            this._tsmiFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this._tsmiFileClose,
                this._tsmiFileSave,
                this._tsmiFilePageSetting,
                this._tsmiFilePreview,
                this._tsmiFilePrint});
            this._tsmiFile.MergeAction = System.Windows.Forms.MergeAction.MatchOnly;
            this._tsmiFile.Name = "_tsmiFile";
            this._tsmiFile.Size = new System.Drawing.Size(66, 20);
            this._tsmiFile.Text = "ファイル(&F)";
            //
            // _tsmiFileClose
            //
            this._tsmiFileClose.MergeAction = System.Windows.Forms.MergeAction.Replace;
            this._tsmiFileClose.MergeIndex = 9;
            this._tsmiFileClose.Name = "_tsmiFileClose";
            this._tsmiFileClose.Size = new System.Drawing.Size(256, 22);
            this._tsmiFileClose.Text = "'ガントチャート' を閉じる(&C)";
            this._tsmiFileClose.Click += new System.EventHandler(this._msMenuItem_Click);
            //
            // _tsmiFileSave
            //
            this._tsmiFileSave.MergeAction = System.Windows.Forms.MergeAction.Replace;
            this._tsmiFileSave.MergeIndex = 12;
            this._tsmiFileSave.Name = "_tsmiFileSave";
            this._tsmiFileSave.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this._tsmiFileSave.Size = new System.Drawing.Size(256, 22);
            this._tsmiFileSave.Text = "'ガントチャート' の保存(&S)";
            this._tsmiFileSave.Click += new System.EventHandler(this._msMenuItem_Click);
            //
            // _tsmiFilePageSetting
            //
            this._tsmiFilePageSetting.MergeAction = System.Windows.Forms.MergeAction.Replace;
            this._tsmiFilePageSetting.MergeIndex = 16;
            this._tsmiFilePageSetting.Name = "_tsmiFilePageSetting";
            this._tsmiFilePageSetting.Size = new System.Drawing.Size(256, 22);
            this._tsmiFilePageSetting.Text = "ページ設定(&U)...";
            this._tsmiFilePageSetting.Click += new System.EventHandler(this._msMenuItem_Click);
            //
            // _tsmiFilePreview
            //
            this._tsmiFilePreview.MergeAction = System.Windows.Forms.MergeAction.Replace;
            this._tsmiFilePreview.MergeIndex = 17;
            this._tsmiFilePreview.Name = "_tsmiFilePreview";
            this._tsmiFilePreview.Size = new System.Drawing.Size(256, 22);
            this._tsmiFilePreview.Text = "印刷プレビュー(&V)";
            this._tsmiFilePreview.Click += new System.EventHandler(this._msMenuItem_Click);
            //
            // _tsmiFilePrint
            //
            this._tsmiFilePrint.MergeAction = System.Windows.Forms.MergeAction.Replace;
            this._tsmiFilePrint.MergeIndex = 18;
            this._tsmiFilePrint.Name = "_tsmiFilePrint";
            this._tsmiFilePrint.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.P)));
            this._tsmiFilePrint.Size = new System.Drawing.Size(256, 22);
            this._tsmiFilePrint.Text = "印刷(&P)";
            this._tsmiFilePrint.Click += new System.EventHandler(this._msMenuItem_Click);
            //
            // _tsmiEdit
            //
            this._tsmiEdit.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this._tsmiEditUndo,
                this._tsmiEditRedo,
                this._tssSeparator1,
                this._tsmiEditCut,
                this._tsmiEditCopy,
                this._tsmiEditPaste});
            this._tsmiEdit.MergeAction = System.Windows.Forms.MergeAction.MatchOnly;
            this._tsmiEdit.Name = "_tsmiEdit";
            this._tsmiEdit.Size = new System.Drawing.Size(56, 20);
            this._tsmiEdit.Text = "編集(&E)";
            //
            // _tsmiEditUndo
            //
            this._tsmiEditUndo.Enabled = false;
            this._tsmiEditUndo.MergeAction = System.Windows.Forms.MergeAction.Replace;
            this._tsmiEditUndo.MergeIndex = 0;
            this._tsmiEditUndo.Name = "_tsmiEditUndo";
            this._tsmiEditUndo.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Z)));
            this._tsmiEditUndo.Size = new System.Drawing.Size(190, 22);
            this._tsmiEditUndo.Text = "元に戻す(&U)";
            this._tsmiEditUndo.Click += new System.EventHandler(this._msMenuItem_Click);
            //
            // _tsmiEditRedo
            //
            this._tsmiEditRedo.Enabled = false;
            this._tsmiEditRedo.MergeAction = System.Windows.Forms.MergeAction.Replace;
            this._tsmiEditRedo.MergeIndex = 1;
            this._tsmiEditRedo.Name = "_tsmiEditRedo";
            this._tsmiEditRedo.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Y)));
            this._tsmiEditRedo.Size = new System.Drawing.Size(190, 22);
            this._tsmiEditRedo.Text = "やり直し(&R)";
            this._tsmiEditRedo.Click += new System.EventHandler(this._msMenuItem_Click);
            //
            // _tssSeparator1
            //
            this._tssSeparator1.MergeAction = System.Windows.Forms.MergeAction.Replace;
            this._tssSeparator1.MergeIndex = 2;
            this._tssSeparator1.Name = "_tssSeparator1";
            this._tssSeparator1.Size = new System.Drawing.Size(187, 6);
            //
            // _tsmiEditCut
            //
            this._tsmiEditCut.Enabled = false;
            this._tsmiEditCut.MergeAction = System.Windows.Forms.MergeAction.Replace;
            this._tsmiEditCut.MergeIndex = 3;
            this._tsmiEditCut.Name = "_tsmiEditCut";
            this._tsmiEditCut.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.X)));
            this._tsmiEditCut.Size = new System.Drawing.Size(190, 22);
            this._tsmiEditCut.Text = "切り取り(&T)";
            this._tsmiEditCut.Click += new System.EventHandler(this._msMenuItem_Click);
            //
            // _tsmiEditCopy
            //
            this._tsmiEditCopy.Enabled = false;
            this._tsmiEditCopy.MergeAction = System.Windows.Forms.MergeAction.Replace;
            this._tsmiEditCopy.MergeIndex = 4;
            this._tsmiEditCopy.Name = "_tsmiEditCopy";
            this._tsmiEditCopy.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C)));
            this._tsmiEditCopy.Size = new System.Drawing.Size(190, 22);
            this._tsmiEditCopy.Text = "コピー(&C)";
            this._tsmiEditCopy.Click += new System.EventHandler(this._msMenuItem_Click);
            //
            // _tsmiEditPaste
            //
            this._tsmiEditPaste.Enabled = false;
            this._tsmiEditPaste.MergeAction = System.Windows.Forms.MergeAction.Replace;
            this._tsmiEditPaste.MergeIndex = 5;
            this._tsmiEditPaste.Name = "_tsmiEditPaste";
            this._tsmiEditPaste.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.V)));
            this._tsmiEditPaste.Size = new System.Drawing.Size(190, 22);
            this._tsmiEditPaste.Text = "貼り付け(&P)";
            this._tsmiEditPaste.Click += new System.EventHandler(this._msMenuItem_Click);
            //
            // _tsmiTask
            //
            this._tsmiTask.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this._tsmiTaskAdd,
                this._tsmiTaskInsert,
                this._tsmiTaskRemove,
                this._tssTaskSeparator1,
                this._tsmiTaskLevelUp,
                this._tsmiTaskLevelDown,
                this._tssTaskSeparator2,
                this._tsmiTaskMilestone,
                this._tsmiTaskLinkRemove,
                this._tssTaskSeparator3,
                this._tsmiTaskPlanDisplay,
                this._tsmiTaskAllPlanMove,
                this._tssTaskSeparator4,
                this._tsmiTaskColor});
            this._tsmiTask.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this._tsmiTask.MergeIndex = 4;
            this._tsmiTask.Name = "_tsmiTask";
            this._tsmiTask.Size = new System.Drawing.Size(62, 20);
            this._tsmiTask.Text = "タスク(&K)";
            //
            // _tsmiTaskAdd
            //
            this._tsmiTaskAdd.Name = "_tsmiTaskAdd";
            this._tsmiTaskAdd.Size = new System.Drawing.Size(178, 22);
            this._tsmiTaskAdd.Text = "タスク追加(&A)";
            this._tsmiTaskAdd.Click += new System.EventHandler(this._msMenuItem_Click);
            //
            // _tsmiTaskInsert
            //
            this._tsmiTaskInsert.Enabled = false;
            this._tsmiTaskInsert.Name = "_tsmiTaskInsert";
            this._tsmiTaskInsert.Size = new System.Drawing.Size(178, 22);
            this._tsmiTaskInsert.Text = "タスク挿入(&I)";
            this._tsmiTaskInsert.Click += new System.EventHandler(this._msMenuItem_Click);
            //
            // _tsmiTaskRemove
            //
            this._tsmiTaskRemove.Enabled = false;
            this._tsmiTaskRemove.Name = "_tsmiTaskRemove";
            this._tsmiTaskRemove.Size = new System.Drawing.Size(178, 22);
            this._tsmiTaskRemove.Text = "タスク削除(&D)";
            this._tsmiTaskRemove.Click += new System.EventHandler(this._msMenuItem_Click);
            //
            // _tssTaskSeparator1
            //
            this._tssTaskSeparator1.Name = "_tssTaskSeparator1";
            this._tssTaskSeparator1.Size = new System.Drawing.Size(175, 6);
            //
            // _tsmiTaskLevelUp
            //
            this._tsmiTaskLevelUp.Enabled = false;
            this._tsmiTaskLevelUp.Name = "_tsmiTaskLevelUp";
            this._tsmiTaskLevelUp.Size = new System.Drawing.Size(178, 22);
            this._tsmiTaskLevelUp.Text = "レベルアップ(&U)";
            this._tsmiTaskLevelUp.Click += new System.EventHandler(this._msMenuItem_Click);
            //
            // _tsmiTaskLevelDown
            //
            this._tsmiTaskLevelDown.Enabled = false;
            this._tsmiTaskLevelDown.Name = "_tsmiTaskLevelDown";
            this._tsmiTaskLevelDown.Size = new System.Drawing.Size(178, 22);
            this._tsmiTaskLevelDown.Text = "レベルダウン(&W)";
            this._tsmiTaskLevelDown.Click += new System.EventHandler(this._msMenuItem_Click);
            //
            // _tssTaskSeparator2
            //
            this._tssTaskSeparator2.Name = "_tssTaskSeparator2";
            this._tssTaskSeparator2.Size = new System.Drawing.Size(175, 6);
            //
            // _tsmiTaskMilestone
            //
            this._tsmiTaskMilestone.Enabled = false;
            this._tsmiTaskMilestone.Name = "_tsmiTaskMilestone";
            this._tsmiTaskMilestone.Size = new System.Drawing.Size(178, 22);
            this._tsmiTaskMilestone.Text = "マイルストーン(&M)";
            this._tsmiTaskMilestone.Click += new System.EventHandler(this._msMenuItem_Click);
            //
            // _tsmiTaskLinkRemove
            //
            this._tsmiTaskLinkRemove.Enabled = false;
            this._tsmiTaskLinkRemove.Name = "_tsmiTaskLinkRemove";
            this._tsmiTaskLinkRemove.Size = new System.Drawing.Size(178, 22);
            this._tsmiTaskLinkRemove.Text = "リンク削除(&L)";
            this._tsmiTaskLinkRemove.Click += new System.EventHandler(this._msMenuItem_Click);
            //
            // _tssTaskSeparator3
            //
            this._tssTaskSeparator3.Name = "_tssTaskSeparator3";
            this._tssTaskSeparator3.Size = new System.Drawing.Size(175, 6);
            //
            // _tsmiTaskPlanDisplay
            //
            this._tsmiTaskPlanDisplay.Enabled = false;
            this._tsmiTaskPlanDisplay.Name = "_tsmiTaskPlanDisplay";
            this._tsmiTaskPlanDisplay.Size = new System.Drawing.Size(178, 22);
            this._tsmiTaskPlanDisplay.Text = "計画先頭表示(&S)";
            this._tsmiTaskPlanDisplay.Click += new System.EventHandler(this._msMenuItem_Click);
            //
            // _tsmiTaskAllPlanMove
            //
            this._tsmiTaskAllPlanMove.Enabled = false;
            this._tsmiTaskAllPlanMove.Name = "_tsmiTaskAllPlanMove";
            this._tsmiTaskAllPlanMove.Size = new System.Drawing.Size(178, 22);
            this._tsmiTaskAllPlanMove.Text = "全計画移動(&V)...";
            this._tsmiTaskAllPlanMove.Click += new System.EventHandler(this._msMenuItem_Click);
            //
            // _tssTaskSeparator4
            //
            this._tssTaskSeparator4.Name = "_tssTaskSeparator4";
            this._tssTaskSeparator4.Size = new System.Drawing.Size(175, 6);
            //
            // _tsmiTaskColor
            //
            this._tsmiTaskColor.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this._tsmiTaskColorPlanLine,
                this._tsmiTaskColorPlanFill,
                this._tsmiTaskColorProgressLine,
                this._tsmiTaskColorProgressFill,
                this._tsmiTaskColorProgressRate});
            this._tsmiTaskColor.Enabled = false;
            this._tsmiTaskColor.Name = "_tsmiTaskColor";
            this._tsmiTaskColor.Size = new System.Drawing.Size(178, 22);
            this._tsmiTaskColor.Text = "各色変更(&C)";
            //
            // _tsmiTaskColorPlanLine
            //
            this._tsmiTaskColorPlanLine.Enabled = false;
            this._tsmiTaskColorPlanLine.Name = "_tsmiTaskColorPlanLine";
            this._tsmiTaskColorPlanLine.Size = new System.Drawing.Size(178, 22);
            this._tsmiTaskColorPlanLine.Text = "計画外枠色...";
            this._tsmiTaskColorPlanLine.Click += new System.EventHandler(this._msMenuItem_Click);
            //
            // _tsmiTaskColorPlanFill
            //
            this._tsmiTaskColorPlanFill.Enabled = false;
            this._tsmiTaskColorPlanFill.Name = "_tsmiTaskColorPlanFill";
            this._tsmiTaskColorPlanFill.Size = new System.Drawing.Size(178, 22);
            this._tsmiTaskColorPlanFill.Text = "計画内部色...";
            this._tsmiTaskColorPlanFill.Click += new System.EventHandler(this._msMenuItem_Click);
            //
            // _tsmiTaskColorProgressLine
            //
            this._tsmiTaskColorProgressLine.Enabled = false;
            this._tsmiTaskColorProgressLine.Name = "_tsmiTaskColorProgressLine";
            this._tsmiTaskColorProgressLine.Size = new System.Drawing.Size(178, 22);
            this._tsmiTaskColorProgressLine.Text = "進捗外枠色...";
            this._tsmiTaskColorProgressLine.Click += new System.EventHandler(this._msMenuItem_Click);
            //
            // _tsmiTaskColorProgressFill
            //
            this._tsmiTaskColorProgressFill.Enabled = false;
            this._tsmiTaskColorProgressFill.Name = "_tsmiTaskColorProgressFill";
            this._tsmiTaskColorProgressFill.Size = new System.Drawing.Size(178, 22);
            this._tsmiTaskColorProgressFill.Text = "進捗内部色...";
            this._tsmiTaskColorProgressFill.Click += new System.EventHandler(this._msMenuItem_Click);
            //
            // _tsmiTaskColorProgressRate
            //
            this._tsmiTaskColorProgressRate.Enabled = false;
            this._tsmiTaskColorProgressRate.Name = "_tsmiTaskColorProgressRate";
            this._tsmiTaskColorProgressRate.Size = new System.Drawing.Size(178, 22);
            this._tsmiTaskColorProgressRate.Text = "進捗率文字色...";
            this._tsmiTaskColorProgressRate.Click += new System.EventHandler(this._msMenuItem_Click);
            //
            // _tsmiTool
            //
            this._tsmiTool.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this._tsmiToolBarPlanMode,
                this._tsmiToolBarProgressMode,
                this._tssToolSeparator1,
                this._tsmiToolZigzag,
                this._tsmiToolGridPeriod,
                this._tsmiToolDisplayPeriod,
                this._tssToolSeparator2});
            this._tsmiTool.MergeAction = System.Windows.Forms.MergeAction.MatchOnly;
            this._tsmiTool.Name = "_tsmiTool";
            this._tsmiTool.Size = new System.Drawing.Size(74, 20);
            this._tsmiTool.Text = "ツール(&T)";
            //
            // _tsmiToolBarPlanMode
            //
            this._tsmiToolBarPlanMode.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this._tsmiToolBarPlanMode.MergeIndex = 0;
            this._tsmiToolBarPlanMode.Name = "_tsmiToolBarPlanMode";
            this._tsmiToolBarPlanMode.Size = new System.Drawing.Size(178, 22);
            this._tsmiToolBarPlanMode.Text = "計画モード(&P)";
            this._tsmiToolBarPlanMode.Click += new System.EventHandler(this._msMenuItem_Click);
            //
            // _tsmiToolBarProgressMode
            //
            this._tsmiToolBarProgressMode.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this._tsmiToolBarProgressMode.MergeIndex = 1;
            this._tsmiToolBarProgressMode.Name = "_tsmiToolBarProgressMode";
            this._tsmiToolBarProgressMode.Size = new System.Drawing.Size(178, 22);
            this._tsmiToolBarProgressMode.Text = "進捗モード(&R)";
            this._tsmiToolBarProgressMode.Click += new System.EventHandler(this._msMenuItem_Click);
            //
            // _tssToolSeparator1
            //
            this._tssToolSeparator1.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this._tssToolSeparator1.MergeIndex = 2;
            this._tssToolSeparator1.Name = "_tssToolSeparator1";
            this._tssToolSeparator1.Size = new System.Drawing.Size(175, 6);
            //
            // _tsmiToolZigzag
            //
            this._tsmiToolZigzag.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this._tsmiToolZigzag.MergeIndex = 3;
            this._tsmiToolZigzag.Name = "_tsmiToolZigzag";
            this._tsmiToolZigzag.Size = new System.Drawing.Size(178, 22);
            this._tsmiToolZigzag.Text = "イナズマ線(&Z)...";
            this._tsmiToolZigzag.Click += new System.EventHandler(this._msMenuItem_Click);
            //
            // _tsmiToolGridPeriod
            //
            this._tsmiToolGridPeriod.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this._tsmiToolGridPeriod.MergeIndex = 4;
            this._tsmiToolGridPeriod.Name = "_tsmiToolGridPeriod";
            this._tsmiToolGridPeriod.Size = new System.Drawing.Size(178, 22);
            this._tsmiToolGridPeriod.Text = "グリッド期間(&G)...";
            this._tsmiToolGridPeriod.Click += new System.EventHandler(this._msMenuItem_Click);
            //
            // _tsmiToolDisplayPeriod
            //
            this._tsmiToolDisplayPeriod.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this._tsmiToolDisplayPeriod.MergeIndex = 5;
            this._tsmiToolDisplayPeriod.Name = "_tsmiToolDisplayPeriod";
            this._tsmiToolDisplayPeriod.Size = new System.Drawing.Size(178, 22);
            this._tsmiToolDisplayPeriod.Text = "表示日数(&D)...";
            this._tsmiToolDisplayPeriod.Click += new System.EventHandler(this._msMenuItem_Click);
            //
            // _tssToolSeparator2
            //
            this._tssToolSeparator2.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this._tssToolSeparator2.MergeIndex = 6;
            this._tssToolSeparator2.Name = "_tssToolSeparator2";
            this._tssToolSeparator2.Size = new System.Drawing.Size(175, 6);
            //
            // _gntGanttChart
            //
            this._gntGanttChart.Dock = System.Windows.Forms.DockStyle.Fill;
            this._gntGanttChart.Location = new System.Drawing.Point(0, 0);
            this._gntGanttChart.Name = "_gntGanttChart";
            this._gntGanttChart.Size = new System.Drawing.Size(592, 416);
            this._gntGanttChart.TabIndex = 1;
            //
            // CnGanttChartForm
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(592, 416);
            this.Controls.Add(this._gntGanttChart);
            this.Controls.Add(this._msGanttChart);
            this.MainMenuStrip = this._msGanttChart;
            this.Name = "CnGanttChartForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "ガントチャート";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.CnGanttChartForm_FormClosed);
            this.Load += new System.EventHandler(this.CnGanttChartForm_Load);
            this._msGanttChart.ResumeLayout(false);
            this._msGanttChart.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        #region コンストラクタ・デストラクタ

        /// <summary>
        /// ガントチャートウィンドウのインスタンスを初期化します。
        /// </summary>
        public CnGanttChartForm()
        {
            // InitializeInstance runs before InitializeComponent, so the menu fields and the chart
            // control are still null at that point; code added there must not touch them.
            InitializeInstance();
            InitializeComponent();
        }

        /// <summary>
        /// ガントチャートウィンドウのインスタンスを解放します。
        /// </summary>
        ~CnGanttChartForm()
        {
            // Passes false, so DisposeCore skips TerminateInstance.
            Dispose(false);
        }

        /// <summary>
        /// 保持インスタンスを破棄します。
        /// </summary>
        /// <param name="disposing">true の場合は、マネージリソースとアンマネージリソースを解放します。</param>
        protected override void DisposeCore(bool disposing)
        {
            // Instance termination runs only on explicit disposal, before the base class cleanup.
            if (disposing)
            {
                TerminateInstance();
            }
            base.DisposeCore(disposing);
        }

        #endregion

        #region プロパティ

        /// <summary>
        /// ガントチャートのドキュメントを取得します。
        /// </summary>
        private InGanttChartDocument GanttChartDocument
        {
            get
            {
                // The as-cast yields null when the base document is not an InGanttChartDocument.
                // UpdateToolMenuItems reads Appearance from this property without a check, so the
                // form needs a Gantt chart document.
                return base.Document as InGanttChartDocument;
            }
        }

        /// <summary>
        /// ガントチャートを取得します。
        /// </summary>
        private InGanttChart GanttChart
        {
            get
            {
                return _gntGanttChart;
            }
        }

        #endregion

        #region イベントハンドラ（フォーム）

        private void CnGanttChartForm_Load(object sender, EventArgs e)
        {
            // Setup waits until Load because the print request, created during base construction,
            // can only receive the chart once the control exists; InitializeForm attaches it
            // through SetupPrintArgs.
            InitializeForm();
        }

        private void CnGanttChartForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            TerminateForm();
        }

        #endregion

        #region イベントハンドラ（メニュー）

        private void _msMenuItem_Click(object sender, EventArgs e)
        {
            // The item's Name from InitializeComponent is the command key. It must match a case
            // label in ExecuteCommandCore, otherwise the default branch only logs it.
            ToolStripItem toolStripItem = sender as ToolStripItem;

            // メニュー項目の名前をキーにしてコマンドを実行します。
            ExecuteCommand(toolStripItem.Name);
        }

        #endregion

        #region 設定の更新

        /// <summary>
        /// メニューをメインウィンドウのメニューへ結合します。
        /// </summary>
        public override void MergeStrip()
        {
            IgStripManager stripManager = CgStripManager.Global;

            // Merges into the main window strip named "_msMain", using the MergeAction and
            // MergeIndex values set on each item in InitializeComponent.
            stripManager.Merge("_msMain", _msGanttChart);
        }

        /// <summary>
        /// オプション（グリッドの線種）の変更を反映します。
        /// </summary>
        public override void UpdateByOption()
        {
            // The line style is refreshed before Redraw, so the repaint uses the new option.
            GanttChart.BarGrid.UpdateLineStyle();
            GanttChart.BarGrid.Redraw(false);
        }

        /// <summary>
        /// プロジェクトのプロパティ（休日）の変更を反映します。
        /// </summary>
        public override void UpdateByProjectProperty()
        {
            // Holidays are reloaded before Redraw, so the repaint shows the changed project
            // property.
            GanttChart.BarGrid.UpdateHolidays();
            GanttChart.BarGrid.Redraw(false);
        }

        #endregion

        #region コマンドの実装

        /// <summary>
        /// キーに対応するコマンドを実行します。
        /// ファイル・元に戻す・やり直しはこのウィンドウで処理し、それ以外はガントチャートに渡します。
        /// </summary>
        /// <param name="key">キー（メニュー項目の名前）</param>
        /// <returns>実行後のアクション</returns>
        protected override EgActions ExecuteCommandCore(string key)
        {
            // Every case branch overwrites this value. The default branch leaves it None, so an
            // unknown key causes no menu refresh.
            EgActions actions = EgActions.None;

            switch (key)
            {
                #region ファイルメニュー

                case "_tsmiFileClose":
                    actions = ExecuteCloseCommand();
                    break;

                case "_tsmiFileSave":
                    actions = ExecuteSaveCommand();
                    break;

                case "_tsmiFilePageSetting":
                    actions = ExecutePageSettingCommand();
                    break;

                case "_tsmiFilePreview":
                    actions = ExecutePreviewCommand();
                    break;

                case "_tsmiFilePrint":
                    actions = ExecutePrintCommand();
                    break;

                #endregion

                #region 編集メニュー

                case "_tsmiEditUndo":
                    // The OR adds UpdateStripItems to whatever the undo returns, so Undo and Redo
                    // are re-evaluated against the changed history. If the undo returns None, the
                    // result is just UpdateStripItems.
                    actions = ExecuteUndoCommand() | EgActions.UpdateStripItems;
                    break;

                case "_tsmiEditRedo":
                    actions = ExecuteRedoCommand() | EgActions.UpdateStripItems;
                    break;

                #endregion

                #region ガントチャートのコマンド

                // All these keys share one path: the chart receives the same menu-item name as its
                // command key, so its own dispatch must use these names.
                case "_tsmiEditCut":
                case "_tsmiEditCopy":
                case "_tsmiEditPaste":
                case "_tsmiTaskAdd":
                case "_tsmiTaskInsert":
                case "_tsmiTaskRemove":
                case "_tsmiTaskLevelDown":
                case "_tsmiTaskLevelUp":
                case "_tsmiTaskMilestone":
                case "_tsmiTaskLinkRemove":
                case "_tsmiTaskPlanDisplay":
                case "_tsmiTaskAllPlanMove":
                case "_tsmiTaskColorPlanLine":
                case "_tsmiTaskColorPlanFill":
                case "_tsmiTaskColorProgressLine":
                case "_tsmiTaskColorProgressFill":
                case "_tsmiTaskColorProgressRate":
                case "_tsmiToolBarPlanMode":
                case "_tsmiToolBarProgressMode":
                case "_tsmiToolZigzag":
                case "_tsmiToolGridPeriod":
                case "_tsmiToolDisplayPeriod":
                    // ガントチャートが担当のグリッドへ振り分けます。実行後はメニューの状態を更新します。
                    GanttChart.ExecuteCommand(key);
                    // A menu refresh is always requested because these commands can change the
                    // active task, the paste state, the milestone flag or the bar mode, all of
                    // which the menu states read.
                    actions = EgActions.UpdateStripItems;
                    break;

                #endregion

                default:
                    string methodName = "ExecuteCommandCore()";
                    // An unknown key is only logged with this method's name; no exception is
                    // thrown and no command runs.
                    CgDebugUtil.WriteUnhandledCase(this, methodName, key);
                    break;
            }

            return actions;
        }

        #endregion

        #region 内部処理

        /// <summary>
        /// 印刷要求を作成します。基底クラスのコンストラクタから呼ばれるため、ガントチャートは後で設定します。
        /// </summary>
        /// <returns>ガントチャートの印刷要求</returns>
        protected override IgPrintRequest CreatePrintRequest()
        {
            // The print class is passed as a Type. The chart is not attached here because
            // _gntGanttChart does not exist yet during base construction.
            Type printType = typeof(CnGanttChartPrint);
            PrintDocument printDocument = new PrintDocument();
            // Created without a chart; SetupPrintArgs fills in GanttChart when the form loads.
            IgPrintArgs printArgs = new CnGanttChartPrintArgs();

            return new CgPrintRequest(this, printType, printDocument, printArgs);
        }

        /// <summary>
        /// ストリップの結合を禁止します。
        /// </summary>
        protected override void DisallowStripMerge()
        {
            IgStripManager stripManager = CgStripManager.Global;

            // Works on the same strip that MergeStrip merges, and both go through the global strip
            // manager.
            stripManager.SetMergeAllowed(_msGanttChart, false);
        }

        /// <summary>
        /// メニュー項目の状態を更新します。
        /// </summary>
        protected override void UpdateMenuItems()
        {
            // Each helper sets a separate group of items, so their order does not matter.
            UpdateFileMenuItems();
            UpdateEditMenuItems();
            UpdateTaskMenuItems();
            UpdateToolMenuItems();
        }

        /// <summary>
        /// インスタンスを初期化します。
        /// </summary>
        private void InitializeInstance()
        {
        }

        /// <summary>
        /// インスタンスを終了します。
        /// </summary>
        private void TerminateInstance()
        {
        }

        /// <summary>
        /// フォームを初期化します。
        /// </summary>
        private void InitializeForm()
        {
            // Setup and teardown both go through UpdateForm, which keeps the steps for each mode
            // side by side.
            UpdateForm(EnUpdateMode.Initialize);
        }

        /// <summary>
        /// フォームを終了します。
        /// </summary>
        private void TerminateForm()
        {
            UpdateForm(EnUpdateMode.Terminate);
        }

        /// <summary>
        /// フォームを更新します。
        /// </summary>
        /// <param name="updateMode">更新モード</param>
        private void UpdateForm(EnUpdateMode updateMode)
        {
            switch (updateMode)
            {
                case EnUpdateMode.Initialize:
                    // Runs first, so the print arguments point at the chart before any preview or
                    // print can start.
                    SetupPrintArgs();
                    // ガントチャートの構築後に、プロジェクトの休日とオプションの線種を反映します。
                    // 休日はプロジェクトのノードが設定されてから（表示の完了後に）反映します。
                    BeginInvoke(new MethodInvoker(GanttChart.BarGrid.UpdateHolidays));
                    // The line style applies immediately, while the holiday update waits on the
                    // message queue until BeginInvoke's queued call runs.
                    GanttChart.BarGrid.UpdateLineStyle();
                    break;

                case EnUpdateMode.Terminate:
                    // Closing does no work here.
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// 印刷引数に印刷対象のガントチャートを設定します。
        /// </summary>
        private void SetupPrintArgs()
        {
            InGanttChartPrintArgs printArgs = PrintRequest.PrintArgs as InGanttChartPrintArgs;

            // After the as-cast, arguments of another type are left untouched.
            if (CgInstanceUtil.IsAlived(printArgs))
            {
                printArgs.GanttChart = GanttChart;
            }
        }

        /// <summary>
        /// [ファイル]メニュー項目の状態を設定します。
        /// </summary>
        private void UpdateFileMenuItems()
        {
            IgStripManager stripManager = CgStripManager.Global;

            // While this window's menu is merged, the file items are always enabled.
            stripManager.SetItemEnabled(_tsmiFileClose, true);
            stripManager.SetItemEnabled(_tsmiFileSave, true);
            stripManager.SetItemEnabled(_tsmiFilePageSetting, true);
            stripManager.SetItemEnabled(_tsmiFilePreview, true);
            stripManager.SetItemEnabled(_tsmiFilePrint, true);
        }

        /// <summary>
        /// [編集]メニュー項目の状態を設定します。
        /// </summary>
        private void UpdateEditMenuItems()
        {
            IgStripManager stripManager = CgStripManager.Global;
            IgUndoRedoManager undoRedoManager = CgUndoRedoManager.Global;

            bool isEnabled = false;

            // 「元に戻す」「やり直し」はこのウィンドウの履歴で判定します。
            isEnabled = undoRedoManager.CanUndo(this);
            stripManager.SetItemEnabled(_tsmiEditUndo, isEnabled);

            isEnabled = undoRedoManager.CanRedo(this);
            stripManager.SetItemEnabled(_tsmiEditRedo, isEnabled);

            // 切り取り・コピーはアクティブなタスクがある時、貼り付けはコピー済みのタスクもある時に使用できます。
            isEnabled = GanttChart.IsExistsActiveTask;
            stripManager.SetItemEnabled(_tsmiEditCut, isEnabled);
            stripManager.SetItemEnabled(_tsmiEditCopy, isEnabled);

            // Paste uses the chart's own check rather than the active-task test alone.
            isEnabled = GanttChart.IsEnabledPasteTask;
            stripManager.SetItemEnabled(_tsmiEditPaste, isEnabled);
        }

        /// <summary>
        /// [タスク]メニュー項目の状態を設定します。
        /// </summary>
        private void UpdateTaskMenuItems()
        {
            IgStripManager stripManager = CgStripManager.Global;

            bool isEnabled = false;

            // タスクの追加は常に使用できます。
            stripManager.SetItemEnabled(_tsmiTaskAdd, true);

            // 選択中のタスクに対するコマンドは、アクティブなタスクがある時だけ使用できます。
            isEnabled = GanttChart.IsExistsActiveTask;
            stripManager.SetItemEnabled(_tsmiTaskInsert, isEnabled);
            stripManager.SetItemEnabled(_tsmiTaskRemove, isEnabled);
            stripManager.SetItemEnabled(_tsmiTaskLevelUp, isEnabled);
            stripManager.SetItemEnabled(_tsmiTaskLevelDown, isEnabled);
            stripManager.SetItemEnabled(_tsmiTaskPlanDisplay, isEnabled);
            stripManager.SetItemEnabled(_tsmiTaskAllPlanMove, isEnabled);
            // The Color parent and each of its children are set from the same condition, so
            // opening the submenu and clicking a child follow one rule.
            stripManager.SetItemEnabled(_tsmiTaskColor, isEnabled);
            stripManager.SetItemEnabled(_tsmiTaskColorPlanLine, isEnabled);
            stripManager.SetItemEnabled(_tsmiTaskColorPlanFill, isEnabled);
            stripManager.SetItemEnabled(_tsmiTaskColorProgressLine, isEnabled);
            stripManager.SetItemEnabled(_tsmiTaskColorProgressFill, isEnabled);
            stripManager.SetItemEnabled(_tsmiTaskColorProgressRate, isEnabled);

            // マイルストーンのチェックと可否、リンク削除の可否はガントチャートが判定します。
            stripManager.SetMenuItemChecked(_tsmiTaskMilestone, GanttChart.IsMilestone);
            // The check mark and availability are set separately, so the item can show as checked
            // while disabled.
            stripManager.SetItemEnabled(_tsmiTaskMilestone, GanttChart.IsEnabledMilestone);
            stripManager.SetItemEnabled(_tsmiTaskLinkRemove, GanttChart.IsEnabledRemoveLink);
        }

        /// <summary>
        /// [ツール]メニュー項目の状態を設定します。
        /// </summary>
        private void UpdateToolMenuItems()
        {
            IgStripManager stripManager = CgStripManager.Global;
            // Appearance comes from the document rather than the chart, so the mode checks follow
            // the document's setting.
            InAppearance appearance = GanttChartDocument.Appearance;

            // 計画モードと進捗モードは、ドキュメントのバーモードに従っていずれか一方にチェックを付けます。
            stripManager.SetMenuItemChecked(_tsmiToolBarPlanMode, appearance.IsPlanMode);
            stripManager.SetMenuItemChecked(_tsmiToolBarProgressMode, appearance.IsProgressMode);

            // The mode and tool items are always enabled; only their check marks vary.
            stripManager.SetItemEnabled(_tsmiToolBarPlanMode, true);
            stripManager.SetItemEnabled(_tsmiToolBarProgressMode, true);
            stripManager.SetItemEnabled(_tsmiToolZigzag, true);
            stripManager.SetItemEnabled(_tsmiToolGridPeriod, true);
            stripManager.SetItemEnabled(_tsmiToolDisplayPeriod, true);
        }

        /// <summary>
        /// フォームの更新モードです。
        /// </summary>
        private enum EnUpdateMode
        {
            /// <summary>
            /// Only Initialize does work in UpdateForm; Terminate is accepted and does nothing.
            /// </summary>
            Initialize,
            Terminate,
        }

        #endregion
    }
}
