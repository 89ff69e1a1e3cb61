/*
 * Shows a binder as a tree of projects, headings and file items, and turns mouse, keyboard,
 * drag-and-drop and context-menu input into string command keys. The input handlers pass these
 * keys to the inherited ExecuteCommand. Context items pass their own Name, and other events pass
 * fixed PALETTE_COMMAND_KEY strings. ExecuteCommandCore maps each key to one Execute method and
 * returns an EgActions value that tells the host whether to refresh its strips. Tree state and
 * queries go through an IcBinderTreeViewOperator created on Load, so nothing that reads Operator
 * works before then. Most commands that change the tree end with Operator.SaveAllNode, which saves
 * the binder after each change.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZENRIVAN.General.ComFramework.Files;
using ZENRIVAN.General.ComFramework.Utils;
using ZENRIVAN.General.WinFramework.Applications.Commands;
using ZENRIVAN.General.WinFramework.Applications.Documents;
using ZENRIVAN.General.WinFramework.Applications.Strips;
using ZENRIVAN.General.WinFramework.Devices.Mouses;
using ZENRIVAN.General.WinFramework.SubClasses.Systems.Windows.Forms;
using ZENRIVAN.General.WinFramework.Utils;
using ZENRIVAN.Solution.Common.Framework.Applications.Commands;
using ZENRIVAN.Solution.Common.Framework.Applications.Commands.ProjectPropertyCommands;
using ZENRIVAN.Solution.Common.Framework.Applications.Documents;
using ZENRIVAN.Solution.Common.Framework.Applications.Documents.BinderDocuments;
using ZENRIVAN.Solution.Common.Framework.Applications.Documents.ProjectDocuments;
using ZENRIVAN.Solution.Common.Framework.Applications.Forms;
using ZENRIVAN.Solution.Common.Framework.UIs.Palettes.BinderPalettes;

namespace ZENRIVAN.Solution.Project.ProjectBinder.UIs.Palettes
{
    public partial class CpBinderPalette : CcMdiMainUserControl
    {
        /// <summary>
        /// Container that owns the designer-made image list, tooltip and four context menus.
        /// Dispose releases it together with them.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// The palette's only child control. It is docked to fill the palette, and every tree event
        /// handler in this class is wired to it in InitializeComponent.
        /// </summary>
        private TreeView _tvBinder;
        /// <summary>
        /// Designer image list holding eight bitmaps keyed by name at indices 0 to 7. After Load it
        /// is only the source that CreateTreeImageList clones; the tree no longer draws from it.
        /// </summary>
        private ImageList _imlMain;
        private ToolTip _ttMain;
        /// <summary>
        /// One context menu per node type. GetContextMenuStrip picks among _cmsBinder, _cmsProject,
        /// _cmsFile and _cmsIndex by the clicked node's interface.
        /// </summary>
        private ContextMenuStrip _cmsBinder;
        private ContextMenuStrip _cmsProject;
        private ContextMenuStrip _cmsFile;
        /// <summary>
        /// The Name of each of these menu items doubles as its command key in ExecuteCommandCore,
        /// so changing a Name in the designer without changing the matching case leaves the item
        /// falling into the default branch.
        /// </summary>
        private ToolStripMenuItem _tsmiContextBinderAddNewProject;
        private ToolStripMenuItem _tsmiContextBinderAddExistingProject;
        private ToolStripMenuItem _tsmiContextProjectRemoveProject;
        private ToolStripMenuItem _tsmiContextFileRemoveFileItem;
        private ToolStripMenuItem _tsmiContextProjectAddIndexItem;
        private ToolStripSeparator _tssContextProjectSeparator1;
        private ToolStripMenuItem _tsmiContextProjectAddExternalFileItem;
        private ToolStripSeparator _tssContextProjectSeparator2;
        private ToolStripMenuItem _tsmiContextProjectAddNewInternalFileItem;
        private ToolStripMenuItem _tsmiContextProjectAddNewGanttChart;
        private ToolStripMenuItem _tsmiContextProjectAddExistingInternalFileItem;
        private ToolStripMenuItem _tsmiContextProjectAddExistingGanttChart;
        private ToolStripSeparator _tssContextProjectSeparator3;
        private ContextMenuStrip _cmsIndex;
        private ToolStripMenuItem _tsmiContextIndexAddIndexItem;
        private ToolStripSeparator _tssContextIndexSeparator1;
        private ToolStripMenuItem _tsmiContextIndexAddExternalFileItem;
        private ToolStripSeparator _tssContextIndexSeparator2;
        private ToolStripMenuItem _tsmiContextIndexAddNewInternalFileItem;
        private ToolStripMenuItem _tsmiContextIndexAddNewGanttChart;
        private ToolStripMenuItem _tsmiContextIndexAddExistingInternalFileItem;
        private ToolStripMenuItem _tsmiContextIndexAddExistingGanttChart;
        private ToolStripSeparator _tssContextIndexSeparator3;
        private ToolStripMenuItem _tsmiContextIndexRemoveIndexItem;
        private ToolStripSeparator _tssContextIndexSeparator4;
        private ToolStripMenuItem _tsmiContextIndexBeginRename;
        private ToolStripSeparator _tssContextFileSeparator1;
        private ToolStripMenuItem _tsmiContextFileBeginRename;
        private ToolStripSeparator _tssContextBinderSeparator1;
        private ToolStripMenuItem _tsmiContextBinderBeginRename;
        private ToolStripSeparator _tssContextProjectSeparator4;
        private ToolStripMenuItem _tsmiContextProjectBeginRename;
        private ToolStripSeparator _tssContextProjectSeparator5;
        private ToolStripMenuItem _tsmiContextProjectProperty;
        private ToolStripMenuItem _tsmiContextFileDuplicateFileItem;
        private ToolStripMenuItem _tsmiContextFileDeleteFileItem;
        /// <summary>
        /// Created in InitializeUserControl and set back to null in DisposeBinderTreeViewOperator.
        /// Every public property and command reads it through Operator.
        /// </summary>
        private IcBinderTreeViewOperator _binderTreeViewOperator;
        /// <summary>
        /// 32-bit copy of _imlMain that is set as the tree's ImageList. It is replaced whenever a
        /// binder is created, opened or closed.
        /// </summary>
        private ImageList _treeImageList;
        /// <summary>
        /// Holds the single picture of the node being dragged at index 0. SetDragImageList rebuilds
        /// it at the start of each drag.
        /// </summary>
        private ImageList _dragImageList;
        /// <summary>
        /// Built on Load from Operator.IsNotExistsNode. It is passed to the document requests that
        /// create or save files, so those requests can test whether a path is already in the
        /// binder.
        /// </summary>
        private PathValidationHandler _pathValidationHandler;
        /// <summary>
        /// Releases only the component container before the base dispose. The operator and the
        /// image lists are released in DisposeCore through TerminateInstance instead.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components stays null if Dispose runs before InitializeComponent has created it,
            // hence the check.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Builds a sample tree, the tree's event wiring and four context menus whose items all
        /// send Click to _cmsMenuItem_Click. The sample tree has a root, one project, several
        /// headings and one node for each of the four file-item images. InitializeUserControl
        /// clears the sample nodes on Load. The image indices used on the sample nodes follow the
        /// key order set on _imlMain below.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("要求管理", 3, 3);
            System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode("見積管理", 3, 3);
            System.Windows.Forms.TreeNode treeNode3 = new System.Windows.Forms.TreeNode("原価管理", 3, 3);
            System.Windows.Forms.TreeNode treeNode4 = new System.Windows.Forms.TreeNode("ValidInternalItem", 4, 4);
            System.Windows.Forms.TreeNode treeNode5 = new System.Windows.Forms.TreeNode("InvalidInternalItem", 5, 5);
            System.Windows.Forms.TreeNode treeNode6 = new System.Windows.Forms.TreeNode("QuestionExternalItem", 6, 6);
            System.Windows.Forms.TreeNode treeNode7 = new System.Windows.Forms.TreeNode("InvalidExternalItem", 7, 7);
            System.Windows.Forms.TreeNode treeNode8 = new System.Windows.Forms.TreeNode("工程管理", 3, 3, new System.Windows.Forms.TreeNode[] {
            treeNode4,
            treeNode5,
            treeNode6,
            treeNode7});
            System.Windows.Forms.TreeNode treeNode9 = new System.Windows.Forms.TreeNode("リソース管理", 3, 3);
            System.Windows.Forms.TreeNode treeNode10 = new System.Windows.Forms.TreeNode("リスク管理", 3, 3);
            System.Windows.Forms.TreeNode treeNode11 = new System.Windows.Forms.TreeNode("課題管理", 3, 3);
            System.Windows.Forms.TreeNode treeNode12 = new System.Windows.Forms.TreeNode("変更管理", 3, 3);
            System.Windows.Forms.TreeNode treeNode13 = new System.Windows.Forms.TreeNode("品質管理", 3, 3);
            System.Windows.Forms.TreeNode treeNode14 = new System.Windows.Forms.TreeNode("リリース管理", 3, 3);
            System.Windows.Forms.TreeNode treeNode15 = new System.Windows.Forms.TreeNode("ドキュメント", 3, 3);
            System.Windows.Forms.TreeNode treeNode16 = new System.Windows.Forms.TreeNode("プロジェクトA", 1, 1, new System.Windows.Forms.TreeNode[] {
            treeNode1,
            treeNode2,
            treeNode3,
            treeNode8,
            treeNode9,
            treeNode10,
            treeNode11,
            treeNode12,
            treeNode13,
            treeNode14,
            treeNode15});
            System.Windows.Forms.TreeNode treeNode17 = new System.Windows.Forms.TreeNode("バインダ", 0, 0, new System.Windows.Forms.TreeNode[] {
            treeNode16});
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CpBinderPalette));
            this._tvBinder = new System.Windows.Forms.TreeView();
            this._imlMain = new System.Windows.Forms.ImageList(this.components);
            this._ttMain = new System.Windows.Forms.ToolTip(this.components);
            this._cmsBinder = new System.Windows.Forms.ContextMenuStrip(this.components);
            this._tsmiContextBinderAddNewProject = new System.Windows.Forms.ToolStripMenuItem();
            this._tsmiContextBinderAddExistingProject = new System.Windows.Forms.ToolStripMenuItem();
            this._tssContextBinderSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this._tsmiContextBinderBeginRename = new System.Windows.Forms.ToolStripMenuItem();
            this._cmsProject = new System.Windows.Forms.ContextMenuStrip(this.components);
            this._tsmiContextProjectAddIndexItem = new System.Windows.Forms.ToolStripMenuItem();
            this._tssContextProjectSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this._tsmiContextProjectAddExternalFileItem = new System.Windows.Forms.ToolStripMenuItem();
            this._tssContextProjectSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this._tsmiContextProjectAddNewInternalFileItem = new System.Windows.Forms.ToolStripMenuItem();
            this._tsmiContextProjectAddNewGanttChart = new System.Windows.Forms.ToolStripMenuItem();
            this._tsmiContextProjectAddExistingInternalFileItem = new System.Windows.Forms.ToolStripMenuItem();
            this._tsmiContextProjectAddExistingGanttChart = new System.Windows.Forms.ToolStripMenuItem();
            this._tssContextProjectSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this._tsmiContextProjectRemoveProject = new System.Windows.Forms.ToolStripMenuItem();
            this._tssContextProjectSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this._tsmiContextProjectBeginRename = new System.Windows.Forms.ToolStripMenuItem();
            this._tssContextProjectSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this._tsmiContextProjectProperty = new System.Windows.Forms.ToolStripMenuItem();
            this._cmsFile = new System.Windows.Forms.ContextMenuStrip(this.components);
            this._tsmiContextFileRemoveFileItem = new System.Windows.Forms.ToolStripMenuItem();
            this._tssContextFileSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this._tsmiContextFileDuplicateFileItem = new System.Windows.Forms.ToolStripMenuItem();
            this._tsmiContextFileDeleteFileItem = new System.Windows.Forms.ToolStripMenuItem();
            this._tsmiContextFileBeginRename = new System.Windows.Forms.ToolStripMenuItem();
            this._cmsIndex = new System.Windows.Forms.ContextMenuStrip(this.components);
            this._tsmiContextIndexAddIndexItem = new System.Windows.Forms.ToolStripMenuItem();
            this._tssContextIndexSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this._tsmiContextIndexAddExternalFileItem = new System.Windows.Forms.ToolStripMenuItem();
            this._tssContextIndexSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this._tsmiContextIndexAddNewInternalFileItem = new System.Windows.Forms.ToolStripMenuItem();
            this._tsmiContextIndexAddNewGanttChart = new System.Windows.Forms.ToolStripMenuItem();
            this._tsmiContextIndexAddExistingInternalFileItem = new System.Windows.Forms.ToolStripMenuItem();
            this._tsmiContextIndexAddExistingGanttChart = new System.Windows.Forms.ToolStripMenuItem();
            this._tssContextIndexSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this._tsmiContextIndexRemoveIndexItem = new System.Windows.Forms.ToolStripMenuItem();
            this._tssContextIndexSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this._tsmiContextIndexBeginRename = new System.Windows.Forms.ToolStripMenuItem();
            this._cmsBinder.SuspendLayout();
            this._cmsProject.SuspendLayout();
            this._cmsFile.SuspendLayout();
            this._cmsIndex.SuspendLayout();
            this.SuspendLayout();
            // _tvBinder
            this._tvBinder.AllowDrop = true;
            this._tvBinder.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._tvBinder.Dock = System.Windows.Forms.DockStyle.Fill;
            this._tvBinder.HideSelection = false;
            this._tvBinder.ImageIndex = 0;
            this._tvBinder.ImageList = this._imlMain;
            this._tvBinder.Indent = 19;
            this._tvBinder.ItemHeight = 16;
            this._tvBinder.Location = new System.Drawing.Point(0, 0);
            this._tvBinder.Name = "_tvBinder";
            treeNode1.ImageIndex = 3;
            treeNode1.Name = "Node3";
            treeNode1.SelectedImageIndex = 3;
            treeNode1.Text = "要求管理";
            treeNode2.ImageIndex = 3;
            treeNode2.Name = "Node2";
            treeNode2.SelectedImageIndex = 3;
            treeNode2.Text = "見積管理";
            treeNode3.ImageIndex = 3;
            treeNode3.Name = "Node1";
            treeNode3.SelectedImageIndex = 3;
            treeNode3.Text = "原価管理";
            treeNode4.ImageIndex = 4;
            treeNode4.Name = "Node0";
            treeNode4.SelectedImageIndex = 4;
            treeNode4.Text = "ValidInternalItem";
            treeNode5.ImageIndex = 5;
            treeNode5.Name = "ノード0";
            treeNode5.SelectedImageIndex = 5;
            treeNode5.Text = "InvalidInternalItem";
            treeNode6.ImageIndex = 6;
            treeNode6.Name = "QuestionExternalItem";
            treeNode6.SelectedImageIndex = 6;
            treeNode6.Text = "QuestionExternalItem";
            treeNode7.ImageIndex = 7;
            treeNode7.Name = "ノード2";
            treeNode7.SelectedImageIndex = 7;
            treeNode7.Text = "InvalidExternalItem";
            treeNode8.ImageIndex = 3;
            treeNode8.Name = "ノード1";
            treeNode8.SelectedImageIndex = 3;
            treeNode8.Text = "工程管理";
            treeNode9.ImageIndex = 3;
            treeNode9.Name = "Node4";
            treeNode9.SelectedImageIndex = 3;
            treeNode9.Text = "リソース管理";
            treeNode10.ImageIndex = 3;
            treeNode10.Name = "Node5";
            treeNode10.SelectedImageIndex = 3;
            treeNode10.Text = "リスク管理";
            treeNode11.ImageIndex = 3;
            treeNode11.Name = "Node6";
            treeNode11.SelectedImageIndex = 3;
            treeNode11.Text = "課題管理";
            treeNode12.ImageIndex = 3;
            treeNode12.Name = "Node7";
            treeNode12.SelectedImageIndex = 3;
            treeNode12.Text = "変更管理";
            treeNode13.ImageIndex = 3;
            treeNode13.Name = "Node8";
            treeNode13.SelectedImageIndex = 3;
            treeNode13.Text = "品質管理";
            treeNode14.ImageIndex = 3;
            treeNode14.Name = "Node9";
            treeNode14.SelectedImageIndex = 3;
            treeNode14.Text = "リリース管理";
            treeNode15.ImageIndex = 3;
            treeNode15.Name = "Node0";
            treeNode15.SelectedImageIndex = 3;
            treeNode15.Text = "ドキュメント";
            treeNode16.ImageIndex = 1;
            treeNode16.Name = "ノード0";
            treeNode16.SelectedImageIndex = 1;
            treeNode16.Text = "プロジェクトA";
            treeNode17.ImageIndex = 0;
            treeNode17.Name = "_tnRoot";
            treeNode17.SelectedImageIndex = 0;
            treeNode17.Text = "バインダ";
            this._tvBinder.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode17});
            this._tvBinder.SelectedImageIndex = 0;
            this._tvBinder.ShowNodeToolTips = true;
            this._tvBinder.ShowRootLines = false;
            this._tvBinder.Size = new System.Drawing.Size(198, 272);
            this._tvBinder.TabIndex = 1;
            this._tvBinder.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this._tvBinder_NodeMouseDoubleClick);
            this._tvBinder.QueryContinueDrag += new System.Windows.Forms.QueryContinueDragEventHandler(this._tvBinder_QueryContinueDrag);
            this._tvBinder.DragDrop += new System.Windows.Forms.DragEventHandler(this._tvBinder_DragDrop);
            this._tvBinder.MouseClick += new System.Windows.Forms.MouseEventHandler(this._tvBinder_MouseClick);
            this._tvBinder.DragOver += new System.Windows.Forms.DragEventHandler(this._tvBinder_DragOver);
            this._tvBinder.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this._tvBinder_AfterLabelEdit);
            this._tvBinder.DragLeave += new System.EventHandler(this._tvBinder_DragLeave);
            this._tvBinder.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this._tvBinder_AfterSelect);
            this._tvBinder.GiveFeedback += new System.Windows.Forms.GiveFeedbackEventHandler(this._tvBinder_GiveFeedback);
            this._tvBinder.DragEnter += new System.Windows.Forms.DragEventHandler(this._tvBinder_DragEnter);
            this._tvBinder.KeyDown += new System.Windows.Forms.KeyEventHandler(this._tvBinder_KeyDown);
            this._tvBinder.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this._tvBinder_ItemDrag);
            this._tvBinder.MouseDown += new System.Windows.Forms.MouseEventHandler(this._tvBinder_MouseDown);
            // _imlMain
            this._imlMain.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("_imlMain.ImageStream")));
            this._imlMain.TransparentColor = System.Drawing.Color.Magenta;
            this._imlMain.Images.SetKeyName(0, "Binder.bmp");
            this._imlMain.Images.SetKeyName(1, "ValidProject.bmp");
            this._imlMain.Images.SetKeyName(2, "InvalidProject.bmp");
            this._imlMain.Images.SetKeyName(3, "Index.bmp");
            this._imlMain.Images.SetKeyName(4, "ValidInternalItem.bmp");
            this._imlMain.Images.SetKeyName(5, "InvalidInternalItem.bmp");
            this._imlMain.Images.SetKeyName(6, "QuestionExternalItem.bmp");
            this._imlMain.Images.SetKeyName(7, "InvalidExternalItem.bmp");
            // _ttMain
            this._ttMain.ToolTipTitle = "aaaaaaa";
            // _cmsBinder
            this._cmsBinder.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._tsmiContextBinderAddNewProject,
            this._tsmiContextBinderAddExistingProject,
            this._tssContextBinderSeparator1,
            this._tsmiContextBinderBeginRename});
            this._cmsBinder.Name = "_cmsBinder";
            this._cmsBinder.Size = new System.Drawing.Size(186, 76);
            // _tsmiContextBinderAddNewProject
            this._tsmiContextBinderAddNewProject.Name = "_tsmiContextBinderAddNewProject";
            this._tsmiContextBinderAddNewProject.Size = new System.Drawing.Size(185, 22);
            this._tsmiContextBinderAddNewProject.Text = "新規プロジェクトの追加...";
            this._tsmiContextBinderAddNewProject.Click += new System.EventHandler(this._cmsMenuItem_Click);
            // _tsmiContextBinderAddExistingProject
            this._tsmiContextBinderAddExistingProject.Name = "_tsmiContextBinderAddExistingProject";
            this._tsmiContextBinderAddExistingProject.Size = new System.Drawing.Size(185, 22);
            this._tsmiContextBinderAddExistingProject.Text = "既存プロジェクトの追加...";
            this._tsmiContextBinderAddExistingProject.Click += new System.EventHandler(this._cmsMenuItem_Click);
            // _tssContextBinderSeparator1
            this._tssContextBinderSeparator1.Name = "_tssContextBinderSeparator1";
            this._tssContextBinderSeparator1.Size = new System.Drawing.Size(182, 6);
            // _tsmiContextBinderBeginRename
            this._tsmiContextBinderBeginRename.Name = "_tsmiContextBinderBeginRename";
            this._tsmiContextBinderBeginRename.Size = new System.Drawing.Size(185, 22);
            this._tsmiContextBinderBeginRename.Text = "名前の変更(&M)";
            this._tsmiContextBinderBeginRename.Click += new System.EventHandler(this._cmsMenuItem_Click);
            // _cmsProject
            this._cmsProject.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._tsmiContextProjectAddIndexItem,
            this._tssContextProjectSeparator1,
            this._tsmiContextProjectAddExternalFileItem,
            this._tssContextProjectSeparator2,
            this._tsmiContextProjectAddNewInternalFileItem,
            this._tsmiContextProjectAddExistingInternalFileItem,
            this._tssContextProjectSeparator3,
            this._tsmiContextProjectRemoveProject,
            this._tssContextProjectSeparator4,
            this._tsmiContextProjectBeginRename,
            this._tssContextProjectSeparator5,
            this._tsmiContextProjectProperty});
            this._cmsProject.Name = "_cmsProject";
            this._cmsProject.Size = new System.Drawing.Size(225, 188);
            // _tsmiContextProjectAddIndexItem
            this._tsmiContextProjectAddIndexItem.Name = "_tsmiContextProjectAddIndexItem";
            this._tsmiContextProjectAddIndexItem.Size = new System.Drawing.Size(224, 22);
            this._tsmiContextProjectAddIndexItem.Text = "見出しの追加";
            this._tsmiContextProjectAddIndexItem.Click += new System.EventHandler(this._cmsMenuItem_Click);
            // _tssContextProjectSeparator1
            this._tssContextProjectSeparator1.Name = "_tssContextProjectSeparator1";
            this._tssContextProjectSeparator1.Size = new System.Drawing.Size(221, 6);
            // _tsmiContextProjectAddExternalFileItem
            this._tsmiContextProjectAddExternalFileItem.Name = "_tsmiContextProjectAddExternalFileItem";
            this._tsmiContextProjectAddExternalFileItem.Size = new System.Drawing.Size(224, 22);
            this._tsmiContextProjectAddExternalFileItem.Text = "外部ファイルの追加...";
            this._tsmiContextProjectAddExternalFileItem.Click += new System.EventHandler(this._cmsMenuItem_Click);
            // _tssContextProjectSeparator2
            this._tssContextProjectSeparator2.Name = "_tssContextProjectSeparator2";
            this._tssContextProjectSeparator2.Size = new System.Drawing.Size(221, 6);
            // _tsmiContextProjectAddNewInternalFileItem
            this._tsmiContextProjectAddNewInternalFileItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._tsmiContextProjectAddNewGanttChart});
            this._tsmiContextProjectAddNewInternalFileItem.Name = "_tsmiContextProjectAddNewInternalFileItem";
            this._tsmiContextProjectAddNewInternalFileItem.Size = new System.Drawing.Size(224, 22);
            this._tsmiContextProjectAddNewInternalFileItem.Text = "新規項目の追加";
            // _tsmiContextProjectAddNewGanttChart
            this._tsmiContextProjectAddNewGanttChart.Name = "_tsmiContextProjectAddNewGanttChart";
            this._tsmiContextProjectAddNewGanttChart.Size = new System.Drawing.Size(138, 22);
            this._tsmiContextProjectAddNewGanttChart.Text = "ガントチャート...";
            this._tsmiContextProjectAddNewGanttChart.Click += new System.EventHandler(this._cmsMenuItem_Click);
            // _tsmiContextProjectAddExistingInternalFileItem
            this._tsmiContextProjectAddExistingInternalFileItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._tsmiContextProjectAddExistingGanttChart});
            this._tsmiContextProjectAddExistingInternalFileItem.Name = "_tsmiContextProjectAddExistingInternalFileItem";
            this._tsmiContextProjectAddExistingInternalFileItem.Size = new System.Drawing.Size(224, 22);
            this._tsmiContextProjectAddExistingInternalFileItem.Text = "既存項目の追加";
            // _tsmiContextProjectAddExistingGanttChart
            this._tsmiContextProjectAddExistingGanttChart.Name = "_tsmiContextProjectAddExistingGanttChart";
            this._tsmiContextProjectAddExistingGanttChart.Size = new System.Drawing.Size(138, 22);
            this._tsmiContextProjectAddExistingGanttChart.Text = "ガントチャート...";
            this._tsmiContextProjectAddExistingGanttChart.Click += new System.EventHandler(this._cmsMenuItem_Click);
            // _tssContextProjectSeparator3
            this._tssContextProjectSeparator3.Name = "_tssContextProjectSeparator3";
            this._tssContextProjectSeparator3.Size = new System.Drawing.Size(221, 6);
            // _tsmiContextProjectRemoveProject
            this._tsmiContextProjectRemoveProject.Name = "_tsmiContextProjectRemoveProject";
            this._tsmiContextProjectRemoveProject.Size = new System.Drawing.Size(224, 22);
            this._tsmiContextProjectRemoveProject.Text = "バインダからプロジェクトを削除(&J)";
            this._tsmiContextProjectRemoveProject.Click += new System.EventHandler(this._cmsMenuItem_Click);
            // _tssContextProjectSeparator4
            this._tssContextProjectSeparator4.Name = "_tssContextProjectSeparator4";
            this._tssContextProjectSeparator4.Size = new System.Drawing.Size(221, 6);
            // _tsmiContextProjectBeginRename
            this._tsmiContextProjectBeginRename.Name = "_tsmiContextProjectBeginRename";
            this._tsmiContextProjectBeginRename.Size = new System.Drawing.Size(224, 22);
            this._tsmiContextProjectBeginRename.Text = "名前の変更(&M)";
            this._tsmiContextProjectBeginRename.Click += new System.EventHandler(this._cmsMenuItem_Click);
            // _tssContextProjectSeparator5
            this._tssContextProjectSeparator5.Name = "_tssContextProjectSeparator5";
            this._tssContextProjectSeparator5.Size = new System.Drawing.Size(221, 6);
            // _tsmiContextProjectProperty
            this._tsmiContextProjectProperty.Name = "_tsmiContextProjectProperty";
            this._tsmiContextProjectProperty.Size = new System.Drawing.Size(224, 22);
            this._tsmiContextProjectProperty.Text = "プロパティ(&P)...";
            this._tsmiContextProjectProperty.Click += new System.EventHandler(this._cmsMenuItem_Click);
            // _cmsFile
            this._cmsFile.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._tsmiContextFileRemoveFileItem,
            this._tssContextFileSeparator1,
            this._tsmiContextFileDuplicateFileItem,
            this._tsmiContextFileDeleteFileItem,
            this._tsmiContextFileBeginRename});
            this._cmsFile.Name = "_cmsItem";
            this._cmsFile.Size = new System.Drawing.Size(212, 120);
            // _tsmiContextFileRemoveFileItem
            this._tsmiContextFileRemoveFileItem.Name = "_tsmiContextFileRemoveFileItem";
            this._tsmiContextFileRemoveFileItem.Size = new System.Drawing.Size(211, 22);
            this._tsmiContextFileRemoveFileItem.Text = "プロジェクトから項目を削除(&J)";
            this._tsmiContextFileRemoveFileItem.Click += new System.EventHandler(this._cmsMenuItem_Click);
            // _tssContextFileSeparator1
            this._tssContextFileSeparator1.Name = "_tssContextFileSeparator1";
            this._tssContextFileSeparator1.Size = new System.Drawing.Size(208, 6);
            // _tsmiContextFileDuplicateFileItem
            this._tsmiContextFileDuplicateFileItem.Name = "_tsmiContextFileDuplicateFileItem";
            this._tsmiContextFileDuplicateFileItem.Size = new System.Drawing.Size(211, 22);
            this._tsmiContextFileDuplicateFileItem.Text = "複製(&R)";
            this._tsmiContextFileDuplicateFileItem.Click += new System.EventHandler(this._cmsMenuItem_Click);
            // _tsmiContextFileDeleteFileItem
            this._tsmiContextFileDeleteFileItem.Name = "_tsmiContextFileDeleteFileItem";
            this._tsmiContextFileDeleteFileItem.Size = new System.Drawing.Size(211, 22);
            this._tsmiContextFileDeleteFileItem.Text = "削除(&D)";
            this._tsmiContextFileDeleteFileItem.Click += new System.EventHandler(this._cmsMenuItem_Click);
            // _tsmiContextFileBeginRename
            this._tsmiContextFileBeginRename.Name = "_tsmiContextFileBeginRename";
            this._tsmiContextFileBeginRename.Size = new System.Drawing.Size(211, 22);
            this._tsmiContextFileBeginRename.Text = "名前の変更(&M)";
            this._tsmiContextFileBeginRename.Click += new System.EventHandler(this._cmsMenuItem_Click);
            // _cmsIndex
            this._cmsIndex.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._tsmiContextIndexAddIndexItem,
            this._tssContextIndexSeparator1,
            this._tsmiContextIndexAddExternalFileItem,
            this._tssContextIndexSeparator2,
            this._tsmiContextIndexAddNewInternalFileItem,
            this._tsmiContextIndexAddExistingInternalFileItem,
            this._tssContextIndexSeparator3,
            this._tsmiContextIndexRemoveIndexItem,
            this._tssContextIndexSeparator4,
            this._tsmiContextIndexBeginRename});
            this._cmsIndex.Name = "_cmsProject";
            this._cmsIndex.Size = new System.Drawing.Size(212, 160);
            // _tsmiContextIndexAddIndexItem
            this._tsmiContextIndexAddIndexItem.Name = "_tsmiContextIndexAddIndexItem";
            this._tsmiContextIndexAddIndexItem.Size = new System.Drawing.Size(211, 22);
            this._tsmiContextIndexAddIndexItem.Text = "見出しの追加";
            this._tsmiContextIndexAddIndexItem.Click += new System.EventHandler(this._cmsMenuItem_Click);
            // _tssContextIndexSeparator1
            this._tssContextIndexSeparator1.Name = "_tssContextIndexSeparator1";
            this._tssContextIndexSeparator1.Size = new System.Drawing.Size(208, 6);
            // _tsmiContextIndexAddExternalFileItem
            this._tsmiContextIndexAddExternalFileItem.Name = "_tsmiContextIndexAddExternalFileItem";
            this._tsmiContextIndexAddExternalFileItem.Size = new System.Drawing.Size(211, 22);
            this._tsmiContextIndexAddExternalFileItem.Text = "外部ファイルの追加...";
            this._tsmiContextIndexAddExternalFileItem.Click += new System.EventHandler(this._cmsMenuItem_Click);
            // _tssContextIndexSeparator2
            this._tssContextIndexSeparator2.Name = "_tssContextIndexSeparator2";
            this._tssContextIndexSeparator2.Size = new System.Drawing.Size(208, 6);
            // _tsmiContextIndexAddNewInternalFileItem
            this._tsmiContextIndexAddNewInternalFileItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._tsmiContextIndexAddNewGanttChart});
            this._tsmiContextIndexAddNewInternalFileItem.Name = "_tsmiContextIndexAddNewInternalFileItem";
            this._tsmiContextIndexAddNewInternalFileItem.Size = new System.Drawing.Size(211, 22);
            this._tsmiContextIndexAddNewInternalFileItem.Text = "新規項目の追加";
            // _tsmiContextIndexAddNewGanttChart
            this._tsmiContextIndexAddNewGanttChart.Name = "_tsmiContextIndexAddNewGanttChart";
            this._tsmiContextIndexAddNewGanttChart.Size = new System.Drawing.Size(152, 22);
            this._tsmiContextIndexAddNewGanttChart.Text = "ガントチャート...";
            this._tsmiContextIndexAddNewGanttChart.Click += new System.EventHandler(this._cmsMenuItem_Click);
            // _tsmiContextIndexAddExistingInternalFileItem
            this._tsmiContextIndexAddExistingInternalFileItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._tsmiContextIndexAddExistingGanttChart});
            this._tsmiContextIndexAddExistingInternalFileItem.Name = "_tsmiContextIndexAddExistingInternalFileItem";
            this._tsmiContextIndexAddExistingInternalFileItem.Size = new System.Drawing.Size(211, 22);
            this._tsmiContextIndexAddExistingInternalFileItem.Text = "既存項目の追加";
            // _tsmiContextIndexAddExistingGanttChart
            this._tsmiContextIndexAddExistingGanttChart.Name = "_tsmiContextIndexAddExistingGanttChart";
            this._tsmiContextIndexAddExistingGanttChart.Size = new System.Drawing.Size(152, 22);
            this._tsmiContextIndexAddExistingGanttChart.Text = "ガントチャート...";
            this._tsmiContextIndexAddExistingGanttChart.Click += new System.EventHandler(this._cmsMenuItem_Click);
            // _tssContextIndexSeparator3
            this._tssContextIndexSeparator3.Name = "_tssContextIndexSeparator3";
            this._tssContextIndexSeparator3.Size = new System.Drawing.Size(208, 6);
            // _tsmiContextIndexRemoveIndexItem
            this._tsmiContextIndexRemoveIndexItem.Name = "_tsmiContextIndexRemoveIndexItem";
            this._tsmiContextIndexRemoveIndexItem.Size = new System.Drawing.Size(211, 22);
            this._tsmiContextIndexRemoveIndexItem.Text = "プロジェクトから項目を削除(&J)";
            this._tsmiContextIndexRemoveIndexItem.Click += new System.EventHandler(this._cmsMenuItem_Click);
            // _tssContextIndexSeparator4
            this._tssContextIndexSeparator4.Name = "_tssContextIndexSeparator4";
            this._tssContextIndexSeparator4.Size = new System.Drawing.Size(208, 6);
            // _tsmiContextIndexBeginRename
            this._tsmiContextIndexBeginRename.Name = "_tsmiContextIndexBeginRename";
            this._tsmiContextIndexBeginRename.Size = new System.Drawing.Size(211, 22);
            this._tsmiContextIndexBeginRename.Text = "名前の変更(&M)";
            this._tsmiContextIndexBeginRename.Click += new System.EventHandler(this._cmsMenuItem_Click);
            // CpBinderPalette
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._tvBinder);
            this.Name = "CpBinderPalette";
            this.Size = new System.Drawing.Size(198, 272);
            this.Load += new System.EventHandler(this.CpBinderPalette_Load);
            this._cmsBinder.ResumeLayout(false);
            this._cmsProject.ResumeLayout(false);
            this._cmsFile.ResumeLayout(false);
            this._cmsIndex.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        /// <summary>
        /// After construction the operator is still null. Reading any public property or running
        /// any command before Load raises a NullReferenceException through Operator.
        /// </summary>
        public CpBinderPalette()
        {
            // Instance fields are reset before the designer code runs, so nothing depends on state
            // left over from field initializers. The operator and image lists are created later,
            // when the control loads.
            InitializeInstance();
            InitializeComponent();
            return;
        }
        ~CpBinderPalette()
        {
            // Finalizer path: with false, DisposeCore skips TerminateInstance, so managed members
            // are not touched from the finalizer thread.
            Dispose(false);
            return;
        }
        /// <summary>
        /// Receives true on an explicit dispose and false from the finalizer. Only the true path
        /// releases this palette's own members before the base cleanup.
        /// </summary>
        protected override void DisposeCore(bool disposing)
        {
            // Only an explicit Dispose tears down the operator, image lists and tree contents.
            if (disposing == true)
            {
                TerminateInstance();
            }
            // Base cleanup runs last, after the operator and image lists are gone.
            base.DisposeCore(disposing);
            return;
        }
        /// <summary>
        /// Each public read-only property here passes the operator's value through unchanged, so
        /// the host can read selection state for its own menus and toolbar. None of them may be
        /// read before Load, because Operator is null until then.
        /// </summary>
        public bool CanSaveAsSelectedNode
        {
            get
            {
                return Operator.CanSaveAsSelectedNode;
            }
        }
        /// <summary>
        /// The base name of the selected node's document, exactly as the operator returns it.
        /// </summary>
        public String SelectedDocumentBaseName
        {
            get
            {
                return Operator.SelectedDocumentBaseName;
            }
        }
        /// <summary>
        /// Tells the host whether a binder is currently shown. After the close-binder command
        /// clears the tree, this depends on the operator's state.
        /// </summary>
        public bool IsExistsBinderNode
        {
            get
            {
                return Operator.IsExistsBinderNode;
            }
        }
        public bool CanAddProjectNode
        {
            get
            {
                return Operator.CanAddProjectNode;
            }
        }
        /// <summary>
        /// The same flag enables the project Property context item in UpdateProjectContextItems.
        /// </summary>
        public bool IsSelectedValidProjectNode
        {
            get
            {
                return Operator.IsSelectedValidProjectNode;
            }
        }
        /// <summary>
        /// The same flag enables the project remove context item.
        /// </summary>
        public bool CanRemoveSelectedProjectNode
        {
            get
            {
                return Operator.CanRemoveSelectedProjectNode;
            }
        }
        /// <summary>
        /// The same flag enables all six add entries of the project and heading menus.
        /// </summary>
        public bool CanAddItemNode
        {
            get
            {
                return Operator.CanAddItemNode;
            }
        }
        /// <summary>
        /// The same flag enables the remove items of the heading and file menus.
        /// </summary>
        public bool CanRemoveSelectedItemNode
        {
            get
            {
                return Operator.CanRemoveSelectedItemNode;
            }
        }
        /// <summary>
        /// Null before Load and again after TerminateInstance.
        /// </summary>
        private IcBinderTreeViewOperator Operator
        {
            get
            {
                return _binderTreeViewOperator;
            }
        }
        /// <summary>
        /// Null before Load and after TerminateInstance. The create, save and load requests that
        /// pass it therefore only work while the palette is loaded.
        /// </summary>
        private PathValidationHandler PathValidationHandler
        {
            get
            {
                return _pathValidationHandler;
            }
        }
        /// <summary>
        /// Computed fresh on each read from the current cursor. For example, a cursor at screen
        /// (500, 300) with the main form at (100, 50) gives (400, 250).
        /// </summary>
        private Point DragImageScreenPoint
        {
            get
            {
                Point point = CgMouseUtil.GetScreenPoint();
                // The cursor is converted to coordinates relative to the main form, because the
                // drag image is entered on that form and not on this palette.
                point.X = point.X - OwnerMdiMainForm.ScreenLocation.X;
                point.Y = point.Y - OwnerMdiMainForm.ScreenLocation.Y;
                return point;
            }
        }
        /// <summary>
        /// Load is wired in InitializeComponent. The operator, validation handler and 32-bit image
        /// lists exist only from this point on.
        /// </summary>
        private void CpBinderPalette_Load(Object sender, EventArgs e)
        {
            InitializeUserControl();
            return;
        }
        /// <summary>
        /// Only F2 is handled. Other keys pass through to the tree's default handling untouched.
        /// </summary>
        private void _tvBinder_KeyDown(Object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.F2:
                    {
                        if (Operator.CanRenameSelectedNode == true)
                        {
                            // The binder rename key is used for every node type, because
                            // ExecuteCommandCore sends all four rename keys to the same handler,
                            // and that handler works on the selected node.
                            ExecuteCommand(_tsmiContextBinderBeginRename.Name);
                        }
                        break;
                    }
                default:
                    {
                        break;
                    }
            }
            return;
        }
        /// <summary>
        /// MouseDown is raised for every button, so a right click selects its node here before
        /// MouseClick shows that node's menu. A press on empty space finds no node and leaves the
        /// current selection as it is.
        /// </summary>
        private void _tvBinder_MouseDown(Object sender, MouseEventArgs e)
        {
            IcBinderPaletteNode node = Operator.GetNodeAtPoint(e.Location);
            // The node under the cursor is selected on mouse down, because the context menus and
            // every command act on Operator.SelectedNode rather than on the clicked node.
            if (CgInstanceUtil.IsAlived(node) == true)
            {
                CgTreeViewUtil.SetSelectedNode(node.AsTreeNode);
            }
            return;
        }
        /// <summary>
        /// Only the right button opens a menu. The menu appears at the click point in tree
        /// coordinates, and left or middle clicks do nothing here.
        /// </summary>
        private void _tvBinder_MouseClick(Object sender, MouseEventArgs e)
        {
            if (CgMouseUtil.IsRightButton(e.Button) == true)
            {
                IcBinderPaletteNode node = Operator.GetNodeAtPoint(e.Location);
                if (CgInstanceUtil.IsAlived(node) == true)
                {
                    // Node types with no menu give a null strip, and then no menu is shown.
                    ContextMenuStrip strip = GetContextMenuStrip(node);
                    if (CgInstanceUtil.IsAlived(strip) == true)
                    {
                        strip.Show(_tvBinder, e.Location);
                    }
                }
            }
            return;
        }
        /// <summary>
        /// Every context item with a Click handler routes here, including the Gantt chart items
        /// inside the two submenus. The submenu parents have no Click handler, so opening a submenu
        /// runs no command.
        /// </summary>
        private void _cmsMenuItem_Click(Object sender, EventArgs e)
        {
            ToolStripItem item = sender as ToolStripItem;
            ExecuteCommand(item.Name);
            return;
        }
        /// <summary>
        /// The command that opens the form acts on the selected node, which MouseDown has already
        /// set to the double-clicked node.
        /// </summary>
        private void _tvBinder_NodeMouseDoubleClick(Object sender, TreeNodeMouseClickEventArgs e)
        {
            bool isLeftButton = CgMouseUtil.IsLeftButton(e.Button);
            // Only a left double-click on a file item opens its form. Binder, project and heading
            // nodes ignore double-clicks here.
            bool isFileItemNode = (e.Node is IcFileItemNode);
            if (isLeftButton == true)
            {
                if (isFileItemNode == true)
                {
                    String key = "PALETTE_COMMAND_KEY_SHOW_FILE_ITEM_FORM";
                    ExecuteCommand(key);
                }
            }
            return;
        }
        /// <summary>
        /// The TreeView raises AfterSelect for programmatic selection changes as well as for user
        /// clicks, so the host refresh also follows selections made in code, such as the
        /// re-selection after Save As.
        /// </summary>
        private void _tvBinder_AfterSelect(Object sender, TreeViewEventArgs e)
        {
            String key = "PALETTE_COMMAND_KEY_SELECTED_NODE_CHANGE";
            // A selection change only returns Update, so the host refreshes menu and toolbar
            // states.
            ExecuteCommand(key);
            return;
        }
        /// <summary>
        /// There are four outcomes. No node, a node that cannot be renamed, a cancelled edit or an
        /// unchanged name all just end the rename. A valid new name is applied and the binder saved
        /// before the rename ends. An invalid name shows the error and starts the rename again
        /// instead of ending it.
        /// </summary>
        private void _tvBinder_AfterLabelEdit(Object sender, NodeLabelEditEventArgs e)
        {
            IcBinderPaletteNode node = e.Node as IcBinderPaletteNode;
            bool isError = false;
            if (CgInstanceUtil.IsAlived(node) == true)
            {
                if (node.CanRename == true)
                {
                    String oldName = e.Node.Text;
                    String newName = e.Label;
                    // A null label means the user cancelled the edit, so nothing is renamed or
                    // saved.
                    if (CgInstanceUtil.IsNull(newName) == false)
                    {
                        // If the name is unchanged, validation, rename and save are all skipped.
                        if (CgStringUtil.IsEquals(oldName, newName, true) == false)
                        {
                            // The name is accepted when CgStringUtil.IsNE is true for the text
                            // returned here. Any other text is shown to the user as the error.
                            String error = node.ValidateName(newName);
                            if (CgStringUtil.IsNE(error) == true)
                            {
                                // The old name is passed along with the new one, and the whole
                                // binder is saved right after the rename.
                                Operator.RenameNode(node, oldName, newName);
                                Operator.SaveAllNode();
                            }
                            else
                            {
                                // The second argument is null because validation text carries no
                                // placeholder, unlike the file commands, which pass a path for
                                // their {0}.
                                Operator.ShowError(error, null);
                                isError = true;
                            }
                        }
                    }
                }
            }
            if (isError == false)
            {
                ExecuteCommand("PALETTE_COMMAND_KEY_END_RENAME");
            }
            else
            {
                // When the name is invalid, the rename command runs again so the user can correct
                // the name in place instead of losing the edit. It runs once the main window has
                // the focus back from the error box: under Mono, ending this label edit
                // (e.CancelEdit below) and the window's activation, which moves the focus to the
                // MDI area, each close an edit box opened before.
                Form form = FindForm();
                // The handler is declared as null first so the anonymous method can refer to
                // itself and unsubscribe. It runs on every idle pass until the form holds the
                // focus, then removes itself, so the rename restarts once.
                EventHandler rename = null;
                rename = delegate
                {
                    // ContainsFocus is checked on the form that holds the palette. Until the error
                    // box has closed and focus has returned, the handler simply waits for the next
                    // idle pass.
                    if (form.ContainsFocus == true)
                    {
                        Application.Idle -= rename;
                        ExecuteCommand(_tsmiContextBinderBeginRename.Name);
                    }
                };
                Application.Idle += rename;
            }
            // The tree view never commits the typed label itself. An accepted name reaches the
            // node only through Operator.RenameNode, and the edit is cancelled in every case.
            e.CancelEdit = true;
            return;
        }
        /// <summary>
        /// A drag starts only with the left button on a node whose CanDrag is true. The node object
        /// itself becomes the drag data, which DragOver and DragDrop read back.
        /// </summary>
        private void _tvBinder_ItemDrag(Object sender, ItemDragEventArgs e)
        {
            bool isLeftButton = CgMouseUtil.IsLeftButton(e.Button);
            IcBinderPaletteNode node = e.Item as IcBinderPaletteNode;
            if (isLeftButton == true)
            {
                if (CgInstanceUtil.IsAlived(node) == true)
                {
                    if (node.CanDrag == true)
                    {
                        // The drag picture must be built before BeginImageDrag, which takes image
                        // 0 from the list filled here.
                        SetDragImageList(node);
                        // Cursor position in tree client coordinates. The offset below turns it
                        // into the hotspot within the drag picture.
                        Point point = CgMouseUtil.GetClientPoint(_tvBinder);
                        // The drag image hotspot is shifted so the image lines up with the node
                        // rather than the cursor. For example, Indent 19 and bounds left 40 give
                        // an X offset of -21, and a bounds top of 32 gives a Y offset of -32.
                        int offsetX = _tvBinder.Indent - node.AsTreeNode.Bounds.Left;
                        int offsetY = -node.AsTreeNode.Bounds.Top;
                        point.Offset(offsetX, offsetY);
                        // If the image drag cannot start, no drag-and-drop is started either.
                        bool isDrag = CgDragUtil.BeginImageDrag(_dragImageList, 0, point);
                        if (isDrag == true)
                        {
                            _tvBinder.DoDragDrop(node, DragDropEffects.All);
                            // DoDragDrop blocks until the drop ends, so the image drag is ended
                            // only after the whole operation finishes.
                            CgDragUtil.EndImageDrag();
                        }
                    }
                }
            }
            return;
        }
        /// <summary>
        /// Decides the effect in two passes. First, an allowed effect, a node in the drag data and
        /// the modifier state give Move or None. Second, a Move is cancelled when the node under
        /// the cursor is not a valid target for the dragged node.
        /// </summary>
        private void _tvBinder_DragOver(Object sender, DragEventArgs e)
        {
            IcBinderPaletteNode source = null;
            // The node object passed to DoDragDrop is read back under this format. Other drag
            // data, such as files from outside, leaves the effect at None.
            String typeKey = DataFormats.Serializable;
            // The effect starts as None, so foreign data or a disallowed effect is refused.
            e.Effect = DragDropEffects.None;
            if (CgDragUtil.IsNoneEffect(e.AllowedEffect) == false)
            {
                if (e.Data.GetDataPresent(typeKey) == true)
                {
                    source = e.Data.GetData(typeKey) as IcBinderPaletteNode;
                    if (CgInstanceUtil.IsAlived(source) == true)
                    {
                        // With no modifier held this yields Move. Any modifier state gives None,
                        // so for example a Ctrl-drag is refused and not turned into a copy.
                        e.Effect = GetDragDropEffect(e.KeyState);
                    }
                }
            }
            if (CgDragUtil.IsNoneEffect(e.Effect) == false)
            {
                // The target is checked again on every DragOver at the current cursor position,
                // because the valid targets change as the cursor moves.
                Point point = CgMouseUtil.GetClientPoint(_tvBinder); ;
                IcBinderPaletteNode destination = Operator.GetNodeAtPoint(point);
                if (CanDrop(source, destination) == false)
                {
                    e.Effect = DragDropEffects.None;
                }
            }
            return;
        }
        /// <summary>
        /// Shows the drag picture on the main form at the cursor, converted to form coordinates by
        /// DragImageScreenPoint.
        /// </summary>
        private void _tvBinder_DragEnter(Object sender, DragEventArgs e)
        {
            Form form = OwnerMdiMainForm.AsForm;
            Point point = DragImageScreenPoint;
            CgDragUtil.EnterDragImage(form, point);
            return;
        }
        /// <summary>
        /// Takes the drag picture off the main form while the cursor is outside the tree. DragEnter
        /// shows it again when the cursor returns.
        /// </summary>
        private void _tvBinder_DragLeave(Object sender, EventArgs e)
        {
            CgDragUtil.LeaveDragImage(OwnerMdiMainForm.AsForm);
            return;
        }
        /// <summary>
        /// Repeats the source, effect and CanDrop checks of DragOver with the cursor position at
        /// drop time, so MoveNode is only ever given a pair that CanMove accepted.
        /// </summary>
        private void _tvBinder_DragDrop(Object sender, DragEventArgs e)
        {
            IcBinderPaletteNode destination = null;
            // The drag image is removed first, so it does not stay on screen when the drop is
            // refused.
            CgDragUtil.LeaveDragImage(OwnerMdiMainForm.AsForm);
            String typeKey = DataFormats.Serializable;
            if (e.Data.GetDataPresent(typeKey) == true)
            {
                IcBinderPaletteNode source = e.Data.GetData(typeKey) as IcBinderPaletteNode;
                if (CgInstanceUtil.IsAlived(source) == true)
                {
                    // Only a move is acted on, matching the only effect GetDragDropEffect ever
                    // grants.
                    if (CgDragUtil.IsMoveEffect(e.Effect) == true)
                    {
                        Point point = CgMouseUtil.GetClientPoint(_tvBinder); ;
                        // The destination is taken from the current cursor rather than from e.X
                        // and e.Y, matching how DragOver finds it.
                        destination = Operator.GetNodeAtPoint(point);
                        if (CanDrop(source, destination) == true)
                        {
                            Operator.MoveNode(source, destination);
                            // Every accepted drop is saved at once.
                            Operator.SaveAllNode();
                        }
                    }
                }
            }
            return;
        }
        /// <summary>
        /// QueryContinueDrag is raised repeatedly on the drag source while DoDragDrop runs, so it
        /// moves the picture with the cursor. e.Action is left alone, so the default continue, drop
        /// or cancel decision applies.
        /// </summary>
        private void _tvBinder_QueryContinueDrag(Object sender, QueryContinueDragEventArgs e)
        {
            Point point = DragImageScreenPoint;
            CgDragUtil.MoveDragImage(point);
            return;
        }
        /// <summary>
        /// When the effect is not Move, for example None over a refused target, the system's
        /// default drag cursors are shown instead.
        /// </summary>
        private void _tvBinder_GiveFeedback(Object sender, GiveFeedbackEventArgs e)
        {
            e.UseDefaultCursors = true;
            if (CgDragUtil.IsMoveEffect(e.Effect) == true)
            {
                // During a move, the arrow cursor is forced because the drag image already shows
                // the item.
                e.UseDefaultCursors = false;
                Cursor.Current = Cursors.Default;
            }
            return;
        }
        /// <summary>
        /// Draws the node's icon and label into one bitmap and stores it as the only image of a
        /// fresh drag list.
        /// </summary>
        private void SetDragImageList(IcBinderPaletteNode node)
        {
            // The drag list is rebuilt for each drag, because ImageSize changes with the label
            // size.
            ClearDragImageList();
            Rectangle rectangle = node.AsTreeNode.Bounds;
            // The image is as wide as the node label plus one indent. The icon is drawn at x = 0
            // and the text starts at x = Indent. For example, a label 80 wide with Indent 19 gives
            // a 99-pixel image, up to the image list limit of 256 pixels.
            int width = Math.Min(rectangle.Width + _tvBinder.Indent, 256);
            // The height is the node's row height, taken from the same bounds as the width.
            int height = node.AsTreeNode.Bounds.Height;
            _dragImageList.ImageSize = new Size(width, height);
            Bitmap bitmap = new Bitmap(width, height);
            using (Graphics graphics = Graphics.FromImage(bitmap))
            {
                // The node's ImageIndex picks the same icon the tree shows for it.
                int index = node.AsTreeNode.ImageIndex;
                // The icon comes from the 32-bit tree list, which must already exist when a drag
                // starts.
                graphics.DrawImage(_treeImageList.Images[index], 0, 0);
                using (Brush brush = new SolidBrush(Color.Black))
                {
                    String text = node.AsTreeNode.Text;
                    Font font = _tvBinder.Font;
                    // The label starts Indent pixels from the left and one pixel down, so it sits
                    // to the right of the icon drawn at x = 0.
                    PointF location = new PointF(_tvBinder.Indent, 1);
                    graphics.DrawString(text, font, brush, location);
                }
            }
            // The bitmap has exactly the list's ImageSize, so it is stored at index 0 without
            // scaling, and index 0 is what BeginImageDrag uses.
            _dragImageList.Images.Add(bitmap);
            return;
        }
        /// <summary>
        /// Turns the raw drag key state into an effect through CgDragUtil.GetDragKeyState. Only the
        /// EgDragKeyState.None case yields an effect.
        /// </summary>
        private DragDropEffects GetDragDropEffect(int keyState)
        {
            DragDropEffects effect = DragDropEffects.None;
            EgDragKeyState key = CgDragUtil.GetDragKeyState(keyState);
            switch (key)
            {
                // A plain drag (no modifier key; the drag starts with the left button only) means
                // a move. Every other state that GetDragKeyState reports gives None.
                case EgDragKeyState.None:
                    {
                        effect = DragDropEffects.Move;
                        break;
                    }
                default:
                    {
                        break;
                    }
            }
            return effect;
        }
        /// <summary>
        /// Both ends are required. Whether a move is legal, for example a project onto a heading,
        /// is left entirely to the source node's CanMove.
        /// </summary>
        private bool CanDrop(IcBinderPaletteNode source, IcBinderPaletteNode destination)
        {
            // A drop on empty space has no destination and is refused.
            if ((CgInstanceUtil.IsAlived(source) == false) || (CgInstanceUtil.IsAlived(destination) == false))
            {
                return false;
            }
            return source.CanMove(destination);
        }
        /// <summary>
        /// Maps each key to one command and returns how the host should refresh. Keys that begin
        /// with _tsmiFile or _tsmiProject name no item of this palette. They share cases with the
        /// matching context items, so both routes run the same command.
        /// </summary>
        protected override EgActions ExecuteCommandCore(String key)
        {
            EgActions action = EgActions.None;
            switch (key)
            {
                // Both binder-replacing commands save the current binder first and return None
                // when the document manager does not succeed.
                case "_tsmiFileNewBinder":
                    {
                        action = ExecuteNewBinderCommand();
                        break;
                    }
                case "_tsmiFileOpenBinder":
                    {
                        action = ExecuteOpenBinderCommand();
                        break;
                    }
                case "_tsmiFileAddNewProject":
                case "_tsmiContextBinderAddNewProject":
                    {
                        action = ExecuteAddNewProjectCommand();
                        break;
                    }
                case "_tsmiFileAddExistingProject":
                case "_tsmiContextBinderAddExistingProject":
                    {
                        action = ExecuteAddExistingProjectCommand();
                        break;
                    }
                case "_tsmiFileRemoveProject":
                case "_tsmiContextProjectRemoveProject":
                    {
                        action = ExecuteRemoveProjectCommand();
                        break;
                    }
                case "_tsmiFileAddIndexItem":
                case "_tsmiContextProjectAddIndexItem":
                case "_tsmiContextIndexAddIndexItem":
                    {
                        action = ExecuteAddIndexItemCommand();
                        break;
                    }
                case "_tsmiFileAddExternalFileItem":
                case "_tsmiContextProjectAddExternalFileItem":
                case "_tsmiContextIndexAddExternalFileItem":
                    {
                        action = ExecuteAddExternalFileItemCommand();
                        break;
                    }
                case "_tsmiFileAddNewGanttChart":
                case "_tsmiContextProjectAddNewGanttChart":
                case "_tsmiContextIndexAddNewGanttChart":
                    {
                        action = ExecuteAddNewGanttChartCommand();
                        break;
                    }
                case "_tsmiFileAddExistingGanttChart":
                case "_tsmiContextProjectAddExistingGanttChart":
                case "_tsmiContextIndexAddExistingGanttChart":
                    {
                        action = ExecuteAddExistingGanttChartCommand();
                        break;
                    }
                case "_tsmiFileRemoveItem":
                case "_tsmiContextIndexRemoveIndexItem":
                case "_tsmiContextFileRemoveFileItem":
                    {
                        action = ExecuteRemoveItemCommand();
                        break;
                    }
                case "_tsmiFileCloseBinder":
                    {
                        action = ExecuteCloseBinderCommand();
                        break;
                    }
                case "_tsmiFileSaveAs":
                    {
                        action = ExecuteSaveAsCommand();
                        break;
                    }
                case "_tsmiContextFileDuplicateFileItem":
                    {
                        action = ExecuteDuplicateFileItemCommand();
                        break;
                    }
                case "_tsmiContextFileDeleteFileItem":
                    {
                        action = ExecuteDeleteFileItemCommand();
                        break;
                    }
                // All four rename keys reach one handler that acts on the selected node. This is
                // why the F2 key and the retry after an invalid name can both send the binder key
                // for any node type.
                case "_tsmiContextBinderBeginRename":
                case "_tsmiContextProjectBeginRename":
                case "_tsmiContextIndexBeginRename":
                case "_tsmiContextFileBeginRename":
                    {
                        action = ExecuteBeginRenameCommand();
                        break;
                    }
                case "PALETTE_COMMAND_KEY_END_RENAME":
                    {
                        action = ExecuteEndRenameCommand();
                        break;
                    }
                case "_tsmiProjectProperty":
                case "_tsmiContextProjectProperty":
                    {
                        action = ExecuteProjectPropertyCommand();
                        break;
                    }
                case "PALETTE_COMMAND_KEY_SELECTED_NODE_CHANGE":
                    {
                        // No work is done here; returning UpdateStripItems only lets the host
                        // refresh enabled states for the new selection.
                        action = EgActions.UpdateStripItems;
                        break;
                    }
                case "PALETTE_COMMAND_KEY_SHOW_FILE_ITEM_FORM":
                    {
                        // Reached from a left double-click on a file item. The handler checks the
                        // selection itself again.
                        action = ExecuteShowFileItemFormCommand();
                        break;
                    }
                case "MDI_MAIN_COMMAND_FORM_CLOSING":
                    {
                        // When the main form closes, the binder is saved. The action stays None
                        // because the form is going away.
                        Operator.SaveAllNode();
                        break;
                    }
                default:
                    {
                        // Unknown keys are logged and return None, so a new menu item must be
                        // given a case here.
                        String message = "ExecuteCommandCore()";
                        // The key goes to the debug log together with this method's name.
                        CgDebugUtil.WriteUnhandledCase(this, message, key);
                        break;
                    }
            }
            return action;
        }
        private void InitializeUserControl()
        {
            // The operator comes first: every create and save asks it whether the path is
            // already in the binder. The designer's sample nodes are cleared before the 32-bit
            // image lists are made.
            CreateBinderTreeViewOperator();
            _pathValidationHandler = new PathValidationHandler(Operator.IsNotExistsNode);
            Operator.ClearTreeView();
            CreateTreeImageList();
            CreateDragImageList();
            return;
        }
        private void InitializeInstance()
        {
            // All of these are null until the control loads. TerminateInstance expects the
            // operator to exist by then.
            _binderTreeViewOperator = null;
            _pathValidationHandler = null;
            _treeImageList = null;
            _dragImageList = null;
            return;
        }
        private void TerminateInstance()
        {
            // The tree is cleared before the operator and the tree image list are disposed,
            // because the nodes still refer to both.
            Operator.ClearTreeView();
            DisposeBinderTreeViewOperator();
            DisposeTreeImageList();
            // The handler is only dropped, not disposed; this control does not own it.
            _pathValidationHandler = null;
            DisposeDragImageList();
            return;
        }
        /// <summary>
        /// The operator is given _tvBinder directly and works on its nodes. It is disposed in
        /// DisposeBinderTreeViewOperator.
        /// </summary>
        private void CreateBinderTreeViewOperator()
        {
            _binderTreeViewOperator = new CcBinderTreeViewOperator(_tvBinder);
            return;
        }
        /// <summary>
        /// Called on Load and from ClearTreeImageList. Each call makes a new list from _imlMain, so
        /// any icons added to the old list afterwards are not carried over.
        /// </summary>
        private void CreateTreeImageList()
        {
            _treeImageList = new ImageList();
            _treeImageList.ColorDepth = ColorDepth.Depth32Bit;
            // The designer images are cloned into a 32-bit list, so each tree gets its own copies
            // that can be disposed independently.
            foreach (Image image in _imlMain.Images)
            {
                _treeImageList.Images.Add((Image)image.Clone());
            }
            // This list replaces the designer list as the tree's image source.
            _tvBinder.ImageList = _treeImageList;
            return;
        }
        /// <summary>
        /// Starts empty. Its ImageSize is set for each drag in SetDragImageList before the picture
        /// is added.
        /// </summary>
        private void CreateDragImageList()
        {
            _dragImageList = new ImageList();
            _dragImageList.ColorDepth = ColorDepth.Depth32Bit;
            return;
        }
        /// <summary>
        /// Called by the new, open and close binder commands after Operator.ClearTreeView, so no
        /// node still points at the list being disposed.
        /// </summary>
        private void ClearTreeImageList()
        {
            // After a clear, a fresh list is always created, so the tree never keeps a disposed
            // list.
            DisposeTreeImageList();

            CreateTreeImageList();
            return;
        }
        /// <summary>
        /// Used once per drag, so every drag starts from a new, empty list.
        /// </summary>
        private void ClearDragImageList()
        {
            DisposeDragImageList();
            CreateDragImageList();
            return;
        }
        /// <summary>
        /// Each of the three dispose helpers checks for a live object, disposes it and then sets
        /// the field to null, so a second call finds null and does nothing.
        /// </summary>
        private void DisposeBinderTreeViewOperator()
        {
            if (CgInstanceUtil.IsAlived(_binderTreeViewOperator) == true)
            {
                _binderTreeViewOperator.Dispose();
            }
            _binderTreeViewOperator = null;
            return;
        }
        private void DisposeTreeImageList()
        {
            if (CgInstanceUtil.IsAlived(_treeImageList) == true)
            {
                _treeImageList.Dispose();
            }
            _treeImageList = null;
            return;
        }
        private void DisposeDragImageList()
        {
            if (CgInstanceUtil.IsAlived(_dragImageList) == true)
            {
                _dragImageList.Dispose();
            }
            _dragImageList = null;
            return;
        }
        /// <summary>
        /// Checks the node's interface in the order binder, project, heading, file. A node that
        /// matches none of them gets null, and MouseClick then shows no menu.
        /// </summary>
        private ContextMenuStrip GetContextMenuStrip(IcBinderPaletteNode node)
        {
            IgStripManager sm = CgStripManager.Global;
            ContextMenuStrip cms = null;
            // Each menu's enabled states are refreshed just before it is shown, since they depend
            // on the current selection.
            if (node is IcBinderNode)
            {
                UpdateBinderContextItems();
                cms = _cmsBinder;
            }
            else if (node is IcProjectNode)
            {
                UpdateProjectContextItems();
                cms = _cmsProject;
            }
            else if (node is IcIndexItemNode)
            {
                UpdateIndexContextItems();
                cms = _cmsIndex;
            }
            else if (node is IcFileItemNode)
            {
                UpdateFileContextItems();
                cms = _cmsFile;
            }
            return cms;
        }
        /// <summary>
        /// Both add-project items follow CanAddProjectNode, and rename follows
        /// CanRenameSelectedNode. Enabled states are set through the global strip manager and not
        /// through Enabled directly.
        /// </summary>
        private void UpdateBinderContextItems()
        {
            IgStripManager sm = CgStripManager.Global;
            bool isEnabled = false;
            isEnabled = Operator.CanAddProjectNode;
            sm.SetItemEnabled(_tsmiContextBinderAddNewProject, isEnabled);
            sm.SetItemEnabled(_tsmiContextBinderAddExistingProject, isEnabled);
            isEnabled = Operator.CanRenameSelectedNode;
            sm.SetItemEnabled(_tsmiContextBinderBeginRename, isEnabled);
            return;
        }
        /// <summary>
        /// The six add entries, including the two submenu parents and their Gantt chart items,
        /// follow CanAddItemNode. A disabled parent therefore also has disabled children.
        /// </summary>
        private void UpdateProjectContextItems()
        {
            IgStripManager sm = CgStripManager.Global;
            bool isEnabled = false;
            isEnabled = Operator.CanAddItemNode;
            sm.SetItemEnabled(_tsmiContextProjectAddIndexItem, isEnabled);
            sm.SetItemEnabled(_tsmiContextProjectAddExternalFileItem, isEnabled);
            sm.SetItemEnabled(_tsmiContextProjectAddNewInternalFileItem, isEnabled);
            sm.SetItemEnabled(_tsmiContextProjectAddNewGanttChart, isEnabled);
            sm.SetItemEnabled(_tsmiContextProjectAddExistingInternalFileItem, isEnabled);
            sm.SetItemEnabled(_tsmiContextProjectAddExistingGanttChart, isEnabled);
            isEnabled = Operator.CanRemoveSelectedProjectNode;
            sm.SetItemEnabled(_tsmiContextProjectRemoveProject, isEnabled);
            isEnabled = Operator.CanRenameSelectedNode;
            sm.SetItemEnabled(_tsmiContextProjectBeginRename, isEnabled);
            isEnabled = Operator.IsSelectedValidProjectNode;
            sm.SetItemEnabled(_tsmiContextProjectProperty, isEnabled);
            return;
        }
        /// <summary>
        /// Mirrors the project menu, except that its remove item follows CanRemoveSelectedItemNode
        /// and there is no property item.
        /// </summary>
        private void UpdateIndexContextItems()
        {
            IgStripManager sm = CgStripManager.Global;
            bool isEnabled = false;
            isEnabled = Operator.CanAddItemNode;
            sm.SetItemEnabled(_tsmiContextIndexAddIndexItem, isEnabled);
            sm.SetItemEnabled(_tsmiContextIndexAddExternalFileItem, isEnabled);
            sm.SetItemEnabled(_tsmiContextIndexAddNewInternalFileItem, isEnabled);
            sm.SetItemEnabled(_tsmiContextIndexAddNewGanttChart, isEnabled);
            sm.SetItemEnabled(_tsmiContextIndexAddExistingInternalFileItem, isEnabled);
            sm.SetItemEnabled(_tsmiContextIndexAddExistingGanttChart, isEnabled);
            isEnabled = Operator.CanRemoveSelectedItemNode;
            sm.SetItemEnabled(_tsmiContextIndexRemoveIndexItem, isEnabled);
            isEnabled = Operator.CanRenameSelectedNode;
            sm.SetItemEnabled(_tsmiContextIndexBeginRename, isEnabled); ;
            return;
        }
        /// <summary>
        /// Each of the four file items has its own operator flag, so copy, delete, remove and
        /// rename can be enabled independently.
        /// </summary>
        private void UpdateFileContextItems()
        {
            IgStripManager sm = CgStripManager.Global;
            bool isEnabled = false;
            isEnabled = Operator.CanRemoveSelectedItemNode;
            sm.SetItemEnabled(_tsmiContextFileRemoveFileItem, isEnabled);
            isEnabled = Operator.CanDuplicateSelectedFileItemNode;
            sm.SetItemEnabled(_tsmiContextFileDuplicateFileItem, isEnabled);
            isEnabled = Operator.CanDeleteSelectedFileItemNode;
            sm.SetItemEnabled(_tsmiContextFileDeleteFileItem, isEnabled);
            isEnabled = Operator.CanRenameSelectedNode;
            sm.SetItemEnabled(_tsmiContextFileBeginRename, isEnabled);
            return;
        }
        /// <summary>
        /// Returns whatever path the dialog gives back. The caller checks it with
        /// CgFileUtil.IsValidPath before using it, which also covers a cancelled dialog.
        /// </summary>
        private String ShowOpenExternalFileDialog(IcItemContainerNode itemContainerNode)
        {
            Form iOwner = OwnerMdiMainForm.AsForm;
            String title = "外部ファイルの追加";
            // The cast is needed to reach DocumentDirectory. The dialog opens in the project's
            // directory.
            String directory = ((IcBinderPaletteNode)itemContainerNode.ProjectNode).DocumentDirectory;
            return CgDialogUtil.ShowOpenFileDialog(iOwner, title, directory);
        }
        /// <summary>
        /// Creates a binder document through the global document manager. Creation passes the
        /// validation handler, while opening a binder in ExecuteOpenBinderCommand passes none.
        /// </summary>
        private EgActions ExecuteNewBinderCommand()
        {
            // The current binder is saved before it may be replaced, so the tree can be cleared
            // without losing changes.
            Operator.SaveAllNode();
            Type type = typeof(CcBinderDocument);
            IgDocumentRequest request = new CgDocumentRequest(type, PathValidationHandler, false);
            IgDocument document = null;
            IgDocumentManager dm = CgDocumentManager.Global;
            EgDocumentResult result = dm.Create(out document, request);
            EgActions action = EgActions.None;
            if (result == EgDocumentResult.Succeeded)
            {
                // The old tree and its images are discarded only after creation succeeds. If the
                // user cancels, the current binder stays as it is.
                Operator.ClearTreeView();
                ClearTreeImageList();
                IcBinderDocument binderDocument = document as IcBinderDocument;
                // The false flag here differs from the true passed to AddBinderNode when an
                // existing binder is opened.
                Operator.AddBinderNode(binderDocument, false);
                action = EgActions.UpdateStripItems;
            }
            return action;
        }
        /// <summary>
        /// Opening runs the same save-then-replace sequence as creating a new binder. The only
        /// difference is a Load request without a directory or validation handler.
        /// </summary>
        private EgActions ExecuteOpenBinderCommand()
        {
            // The current binder is saved before opening another, for the same reason as in the
            // new-binder command.
            Operator.SaveAllNode();
            IgDocumentManager dm = CgDocumentManager.Global;
            Type type = typeof(CcBinderDocument);
            IgDocumentRequest request = new CgDocumentRequest(type, false);
            IgDocument document = null;
            EgDocumentResult result = dm.Load(out document, request);
            EgActions action = EgActions.None;
            if (result == EgDocumentResult.Succeeded)
            {
                Operator.ClearTreeView();
                ClearTreeImageList();
                IcBinderDocument binderDocument = document as IcBinderDocument;
                Operator.AddBinderNode(binderDocument, true);
                action = EgActions.UpdateStripItems;
            }
            return action;
        }
        /// <summary>
        /// Expects a binder to be shown: Operator.BinderNode is used without a check, and both
        /// add-project context items are enabled only through CanAddProjectNode.
        /// </summary>
        private EgActions ExecuteAddNewProjectCommand()
        {
            IcBinderNode binderNode = Operator.BinderNode;
            Type type = typeof(CcProjectDocument);
            // New projects are offered the binder's directory as their starting location.
            String directory = binderNode.DocumentDirectory;
            IgDocumentRequest request = new CgDocumentRequest(type, directory, PathValidationHandler, false);
            IgDocument document = null;
            IgDocumentManager dm = CgDocumentManager.Global;
            EgDocumentResult result = dm.Create(out document, request);
            EgActions action = EgActions.None;
            if (result == EgDocumentResult.Succeeded)
            {
                IcProjectDocument projectDocument = document as IcProjectDocument;
                // The new project is always added under the binder node, whichever node is
                // selected.
                Operator.AddProjectNode(binderNode, projectDocument);
                Operator.SaveAllNode();
                action = EgActions.UpdateStripItems;
            }
            return action;
        }
        /// <summary>
        /// Loads an existing project starting from the binder's directory. Unlike the Gantt chart
        /// load, this load request carries the validation handler.
        /// </summary>
        private EgActions ExecuteAddExistingProjectCommand()
        {
            IcBinderNode binderNode = Operator.BinderNode;
            Type type = typeof(CcProjectDocument);
            String directory = binderNode.DocumentDirectory;
            IgDocumentRequest request = new CgDocumentRequest(type, directory, PathValidationHandler, false);
            IgDocument document = null;
            IgDocumentManager dm = CgDocumentManager.Global;
            EgDocumentResult result = dm.Load(out document, request);
            EgActions action = EgActions.None;
            if (result == EgDocumentResult.Succeeded)
            {
                IcProjectDocument projectDocument = document as IcProjectDocument;
                Operator.AddProjectNode(binderNode, projectDocument);
                Operator.SaveAllNode();
                action = EgActions.UpdateStripItems;
            }
            return action;
        }
        /// <summary>
        /// Removes the selected project node and saves. No dialog is involved, so the result is
        /// always UpdateStripItems.
        /// </summary>
        private EgActions ExecuteRemoveProjectCommand()
        {
            IcProjectNode node = Operator.SelectedProjectNode;
            Operator.RemoveNode(node);
            Operator.SaveAllNode();
            return EgActions.UpdateStripItems;
        }
        /// <summary>
        /// Adds a heading under the selected project or heading. Nothing can be cancelled, so it
        /// always saves and returns UpdateStripItems.
        /// </summary>
        private EgActions ExecuteAddIndexItemCommand()
        {
            IcItemContainerNode itemContainerNode = Operator.SelectedItemContainerNode;
            Operator.AddIndexItemNode(itemContainerNode);
            Operator.SaveAllNode();
            return EgActions.UpdateStripItems;
        }
        /// <summary>
        /// Adds an outside file as a node of the External document kind under the selected
        /// container. The file is only referenced by path and is not copied.
        /// </summary>
        private EgActions ExecuteAddExternalFileItemCommand()
        {
            EgActions action = EgActions.None;
            IcItemContainerNode node = Operator.SelectedItemContainerNode;
            String path = ShowOpenExternalFileDialog(node);
            // If the dialog is cancelled or returns an invalid path, nothing changes.
            if (CgFileUtil.IsValidPath(path) == true)
            {
                // A path already present in the same project is not added twice, and the command
                // then returns None.
                bool add = Operator.IsNotExistsNode(node.ProjectNode, path);
                if (add == true)
                {
                    EcDocumentId documentId = EcDocumentId.External;
                    Operator.AddFileItemNode(node, documentId, path);
                    Operator.SaveAllNode();
                    action = EgActions.UpdateStripItems;
                }
            }
            return action;
        }
        /// <summary>
        /// Creates a new Gantt chart document, starting in the project's directory. The document
        /// type comes from CcDocumentUtil for the GanttChart id, so the node and the document kind
        /// always match.
        /// </summary>
        private EgActions ExecuteAddNewGanttChartCommand()
        {
            IcItemContainerNode node = Operator.SelectedItemContainerNode;
            EcDocumentId documentId = EcDocumentId.GanttChart;
            Type type = CcDocumentUtil.GetTypeInfo(documentId).DocumentType;
            String directory = node.ProjectNode.DocumentDirectory;
            IgDocumentRequest request = new CgDocumentRequest(type, directory, PathValidationHandler, false);
            IgDocumentManager dm = CgDocumentManager.Global;
            IgDocument document = null;
            EgDocumentResult result = dm.Create(out document, request);
            EgActions action = EgActions.None;
            if (result == EgDocumentResult.Succeeded)
            {
                // The tree keeps only the document path. The created document is disposed once its
                // path has been recorded and saved.
                Operator.AddFileItemNode(node, documentId, document.Path);
                Operator.SaveAllNode();
                document.Dispose();
                action = EgActions.UpdateStripItems;
            }
            return action;
        }
        /// <summary>
        /// Loads an existing chart from the project's directory and adds it only if that path is
        /// not yet in the project. When it is already present, the command returns None and the
        /// tree is not saved.
        /// </summary>
        private EgActions ExecuteAddExistingGanttChartCommand()
        {
            IcItemContainerNode node = Operator.SelectedItemContainerNode;
            EcDocumentId documentId = EcDocumentId.GanttChart;
            Type type = CcDocumentUtil.GetTypeInfo(documentId).DocumentType;
            String directory = node.ProjectNode.DocumentDirectory;
            // Loading an existing chart passes no path validation handler, unlike the commands
            // that create files.
            IgDocumentRequest request = new CgDocumentRequest(type, directory, false);
            IgDocument document = null;
            IgDocumentManager dm = CgDocumentManager.Global;
            EgDocumentResult result = dm.Load(out document, request);
            EgActions action = EgActions.None;
            if (result == EgDocumentResult.Succeeded)
            {
                // As with external files, a chart already listed in the project is not added
                // again.
                bool isAdd = Operator.IsNotExistsNode(node.ProjectNode, document.Path);
                if (isAdd == true)
                {
                    Operator.AddFileItemNode(node, documentId, document.Path);
                    Operator.SaveAllNode();
                    // The loaded document is disposed here, after its path is recorded and the
                    // tree saved.
                    document.Dispose();
                    action = EgActions.UpdateStripItems;
                }
            }
            return action;
        }
        /// <summary>
        /// Both the heading and the file-item remove keys reach here. Only the node is removed from
        /// the tree; no file is deleted.
        /// </summary>
        private EgActions ExecuteRemoveItemCommand()
        {
            IcItemNode node = Operator.SelectedItemNode;
            Operator.RemoveNode(node);
            Operator.SaveAllNode();
            return EgActions.UpdateStripItems;
        }
        /// <summary>
        /// Saves first, then empties the tree and replaces the tree image list. Nothing is asked,
        /// so the result is always UpdateStripItems.
        /// </summary>
        private EgActions ExecuteCloseBinderCommand()
        {
            Operator.SaveAllNode();
            Operator.ClearTreeView();
            ClearTreeImageList();
            return EgActions.UpdateStripItems;
        }
        /// <summary>
        /// Lets the selected node save its document under a new name, then saves the binder. It
        /// returns UpdateStripItems even when SaveDocument reports false.
        /// </summary>
        private EgActions ExecuteSaveAsCommand()
        {
            IcBinderPaletteNode node = Operator.SelectedNode;
            // Save As can change the document name, so the parent's children are re-sorted and the
            // node is selected again in its new position.
            bool isSaved = node.SaveDocument(PathValidationHandler, false);
            if (isSaved == true)
            {
                // A node without a parent, such as the binder, needs no re-sort.
                if (CgInstanceUtil.IsAlived(node.ParentNode) == true)
                {
                    Operator.SortNode(node.ParentNode);
                    // Sorting can move the node, so it is selected again, which also raises
                    // AfterSelect.
                    CgTreeViewUtil.SetSelectedNode(node.AsTreeNode);
                }
                Operator.SaveAllNode();
            }
            return EgActions.UpdateStripItems;
        }
        /// <summary>
        /// Copies the selected file to the path the node proposes, then adds the copy next to the
        /// original with the same document id.
        /// </summary>
        private EgActions ExecuteDuplicateFileItemCommand()
        {
            IcFileItemNode node = Operator.SelectedFileItemNode;
            String sourcePath = node.DocumentPath;
            // The target path comes from the node; this method does not build it.
            String destinationPath = node.DuplicateDocumentPath;
            EgActions action = EgActions.None;
            // The node is added only if the copy succeeds. On failure, the error names the source
            // path.
            bool isExist = CgFileUtil.Copy(sourcePath, destinationPath, false);
            if (isExist == true)
            {
                IcItemContainerNode itemContainerNode = node.ParentItemContainerNode;
                EcDocumentId documentId = node.DocumentId;
                Operator.AddFileItemNode(itemContainerNode, documentId, destinationPath);
                Operator.SaveAllNode();
                action = EgActions.UpdateStripItems;
            }
            else
            {
                String error = "以下のファイルが複製できませんでした。\r\n\r\n{0}";
                Operator.ShowError(error, sourcePath);
            }
            return action;
        }
        /// <summary>
        /// Deletes the selected file from disk after a Yes confirmation. Any other dialog result
        /// leaves everything unchanged and returns None.
        /// </summary>
        private EgActions ExecuteDeleteFileItemCommand()
        {
            IcFileItemNode node = Operator.SelectedFileItemNode;
            String path = node.DocumentPath;
            String message = "以下のファイルは完全に削除されます。\r\n\r\n{0}\r\n\r\n完全削除してもよろしいですか？";
            // Deleting removes the file from disk, so it asks first. Only Yes proceeds.
            DialogResult dr = Operator.ShowConfirmation(message, path);
            EgActions action = EgActions.None;
            if (dr == DialogResult.Yes)
            {
                bool success = CgFileUtil.Delete(path);
                if (success == true)
                {
                    // The node is removed only after the file is gone, so a failed delete leaves
                    // both the tree and the disk unchanged.
                    Operator.RemoveNode(node);
                    Operator.SaveAllNode();
                    action = EgActions.UpdateStripItems;
                }
                else
                {
                    String error = "以下のファイルが完全削除できませんでした。\r\n\r\n{0}";
                    Operator.ShowError(error, path);
                }
            }
            return action;
        }
        /// <summary>
        /// Starts the label edit on the selected node. The typed name comes back through
        /// _tvBinder_AfterLabelEdit, which ends with PALETTE_COMMAND_KEY_END_RENAME.
        /// </summary>
        private EgActions ExecuteBeginRenameCommand()
        {
            IcBinderPaletteNode node = Operator.SelectedNode;
            Operator.BeginRenameNode(node);
            return EgActions.UpdateStripItems;
        }
        /// <summary>
        /// In this class the only sender of this key is _tvBinder_AfterLabelEdit, which sends it
        /// for every outcome except an invalid name.
        /// </summary>
        private EgActions ExecuteEndRenameCommand()
        {
            IcBinderPaletteNode node = Operator.SelectedNode;
            Operator.EndRenameNode(node);
            return EgActions.UpdateStripItems;
        }
        /// <summary>
        /// Opens the form of the selected file item. If no file item is selected, it returns None
        /// and nothing opens.
        /// </summary>
        private EgActions ExecuteShowFileItemFormCommand()
        {
            EgActions action = EgActions.None;
            if (Operator.IsSelectedFileItemNode == true)
            {
                IcFileItemNode node = Operator.SelectedFileItemNode;
                String path = node.DocumentPath;
                // If another node with the same path already shows its form, that node is used
                // instead, so one file is not opened in two forms.
                IcFileItemNode showedNode = Operator.GetShowedFileItemNode(path);
                if (CgInstanceUtil.IsAlived(showedNode) == true)
                {
                    node = showedNode;
                }
                node.ShowFileItemForm();
                action = EgActions.UpdateStripItems;
            }
            return action;
        }
        /// <summary>
        /// プロジェクトプロパティアクションを処理します。
        /// </summary>
        private EgActions ExecuteProjectPropertyCommand()
        {
            // The selected project node is read without a check. The context item is enabled only
            // when IsSelectedValidProjectNode is true.
            IcProjectDocument document = Operator.SelectedProjectNode.Document;

            Type type = typeof(CcCommandProvider);

            Type commandType = typeof(CcProjectPropertyCommand);

            Form iOwner = OwnerMdiMainForm.AsForm;

            IgCommandDocumentArgs additionalArg = new CgCommandDocumentArgs(document);

            // The request carries the main form as owner, the command provider type, the project
            // property command type, a false flag and the project document as its argument.
            IgCommandRequest request = new CgCommandRequest(iOwner, type, commandType, false, additionalArg);

            IgCommandManager commandManager = CgCommandManager.Global;
            EgCommandResult result = commandManager.Execute(request);
            // A confirmed property change can rename the project, so the binder is saved.
            if (result == EgCommandResult.Succeeded)
            {
                // プロジェクト名が変更される場合がある
                Operator.SaveAllNode();
            }

            // Always None, even after a successful change, so the host gets no refresh request
            // from this command.
            return EgActions.None;
        }

    }
}
