/*
 * Lays out a mount tree, a file list and a detail list, and relays changes among them through
 * their update events. Once the control has loaded, a mount tree update raises
 * MountSelectionChangedEvent to outside listeners and then retargets and refreshes the file list.
 * A file list update pushes the path and action into the mount tree and the detail list, and each
 * of them is refreshed. The only state kept besides the controls is the subscriber delegate, which
 * is cleared at construction and again on an explicit dispose. SetConfiguration and
 * GetConfiguration move the left pane width between the vertical splitter and the folder view
 * settings.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ZENRIVAN.General.ComFramework.Utils;
using ZENRIVAN.General.WinFramework.Events;
using ZENRIVAN.Solution.Common.Framework.Applications.Forms;
using ZENRIVAN.Solution.Common.Framework.Configurations;
using ZENRIVAN.Solution.Common.Framework.Configurations.FolderViews;
using ZENRIVAN.Solution.Plugin.Personal.FolderView.Applications.Commands.DropMountCommands;

namespace ZENRIVAN.Solution.Plugin.Personal.FolderView.UIs
{
    /// <summary>
    /// Window body: the mount tree on the left, the file list at top right and the file details
    /// below it, kept in step through their update events.
    /// </summary>
    public class CnFolderView : CcMdiChildUserControl
    {
        private IContainer components = null;
        private Panel _pnlContainer;
        private SplitContainer _spcVertical;
        private Panel _pnlMountContainer;
        private Panel _pnlMount;
        private CnMountTreeView _mtvMount;
        private Panel _pnlMountText;
        private Label _lblMountText;
        private SplitContainer _spcHorizontal;
        private Panel _pnlFileContainer;
        private CnFileListView _flvFile;
        private Panel _pnlDetailContainer;
        private Panel _pnlDetail;
        private CnDetailListView _dlvDetail;
        private Panel _pnlDetailText;
        private Label _lblDetailText;

        /// <summary>
        /// Holds the combined subscriber delegate of MountSelectionChangedEvent and is null while
        /// nobody has subscribed.
        /// </summary>
        private GeneralHandler<IdMountEventArgs> _mountSelectionChangedEvent;

        private enum EdUpdateMode
        {
            Initialize,
        }

        /// <summary>
        /// Instance state is reset before the controls are built so the event field is null before
        /// any handler can be added.
        /// </summary>
        public CnFolderView()
        {
            InitializeInstance();
            InitializeComponent();
        }

        /// <summary>
        /// The finalizer passes false, so the components branch in Dispose is skipped.
        /// </summary>
        ~CnFolderView()
        {
            Dispose(false);
        }

        /// <summary>
        /// Disposes the designer components, then the base class runs its own disposal, which
        /// includes DisposeCore below.
        /// </summary>
        protected override void Dispose(Boolean disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Nests the panes: the vertical split holds the mount header (22 px, docked top) and the
        /// tree on the left, and the right side holds a horizontal split of file list over details
        /// (20 px header). Each view sits at (1,1) and is 2 px smaller than its panel, so the
        /// panel's back color shows as a 1 px frame; for example, _pnlMount is 200x369 and the tree
        /// inside it is 198x367. Layout is suspended while properties are set and resumed once at
        /// the end.
        /// </summary>
        private void InitializeComponent()
        {
            this._pnlContainer = new Panel();
            this._spcVertical = new SplitContainer();
            this._pnlMountContainer = new Panel();
            this._pnlMount = new Panel();
            this._mtvMount = new CnMountTreeView();
            this._pnlMountText = new Panel();
            this._lblMountText = new Label();
            this._spcHorizontal = new SplitContainer();
            this._pnlFileContainer = new Panel();
            this._flvFile = new CnFileListView();
            this._pnlDetailContainer = new Panel();
            this._pnlDetail = new Panel();
            this._dlvDetail = new CnDetailListView();
            this._pnlDetailText = new Panel();
            this._lblDetailText = new Label();
            this._pnlContainer.SuspendLayout();
            this._spcVertical.Panel1.SuspendLayout();
            this._spcVertical.Panel2.SuspendLayout();
            this._spcVertical.SuspendLayout();
            this._pnlMountContainer.SuspendLayout();
            this._pnlMount.SuspendLayout();
            this._pnlMountText.SuspendLayout();
            this._spcHorizontal.Panel1.SuspendLayout();
            this._spcHorizontal.Panel2.SuspendLayout();
            this._spcHorizontal.SuspendLayout();
            this._pnlFileContainer.SuspendLayout();
            this._pnlDetailContainer.SuspendLayout();
            this._pnlDetail.SuspendLayout();
            this._pnlDetailText.SuspendLayout();
            this.SuspendLayout();
            // 
            // _pnlContainer
            // 
            this._pnlContainer.Controls.Add(this._spcVertical);
            this._pnlContainer.Dock = DockStyle.Fill;
            this._pnlContainer.Location = new Point(0, 0);
            this._pnlContainer.Name = "_pnlContainer";
            this._pnlContainer.Size = new Size(592, 391);
            this._pnlContainer.TabIndex = 1;
            // 
            // _spcVertical
            // 
            this._spcVertical.Dock = DockStyle.Fill;
            this._spcVertical.FixedPanel = FixedPanel.Panel1;
            this._spcVertical.Location = new Point(0, 0);
            this._spcVertical.Name = "_spcVertical";
            this._spcVertical.Panel1.Controls.Add(this._pnlMountContainer);
            this._spcVertical.Panel2.Controls.Add(this._spcHorizontal);
            this._spcVertical.Size = new Size(592, 391);
            this._spcVertical.SplitterDistance = 200;
            this._spcVertical.SplitterWidth = 3;
            this._spcVertical.TabIndex = 3;
            this._spcVertical.Text = "splitContainer1";
            // 
            // _pnlMountContainer
            // 
            this._pnlMountContainer.Controls.Add(this._pnlMount);
            this._pnlMountContainer.Controls.Add(this._pnlMountText);
            this._pnlMountContainer.Dock = DockStyle.Fill;
            this._pnlMountContainer.Location = new Point(0, 0);
            this._pnlMountContainer.Name = "_pnlMountContainer";
            this._pnlMountContainer.Size = new Size(200, 391);
            this._pnlMountContainer.TabIndex = 0;
            // 
            // _pnlMount
            // 
            this._pnlMount.BackColor = Color.FromArgb(172, 168, 153);
            this._pnlMount.Controls.Add(this._mtvMount);
            this._pnlMount.Dock = DockStyle.Fill;
            this._pnlMount.Location = new Point(0, 22);
            this._pnlMount.Name = "_pnlMount";
            this._pnlMount.Size = new Size(200, 369);
            this._pnlMount.TabIndex = 1;
            // 
            // _mtvMount
            // 
            this._mtvMount.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this._mtvMount.Location = new Point(1, 1);
            this._mtvMount.Name = "_mtvMount";
            this._mtvMount.Size = new Size(198, 367);
            this._mtvMount.TabIndex = 0;
            // 
            // _pnlMountText
            // 
            this._pnlMountText.BackColor = Color.FromArgb(172, 168, 153);
            this._pnlMountText.Controls.Add(this._lblMountText);
            this._pnlMountText.Dock = DockStyle.Top;
            this._pnlMountText.Location = new Point(0, 0);
            this._pnlMountText.Name = "_pnlMountText";
            this._pnlMountText.Size = new Size(200, 22);
            this._pnlMountText.TabIndex = 0;
            // 
            // _lblMountText
            // 
            this._lblMountText.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this._lblMountText.BackColor = SystemColors.Control;
            this._lblMountText.Location = new Point(1, 1);
            this._lblMountText.Name = "_lblMountText";
            this._lblMountText.Padding = new Padding(5, 0, 0, 0);
            this._lblMountText.Size = new Size(198, 21);
            this._lblMountText.TabIndex = 0;
            this._lblMountText.Text = "フォルダ";
            this._lblMountText.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // _spcHorizontal
            // 
            this._spcHorizontal.Dock = DockStyle.Fill;
            this._spcHorizontal.FixedPanel = FixedPanel.Panel2;
            this._spcHorizontal.Location = new Point(0, 0);
            this._spcHorizontal.Name = "_spcHorizontal";
            this._spcHorizontal.Orientation = Orientation.Horizontal;
            this._spcHorizontal.Panel1.Controls.Add(this._pnlFileContainer);
            this._spcHorizontal.Panel2.Controls.Add(this._pnlDetailContainer);
            this._spcHorizontal.Size = new Size(389, 391);
            this._spcHorizontal.SplitterDistance = 210;
            this._spcHorizontal.SplitterWidth = 3;
            this._spcHorizontal.TabIndex = 0;
            this._spcHorizontal.Text = "splitContainer1";
            // 
            // _pnlFileContainer
            // 
            this._pnlFileContainer.BackColor = Color.FromArgb(172, 168, 153);
            this._pnlFileContainer.Controls.Add(this._flvFile);
            this._pnlFileContainer.Dock = DockStyle.Fill;
            this._pnlFileContainer.Location = new Point(0, 0);
            this._pnlFileContainer.Name = "_pnlFileContainer";
            this._pnlFileContainer.Size = new Size(389, 210);
            this._pnlFileContainer.TabIndex = 0;
            // 
            // _flvFile
            // 
            this._flvFile.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this._flvFile.Location = new Point(1, 1);
            this._flvFile.Name = "_flvFile";
            this._flvFile.Size = new Size(387, 208);
            this._flvFile.TabIndex = 0;
            // 
            // _pnlDetailContainer
            // 
            this._pnlDetailContainer.Controls.Add(this._pnlDetail);
            this._pnlDetailContainer.Controls.Add(this._pnlDetailText);
            this._pnlDetailContainer.Dock = DockStyle.Fill;
            this._pnlDetailContainer.Location = new Point(0, 0);
            this._pnlDetailContainer.Name = "_pnlDetailContainer";
            this._pnlDetailContainer.Size = new Size(389, 178);
            this._pnlDetailContainer.TabIndex = 0;
            // 
            // _pnlDetail
            // 
            this._pnlDetail.BackColor = Color.FromArgb(172, 168, 153);
            this._pnlDetail.Controls.Add(this._dlvDetail);
            this._pnlDetail.Dock = DockStyle.Fill;
            this._pnlDetail.Location = new Point(0, 20);
            this._pnlDetail.Name = "_pnlDetail";
            this._pnlDetail.Size = new Size(389, 158);
            this._pnlDetail.TabIndex = 1;
            // 
            // _dlvDetail
            // 
            this._dlvDetail.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this._dlvDetail.Location = new Point(1, 1);
            this._dlvDetail.Name = "_dlvDetail";
            this._dlvDetail.Size = new Size(387, 156);
            this._dlvDetail.TabIndex = 0;
            // 
            // _pnlDetailText
            // 
            this._pnlDetailText.BackColor = Color.FromArgb(172, 168, 153);
            this._pnlDetailText.Controls.Add(this._lblDetailText);
            this._pnlDetailText.Dock = DockStyle.Top;
            this._pnlDetailText.Location = new Point(0, 0);
            this._pnlDetailText.Name = "_pnlDetailText";
            this._pnlDetailText.Size = new Size(389, 20);
            this._pnlDetailText.TabIndex = 0;
            // 
            // _lblDetailText
            // 
            this._lblDetailText.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this._lblDetailText.BackColor = SystemColors.Control;
            this._lblDetailText.Location = new Point(1, 1);
            this._lblDetailText.Name = "_lblDetailText";
            this._lblDetailText.Padding = new Padding(5, 0, 0, 0);
            this._lblDetailText.Size = new Size(387, 19);
            this._lblDetailText.TabIndex = 0;
            this._lblDetailText.Text = "詳細情報";
            this._lblDetailText.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // CnFolderView
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this._pnlContainer);
            this.Name = "CnFolderView";
            this.Size = new Size(592, 391);
            this.Load += new EventHandler(this.CnFolder_Load);
            this._pnlContainer.ResumeLayout(false);
            this._spcVertical.Panel1.ResumeLayout(false);
            this._spcVertical.Panel2.ResumeLayout(false);
            this._spcVertical.ResumeLayout(false);
            this._pnlMountContainer.ResumeLayout(false);
            this._pnlMount.ResumeLayout(false);
            this._pnlMountText.ResumeLayout(false);
            this._spcHorizontal.Panel1.ResumeLayout(false);
            this._spcHorizontal.Panel2.ResumeLayout(false);
            this._spcHorizontal.ResumeLayout(false);
            this._pnlFileContainer.ResumeLayout(false);
            this._pnlDetailContainer.ResumeLayout(false);
            this._pnlDetail.ResumeLayout(false);
            this._pnlDetailText.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// On an explicit Dispose, subscribers and the handlers on the child views are dropped so
        /// they no longer call back into this control.
        /// </summary>
        protected override void DisposeCore(Boolean disposing)
        {
            if (disposing)
            {
                TerminateInstance();
            }
            base.DisposeCore(disposing);
        }

        /// <summary>
        /// Custom accessors keep the delegate in a private field; removing a null handler, or
        /// removing from an empty list, is ignored.
        /// </summary>
        public event GeneralHandler<IdMountEventArgs> MountSelectionChangedEvent
        {
            add
            {
                GeneralHandler<IdMountEventArgs> vMountSelectionChangedEvent = value;
                _mountSelectionChangedEvent = (GeneralHandler<IdMountEventArgs>)(Delegate.Combine(_mountSelectionChangedEvent, vMountSelectionChangedEvent));
            }
            remove
            {
                GeneralHandler<IdMountEventArgs> vMountSelectionChangedEvent = value;
                // Both the handler and the current list are checked before Delegate.Remove is
                // called, so an unsubscribe with nothing to remove leaves the field as it is.
                if (!CgInstanceUtil.IsNull(vMountSelectionChangedEvent) && !CgInstanceUtil.IsNull(_mountSelectionChangedEvent))
                {
                    _mountSelectionChangedEvent = (GeneralHandler<IdMountEventArgs>)(Delegate.Remove(_mountSelectionChangedEvent, vMountSelectionChangedEvent));
                }
            }
        }

        /// <summary>
        /// Gives outside code direct access to the tree child, which this control also drives from
        /// OnFileUpdated.
        /// </summary>
        public CnMountTreeView MountTreeView
        {
            get { return _mtvMount; }
        }

        /// <summary>
        /// Handlers are attached on Load rather than in the constructor, so child view updates
        /// before the control loads are not relayed.
        /// </summary>
        private void CnFolder_Load(object sender, EventArgs e)
        {
            InitializeUserControl();
        }

        /// <summary>
        /// A new mount selection is first announced to listeners, then the file list is pointed at
        /// the chosen directory and refreshed.
        /// </summary>
        private void OnMountUpdated(Object sender, IdMountEventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            // Listeners are told about the new selection before the file list has moved to it, so
            // they still see the file list's previous directory.
            RaiseMountSelectionChangedEvent(e);
            _flvFile.Directory = e.Directory;
            CgMethodUtil.Invoke(_flvFile.UpdateFile);
        }

        /// <summary>
        /// A file event drives both other views: the mount tree and the detail list each get the
        /// path and action, then refresh.
        /// </summary>
        private void OnFileUpdated(Object sender, CnFileEventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            // The mount tree receives the file event's path through its Directory property.
            _mtvMount.Directory = e.Path;
            _mtvMount.FileAction = e.FileAction;
            CgMethodUtil.Invoke(_mtvMount.UpdateMount);
            _dlvDetail.Path = e.Path;
            _dlvDetail.FileAction = e.FileAction;
            CgMethodUtil.Invoke(_dlvDetail.UpdateDetail);
        }

        /// <summary>
        /// Applies the saved divider position from settings; the file list part has nothing to
        /// apply.
        /// </summary>
        public override void SetConfiguration()
        {
            SetMountTreeViewLocation();
            SetFileListViewLocation();
        }

        /// <summary>
        /// Writes the current divider position back into settings so it is remembered.
        /// </summary>
        public override void GetConfiguration()
        {
            GetMountTreeViewLocation();
            GetFileListViewLocation();
        }

        private void InitializeInstance()
        {
            _mountSelectionChangedEvent = null;
        }

        /// <summary>
        /// The subscribers are cleared and both child handlers are detached, so later updates in
        /// the child views neither reach this control nor are relayed outward.
        /// </summary>
        private void TerminateInstance()
        {
            _mountSelectionChangedEvent = null;
            RemoveMountUpdatedHandler();
            RemoveFileUpdatedHandler();
        }

        /// <summary>
        /// Runs from the Load handler, which is the only caller shown.
        /// </summary>
        private void InitializeUserControl()
        {
            UpdateUserControl(EdUpdateMode.Initialize);
        }

        /// <summary>
        /// Initialize is the only mode, and it only attaches the mount and file update handlers.
        /// </summary>
        private void UpdateUserControl(EdUpdateMode updateMode)
        {
            switch (updateMode)
            {
                // Both child handlers are attached here, so this case is what first links the
                // three views.
                case EdUpdateMode.Initialize:
                    AddMountUpdatedHandler();
                    AddFileUpdatedHandler();
                    break;
            }
        }

        private void SetMountTreeViewLocation()
        {
            IcMountLocationSection vMountLocationSection = CcConfigurationUtil.FolderView.MountLocationSection;
            // SplitterDistance is in pixels from the left; the tree panel is fixed, so this width
            // holds when the window is resized.
            _spcVertical.SplitterDistance = vMountLocationSection.Width;
        }

        private void GetMountTreeViewLocation()
        {
            IcMountLocationSection vMountLocationSection = CcConfigurationUtil.FolderView.MountLocationSection;
            // Stores the splitter's current pixel offset; for example, after the divider is
            // dragged to 250, GetConfiguration saves 250 and a later SetConfiguration puts it back
            // at 250.
            vMountLocationSection.Width = _spcVertical.SplitterDistance;
        }

        private void SetFileListViewLocation()
        {
        }

        private void GetFileListViewLocation()
        {
        }

        private void AddMountUpdatedHandler()
        {
            // Remove below builds a new delegate for the same method and target, which matches
            // this one and so detaches it.
            _mtvMount.UpdatedEvent += new GeneralHandler<IdMountEventArgs>(OnMountUpdated);
        }

        private void RemoveMountUpdatedHandler()
        {
            // Relies on delegate equality (the same method on the same instance), so this detaches
            // the handler added in AddMountUpdatedHandler.
            _mtvMount.UpdatedEvent -= new GeneralHandler<IdMountEventArgs>(OnMountUpdated);
        }

        private void AddFileUpdatedHandler()
        {
            // Links file list changes to OnFileUpdated, which fans each change out to the tree and
            // the detail list.
            _flvFile.UpdatedEvent += new GeneralHandler<CnFileEventArgs>(OnFileUpdated);
        }

        private void RemoveFileUpdatedHandler()
        {
            _flvFile.UpdatedEvent -= new GeneralHandler<CnFileEventArgs>(OnFileUpdated);
        }

        private void RaiseMountSelectionChangedEvent(IdMountEventArgs mountEventArgs)
        {
            // Passes this control as the sender, not the mount tree that raised the original
            // event.
            CgGeneralUtil<IdMountEventArgs>.Invoke(_mountSelectionChangedEvent, this, mountEventArgs);
        }
    }
}
