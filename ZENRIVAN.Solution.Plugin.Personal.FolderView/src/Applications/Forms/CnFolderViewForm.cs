/*
 * Hosts a folder-view control as an MDI child form and lists the document's mounts in its mount
 * tree. Every menu and toolbar item reaches ExecuteCommand through one of two click handlers, and
 * the item's Name is the command key. ExecuteCommandCore then runs save, close, undo or redo
 * itself, or passes mount commands on to the mount tree's context-menu commands. On Load the form
 * subscribes to mount selection changes and fills the tree from the document, and each selection
 * change refreshes the strip items. Item states go through the global strip manager and the global
 * undo/redo manager, both keyed by this form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using ZENRIVAN.Solution.Plugin.Personal.FolderView.Applications.Documents;
using ZENRIVAN.Solution.Plugin.Personal.FolderView.UIs;

using ZENRIVAN.Solution.Common.Framework.Applications.Documents;
using ZENRIVAN.Solution.Common.Framework.Applications.Forms;

using ZENRIVAN.General.ComFramework.Utils;

using ZENRIVAN.General.WinFramework.Applications.Strips;
using ZENRIVAN.General.WinFramework.Applications.UndoRedos;
using ZENRIVAN.General.WinFramework.Events;
using ZENRIVAN.General.WinFramework.SubClasses.Systems.Windows.Forms;

namespace ZENRIVAN.Solution.Plugin.Personal.FolderView.Applications.Forms
  {
  public class CnFolderViewForm: CcMdiChildForm
    {
    #region Windows フォーム デザイナで生成されたコード

    private System.ComponentModel.IContainer components;
    /// <summary>
    /// Hidden menu whose items carry MergeAction and MergeIndex values, so they appear in the
    /// host's "_msMain" menu once MergeStrip runs.
    /// </summary>
    private System.Windows.Forms.MenuStrip _msFolderView;
    private System.Windows.Forms.ToolStripMenuItem _tsmiFile;
    private System.Windows.Forms.ToolStripMenuItem _tsmiFileClose;
    private System.Windows.Forms.ToolStripMenuItem _tsmiFileSave;
    private System.Windows.Forms.ToolStripMenuItem _tsmiEdit;
    private System.Windows.Forms.ToolStripMenuItem _tsmiEditUndo;
    private System.Windows.Forms.ToolStripMenuItem _tsmiEditRedo;
    private System.Windows.Forms.ToolStripSeparator _tssSeparator1;
    private System.Windows.Forms.ToolStripMenuItem _tsmiEditCut;
    private System.Windows.Forms.ToolStripMenuItem _tsmiEditCopy;
    private System.Windows.Forms.ToolStripMenuItem _tsmiEditPaste;
    private System.Windows.Forms.ToolStripMenuItem _tsmiMount;
    private System.Windows.Forms.ToolStripMenuItem _tsmiMountAdd;
    private System.Windows.Forms.ToolStripMenuItem _tsmiMountRemove;
    /// <summary>
    /// Hidden standard toolbar merged into the host's "_tsStandard" strip; MergeIndex decides where
    /// each button lands.
    /// </summary>
    private System.Windows.Forms.ToolStrip _tsStandardFolderView;
    private System.Windows.Forms.ToolStripButton _tsbStandardSave;
    /// <summary>
    /// Folder toolbar that is never merged in MergeStrip and stays visible on this form.
    /// </summary>
    private System.Windows.Forms.ToolStrip _tsFolderView;
    private System.Windows.Forms.ToolStripButton _tsbFolderViewAddMount;
    private System.Windows.Forms.ToolStripButton _tsbFolderViewRemoveMount;
    /// <summary>
    /// Fill-docked control that owns the mount tree returned by MountTreeView.
    /// </summary>
    private ZENRIVAN.Solution.Plugin.Personal.FolderView.UIs.CnFolderView _fldFolderView;
    private System.Windows.Forms.ToolStripButton _tsbStandardUndo;
    private System.Windows.Forms.ToolStripButton _tsbStandardRedo;
    private System.Windows.Forms.ToolStripButton _tsbStandardCut;
    private System.Windows.Forms.ToolStripButton _tsbStandardCopy;
    private System.Windows.Forms.ToolStripButton _tsbStandardPaste;
    private System.Windows.Forms.ToolStripButton _tsbFolderViewBeginRenameMount;
    private System.Windows.Forms.ToolStripMenuItem _tsmiMountBeginRename;

    protected override void Dispose(bool disposing)
      {
      // Only managed disposal releases the designer container; the base class is always called
      // afterwards.
      if (disposing && (components != null))
        {
        components.Dispose();
        }
      base.Dispose(disposing);
      }

    private void InitializeComponent()
      {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CnFolderViewForm));
      this._msFolderView = new System.Windows.Forms.MenuStrip();
      this._tsmiFile = new System.Windows.Forms.ToolStripMenuItem();
      this._tsmiFileClose = new System.Windows.Forms.ToolStripMenuItem();
      this._tsmiFileSave = new System.Windows.Forms.ToolStripMenuItem();
      this._tsmiEdit = new System.Windows.Forms.ToolStripMenuItem();
      this._tsmiEditUndo = new System.Windows.Forms.ToolStripMenuItem();
      this._tsmiEditRedo = new System.Windows.Forms.ToolStripMenuItem();
      this._tssSeparator1 = new System.Windows.Forms.ToolStripSeparator();
      this._tsmiEditCut = new System.Windows.Forms.ToolStripMenuItem();
      this._tsmiEditCopy = new System.Windows.Forms.ToolStripMenuItem();
      this._tsmiEditPaste = new System.Windows.Forms.ToolStripMenuItem();
      this._tsmiMount = new System.Windows.Forms.ToolStripMenuItem();
      this._tsmiMountAdd = new System.Windows.Forms.ToolStripMenuItem();
      this._tsmiMountRemove = new System.Windows.Forms.ToolStripMenuItem();
      this._tsmiMountBeginRename = new System.Windows.Forms.ToolStripMenuItem();
      this._tsStandardFolderView = new System.Windows.Forms.ToolStrip();
      this._tsbStandardSave = new System.Windows.Forms.ToolStripButton();
      this._tsbStandardCut = new System.Windows.Forms.ToolStripButton();
      this._tsbStandardCopy = new System.Windows.Forms.ToolStripButton();
      this._tsbStandardPaste = new System.Windows.Forms.ToolStripButton();
      this._tsbStandardUndo = new System.Windows.Forms.ToolStripButton();
      this._tsbStandardRedo = new System.Windows.Forms.ToolStripButton();
      this._tsFolderView = new System.Windows.Forms.ToolStrip();
      this._tsbFolderViewAddMount = new System.Windows.Forms.ToolStripButton();
      this._tsbFolderViewRemoveMount = new System.Windows.Forms.ToolStripButton();
      this._tsbFolderViewBeginRenameMount = new System.Windows.Forms.ToolStripButton();
      this._fldFolderView = new ZENRIVAN.Solution.Plugin.Personal.FolderView.UIs.CnFolderView();
      this._msFolderView.SuspendLayout();
      this._tsStandardFolderView.SuspendLayout();
      this._tsFolderView.SuspendLayout();
      this.SuspendLayout();
      //
      // _msFolderView
      //
      this._msFolderView.AllowMerge = false;
      this._msFolderView.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
          this._tsmiFile,
          this._tsmiEdit,
          this._tsmiMount});
      this._msFolderView.Location = new System.Drawing.Point(0, 0);
      this._msFolderView.Name = "_msFolderView";
      this._msFolderView.Size = new System.Drawing.Size(592, 24);
      this._msFolderView.TabIndex = 0;
      this._msFolderView.Visible = false;
      //
      // _tsmiFile
      //
      this._tsmiFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
          this._tsmiFileClose,
          this._tsmiFileSave});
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
      this._tsmiFileClose.Size = new System.Drawing.Size(225, 22);
      this._tsmiFileClose.Text = "'フォルダビュー' を閉じる(&C)";
      this._tsmiFileClose.Click += new System.EventHandler(this._msMenuItem_Click);
      //
      // _tsmiFileSave
      //
      this._tsmiFileSave.Image = ((System.Drawing.Image)(resources.GetObject("_tsmiFileSave.Image")));
      this._tsmiFileSave.ImageTransparentColor = System.Drawing.Color.Magenta;
      this._tsmiFileSave.MergeAction = System.Windows.Forms.MergeAction.Replace;
      this._tsmiFileSave.MergeIndex = 12;
      this._tsmiFileSave.Name = "_tsmiFileSave";
      this._tsmiFileSave.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
      this._tsmiFileSave.Size = new System.Drawing.Size(225, 22);
      this._tsmiFileSave.Text = "'フォルダビュー' の保存(&S)";
      this._tsmiFileSave.Click += new System.EventHandler(this._msMenuItem_Click);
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
      this._tsmiEditUndo.Image = ((System.Drawing.Image)(resources.GetObject("_tsmiEditUndo.Image")));
      this._tsmiEditUndo.ImageTransparentColor = System.Drawing.Color.Magenta;
      this._tsmiEditUndo.MergeAction = System.Windows.Forms.MergeAction.Replace;
      this._tsmiEditUndo.MergeIndex = 0;
      this._tsmiEditUndo.Name = "_tsmiEditUndo";
      this._tsmiEditUndo.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Z)));
      this._tsmiEditUndo.Size = new System.Drawing.Size(166, 22);
      this._tsmiEditUndo.Text = "元に戻す(&U)";
      this._tsmiEditUndo.Click += new System.EventHandler(this._msMenuItem_Click);
      //
      // _tsmiEditRedo
      //
      this._tsmiEditRedo.Enabled = false;
      this._tsmiEditRedo.Image = ((System.Drawing.Image)(resources.GetObject("_tsmiEditRedo.Image")));
      this._tsmiEditRedo.ImageTransparentColor = System.Drawing.Color.Magenta;
      this._tsmiEditRedo.MergeAction = System.Windows.Forms.MergeAction.Replace;
      this._tsmiEditRedo.MergeIndex = 1;
      this._tsmiEditRedo.Name = "_tsmiEditRedo";
      this._tsmiEditRedo.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Y)));
      this._tsmiEditRedo.Size = new System.Drawing.Size(166, 22);
      this._tsmiEditRedo.Text = "やり直し(&R)";
      this._tsmiEditRedo.Click += new System.EventHandler(this._msMenuItem_Click);
      //
      // _tssSeparator1
      //
      this._tssSeparator1.MergeAction = System.Windows.Forms.MergeAction.Replace;
      this._tssSeparator1.MergeIndex = 2;
      this._tssSeparator1.Name = "_tssSeparator1";
      this._tssSeparator1.Size = new System.Drawing.Size(163, 6);
      //
      // _tsmiEditCut
      //
      this._tsmiEditCut.Enabled = false;
      this._tsmiEditCut.Image = ((System.Drawing.Image)(resources.GetObject("_tsmiEditCut.Image")));
      this._tsmiEditCut.ImageTransparentColor = System.Drawing.Color.Magenta;
      this._tsmiEditCut.MergeAction = System.Windows.Forms.MergeAction.Replace;
      this._tsmiEditCut.MergeIndex = 3;
      this._tsmiEditCut.Name = "_tsmiEditCut";
      this._tsmiEditCut.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.X)));
      this._tsmiEditCut.Size = new System.Drawing.Size(166, 22);
      this._tsmiEditCut.Text = "切り取り(&T)";
      this._tsmiEditCut.Click += new System.EventHandler(this._msMenuItem_Click);
      //
      // _tsmiEditCopy
      //
      this._tsmiEditCopy.Enabled = false;
      this._tsmiEditCopy.Image = ((System.Drawing.Image)(resources.GetObject("_tsmiEditCopy.Image")));
      this._tsmiEditCopy.ImageTransparentColor = System.Drawing.Color.Magenta;
      this._tsmiEditCopy.MergeAction = System.Windows.Forms.MergeAction.Replace;
      this._tsmiEditCopy.MergeIndex = 4;
      this._tsmiEditCopy.Name = "_tsmiEditCopy";
      this._tsmiEditCopy.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C)));
      this._tsmiEditCopy.Size = new System.Drawing.Size(166, 22);
      this._tsmiEditCopy.Text = "コピー(&C)";
      this._tsmiEditCopy.Click += new System.EventHandler(this._msMenuItem_Click);
      //
      // _tsmiEditPaste
      //
      this._tsmiEditPaste.Enabled = false;
      this._tsmiEditPaste.Image = ((System.Drawing.Image)(resources.GetObject("_tsmiEditPaste.Image")));
      this._tsmiEditPaste.ImageTransparentColor = System.Drawing.Color.Magenta;
      this._tsmiEditPaste.MergeAction = System.Windows.Forms.MergeAction.Replace;
      this._tsmiEditPaste.MergeIndex = 5;
      this._tsmiEditPaste.Name = "_tsmiEditPaste";
      this._tsmiEditPaste.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.V)));
      this._tsmiEditPaste.Size = new System.Drawing.Size(166, 22);
      this._tsmiEditPaste.Text = "貼り付け(&P)";
      this._tsmiEditPaste.Click += new System.EventHandler(this._msMenuItem_Click);
      //
      // _tsmiMount
      //
      this._tsmiMount.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
          this._tsmiMountAdd,
          this._tsmiMountRemove,
          this._tsmiMountBeginRename});
      this._tsmiMount.MergeAction = System.Windows.Forms.MergeAction.Insert;
      this._tsmiMount.MergeIndex = 4;
      this._tsmiMount.Name = "_tsmiMount";
      this._tsmiMount.Size = new System.Drawing.Size(69, 20);
      this._tsmiMount.Text = "マウント(&M)";
      //
      // _tsmiMountAdd
      //
      this._tsmiMountAdd.Image = ((System.Drawing.Image)(resources.GetObject("_tsmiMountAdd.Image")));
      this._tsmiMountAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
      this._tsmiMountAdd.Name = "_tsmiMountAdd";
      this._tsmiMountAdd.Size = new System.Drawing.Size(152, 22);
      this._tsmiMountAdd.Text = "追加(&A)...";
      this._tsmiMountAdd.Click += new System.EventHandler(this._msMenuItem_Click);
      //
      // _tsmiMountRemove
      //
      this._tsmiMountRemove.Enabled = false;
      this._tsmiMountRemove.Image = ((System.Drawing.Image)(resources.GetObject("_tsmiMountRemove.Image")));
      this._tsmiMountRemove.ImageTransparentColor = System.Drawing.Color.Magenta;
      this._tsmiMountRemove.Name = "_tsmiMountRemove";
      this._tsmiMountRemove.Size = new System.Drawing.Size(152, 22);
      this._tsmiMountRemove.Text = "削除(&D)";
      this._tsmiMountRemove.Click += new System.EventHandler(this._msMenuItem_Click);
      //
      // _tsmiMountBeginRename
      //
      this._tsmiMountBeginRename.Enabled = false;
      this._tsmiMountBeginRename.Image = ((System.Drawing.Image)(resources.GetObject("_tsmiMountBeginRename.Image")));
      this._tsmiMountBeginRename.ImageTransparentColor = System.Drawing.Color.Magenta;
      this._tsmiMountBeginRename.Name = "_tsmiMountBeginRename";
      this._tsmiMountBeginRename.Size = new System.Drawing.Size(152, 22);
      this._tsmiMountBeginRename.Text = "名前変更(&M)";
      this._tsmiMountBeginRename.Click += new System.EventHandler(this._msMenuItem_Click);
      //
      // _tsStandardFolderView
      //
      this._tsStandardFolderView.AllowMerge = false;
      this._tsStandardFolderView.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
          this._tsbStandardSave,
          this._tsbStandardCut,
          this._tsbStandardCopy,
          this._tsbStandardPaste,
          this._tsbStandardUndo,
          this._tsbStandardRedo});
      this._tsStandardFolderView.Location = new System.Drawing.Point(0, 0);
      this._tsStandardFolderView.Name = "_tsStandardFolderView";
      this._tsStandardFolderView.Size = new System.Drawing.Size(592, 25);
      this._tsStandardFolderView.TabIndex = 1;
      this._tsStandardFolderView.Text = "標準ツールバー";
      this._tsStandardFolderView.Visible = false;
      //
      // _tsbStandardSave
      //
      this._tsbStandardSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this._tsbStandardSave.Image = ((System.Drawing.Image)(resources.GetObject("_tsbStandardSave.Image")));
      this._tsbStandardSave.ImageTransparentColor = System.Drawing.Color.Magenta;
      this._tsbStandardSave.MergeAction = System.Windows.Forms.MergeAction.Replace;
      this._tsbStandardSave.MergeIndex = 4;
      this._tsbStandardSave.Name = "_tsbStandardSave";
      this._tsbStandardSave.Size = new System.Drawing.Size(23, 22);
      this._tsbStandardSave.Text = "'フォルダビュー' の保存 (Ctrl+S)";
      this._tsbStandardSave.Click += new System.EventHandler(this._tsToolItem_Click);
      //
      // _tsbStandardCut
      //
      this._tsbStandardCut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this._tsbStandardCut.Image = ((System.Drawing.Image)(resources.GetObject("_tsbStandardCut.Image")));
      this._tsbStandardCut.ImageTransparentColor = System.Drawing.Color.Magenta;
      this._tsbStandardCut.MergeAction = System.Windows.Forms.MergeAction.Replace;
      this._tsbStandardCut.MergeIndex = 10;
      this._tsbStandardCut.Name = "_tsbStandardCut";
      this._tsbStandardCut.Size = new System.Drawing.Size(23, 22);
      this._tsbStandardCut.Text = "切り取り (Ctrl+X)";
      this._tsbStandardCut.Click += new System.EventHandler(this._tsToolItem_Click);
      //
      // _tsbStandardCopy
      //
      this._tsbStandardCopy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this._tsbStandardCopy.Image = ((System.Drawing.Image)(resources.GetObject("_tsbStandardCopy.Image")));
      this._tsbStandardCopy.ImageTransparentColor = System.Drawing.Color.Magenta;
      this._tsbStandardCopy.MergeAction = System.Windows.Forms.MergeAction.Replace;
      this._tsbStandardCopy.MergeIndex = 11;
      this._tsbStandardCopy.Name = "_tsbStandardCopy";
      this._tsbStandardCopy.Size = new System.Drawing.Size(23, 22);
      this._tsbStandardCopy.Text = "コピー (Ctrl+C)";
      this._tsbStandardCopy.Click += new System.EventHandler(this._tsToolItem_Click);
      //
      // _tsbStandardPaste
      //
      this._tsbStandardPaste.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this._tsbStandardPaste.Image = ((System.Drawing.Image)(resources.GetObject("_tsbStandardPaste.Image")));
      this._tsbStandardPaste.ImageTransparentColor = System.Drawing.Color.Magenta;
      this._tsbStandardPaste.MergeAction = System.Windows.Forms.MergeAction.Replace;
      this._tsbStandardPaste.MergeIndex = 12;
      this._tsbStandardPaste.Name = "_tsbStandardPaste";
      this._tsbStandardPaste.Size = new System.Drawing.Size(23, 22);
      this._tsbStandardPaste.Text = "貼り付け (Ctrl+V)";
      this._tsbStandardPaste.Click += new System.EventHandler(this._tsToolItem_Click);
      //
      // _tsbStandardUndo
      //
      this._tsbStandardUndo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this._tsbStandardUndo.Enabled = false;
      this._tsbStandardUndo.Image = ((System.Drawing.Image)(resources.GetObject("_tsbStandardUndo.Image")));
      this._tsbStandardUndo.ImageTransparentColor = System.Drawing.Color.Magenta;
      this._tsbStandardUndo.MergeAction = System.Windows.Forms.MergeAction.Replace;
      this._tsbStandardUndo.MergeIndex = 14;
      this._tsbStandardUndo.Name = "_tsbStandardUndo";
      this._tsbStandardUndo.Size = new System.Drawing.Size(23, 22);
      this._tsbStandardUndo.Text = "元に戻す (Ctrl+Z)";
      this._tsbStandardUndo.Click += new System.EventHandler(this._tsToolItem_Click);
      //
      // _tsbStandardRedo
      //
      this._tsbStandardRedo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this._tsbStandardRedo.Enabled = false;
      this._tsbStandardRedo.Image = ((System.Drawing.Image)(resources.GetObject("_tsbStandardRedo.Image")));
      this._tsbStandardRedo.ImageTransparentColor = System.Drawing.Color.Magenta;
      this._tsbStandardRedo.MergeAction = System.Windows.Forms.MergeAction.Replace;
      this._tsbStandardRedo.MergeIndex = 15;
      this._tsbStandardRedo.Name = "_tsbStandardRedo";
      this._tsbStandardRedo.Size = new System.Drawing.Size(23, 22);
      this._tsbStandardRedo.Text = "やり直し (Ctrl+Y)";
      this._tsbStandardRedo.Click += new System.EventHandler(this._tsToolItem_Click);
      //
      // _tsFolderView
      //
      this._tsFolderView.AllowMerge = false;
      this._tsFolderView.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
          this._tsbFolderViewAddMount,
          this._tsbFolderViewRemoveMount,
          this._tsbFolderViewBeginRenameMount});
      this._tsFolderView.Location = new System.Drawing.Point(0, 0);
      this._tsFolderView.Name = "_tsFolderView";
      this._tsFolderView.Size = new System.Drawing.Size(592, 25);
      this._tsFolderView.TabIndex = 0;
      this._tsFolderView.Text = "フォルダツールバー";
      //
      // _tsbFolderViewAddMount
      //
      this._tsbFolderViewAddMount.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this._tsbFolderViewAddMount.Image = ((System.Drawing.Image)(resources.GetObject("_tsbFolderViewAddMount.Image")));
      this._tsbFolderViewAddMount.ImageTransparentColor = System.Drawing.Color.Magenta;
      this._tsbFolderViewAddMount.Name = "_tsbFolderViewAddMount";
      this._tsbFolderViewAddMount.Size = new System.Drawing.Size(23, 22);
      this._tsbFolderViewAddMount.Text = "マウントの追加";
      this._tsbFolderViewAddMount.ToolTipText = "マウントの追加";
      this._tsbFolderViewAddMount.Click += new System.EventHandler(this._tsToolItem_Click);
      //
      // _tsbFolderViewRemoveMount
      //
      this._tsbFolderViewRemoveMount.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this._tsbFolderViewRemoveMount.Enabled = false;
      this._tsbFolderViewRemoveMount.Image = ((System.Drawing.Image)(resources.GetObject("_tsbFolderViewRemoveMount.Image")));
      this._tsbFolderViewRemoveMount.ImageTransparentColor = System.Drawing.Color.Magenta;
      this._tsbFolderViewRemoveMount.Name = "_tsbFolderViewRemoveMount";
      this._tsbFolderViewRemoveMount.Size = new System.Drawing.Size(23, 22);
      this._tsbFolderViewRemoveMount.Text = "マウントの削除";
      this._tsbFolderViewRemoveMount.ToolTipText = "マウントの削除";
      this._tsbFolderViewRemoveMount.Click += new System.EventHandler(this._tsToolItem_Click);
      //
      // _tsbFolderViewBeginRenameMount
      //
      this._tsbFolderViewBeginRenameMount.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this._tsbFolderViewBeginRenameMount.Enabled = false;
      this._tsbFolderViewBeginRenameMount.Image = ((System.Drawing.Image)(resources.GetObject("_tsbFolderViewBeginRenameMount.Image")));
      this._tsbFolderViewBeginRenameMount.ImageTransparentColor = System.Drawing.Color.Magenta;
      this._tsbFolderViewBeginRenameMount.Name = "_tsbFolderViewBeginRenameMount";
      this._tsbFolderViewBeginRenameMount.Size = new System.Drawing.Size(23, 22);
      this._tsbFolderViewBeginRenameMount.Text = "マウント名の変更";
      this._tsbFolderViewBeginRenameMount.ToolTipText = "マウント名の変更";
      this._tsbFolderViewBeginRenameMount.Click += new System.EventHandler(this._tsToolItem_Click);
      //
      // _fldFolderView
      //
      this._fldFolderView.Dock = System.Windows.Forms.DockStyle.Fill;
      this._fldFolderView.Location = new System.Drawing.Point(0, 25);
      this._fldFolderView.Name = "_fldFolderView";
      this._fldFolderView.Size = new System.Drawing.Size(592, 391);
      this._fldFolderView.TabIndex = 2;
      //
      // CnFolderViewForm
      //
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(592, 416);
      this.Controls.Add(this._fldFolderView);
      this.Controls.Add(this._tsFolderView);
      this.Controls.Add(this._msFolderView);
      this.Controls.Add(this._tsStandardFolderView);
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.MainMenuStrip = this._msFolderView;
      this.Name = "CnFolderViewForm";
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
      this.Text = "フォルダビュー";
      this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.CnFolderViewForm_FormClosed);
      this.Load += new System.EventHandler(this.CnFolderViewForm_Load);
      this._msFolderView.ResumeLayout(false);
      this._msFolderView.PerformLayout();
      this._tsStandardFolderView.ResumeLayout(false);
      this._tsStandardFolderView.PerformLayout();
      this._tsFolderView.ResumeLayout(false);
      this._tsFolderView.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();
      }

    #endregion

    #region コンストラクタ，デストラクタ

    public
    CnFolderViewForm()
      {
      // InitializeInstance runs before the designer fields exist, so anything it does must not
      // touch the controls created by InitializeComponent.
      InitializeInstance();
      InitializeComponent();
      }

    ~CnFolderViewForm()
      {
      // Passes false because a finalizer must not touch other managed objects.
      Dispose(false);
      }

    protected override void
    DisposeCore
      (Boolean      disposing)
      {
      // TerminateInstance runs only on explicit disposal, never from the finalizer path.
      if (disposing)
        {
        TerminateInstance();
        }
      base.DisposeCore(disposing);
      }

    #endregion

    // <inheritdoc/>
    override public String
    TabText
      {
      get
      {
        String aText;

        aText = Text;
        // Marks unsaved state in the tab, e.g. Text "フォルダビュー" becomes "フォルダビュー *" while
        // Documents.IsModified is true.
        if (Documents.IsModified)
          aText = String.Format("{0} *", aText);

        return aText;
      }
      }
    // フォルダビューの文書
    private InFolderViewDocument
    Document
      {
      get
      {
        InFolderViewDocument
        lDocument;

        // The as-cast yields null when the base document is of another type; SetupMountTreeView
        // dereferences the result without a check, so the document must be an InFolderViewDocument
        // before Load.
        lDocument = base.Document as InFolderViewDocument;

        return lDocument;
      }
      }
    private CnMountTreeView
    MountTreeView
      {
      get
      {
        CnMountTreeView
        lMountTreeView;

        // Read from the hosted control on every access rather than cached.
        lMountTreeView = _fldFolderView.MountTreeView;

        return lMountTreeView;
      }
      }

    #region イベントハンドラ（フォーム）

    private void
    CnFolderViewForm_Load
      (Object           sender,
       EventArgs        e)
      {
      InitializeForm();
      }

    private void
    CnFolderViewForm_FormClosed
      (Object                 sender,
       FormClosedEventArgs    e)
      {
      TerminateForm();
      }

    #endregion

    #region イベントハンドラ（メニュー，ツールバー）

    private void
    _msMenuItem_Click
      (Object           sender,
       EventArgs        e)
      {
      ToolStripItem
      lToolStripItem;

      // The item's Name is the command key, so renaming an item in the designer also requires
      // changing the matching case label in ExecuteCommandCore.
      lToolStripItem = sender as ToolStripItem;

      ExecuteCommand(lToolStripItem.Name);
      }

    private void
    _tsToolItem_Click
      (Object           sender,
       EventArgs        e)
      {
      ToolStripItem
      lToolStripItem;

      lToolStripItem = sender as ToolStripItem;

      // Same routing as menu clicks; toolbar names have their own case labels.
      ExecuteCommand(lToolStripItem.Name);
      }

    #endregion

    #region イベントハンドラ（コントロール）

    private void
    OnMountSelectionChanged
      (Object           aSender,
       IdMountEventArgs aE)
      {
      // Lets Remove and Rename follow IsMountNodeSelected as the tree selection moves.
      UpdateStripItems();
      }

    #endregion

    #region 設定の更新

    // ストリップをマージ
    public override void
    MergeStrip()
    {
        IgStripManager
        lStripManager;

        lStripManager = CgStripManager.Global;
        // The first argument names the host strip that receives this form's items.
        lStripManager.Merge("_msMain", _msFolderView);
        lStripManager.Merge("_tsStandard", _tsStandardFolderView);
    }

    // オプション情報を更新
    public override void
    UpdateByOption()
      {
      // Applying changed options saves through the same path as Ctrl+S.
      ExecuteCommand("_tsmiFileSave");
      }

    #endregion

    #region コマンドの実装

    protected override EgActions
    ExecuteCommandCore
      (String       key)
    {
        EgActions
        aCommandStatus;

        String
        aMessage;

        // Stays None for mount commands and unknown keys; only the file and edit commands report a
        // status.
        aCommandStatus = EgActions.None;
        switch (key)
        {
            #region ファイルメニュー

            case "_tsmiFileClose":
                aCommandStatus = ExecuteCloseCommand();
                break;

            case "_tsmiFileSave":
            case "_tsbStandardSave":
                aCommandStatus = ExecuteSaveCommand();
                break;

            #endregion

            #region [編集(E)]メニュー

            case "_tsmiEditUndo":
            case "_tsbStandardUndo":
                aCommandStatus = ExecuteUndoCommand();
                break;

            case "_tsmiEditRedo":
            case "_tsbStandardRedo":
                aCommandStatus = ExecuteRedoCommand();
                break;

            #endregion

            #region マウントメニュー

            case "_tsmiMountAdd":
            case "_tsbFolderViewAddMount":
                // フォードビューのマウントノードを追加
                MountTreeView.ExecuteCommand("_tsmiContextAddMount");
                break;

            case "_tsmiMountRemove":
            case "_tsbFolderViewRemoveMount":
                // フォルダビューのマウントノードを削除
                MountTreeView.ExecuteCommand("_tsmiContextRemoveMount");
                break;

            case "_tsmiMountBeginRename":
            case "_tsbFolderViewBeginRenameMount":
                // フォルダビューのマウントノードを編集
                MountTreeView.ExecuteCommand("_tsmiContextBeginRenameMount");
                break;

            #endregion

            default:

                // Unknown keys are only logged with this form and the key, and nothing runs.
                aMessage = "ExecuteCommandCore()";
                CgDebugUtil.WriteUnhandledCase(this, aMessage, key);
                break;
        }

        return aCommandStatus;
    }
    #endregion

    #region 内部処理
    // 設定値をオブジェクトに反映
    protected override void
    SetConfiguration()
      {
      }

    // 設定値を参照
    protected override void
    GetConfiguration()
      {
      }

    // ストリップのマージを禁止
    protected override void
    DisallowStripMerge()
      {
      IgStripManager
      lStripManager;

      lStripManager = CgStripManager.Global;
      // All three strips are listed, including the folder toolbar that MergeStrip never merges.
      lStripManager.SetMergeAllowed(_msFolderView, false);
      lStripManager.SetMergeAllowed(_tsStandardFolderView, false);
      lStripManager.SetMergeAllowed(_tsFolderView, false);
      }

    // メニュー項目を更新
    override protected void
    UpdateMenuItems()
    {
      // Each helper sets a separate group of items through the strip manager.
      UpdateFileMenuItems();
      UpdateEditMenuItems();
      UpdateMountMenuItems();
    }

    // ツール項目を更新
    override protected void
    UpdateToolItems()
    {
      UpdateStandardToolItems();
      UpdateFolderViewToolItems();
    }

    // インスタンスを初期化
    private void
    InitializeInstance()
      {
      }

    // インスタンスを終了
    private void
    TerminateInstance()
      {
      }

    // フォームを初期化
    private void
    InitializeForm()
      {
      UpdateForm(EdUpdateMode.Initialize);
      }

    // フォームを終了
    private void
    TerminateForm()
      {
      UpdateForm(EdUpdateMode.Terminate);
      }

    // フォームを更新
    private void
    UpdateForm
      (EdUpdateMode  updateMode)
      {
      switch (updateMode)
        {
        case EdUpdateMode.Initialize:

          // The handler is attached before the tree is filled and the root selected, so any
          // selection event raised during setup already refreshes the strip items.
          SetFormIcon();
          AddMountSelectionChangedHandler();
          SetupMountTreeView();
          break;

        case EdUpdateMode.Terminate:

          // Terminate only detaches the handler; the tree contents are left as they are.
          RemoveMountSelectionChangedHandler();
          break;

        default:

          break;
        }
      }

    // フォームのアイコンを設定
    private void
    SetFormIcon()
      {
      Icon
      lIcon;

      // Clones the designer-loaded icon and disposes the original through using, so the form ends
      // up holding its own copy.
      lIcon = Icon;
      using (lIcon)
        {
        Icon = (Icon)lIcon.Clone();
        }
      }

    // ファイルメニュー項目の表示/非表示を設定
    private void
    UpdateFileMenuItems()
      {
      IgStripManager
      lStripManager;

      lStripManager = CgStripManager.Global;

      // Save and Close are always available in this form.
      lStripManager.SetItemEnabled(_tsmiFileSave, true);
      lStripManager.SetItemEnabled(_tsmiFileClose, true);
      }

    // [編集]メニュー項目の表示/非表示を設定
    private void
    UpdateEditMenuItems()
      {
      IgStripManager
      lStripManager;

      IgUndoRedoManager
      lUndoRedoManager;

      Boolean
      lIsEnabled;

      lStripManager = CgStripManager.Global;
      lUndoRedoManager = CgUndoRedoManager.Global;

      // Overwritten at once by CanUndo.
      lIsEnabled = false;

      // 「元に戻す」機能のチェック
      lIsEnabled = lUndoRedoManager.CanUndo(this);
      // Undo and Redo follow the undo/redo history recorded for this form.
      lStripManager.SetItemEnabled(_tsmiEditUndo, lIsEnabled);

      // 「やり直し」機能のチェック
      lIsEnabled = lUndoRedoManager.CanRedo(this);
      lStripManager.SetItemEnabled(_tsmiEditRedo, lIsEnabled);

      // すべて使用不可
      lStripManager.SetItemEnabled(_tsmiEditCopy, false);
      lStripManager.SetItemEnabled(_tsmiEditCut, false);
      lStripManager.SetItemEnabled(_tsmiEditPaste, false);
      }

    // [マウント]メニュー項目の表示/非表示を設定
    private void
    UpdateMountMenuItems()
    {
      IgStripManager
      lStripManager;

      Boolean
      lIsEnabled;

      lStripManager = CgStripManager.Global;

      lIsEnabled = false;

      // Adding a mount needs no selection.
      lStripManager.SetItemEnabled(_tsmiMountAdd, true);

      // Remove and Rename need a selected mount node; for example, when only the root is selected
      // both are disabled.
      lIsEnabled = MountTreeView.IsMountNodeSelected;
      lStripManager.SetItemEnabled(_tsmiMountRemove, lIsEnabled);
      lStripManager.SetItemEnabled(_tsmiMountBeginRename, lIsEnabled);
    }

    // 標準ツールの表示/非表示を設定
    private void
    UpdateStandardToolItems()
    {
      IgStripManager
      lStripManager;

      IgUndoRedoManager
      lUndoRedoManager;

      Boolean
      lIsEnabled;

      String
      lToolText;

      lStripManager = CgStripManager.Global;
      lUndoRedoManager = CgUndoRedoManager.Global;

      // Save starts enabled and never depends on the document state.
      lIsEnabled = true;
      lToolText = "";

      // 「保存」機能のチェック
      lStripManager.SetItemEnabled(_tsbStandardSave, lIsEnabled);

      // 「元に戻す」機能のチェック
      lIsEnabled = lUndoRedoManager.CanUndo(this);
      lStripManager.SetItemEnabled(_tsbStandardUndo, lIsEnabled);
      // The undo text is spliced into the tooltip, e.g. with undo text "Rename" it reads "元に戻す :
      // Rename (Ctrl+Z)", otherwise "元に戻す (Ctrl+Z)".
      lToolText = "元に戻す{0} (Ctrl+Z)";
      if (lIsEnabled)
        {
        lToolText = String.Format(lToolText, " : " + lUndoRedoManager.GetUndoText(this));
        }
      else
        {
        lToolText = String.Format(lToolText, "");
        }
      lStripManager.SetItemToolTipText(_tsbStandardUndo, lToolText);

      // 「やり直し」機能のチェック
      lIsEnabled = lUndoRedoManager.CanRedo(this);
      lStripManager.SetItemEnabled(_tsbStandardRedo, lIsEnabled);
      // Same pattern as undo, using GetRedoText.
      lToolText = "やり直し{0} (Ctrl+Y)";
      if (lIsEnabled)
        {
        lToolText = String.Format(lToolText, " : " + lUndoRedoManager.GetRedoText(this));
        }
      else
        {
        lToolText = String.Format(lToolText, "");
        }
      lStripManager.SetItemToolTipText(_tsbStandardRedo, lToolText);

      // すべて使用不可
      lStripManager.SetItemEnabled(_tsbStandardCut, false);
      lStripManager.SetItemEnabled(_tsbStandardCopy, false);
      lStripManager.SetItemEnabled(_tsbStandardPaste, false);
    }

    // "フォルダ" ツールの表示/非表示を設定
    private void
    UpdateFolderViewToolItems()
    {
      IgStripManager
      lStripManager;

      IgUndoRedoManager
      lUndoRedoManager;

      Boolean
      lIsEnabled;

      lStripManager = CgStripManager.Global;
      lUndoRedoManager = CgUndoRedoManager.Global;

      lIsEnabled = false;

      // Mirrors UpdateMountMenuItems for the toolbar buttons.
      lStripManager.SetItemEnabled(_tsbFolderViewAddMount, true);

      lIsEnabled = MountTreeView.IsMountNodeSelected;
      lStripManager.SetItemEnabled(_tsbFolderViewRemoveMount, lIsEnabled);
      lStripManager.SetItemEnabled(_tsbFolderViewBeginRenameMount, lIsEnabled);
    }

    // マウントの選択を変更するイベントのハンドラを追加
    private void
    AddMountSelectionChangedHandler()
    {
      _fldFolderView.MountSelectionChangedEvent += OnMountSelectionChanged;
    }

    // マウントの選択を変更するイベントのハンドラを削除
    private void
    RemoveMountSelectionChangedHandler()
    {
      _fldFolderView.MountSelectionChangedEvent -= OnMountSelectionChanged;
    }

    // マウントツリーを初期化
    private void
    SetupMountTreeView()
    {
        // Adds each mount's name and path in document order; with no mounts, only the root node
        // remains.
        foreach (InMount lMount in Document.Mounts)
        {
            MountTreeView.AddMount(lMount.Name, lMount.Path);
        }

        // Expanding and selecting the root afterwards gives a defined selection, so Remove and
        // Rename start disabled unless a mount node becomes selected.
        MountTreeView.ExpandRootNode();
        MountTreeView.SetSelectedRootNode();
    }

    /// <summary>
    /// Only these two modes are used; any other value would fall through UpdateForm's default case
    /// and do nothing.
    /// </summary>
    private enum
    EdUpdateMode
      {
      Initialize,
      Terminate,
      }
    #endregion
    }
  }
