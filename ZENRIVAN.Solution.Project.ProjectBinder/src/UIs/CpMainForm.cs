/*
 * Hosts the binder application's main window, with a binder palette docked on the left and an MDI
 * area beside it. The Name of each menu and toolbar item doubles as its command key.
 * ExecuteCommandCore maps toolbar keys onto File menu keys, then either forwards them to the
 * palette or runs one of the form's own command methods. UpdateMenuItems and UpdateToolItems read
 * the palette's state to enable items and to rename Save As. Window bounds and palette width move
 * to and from the configuration through SetConfiguration and GetConfiguration. Load registers the
 * MDI tab strip and FormClosed removes it, but closing is cancelled while any child window stays
 * open.
 */
namespace ZENRIVAN.Solution.Project.ProjectBinder.UIs
{
    #region Using Directives

    using System;
    using System.Drawing;
    using System.Windows.Forms;

    using ZENRIVAN.General.ComFramework.Utils;
    using ZENRIVAN.General.WinFramework.Applications.Forms;
    using ZENRIVAN.General.WinFramework.Applications.Strips;
    using ZENRIVAN.General.WinFramework.SubClasses.Systems.Windows.Forms;
    using ZENRIVAN.General.WinFramework.Tools.TabTools;
    using ZENRIVAN.General.WinFramework.Tools.TabTools.MdiTabTools;
    using ZENRIVAN.General.WinFramework.Utils;
    using ZENRIVAN.Solution.Common.Framework.Applications.Forms;
    using ZENRIVAN.Solution.Common.Framework.Configurations;
    using ZENRIVAN.Solution.Common.Framework.Configurations.ProjectBinders;

    #endregion Using Directives

    /// <summary>
    /// メイン ウィンドウのクラスです。
    /// </summary>
    public partial class CpMainForm : CcMdiMainForm
    {
        #region Types

        /// <summary>
        /// 更新モードを表します。
        /// </summary>
        private enum EpUpdateMode
        {
            /// <summary>
            /// 初期化
            /// </summary>
            Initialize,
            /// <summary>
            /// 終了
            /// </summary>
            Terminate,
        }

        /// <summary>
        /// ステータス メッセージを更新するデリゲートです。
        /// </summary>
        /// <param name="message">メッセージ</param>
        private delegate void UpdateStatusMessageHandler(
            string message);

        /// <summary>
        /// ステータス プログレスを更新するデリゲートです。
        /// </summary>
        /// <param name="isVisibled">可視状態か否か</param>
        /// <param name="value">値</param>
        private delegate void UpdateStatusProgressHandler(
            bool isVisibled, int value);

        #endregion Types

        #region Constructor

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public CpMainForm()
            : base()
        {
            // InitializeInstance runs before InitializeComponent, so no designer control exists
            // yet when it runs, and it must not reference any of them.
            InitializeInstance();
            // Creates every control and wires up the Load, FormClosing and FormClosed events and
            // each item's Click event.
            InitializeComponent();
        }

        /// <summary>
        /// デストラクタです。
        /// </summary>
        ~CpMainForm()
        {
            // The finalizer passes false, so only unmanaged cleanup in the base chain runs.
            Dispose(false);
        }

        #endregion Constructor

        #region Destructor

        /// <summary>
        /// アンマネージ リソースを解放し、Dispose メソッドの実装および
        /// 派生クラス名の実装を行います。
        /// </summary>
        protected override void DisposeCore(bool disposing)
        {
            // Other objects are cleaned up only on an explicit Dispose. From the finalizer,
            // disposing is false and they are left alone.
            if (disposing)
            {
                // TerminateInstance has an empty body, so an explicit dispose currently adds
                // nothing of this form's own before the base cleanup.
                TerminateInstance();
            }

            // Runs on both paths, so the base chain gets its own cleanup whether the call comes
            // from Dispose or from the finalizer.
            base.DisposeCore(disposing);
        }

        #endregion Destructor

        #region Property

        /// <summary>
        /// フォームのスクリーンの位置を取得します。
        /// </summary>
        /// <value>スクリーンの位置</value>
        public override Point ScreenLocation
        {
            get
            {
                // The client origin in screen coordinates sits inside the frame. Stepping back by
                // the border and the caption gives the outer top-left corner. Example: client
                // origin (108, 131), border 8x8, caption 23 gives (100, 100).
                Point location = PointToScreen(new Point(0, 0));
                // The border size is per side, so it is subtracted once on each axis.
                Size borderSize = CgFormUtil.GetBorderSize(this);

                // The client origin sits exactly one border in from the outer left edge, so a
                // single border width is enough here.
                location.X -= borderSize.Width;
                // Only the top edge has a caption, so the caption height is subtracted from Y
                // alone.
                location.Y -= borderSize.Height + SystemInformation.CaptionHeight;

                // This is the outer top-left corner of the window in screen coordinates, not the
                // client origin.
                return location;
            }
        }

        /// <summary>
        /// コンテンツ表示エリアを取得します。
        /// </summary>
        /// <value>エリア</value>
        public override Rectangle MdiClientRectangle
        {
            get
            {
                // The same border size is taken off both the width and the height below, so a
                // thicker frame shrinks the MDI area on both axes.
                Size borderSize = CgFormUtil.GetBorderSize(this);

                // The full client width is the starting point because it still includes the
                // palette and the splitter, which are taken off next.
                int formWidth = base.ClientRectangle.Width;
                // The user can drag the splitter to change this width, and the MDI width shrinks
                // or grows with it on the next read.
                int paletteWidth = _pnlPalette.Width;
                // The splitter is 3 pixels wide in the designer.
                int splitterWidth = _splPalette.Width;
                int borderWidth = borderSize.Width;

                // The MDI area is what is left of the client width after the left palette, the
                // splitter and one border. With the designer sizes (792 client, 200 palette, 3
                // splitter) and a border of 2, that is 792 - 205 = 587.
                int mdiClientWidth = formWidth -
                    (paletteWidth + splitterWidth + borderWidth);

                // The palette is docked to the left and fills the height between the toolbar and
                // the status bar, so its height is used as the available height instead of the
                // form's.
                int formHeight = _pnlPalette.Height;
                // The container holds the tab panel, and its height is the tab strip's full
                // height.
                int tabHeight = _pnlMdiTabContainer.Height;
                // The underline label is 1 pixel high. Its bottom edge is also where
                // MdiClientScreenLocation places the MDI area.
                int bottomHeight = _lblMdiTabBottom.Height;
                int borderHeight = borderSize.Height;

                // The tab strip and the one-pixel line below it sit above the MDI area. With the
                // designer sizes (492 palette, 19 tab strip, 1 line) and a border of 2, that is
                // 492 - 22 = 470.
                int mdiClientHeight = formHeight -
                    (tabHeight + bottomHeight + borderHeight);

                // The rectangle carries only a size at (0, 0). Its screen position comes
                // separately from MdiClientScreenLocation.
                return new Rectangle(0, 0, mdiClientWidth, mdiClientHeight);
            }
        }


        /// <summary>
        /// コンテンツ表示エリアのスクリーンの位置を取得します。
        /// </summary>
        /// <value>スクリーンの位置</value>
        public override Point MdiClientScreenLocation
        {
            get
            {
                // The MDI area starts right of the splitter and just below the tab underline. In
                // the designer layout that is client point (203, 71).
                int x = _splPalette.Right;
                int y = _lblMdiTabBottom.Bottom;

                // PointToScreen adds the client origin's screen offset. With the client origin at
                // (108, 131), the designer point (203, 71) becomes (311, 202).
                return PointToScreen(new Point(x, y));
            }
        }

        /// <summary>
        /// パレットを取得します。
        /// </summary>
        /// <value>パレット</value>
        private Palettes.CpBinderPalette BinderPalette
        {
            get
            {
                // The palette control is the binder palette itself. Most File commands are
                // forwarded to it.
                return _pltPalette;
            }
        }

        #endregion Property

        #region Event Handler

        /// <summary>
        /// フォームがロードされるときに発生するイベントです。
        /// </summary>
        private void CpMainForm_Load(
            object sender, EventArgs e)
        {
            // Load is the point where the strip style is set and the MDI tab is registered,
            // through UpdateForm.
            InitializeForm();
        }

        /// <summary>
        /// フォームがクローズされるときに発生するイベントです。
        /// </summary>
        private void CpMainForm_FormClosing(
            object sender, FormClosingEventArgs e)
        {
            // Closing every child first lets each one refuse (for example, to keep unsaved work).
            // If any child is still open afterwards, the main window's close is cancelled so those
            // children are not torn down with it.
            ExecuteCloseAllCommand();

            // The count comes from the global form manager after the close attempt, so a child
            // that refused to close keeps it above zero.
            if (CgFormManager.Global.MdiChildForms.Count > 0)
            {
                // A cancelled close never raises FormClosed, so the MDI tab stays registered and
                // the window remains usable.
                e.Cancel = true;
            }
            else
            {
                // This is reached only once no child window is left, so the palette gets the
                // closing command just once, and only when the close will go ahead.
                ExecuteCommand("MDI_MAIN_COMMAND_FORM_CLOSING");
            }
        }

        /// <summary>
        /// フォームがクローズされた後に発生するイベントです。
        /// </summary>
        private void CpMainForm_FormClosed(
            object sender, FormClosedEventArgs e)
        {
            // FormClosed only fires when FormClosing was not cancelled, so by this point the tab
            // can be removed.
            TerminateForm();
        }

        /// <summary>
        /// メニューの項目がクリックされた時に発生するイベントです。
        /// </summary>
        private void _msMenuItem_Click(object sender, EventArgs e)
        {
            // The item's Name is the command key. This handler is only wired to ToolStripItems, so
            // the cast is not expected to yield null.
            ToolStripItem item = sender as ToolStripItem;
            ExecuteCommand(item.Name);
        }

        /// <summary>
        /// ツールの項目がクリックされた時に発生するイベントです。
        /// </summary>
        private void _tsToolItem_Click(object sender, EventArgs e)
        {
            // Same as the menu handler. Shared names are mapped in ExecuteCommandCore.
            ToolStripItem item = sender as ToolStripItem;
            ExecuteCommand(item.Name);
        }

        #endregion Event Handler

        #region IMdiStripContainer メンバ

        /// <summary>
        /// ストリップを結合を解除します。
        /// </summary>
        public override void UnMergeStrip()
        {
            // The strip manager is a single global instance shared with the rest of the
            // application.
            IgStripManager manager = CgStripManager.Global;

            // Both the main menu and the standard toolbar are unmerged, undoing any strips merged
            // in from MDI children.
            manager.Unmerge(_msMain);
            manager.Unmerge(_tsStandard);
        }

        #endregion IMdiStripContainer メンバ

        #region IStatusContainer メンバ

        /// <summary>
        /// ステータス メッセージを設定します。
        /// </summary>
        /// <param name="message">メッセージ</param>
        public override void UpdateStatusMessage(string message)
        {
            // Status updates may come from worker threads. Invoke runs the setter on the UI thread
            // and blocks the caller until it has finished.
            if (InvokeRequired)
            {
                UpdateStatusMessageHandler handler =
                    new UpdateStatusMessageHandler(SetStatusMessageText);

                // The array order has to match the delegate's parameter list, because Invoke
                // passes the arguments by position.
                object[] args = 
                {
                    message
                };

                // Invoke waits for the setter to finish, so the calling thread must not hold
                // anything the UI thread is waiting on.
                Invoke(handler, args);
            }
            else
            {
                // Already on the UI thread, so the label is set directly with no marshalling.
                SetStatusMessageText(message);
            }
        }

        /// <summary>
        /// ステータス プログレスを設定します。
        /// </summary>
        /// <param name="isVisibled">可視状態か否か</param>
        /// <param name="value">値</param>
        public override void UpdateStatusProgress(bool isVisibled, int value)
        {
            // The same marshalling as the message update. The caller waits until the progress bar
            // has been changed on the UI thread.
            if (InvokeRequired)
            {
                UpdateStatusProgressHandler handler =
                    new UpdateStatusProgressHandler(SetStatusProgressValue);

                // The order, visibility and then value, matches SetStatusProgressValue's
                // parameters, which Invoke fills by position.
                object[] args = 
                {
                    isVisibled,
                    value
                };

                // This blocks the calling thread until the progress bar has been updated on the UI
                // thread.
                Invoke(handler, args);
            }
            else
            {
                SetStatusProgressValue(isVisibled, value);
            }
        }

        #endregion IStatusContainer メンバ

        #region Method Overrides

        /// <summary>
        /// コマンドを実行します。
        /// </summary>
        /// <param name="key">キー</param>
        /// <returns>実行結果</returns>
        protected override EgActions ExecuteCommandCore(string key)
        {
            // Commands handled here by forwarding to the palette, and unknown keys, all return
            // this initial value.
            EgActions result = EgActions.None;

            // The key is the Name of the clicked item, so renaming a menu or toolbar item in the
            // designer silently sends it to the default case.
            switch (key)
            {
            case "_tsmiFileNewBinder":
            // Toolbar keys are mapped onto the matching File menu key, so the palette only has to
            // recognise the menu names.
            case "_tsbStandardNewBinder":

                // The palette gets the menu key even when the click came from the toolbar button.
                BinderPalette.ExecuteCommand("_tsmiFileNewBinder");

                break;

            case "_tsmiFileOpenBinder":
            // The toolbar button's key falls through into the menu case above it.
            case "_tsbStandardOpenBinder":

                BinderPalette.ExecuteCommand("_tsmiFileOpenBinder");

                break;

            case "_tsmiFileAddNewProject":
            // This is the toolbar drop-down's entry, wired to _tsToolItem_Click, and it is mapped
            // onto the File menu key.
            case "_tsmiStandardAddNewProject":

                BinderPalette.ExecuteCommand("_tsmiFileAddNewProject");

                break;

            case "_tsmiFileAddExistingProject":
            case "_tsmiStandardAddExistingProject":

                BinderPalette.ExecuteCommand("_tsmiFileAddExistingProject");

                break;

            // Removing a project has no toolbar twin, so the key already is the menu name and is
            // passed on unchanged.
            case "_tsmiFileRemoveProject":

                BinderPalette.ExecuteCommand(key);

                break;

            // The index-item key from the menu and the one from the toolbar drop-down both reach
            // the palette as the menu key.
            case "_tsmiFileAddIndexItem":
            case "_tsmiStandardAddIndexItem":

                BinderPalette.ExecuteCommand("_tsmiFileAddIndexItem");

                break;

            case "_tsmiFileAddExternalFileItem":
            case "_tsmiStandardAddExternalFileItem":

                BinderPalette.ExecuteCommand("_tsmiFileAddExternalFileItem");

                break;

            // The new Gantt chart entries sit two levels deep in both the menu and the drop-down,
            // and they are unified here.
            case "_tsmiFileAddNewGanttChart":
            case "_tsmiStandardAddNewGanttChart":

                BinderPalette.ExecuteCommand("_tsmiFileAddNewGanttChart");

                break;

            case "_tsmiFileAddExistingGanttChart":
            case "_tsmiStandardAddExistingGanttChart":

                BinderPalette.ExecuteCommand("_tsmiFileAddExistingGanttChart");

                break;

            // Like project removal, removing an item exists only in the menu, so the key is
            // forwarded as it is.
            case "_tsmiFileRemoveItem":

                BinderPalette.ExecuteCommand(key);

                break;

            case "_tsmiFileCloseBinder":

                BinderPalette.ExecuteCommand(key);

                break;

            // Save As is enabled only when the palette reports a savable selection, so the palette
            // receives this key only in that state.
            case "_tsmiFileSaveAs":
                BinderPalette.ExecuteCommand(key);
                break;

            case "_tsmiFileSaveAll":
            case "_tsbStandardSaveAll":

                // Save All is one of the form's own command methods. Its result, unlike the
                // palette-forwarded cases, becomes the return value.
                result = ExecuteSaveAllCommand();

                break;

            case "_tsmiFileExit":

                // Exit goes through the form's own command method, not the palette, and its result
                // is returned.
                result = ExecuteExitCommand();

                break;

            case "_tsmiProjectProperty":
                // This is enabled only when IsSelectedValidProjectNode is true, as set in
                // UpdateProjectMenuItems.
                BinderPalette.ExecuteCommand("_tsmiProjectProperty");
                break;

            case "_tsmiToolOption":
                // The options command is one of the form's own command methods, and its result is
                // returned.
                result = ExecuteOptionCommand();
                break;

            case "_tsmiViewToolBar":
                // The toolbar toggle always returns None.
                result = ExecuteToolBarCommand();
                break;

            case "_tsmiViewStatusBar":
                result = ExecuteStatusBarCommand();
                break;

            case "_tsmiViewFolderView":
                // The folder view is opened through the global command manager, identified by a
                // provider type and a command type with this form as the source. Its result is not
                // captured, so this case returns None.
                ZENRIVAN.General.WinFramework.Applications.Commands.CgCommandManager.Global.Execute(new ZENRIVAN.General.WinFramework.Applications.Commands.CgCommandRequest(this, typeof(ZENRIVAN.Solution.Plugin.Personal.FolderView.Applications.Commands.CnFolderViewCommandProvider), typeof(ZENRIVAN.Solution.Plugin.Personal.FolderView.Applications.Commands.ShowFolderViewFormCommands.CnShowFolderViewFormCommand), false));
                break;

            case "_tsmiWindowCascade":
                // The three tiling commands are enabled only while an MDI child is active, as set
                // in UpdateWindowMenuItems.
                result = ExecuteCascadeCommand();
                break;

            case "_tsmiWindowHorizontal":
                result = ExecuteHorizontalCommand();
                break;

            case "_tsmiWindowVertical":
                result = ExecuteVerticalCommand();
                break;

            case "_tsmiWindowCloseAll":
                // The same command runs from FormClosing before the remaining children are
                // counted.
                result = ExecuteCloseAllCommand();
                break;

            case "_tsmiHelpHomePage":
                result = ExecuteHomePageCommand();
                break;

            case "_tsmiHelpLicense":
                result = ExecuteLicenseCommand();
                break;

            case "_tsmiHelpVersion":
                result = ExecuteVersionCommand();
                break;

            case "MDI_MAIN_COMMAND_FORM_CLOSING":
                // This key belongs to no menu or toolbar item. Only FormClosing sends it, and the
                // palette receives it unchanged.
                BinderPalette.ExecuteCommand(key);
                break;

            default:
                // Clickable items such as Save, Print, the Edit commands and their toolbar buttons
                // have no case, so a click on them ends up here.
                const string M_METHOD = "ExecuteCommandCore()";
                // Keys without a case are only logged. No exception is raised and the result stays
                // None.
                CgDebugUtil.WriteUnhandledCase(this, M_METHOD, key);
                break;
            }

            return result;
        }

        /// <summary>
        /// コンフィグレーションに設定します。
        /// </summary>
        protected override void SetConfiguration()
        {
            // Restore and save are kept symmetric: window bounds first, then the palette width.
            SetFormLocation();
            // The palette width is restored after the window bounds.
            SetToolBoxLocation();
        }

        /// <summary>
        /// コンフィグレーションから取得します。
        /// </summary>
        protected override void GetConfiguration()
        {
            // Writes the current state back into the same two sections that SetConfiguration
            // reads.
            GetFormLocation();
            GetToolBoxLocation();
        }

        /// <summary>
        /// メニューの項目を更新します。
        /// </summary>
        protected override void UpdateMenuItems()
        {
            // Each update reads live palette or MDI state, so the three calls do not depend on
            // each other's order.
            UpdateFileMenuItems();
            UpdateProjectMenuItems();
            UpdateWindowMenuItems();
        }

        /// <summary>
        /// ツールの項目を更新します。
        /// </summary>
        protected override void UpdateToolItems()
        {
            // The toolbar drop-downs are updated from the same palette flags as the File menu.
            UpdateStandardToolItems();
        }

        #endregion Method Overrides

        #region Method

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
            // Load is the only caller, so the strip and the tab are set up once for each window.
            UpdateForm(EpUpdateMode.Initialize);
        }

        /// <summary>
        /// フォームを終了します。
        /// </summary>
        private void TerminateForm()
        {
            // FormClosed is the only caller, which pairs the removal with the single addition made
            // on Load.
            UpdateForm(EpUpdateMode.Terminate);
        }

        /// <summary>
        /// フォームを更新します。
        /// </summary>
        /// <param name="updateMode">更新モード</param>
        private void UpdateForm(EpUpdateMode updateMode)
        {
            switch (updateMode)
            {
            // Initialize sets the strip style first and then registers the tab.
            case EpUpdateMode.Initialize:

                // The tab for MDI children is registered under a fixed key on load, and that same
                // key removes it after the form closes.
                SetStrip();
                // The tab is hosted in _pnlMdiTab, which has to exist already, so this must run
                // after InitializeComponent.
                AddMdiTab();

                break;

            case EpUpdateMode.Terminate:

                // Removal runs in FormClosed, after FormClosing has confirmed that no child window
                // remains.
                RemoveMdiTab();

                break;
            }
        }

        /// <summary>
        /// フォームの位置を設定します。
        /// </summary>
        private void SetFormLocation()
        {
            // The designer sets StartPosition to Manual, so the stored Left and Top are not
            // overridden when the window is first shown.
            IcFormLocationSection location =
                CcConfigurationUtil.ProjectBinder.FormLocationSection;

            // The bounds are set before WindowState, so a window that is restored maximized has
            // the stored normal bounds to return to.
            Left = location.Left;
            Top = location.Top;
            Width = location.Width;
            Height = location.Height;
            WindowState = location.State;
        }

        /// <summary>
        /// フォームの位置を取得します。
        /// </summary>
        private void GetFormLocation()
        {
            // This writes into the same section object that SetFormLocation reads, so the values
            // round-trip between sessions.
            IcFormLocationSection location =
                CcConfigurationUtil.ProjectBinder.FormLocationSection;

            // A minimized window reports a position and size that are useless to restore. In that
            // case a fixed 800x600 at (0, 0) in Normal state is stored instead, so the next start
            // opens a usable window.
            bool isMinimized = CgFormUtil.IsMinimized(this);
            int value = 0;

            value = isMinimized ? 0 : Left;
            location.Left = value;
            value = isMinimized ? 0 : Top;
            location.Top = value;
            value = isMinimized ? 800 : Width;
            location.Width = value;
            value = isMinimized ? 600 : Height;
            location.Height = value;
            // A maximized state is stored as it is, so SetFormLocation reopens the window
            // maximized.
            location.State = isMinimized ? FormWindowState.Normal : WindowState;
        }

        /// <summary>
        /// ツールボックスの位置を設定します。
        /// </summary>
        private void SetToolBoxLocation()
        {
            // The palette panel docks left, so setting its width moves the splitter and the MDI
            // area with it.
            IcPaletteLocationSection location =
                CcConfigurationUtil.ProjectBinder.PaletteLocationSection;

            // Only the width is kept. The palette's height follows from its left docking.
            _pnlPalette.Width = location.Width;
        }

        /// <summary>
        /// ツールボックスの位置を取得します。
        /// </summary>
        private void GetToolBoxLocation()
        {
            IcPaletteLocationSection location =
                CcConfigurationUtil.ProjectBinder.PaletteLocationSection;

            // The splitter's MinSize of 125 keeps the dragged width at or above 125, so the stored
            // value stays within that limit as long as the user only changes it by dragging.
            location.Width = _pnlPalette.Width;
        }

        /// <summary>
        /// ストリップを設定します。
        /// </summary>
        private void SetStrip()
        {
            // The strip manager is global, so this setting also covers strips outside this form.
            IgStripManager manager = CgStripManager.Global;

            // Visual style is switched on in the global strip manager at load, before any menu or
            // toolbar state is updated.
            manager.IsEnabledVisualStyle = true;
        }

        /// <summary>
        /// ファイル メニューの項目を更新します。
        /// </summary>
        private void UpdateFileMenuItems()
        {
            // A single global manager sets the enabled state and the text of every item.
            IgStripManager mnu = CgStripManager.Global;
            bool is_enable = false;

            // These two start empty and always get values below before they are used.
            string item_name = "";
            string menu_text = "";

            // Parent menu items are enabled together with their sub-items. Otherwise a disabled
            // parent would hide enabled children.
            is_enable = BinderPalette.CanAddProjectNode;
            // The parent drop-down shares its children's flag, so it opens exactly when they can
            // be used.
            mnu.SetItemEnabled(_tsmiFileAddProject, is_enable);
            mnu.SetItemEnabled(_tsmiFileAddNewProject, is_enable);
            mnu.SetItemEnabled(_tsmiFileAddExistingProject, is_enable);

            is_enable = BinderPalette.CanRemoveSelectedProjectNode;
            mnu.SetItemEnabled(_tsmiFileRemoveProject, is_enable);

            // CanAddItemNode also drives the nested parents of the Gantt chart entries, which are
            // two levels down.
            is_enable = BinderPalette.CanAddItemNode;
            mnu.SetItemEnabled(_tsmiFileAddItem, is_enable);
            mnu.SetItemEnabled(_tsmiFileAddIndexItem, is_enable);
            mnu.SetItemEnabled(_tsmiFileAddExternalFileItem, is_enable);
            mnu.SetItemEnabled(_tsmiFileAddNewInternalItem, is_enable);
            mnu.SetItemEnabled(_tsmiFileAddNewGanttChart, is_enable);
            mnu.SetItemEnabled(_tsmiFileAddExistingInternalItem, is_enable);
            mnu.SetItemEnabled(_tsmiFileAddExistingGanttChart, is_enable);

            // Removal depends on the selected item node, and adding depends on where an item may
            // be added, so the two flags can differ.
            is_enable = BinderPalette.CanRemoveSelectedItemNode;
            mnu.SetItemEnabled(_tsmiFileRemoveItem, is_enable);

            // Closing needs only a binder node to exist, whatever is selected.
            is_enable = BinderPalette.IsExistsBinderNode;
            mnu.SetItemEnabled(_tsmiFileCloseBinder, is_enable);

            is_enable = BinderPalette.CanSaveAsSelectedNode;

            // With nothing savable selected, the placeholder keeps the designer's wording, and the
            // item is disabled as well.
            item_name = "選択";
            if (is_enable)
            {
                // With a selected document named "Schedule", the menu reads "名前を付けて 'Schedule'
                // を保存(&A)...".
                item_name = BinderPalette.SelectedDocumentBaseName;
            }

            // The item is enabled and renamed in the same pass, so its text and state always
            // match.
            mnu.SetItemEnabled(_tsmiFileSaveAs, is_enable);
            // The menu text is rebuilt on every update, so it always names the current selection.
            menu_text = string.Format("名前を付けて '{0}' を保存(&A)...", item_name);
            mnu.SetItemText(_tsmiFileSaveAs, menu_text);
        }

        /// <summary>
        /// プロジェクト メニューの項目を更新します。
        /// </summary>
        private void UpdateProjectMenuItems()
        {
            IgStripManager mnu = CgStripManager.Global;
            bool is_enable = false;

            // Properties need a selected and valid project node, which is stricter than only
            // having a selection.
            is_enable = BinderPalette.IsSelectedValidProjectNode;
            mnu.SetItemEnabled(_tsmiProjectProperty, is_enable);
        }

        /// <summary>
        /// ウィンドウ メニューの項目を更新します。
        /// </summary>
        private void UpdateWindowMenuItems()
        {
            IgStripManager mnu = CgStripManager.Global;
            bool is_enable = false;

            // The window commands and the trailing separator are shown only while an MDI child
            // exists. The separator divides the fixed commands from the child window list the menu
            // strip appends, since _tsmiWindow is the MdiWindowListItem.
            is_enable = IsMdiActiveChildAlived;
            mnu.SetItemEnabled(_tsmiWindowCascade, is_enable);
            mnu.SetItemEnabled(_tsmiWindowHorizontal, is_enable);
            mnu.SetItemEnabled(_tsmiWindowVertical, is_enable);
            // Close All follows the same flag as the tiling commands.
            mnu.SetItemEnabled(_tsmiWindowCloseAll, is_enable);
            mnu.SetItemVisibled(_tssWindowSeparator2, is_enable);
        }

        /// <summary>
        /// 標準のツールの項目を更新します。
        /// </summary>
        private void UpdateStandardToolItems()
        {
            // The toolbar has no counterparts for Remove, Close Binder or Save As, so only the two
            // add drop-downs are updated here.
            IgStripManager tsb = CgStripManager.Global;
            bool is_enable = false;

            // This mirrors the File menu rules, so the toolbar drop-downs and the menu stay in
            // step.
            is_enable = BinderPalette.CanAddProjectNode;
            // Each drop-down button is updated together with its entries, the same as the File
            // menu parents.
            tsb.SetItemEnabled(_tsddbStandardAddProject, is_enable);
            tsb.SetItemEnabled(_tsmiStandardAddNewProject, is_enable);
            tsb.SetItemEnabled(_tsmiStandardAddExistingProject, is_enable);

            is_enable = BinderPalette.CanAddItemNode;
            tsb.SetItemEnabled(_tsddbStandardAddItem, is_enable);
            tsb.SetItemEnabled(_tsmiStandardAddIndexItem, is_enable);
            tsb.SetItemEnabled(_tsmiStandardAddExternalFileItem, is_enable);
            tsb.SetItemEnabled(_tsmiStandardAddNewInternalItem, is_enable);
            tsb.SetItemEnabled(_tsmiStandardAddNewGanttChart, is_enable);
            tsb.SetItemEnabled(_tsmiStandardAddExistingInternalItem, is_enable);
            tsb.SetItemEnabled(_tsmiStandardAddExistingGanttChart, is_enable);
        }

        /// <summary>
        /// ステータス メッセージを設定します。
        /// </summary>
        /// <param name="message">メッセージ</param>
        private void SetStatusMessageText(string message)
        {
            // A copy is taken so the fallback can replace it without touching the argument.
            string set_message = message;

            // An empty message falls back to the same default text the designer gives the label,
            // so the status bar never shows blank.
            if (CgStringUtil.IsNE(set_message))
            {
                set_message = "コマンド";
            }

            // _tsslMessage is set to Spring, so it takes up all the width the other status items
            // leave free.
            _tsslMessage.Text = set_message;

            // Refresh repaints the strip at once, so the message is visible even while the UI
            // thread is busy with a long command.
            _ssMain.Refresh();
        }

        /// <summary>
        /// ステータス プログレスを設定します。
        /// </summary>
        /// <param name="isVisibled">可視状態か否か</param>
        /// <param name="value">値</param>
        private void SetStatusProgressValue(bool isVisibled, int value)
        {
            // Visibility is set before the value, so a hidden bar still stores the value it was
            // given.
            _tspbProgress.Visible = isVisibled;
            // WinForms throws if value lies outside the bar's Minimum..Maximum. The designer keeps
            // the default range, 0 to 100.
            _tspbProgress.Value = value;
        }

        /// <summary>
        /// MDI タブを追加します。
        /// </summary>
        private void AddMdiTab()
        {
            // The tab manager is global and keyed by string, so this form's tab lives alongside
            // any others the manager holds.
            IgTabManager manager = CgTabManager.Global;

            // A new builder is created for every registration. Load happens once per window, so
            // there is one builder per form.
            CgMdiTabBuilder tabBuilder = new CgMdiTabBuilder();

            // _pnlMdiTab sits 1 pixel inside a container with a darker back color (589x19
            // container, 587x18 panel at (1, 1)), which leaves a 1-pixel frame on the left, right
            // and top.
            manager.AddTab(_pnlMdiTab, "TAB_KEY_MDI", tabBuilder);
        }

        /// <summary>
        /// MDI タブを削除します。
        /// </summary>
        private void RemoveMdiTab()
        {
            IgTabManager manager = CgTabManager.Global;

            // The key must stay identical to the one in AddMdiTab, or the registration is left
            // behind.
            manager.RemoveTab("TAB_KEY_MDI");
        }

        /// <summary>
        /// ツール バーのコマンド実行を実行します。
        /// </summary>
        private EgActions ExecuteToolBarCommand()
        {
            // The new state is derived from the check mark. The designer starts it Checked with
            // the bar visible, so the check and the visibility must be kept in step.
            bool isVisibled = _tsmiViewToolBar.Checked;

            // The check mark is flipped first, and the bar then follows the same new value.
            _tsmiViewToolBar.Checked = !isVisibled;
            // The toolbar is hosted in the top ToolStripPanel, so only the bar itself is hidden,
            // not the panel.
            _tsStandard.Visible = !isVisibled;

            // Toggling never fails, so None is returned unconditionally.
            return EgActions.None;
        }

        /// <summary>
        /// ステータス バーのコマンド実行を実行します。
        /// </summary>
        private EgActions ExecuteStatusBarCommand()
        {
            // Same toggle as the toolbar. The check mark is the source of truth for the status
            // bar's visibility.
            bool isVisibled = _tsmiViewStatusBar.Checked;

            _tsmiViewStatusBar.Checked = !isVisibled;
            // The palette docks left between the strips, so hiding the status bar lets it grow
            // taller, and MdiClientRectangle follows because it reads the palette height.
            _ssMain.Visible = !isVisibled;

            return EgActions.None;
        }

        #endregion Method

        #region Designer

        /// <summary>
        /// リソースをクリーンアップする場合は true、クリーンアップしない場合は false を返します。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so it stays null and only the base
            // call runs here.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CpMainForm));
            this._msMain = new System.Windows.Forms.MenuStrip();
            this._tsmiFile = new System.Windows.Forms.ToolStripMenuItem();
            this._tsmiFileNewBinder = new System.Windows.Forms.ToolStripMenuItem();
            this._tsmiFileOpenBinder = new System.Windows.Forms.ToolStripMenuItem();
            this._tssFileSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this._tsmiFileAddProject = new System.Windows.Forms.ToolStripMenuItem();
            this._tsmiFileAddNewProject = new System.Windows.Forms.ToolStripMenuItem();
            this._tsmiFileAddExistingProject = new System.Windows.Forms.ToolStripMenuItem();
            this._tsmiFileRemoveProject = new System.Windows.Forms.ToolStripMenuItem();
            this._tssFileSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this._tsmiFileAddItem = new System.Windows.Forms.ToolStripMenuItem();
            this._tsmiFileAddIndexItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this._tsmiFileAddExternalFileItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this._tsmiFileAddNewInternalItem = new System.Windows.Forms.ToolStripMenuItem();
            this._tsmiFileAddNewGanttChart = new System.Windows.Forms.ToolStripMenuItem();
            this._tsmiFileAddExistingInternalItem = new System.Windows.Forms.ToolStripMenuItem();
            this._tsmiFileAddExistingGanttChart = new System.Windows.Forms.ToolStripMenuItem();
            this._tsmiFileRemoveItem = new System.Windows.Forms.ToolStripMenuItem();
            this._tssFileSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this._tsmiFileClose = new System.Windows.Forms.ToolStripMenuItem();
            this._tsmiFileCloseBinder = new System.Windows.Forms.ToolStripMenuItem();
            this._tssFileSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this._tsmiFileSave = new System.Windows.Forms.ToolStripMenuItem();
            this._tsmiFileSaveAs = new System.Windows.Forms.ToolStripMenuItem();
            this._tsmiFileSaveAll = new System.Windows.Forms.ToolStripMenuItem();
            this._tssFileSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this._tsmiFilePageSetting = new System.Windows.Forms.ToolStripMenuItem();
            this._tsmiFilePreview = new System.Windows.Forms.ToolStripMenuItem();
            this._tsmiFilePrint = new System.Windows.Forms.ToolStripMenuItem();
            this._tssFileSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this._tsmiFileExit = new System.Windows.Forms.ToolStripMenuItem();
            this._tsmiEdit = new System.Windows.Forms.ToolStripMenuItem();
            this._tsmiEditUndo = new System.Windows.Forms.ToolStripMenuItem();
            this._tsmiEditRedo = new System.Windows.Forms.ToolStripMenuItem();
            this._tssSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this._tsmiEditCut = new System.Windows.Forms.ToolStripMenuItem();
            this._tsmiEditCopy = new System.Windows.Forms.ToolStripMenuItem();
            this._tsmiEditPaste = new System.Windows.Forms.ToolStripMenuItem();
            this._tsmiView = new System.Windows.Forms.ToolStripMenuItem();
            this._tsmiViewToolBar = new System.Windows.Forms.ToolStripMenuItem();
            this._tsmiViewStatusBar = new System.Windows.Forms.ToolStripMenuItem();
            this._tsmiViewFolderView = new System.Windows.Forms.ToolStripMenuItem();
            this._tsmiProject = new System.Windows.Forms.ToolStripMenuItem();
            this._tsmiProjectProperty = new System.Windows.Forms.ToolStripMenuItem();
            this._tsmiTool = new System.Windows.Forms.ToolStripMenuItem();
            this._tsmiToolOption = new System.Windows.Forms.ToolStripMenuItem();
            this._tsmiWindow = new System.Windows.Forms.ToolStripMenuItem();
            this._tsmiWindowCascade = new System.Windows.Forms.ToolStripMenuItem();
            this._tsmiWindowHorizontal = new System.Windows.Forms.ToolStripMenuItem();
            this._tsmiWindowVertical = new System.Windows.Forms.ToolStripMenuItem();
            this._tssWindowSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this._tsmiWindowCloseAll = new System.Windows.Forms.ToolStripMenuItem();
            this._tssWindowSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this._tsmiHelp = new System.Windows.Forms.ToolStripMenuItem();
            this._tsmiHelpHomePage = new System.Windows.Forms.ToolStripMenuItem();
            this._tssHelpSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this._tsmiHelpLicense = new System.Windows.Forms.ToolStripMenuItem();
            this._tssHelpSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this._tsmiHelpVersion = new System.Windows.Forms.ToolStripMenuItem();
            this._ssMain = new System.Windows.Forms.StatusStrip();
            this._tsslMessage = new System.Windows.Forms.ToolStripStatusLabel();
            this._tsssDummy1 = new System.Windows.Forms.ToolStripStatusLabel();
            this._tspbProgress = new System.Windows.Forms.ToolStripProgressBar();
            this._tsssDummy2 = new System.Windows.Forms.ToolStripStatusLabel();
            this._tsStandard = new System.Windows.Forms.ToolStrip();
            this._tsbStandardNewBinder = new System.Windows.Forms.ToolStripButton();
            this._tsbStandardOpenBinder = new System.Windows.Forms.ToolStripButton();
            this._tsddbStandardAddProject = new System.Windows.Forms.ToolStripDropDownButton();
            this._tsmiStandardAddNewProject = new System.Windows.Forms.ToolStripMenuItem();
            this._tsmiStandardAddExistingProject = new System.Windows.Forms.ToolStripMenuItem();
            this._tsddbStandardAddItem = new System.Windows.Forms.ToolStripDropDownButton();
            this._tsmiStandardAddIndexItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
            this._tsmiStandardAddExternalFileItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this._tsmiStandardAddNewInternalItem = new System.Windows.Forms.ToolStripMenuItem();
            this._tsmiStandardAddNewGanttChart = new System.Windows.Forms.ToolStripMenuItem();
            this._tsmiStandardAddExistingInternalItem = new System.Windows.Forms.ToolStripMenuItem();
            this._tsmiStandardAddExistingGanttChart = new System.Windows.Forms.ToolStripMenuItem();
            this._tsbStandardSave = new System.Windows.Forms.ToolStripButton();
            this._tsbStandardSaveAll = new System.Windows.Forms.ToolStripButton();
            this._tssStandardSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this._tsbStandardPreview = new System.Windows.Forms.ToolStripButton();
            this._tsbStandardPrint = new System.Windows.Forms.ToolStripButton();
            this._tssStandardSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this._tsbStandardCut = new System.Windows.Forms.ToolStripButton();
            this._tsbStandardCopy = new System.Windows.Forms.ToolStripButton();
            this._tsbStandardPaste = new System.Windows.Forms.ToolStripButton();
            this._tssStandardSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this._tsbStandardUndo = new System.Windows.Forms.ToolStripButton();
            this._tsbStandardRedo = new System.Windows.Forms.ToolStripButton();
            this._tspLeft = new System.Windows.Forms.ToolStripPanel();
            this._tspBottom = new System.Windows.Forms.ToolStripPanel();
            this._tspRight = new System.Windows.Forms.ToolStripPanel();
            this._tspTop = new System.Windows.Forms.ToolStripPanel();
            this._pnlPalette = new System.Windows.Forms.Panel();
            this._pltPalette = new ZENRIVAN.Solution.Project.ProjectBinder.UIs.Palettes.CpBinderPalette();
            this._splPalette = new System.Windows.Forms.Splitter();
            this._pnlMdiTabContainer = new System.Windows.Forms.Panel();
            this._pnlMdiTab = new System.Windows.Forms.Panel();
            this._lblMdiTabBottom = new System.Windows.Forms.Label();
            this._msMain.SuspendLayout();
            this._ssMain.SuspendLayout();
            this._tsStandard.SuspendLayout();
            this._tspTop.SuspendLayout();
            this._pnlPalette.SuspendLayout();
            this._pnlMdiTabContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // _msMain
            // 
            this._msMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._tsmiFile,
            this._tsmiEdit,
            this._tsmiView,
            this._tsmiProject,
            this._tsmiTool,
            this._tsmiWindow,
            this._tsmiHelp});
            this._msMain.Location = new System.Drawing.Point(0, 0);
            this._msMain.MdiWindowListItem = this._tsmiWindow;
            this._msMain.Name = "_msMain";
            this._msMain.Size = new System.Drawing.Size(792, 26);
            this._msMain.TabIndex = 0;
            // 
            // _tsmiFile
            // 
            this._tsmiFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._tsmiFileNewBinder,
            this._tsmiFileOpenBinder,
            this._tssFileSeparator1,
            this._tsmiFileAddProject,
            this._tsmiFileRemoveProject,
            this._tssFileSeparator2,
            this._tsmiFileAddItem,
            this._tsmiFileRemoveItem,
            this._tssFileSeparator3,
            this._tsmiFileClose,
            this._tsmiFileCloseBinder,
            this._tssFileSeparator4,
            this._tsmiFileSave,
            this._tsmiFileSaveAs,
            this._tsmiFileSaveAll,
            this._tssFileSeparator5,
            this._tsmiFilePageSetting,
            this._tsmiFilePreview,
            this._tsmiFilePrint,
            this._tssFileSeparator6,
            this._tsmiFileExit});
            this._tsmiFile.Name = "_tsmiFile";
            this._tsmiFile.Size = new System.Drawing.Size(85, 22);
            this._tsmiFile.Text = "ファイル(&F)";
            // 
            // _tsmiFileNewBinder
            // 
            this._tsmiFileNewBinder.Image = ((System.Drawing.Image)(resources.GetObject("_tsmiFileNewBinder.Image")));
            this._tsmiFileNewBinder.ImageTransparentColor = System.Drawing.Color.Magenta;
            this._tsmiFileNewBinder.Name = "_tsmiFileNewBinder";
            this._tsmiFileNewBinder.Size = new System.Drawing.Size(256, 22);
            this._tsmiFileNewBinder.Text = "バインダの新規作成(&N)...";
            this._tsmiFileNewBinder.Click += new System.EventHandler(this._msMenuItem_Click);
            // 
            // _tsmiFileOpenBinder
            // 
            this._tsmiFileOpenBinder.Image = ((System.Drawing.Image)(resources.GetObject("_tsmiFileOpenBinder.Image")));
            this._tsmiFileOpenBinder.ImageTransparentColor = System.Drawing.Color.Magenta;
            this._tsmiFileOpenBinder.Name = "_tsmiFileOpenBinder";
            this._tsmiFileOpenBinder.Size = new System.Drawing.Size(256, 22);
            this._tsmiFileOpenBinder.Text = "バインダを開く(&O)...";
            this._tsmiFileOpenBinder.Click += new System.EventHandler(this._msMenuItem_Click);
            // 
            // _tssFileSeparator1
            // 
            this._tssFileSeparator1.Name = "_tssFileSeparator1";
            this._tssFileSeparator1.Size = new System.Drawing.Size(253, 6);
            // 
            // _tsmiFileAddProject
            // 
            this._tsmiFileAddProject.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._tsmiFileAddNewProject,
            this._tsmiFileAddExistingProject});
            this._tsmiFileAddProject.Enabled = false;
            this._tsmiFileAddProject.Image = ((System.Drawing.Image)(resources.GetObject("_tsmiFileAddProject.Image")));
            this._tsmiFileAddProject.ImageTransparentColor = System.Drawing.Color.Magenta;
            this._tsmiFileAddProject.Name = "_tsmiFileAddProject";
            this._tsmiFileAddProject.Size = new System.Drawing.Size(256, 22);
            this._tsmiFileAddProject.Text = "バインダにプロジェクトを追加";
            // 
            // _tsmiFileAddNewProject
            // 
            this._tsmiFileAddNewProject.Enabled = false;
            this._tsmiFileAddNewProject.Name = "_tsmiFileAddNewProject";
            this._tsmiFileAddNewProject.Size = new System.Drawing.Size(220, 22);
            this._tsmiFileAddNewProject.Text = "新規プロジェクトの追加...";
            this._tsmiFileAddNewProject.Click += new System.EventHandler(this._msMenuItem_Click);
            // 
            // _tsmiFileAddExistingProject
            // 
            this._tsmiFileAddExistingProject.Enabled = false;
            this._tsmiFileAddExistingProject.Name = "_tsmiFileAddExistingProject";
            this._tsmiFileAddExistingProject.Size = new System.Drawing.Size(220, 22);
            this._tsmiFileAddExistingProject.Text = "既存プロジェクトの追加...";
            this._tsmiFileAddExistingProject.Click += new System.EventHandler(this._msMenuItem_Click);
            // 
            // _tsmiFileRemoveProject
            // 
            this._tsmiFileRemoveProject.Enabled = false;
            this._tsmiFileRemoveProject.Name = "_tsmiFileRemoveProject";
            this._tsmiFileRemoveProject.Size = new System.Drawing.Size(256, 22);
            this._tsmiFileRemoveProject.Text = "バインダからプロジェクトを削除";
            this._tsmiFileRemoveProject.Click += new System.EventHandler(this._msMenuItem_Click);
            // 
            // _tssFileSeparator2
            // 
            this._tssFileSeparator2.Name = "_tssFileSeparator2";
            this._tssFileSeparator2.Size = new System.Drawing.Size(253, 6);
            // 
            // _tsmiFileAddItem
            // 
            this._tsmiFileAddItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._tsmiFileAddIndexItem,
            this.toolStripMenuItem3,
            this._tsmiFileAddExternalFileItem,
            this.toolStripMenuItem1,
            this._tsmiFileAddNewInternalItem,
            this._tsmiFileAddExistingInternalItem});
            this._tsmiFileAddItem.Enabled = false;
            this._tsmiFileAddItem.Image = ((System.Drawing.Image)(resources.GetObject("_tsmiFileAddItem.Image")));
            this._tsmiFileAddItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this._tsmiFileAddItem.Name = "_tsmiFileAddItem";
            this._tsmiFileAddItem.Size = new System.Drawing.Size(256, 22);
            this._tsmiFileAddItem.Text = "プロジェクトに項目を追加";
            // 
            // _tsmiFileAddIndexItem
            // 
            this._tsmiFileAddIndexItem.Enabled = false;
            this._tsmiFileAddIndexItem.Name = "_tsmiFileAddIndexItem";
            this._tsmiFileAddIndexItem.Size = new System.Drawing.Size(196, 22);
            this._tsmiFileAddIndexItem.Text = "見出しの追加";
            this._tsmiFileAddIndexItem.Click += new System.EventHandler(this._msMenuItem_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(193, 6);
            // 
            // _tsmiFileAddExternalFileItem
            // 
            this._tsmiFileAddExternalFileItem.Enabled = false;
            this._tsmiFileAddExternalFileItem.Name = "_tsmiFileAddExternalFileItem";
            this._tsmiFileAddExternalFileItem.Size = new System.Drawing.Size(196, 22);
            this._tsmiFileAddExternalFileItem.Text = "外部ファイルの追加...";
            this._tsmiFileAddExternalFileItem.Click += new System.EventHandler(this._msMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(193, 6);
            // 
            // _tsmiFileAddNewInternalItem
            // 
            this._tsmiFileAddNewInternalItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._tsmiFileAddNewGanttChart});
            this._tsmiFileAddNewInternalItem.Enabled = false;
            this._tsmiFileAddNewInternalItem.Name = "_tsmiFileAddNewInternalItem";
            this._tsmiFileAddNewInternalItem.Size = new System.Drawing.Size(196, 22);
            this._tsmiFileAddNewInternalItem.Text = "新規項目の追加";
            // 
            // _tsmiFileAddNewGanttChart
            // 
            this._tsmiFileAddNewGanttChart.Enabled = false;
            this._tsmiFileAddNewGanttChart.Name = "_tsmiFileAddNewGanttChart";
            this._tsmiFileAddNewGanttChart.Size = new System.Drawing.Size(172, 22);
            this._tsmiFileAddNewGanttChart.Text = "ガントチャート...";
            this._tsmiFileAddNewGanttChart.Click += new System.EventHandler(this._msMenuItem_Click);
            // 
            // _tsmiFileAddExistingInternalItem
            // 
            this._tsmiFileAddExistingInternalItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._tsmiFileAddExistingGanttChart});
            this._tsmiFileAddExistingInternalItem.Enabled = false;
            this._tsmiFileAddExistingInternalItem.Name = "_tsmiFileAddExistingInternalItem";
            this._tsmiFileAddExistingInternalItem.Size = new System.Drawing.Size(196, 22);
            this._tsmiFileAddExistingInternalItem.Text = "既存項目の追加";
            // 
            // _tsmiFileAddExistingGanttChart
            // 
            this._tsmiFileAddExistingGanttChart.Enabled = false;
            this._tsmiFileAddExistingGanttChart.Name = "_tsmiFileAddExistingGanttChart";
            this._tsmiFileAddExistingGanttChart.Size = new System.Drawing.Size(172, 22);
            this._tsmiFileAddExistingGanttChart.Text = "ガントチャート...";
            this._tsmiFileAddExistingGanttChart.Click += new System.EventHandler(this._msMenuItem_Click);
            // 
            // _tsmiFileRemoveItem
            // 
            this._tsmiFileRemoveItem.Enabled = false;
            this._tsmiFileRemoveItem.Name = "_tsmiFileRemoveItem";
            this._tsmiFileRemoveItem.Size = new System.Drawing.Size(256, 22);
            this._tsmiFileRemoveItem.Text = "プロジェクトから項目を削除";
            this._tsmiFileRemoveItem.Click += new System.EventHandler(this._msMenuItem_Click);
            // 
            // _tssFileSeparator3
            // 
            this._tssFileSeparator3.Name = "_tssFileSeparator3";
            this._tssFileSeparator3.Size = new System.Drawing.Size(253, 6);
            // 
            // _tsmiFileClose
            // 
            this._tsmiFileClose.Enabled = false;
            this._tsmiFileClose.Name = "_tsmiFileClose";
            this._tsmiFileClose.Size = new System.Drawing.Size(256, 22);
            this._tsmiFileClose.Text = "'選択' を閉じる(&C)";
            this._tsmiFileClose.Click += new System.EventHandler(this._msMenuItem_Click);
            // 
            // _tsmiFileCloseBinder
            // 
            this._tsmiFileCloseBinder.Enabled = false;
            this._tsmiFileCloseBinder.Name = "_tsmiFileCloseBinder";
            this._tsmiFileCloseBinder.Size = new System.Drawing.Size(256, 22);
            this._tsmiFileCloseBinder.Text = "バインダを閉じる(&T)";
            this._tsmiFileCloseBinder.Click += new System.EventHandler(this._msMenuItem_Click);
            // 
            // _tssFileSeparator4
            // 
            this._tssFileSeparator4.Name = "_tssFileSeparator4";
            this._tssFileSeparator4.Size = new System.Drawing.Size(253, 6);
            // 
            // _tsmiFileSave
            // 
            this._tsmiFileSave.Enabled = false;
            this._tsmiFileSave.Image = ((System.Drawing.Image)(resources.GetObject("_tsmiFileSave.Image")));
            this._tsmiFileSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this._tsmiFileSave.Name = "_tsmiFileSave";
            this._tsmiFileSave.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this._tsmiFileSave.Size = new System.Drawing.Size(256, 22);
            this._tsmiFileSave.Text = "'選択' の保存(&S)";
            this._tsmiFileSave.Click += new System.EventHandler(this._msMenuItem_Click);
            // 
            // _tsmiFileSaveAs
            // 
            this._tsmiFileSaveAs.Enabled = false;
            this._tsmiFileSaveAs.Name = "_tsmiFileSaveAs";
            this._tsmiFileSaveAs.Size = new System.Drawing.Size(256, 22);
            this._tsmiFileSaveAs.Text = "名前を付けて '選択' を保存(&A)...";
            this._tsmiFileSaveAs.Click += new System.EventHandler(this._msMenuItem_Click);
            // 
            // _tsmiFileSaveAll
            // 
            this._tsmiFileSaveAll.Image = ((System.Drawing.Image)(resources.GetObject("_tsmiFileSaveAll.Image")));
            this._tsmiFileSaveAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this._tsmiFileSaveAll.Name = "_tsmiFileSaveAll";
            this._tsmiFileSaveAll.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift)
                        | System.Windows.Forms.Keys.S)));
            this._tsmiFileSaveAll.Size = new System.Drawing.Size(256, 22);
            this._tsmiFileSaveAll.Text = "すべてを保存(&L)";
            this._tsmiFileSaveAll.Click += new System.EventHandler(this._msMenuItem_Click);
            // 
            // _tssFileSeparator5
            // 
            this._tssFileSeparator5.Name = "_tssFileSeparator5";
            this._tssFileSeparator5.Size = new System.Drawing.Size(253, 6);
            // 
            // _tsmiFilePageSetting
            // 
            this._tsmiFilePageSetting.Enabled = false;
            this._tsmiFilePageSetting.Name = "_tsmiFilePageSetting";
            this._tsmiFilePageSetting.Size = new System.Drawing.Size(256, 22);
            this._tsmiFilePageSetting.Text = "ページ設定(&U)...";
            this._tsmiFilePageSetting.Click += new System.EventHandler(this._msMenuItem_Click);
            // 
            // _tsmiFilePreview
            // 
            this._tsmiFilePreview.Enabled = false;
            this._tsmiFilePreview.Image = ((System.Drawing.Image)(resources.GetObject("_tsmiFilePreview.Image")));
            this._tsmiFilePreview.ImageTransparentColor = System.Drawing.Color.Magenta;
            this._tsmiFilePreview.Name = "_tsmiFilePreview";
            this._tsmiFilePreview.Size = new System.Drawing.Size(256, 22);
            this._tsmiFilePreview.Text = "印刷プレビュー(&V)";
            this._tsmiFilePreview.Click += new System.EventHandler(this._msMenuItem_Click);
            // 
            // _tsmiFilePrint
            // 
            this._tsmiFilePrint.Enabled = false;
            this._tsmiFilePrint.Image = ((System.Drawing.Image)(resources.GetObject("_tsmiFilePrint.Image")));
            this._tsmiFilePrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this._tsmiFilePrint.Name = "_tsmiFilePrint";
            this._tsmiFilePrint.Size = new System.Drawing.Size(256, 22);
            this._tsmiFilePrint.Text = "印刷(&P)";
            this._tsmiFilePrint.Click += new System.EventHandler(this._msMenuItem_Click);
            // 
            // _tssFileSeparator6
            // 
            this._tssFileSeparator6.Name = "_tssFileSeparator6";
            this._tssFileSeparator6.Size = new System.Drawing.Size(253, 6);
            // 
            // _tsmiFileExit
            // 
            this._tsmiFileExit.Name = "_tsmiFileExit";
            this._tsmiFileExit.Size = new System.Drawing.Size(256, 22);
            this._tsmiFileExit.Text = "終了(&X)";
            this._tsmiFileExit.Click += new System.EventHandler(this._msMenuItem_Click);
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
            this._tsmiEdit.Name = "_tsmiEdit";
            this._tsmiEdit.Size = new System.Drawing.Size(61, 22);
            this._tsmiEdit.Text = "編集(&E)";
            // 
            // _tsmiEditUndo
            // 
            this._tsmiEditUndo.Enabled = false;
            this._tsmiEditUndo.Image = ((System.Drawing.Image)(resources.GetObject("_tsmiEditUndo.Image")));
            this._tsmiEditUndo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this._tsmiEditUndo.Name = "_tsmiEditUndo";
            this._tsmiEditUndo.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Z)));
            this._tsmiEditUndo.Size = new System.Drawing.Size(190, 22);
            this._tsmiEditUndo.Text = "元に戻す(&U)";
            this._tsmiEditUndo.Click += new System.EventHandler(this._msMenuItem_Click);
            // 
            // _tsmiEditRedo
            // 
            this._tsmiEditRedo.Enabled = false;
            this._tsmiEditRedo.Image = ((System.Drawing.Image)(resources.GetObject("_tsmiEditRedo.Image")));
            this._tsmiEditRedo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this._tsmiEditRedo.Name = "_tsmiEditRedo";
            this._tsmiEditRedo.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Y)));
            this._tsmiEditRedo.Size = new System.Drawing.Size(190, 22);
            this._tsmiEditRedo.Text = "やり直し(&R)";
            this._tsmiEditRedo.Click += new System.EventHandler(this._msMenuItem_Click);
            // 
            // _tssSeparator1
            // 
            this._tssSeparator1.Name = "_tssSeparator1";
            this._tssSeparator1.Size = new System.Drawing.Size(187, 6);
            // 
            // _tsmiEditCut
            // 
            this._tsmiEditCut.Enabled = false;
            this._tsmiEditCut.Image = ((System.Drawing.Image)(resources.GetObject("_tsmiEditCut.Image")));
            this._tsmiEditCut.ImageTransparentColor = System.Drawing.Color.Magenta;
            this._tsmiEditCut.Name = "_tsmiEditCut";
            this._tsmiEditCut.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.X)));
            this._tsmiEditCut.Size = new System.Drawing.Size(190, 22);
            this._tsmiEditCut.Text = "切り取り(&T)";
            this._tsmiEditCut.Click += new System.EventHandler(this._msMenuItem_Click);
            // 
            // _tsmiEditCopy
            // 
            this._tsmiEditCopy.Enabled = false;
            this._tsmiEditCopy.Image = ((System.Drawing.Image)(resources.GetObject("_tsmiEditCopy.Image")));
            this._tsmiEditCopy.ImageTransparentColor = System.Drawing.Color.Magenta;
            this._tsmiEditCopy.Name = "_tsmiEditCopy";
            this._tsmiEditCopy.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C)));
            this._tsmiEditCopy.Size = new System.Drawing.Size(190, 22);
            this._tsmiEditCopy.Text = "コピー(&C)";
            this._tsmiEditCopy.Click += new System.EventHandler(this._msMenuItem_Click);
            // 
            // _tsmiEditPaste
            // 
            this._tsmiEditPaste.Enabled = false;
            this._tsmiEditPaste.Image = ((System.Drawing.Image)(resources.GetObject("_tsmiEditPaste.Image")));
            this._tsmiEditPaste.ImageTransparentColor = System.Drawing.Color.Magenta;
            this._tsmiEditPaste.Name = "_tsmiEditPaste";
            this._tsmiEditPaste.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.V)));
            this._tsmiEditPaste.Size = new System.Drawing.Size(190, 22);
            this._tsmiEditPaste.Text = "貼り付け(&P)";
            this._tsmiEditPaste.Click += new System.EventHandler(this._msMenuItem_Click);
            // 
            // _tsmiView
            // 
            this._tsmiView.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._tsmiViewToolBar,
            this._tsmiViewStatusBar,
            this._tsmiViewFolderView});
            this._tsmiView.Name = "_tsmiView";
            this._tsmiView.Size = new System.Drawing.Size(62, 22);
            this._tsmiView.Text = "表示(V)";
            // 
            // _tsmiViewToolBar
            // 
            this._tsmiViewToolBar.Checked = true;
            this._tsmiViewToolBar.CheckState = System.Windows.Forms.CheckState.Checked;
            this._tsmiViewToolBar.Name = "_tsmiViewToolBar";
            this._tsmiViewToolBar.Size = new System.Drawing.Size(178, 22);
            this._tsmiViewToolBar.Text = "ツールバー(&T)";
            this._tsmiViewToolBar.Click += new System.EventHandler(this._msMenuItem_Click);
            // 
            // _tsmiViewStatusBar
            // 
            this._tsmiViewStatusBar.Checked = true;
            this._tsmiViewStatusBar.CheckState = System.Windows.Forms.CheckState.Checked;
            this._tsmiViewStatusBar.Name = "_tsmiViewStatusBar";
            this._tsmiViewStatusBar.Size = new System.Drawing.Size(178, 22);
            this._tsmiViewStatusBar.Text = "ステータスバー(&S)";
            this._tsmiViewStatusBar.Click += new System.EventHandler(this._msMenuItem_Click);
            // 
            // _tsmiViewFolderView
            // 
            this._tsmiViewFolderView.Name = "_tsmiViewFolderView";
            this._tsmiViewFolderView.Size = new System.Drawing.Size(178, 22);
            this._tsmiViewFolderView.Text = "フォルダビュー(&F)";
            this._tsmiViewFolderView.Click += new System.EventHandler(this._msMenuItem_Click);
            // 
            // _tsmiProject
            // 
            this._tsmiProject.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._tsmiProjectProperty});
            this._tsmiProject.Name = "_tsmiProject";
            this._tsmiProject.Size = new System.Drawing.Size(109, 22);
            this._tsmiProject.Text = "プロジェクト(&P)";
            // 
            // _tsmiProjectProperty
            // 
            this._tsmiProjectProperty.Enabled = false;
            this._tsmiProjectProperty.Name = "_tsmiProjectProperty";
            this._tsmiProjectProperty.Size = new System.Drawing.Size(165, 22);
            this._tsmiProjectProperty.Text = "プロパティ(&P)...";
            this._tsmiProjectProperty.Click += new System.EventHandler(this._msMenuItem_Click);
            // 
            // _tsmiTool
            // 
            this._tsmiTool.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._tsmiToolOption});
            this._tsmiTool.Name = "_tsmiTool";
            this._tsmiTool.Size = new System.Drawing.Size(74, 22);
            this._tsmiTool.Text = "ツール(&T)";
            // 
            // _tsmiToolOption
            // 
            this._tsmiToolOption.Name = "_tsmiToolOption";
            this._tsmiToolOption.Size = new System.Drawing.Size(167, 22);
            this._tsmiToolOption.Text = "オプション(&O)...";
            this._tsmiToolOption.Click += new System.EventHandler(this._msMenuItem_Click);
            // 
            // _tsmiWindow
            // 
            this._tsmiWindow.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._tsmiWindowCascade,
            this._tsmiWindowHorizontal,
            this._tsmiWindowVertical,
            this._tssWindowSeparator1,
            this._tsmiWindowCloseAll,
            this._tssWindowSeparator2});
            this._tsmiWindow.Name = "_tsmiWindow";
            this._tsmiWindow.Size = new System.Drawing.Size(102, 22);
            this._tsmiWindow.Text = "ウィンドウ(&W)";
            // 
            // _tsmiWindowCascade
            // 
            this._tsmiWindowCascade.Enabled = false;
            this._tsmiWindowCascade.Image = ((System.Drawing.Image)(resources.GetObject("_tsmiWindowCascade.Image")));
            this._tsmiWindowCascade.ImageTransparentColor = System.Drawing.Color.Magenta;
            this._tsmiWindowCascade.Name = "_tsmiWindowCascade";
            this._tsmiWindowCascade.Size = new System.Drawing.Size(191, 22);
            this._tsmiWindowCascade.Text = "重ねて表示(&C)";
            this._tsmiWindowCascade.Click += new System.EventHandler(this._msMenuItem_Click);
            // 
            // _tsmiWindowHorizontal
            // 
            this._tsmiWindowHorizontal.Enabled = false;
            this._tsmiWindowHorizontal.Image = ((System.Drawing.Image)(resources.GetObject("_tsmiWindowHorizontal.Image")));
            this._tsmiWindowHorizontal.ImageTransparentColor = System.Drawing.Color.Magenta;
            this._tsmiWindowHorizontal.Name = "_tsmiWindowHorizontal";
            this._tsmiWindowHorizontal.Size = new System.Drawing.Size(191, 22);
            this._tsmiWindowHorizontal.Text = "左右に並べて表示(&V)";
            this._tsmiWindowHorizontal.Click += new System.EventHandler(this._msMenuItem_Click);
            // 
            // _tsmiWindowVertical
            // 
            this._tsmiWindowVertical.Enabled = false;
            this._tsmiWindowVertical.Image = ((System.Drawing.Image)(resources.GetObject("_tsmiWindowVertical.Image")));
            this._tsmiWindowVertical.ImageTransparentColor = System.Drawing.Color.Magenta;
            this._tsmiWindowVertical.Name = "_tsmiWindowVertical";
            this._tsmiWindowVertical.Size = new System.Drawing.Size(191, 22);
            this._tsmiWindowVertical.Text = "上下に並べて表示(&H)";
            this._tsmiWindowVertical.Click += new System.EventHandler(this._msMenuItem_Click);
            // 
            // _tssWindowSeparator1
            // 
            this._tssWindowSeparator1.Name = "_tssWindowSeparator1";
            this._tssWindowSeparator1.Size = new System.Drawing.Size(188, 6);
            // 
            // _tsmiWindowCloseAll
            // 
            this._tsmiWindowCloseAll.Enabled = false;
            this._tsmiWindowCloseAll.Name = "_tsmiWindowCloseAll";
            this._tsmiWindowCloseAll.Size = new System.Drawing.Size(191, 22);
            this._tsmiWindowCloseAll.Text = "すべてを閉じる(&L)";
            this._tsmiWindowCloseAll.Click += new System.EventHandler(this._msMenuItem_Click);
            // 
            // _tssWindowSeparator2
            // 
            this._tssWindowSeparator2.Name = "_tssWindowSeparator2";
            this._tssWindowSeparator2.Size = new System.Drawing.Size(188, 6);
            this._tssWindowSeparator2.Visible = false;
            // 
            // _tsmiHelp
            // 
            this._tsmiHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._tsmiHelpHomePage,
            this._tssHelpSeparator1,
            this._tsmiHelpLicense,
            this._tssHelpSeparator2,
            this._tsmiHelpVersion});
            this._tsmiHelp.Name = "_tsmiHelp";
            this._tsmiHelp.Size = new System.Drawing.Size(75, 22);
            this._tsmiHelp.Text = "ヘルプ(&H)";
            // 
            // _tsmiHelpHomePage
            // 
            this._tsmiHelpHomePage.Name = "_tsmiHelpHomePage";
            this._tsmiHelpHomePage.Size = new System.Drawing.Size(253, 22);
            this._tsmiHelpHomePage.Text = "Project Binder ホームページ(&H)";
            this._tsmiHelpHomePage.Click += new System.EventHandler(this._msMenuItem_Click);
            // 
            // _tssHelpSeparator1
            // 
            this._tssHelpSeparator1.Name = "_tssHelpSeparator1";
            this._tssHelpSeparator1.Size = new System.Drawing.Size(250, 6);
            // 
            // _tsmiHelpLicense
            // 
            this._tsmiHelpLicense.Name = "_tsmiHelpLicense";
            this._tsmiHelpLicense.Size = new System.Drawing.Size(253, 22);
            this._tsmiHelpLicense.Text = "ライセンス(&L)...";
            this._tsmiHelpLicense.Click += new System.EventHandler(this._msMenuItem_Click);
            // 
            // _tssHelpSeparator2
            // 
            this._tssHelpSeparator2.Name = "_tssHelpSeparator2";
            this._tssHelpSeparator2.Size = new System.Drawing.Size(250, 6);
            // 
            // _tsmiHelpVersion
            // 
            this._tsmiHelpVersion.Name = "_tsmiHelpVersion";
            this._tsmiHelpVersion.Size = new System.Drawing.Size(253, 22);
            this._tsmiHelpVersion.Text = "バージョン情報(&A)...";
            this._tsmiHelpVersion.Click += new System.EventHandler(this._msMenuItem_Click);
            // 
            // _ssMain
            // 
            this._ssMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._tsslMessage,
            this._tsssDummy1,
            this._tspbProgress,
            this._tsssDummy2});
            this._ssMain.Location = new System.Drawing.Point(0, 543);
            this._ssMain.Name = "_ssMain";
            this._ssMain.Size = new System.Drawing.Size(792, 23);
            this._ssMain.TabIndex = 8;
            // 
            // _tsslMessage
            // 
            this._tsslMessage.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this._tsslMessage.Name = "_tsslMessage";
            this._tsslMessage.Padding = new System.Windows.Forms.Padding(7, 0, 0, 0);
            this._tsslMessage.Size = new System.Drawing.Size(745, 18);
            this._tsslMessage.Spring = true;
            this._tsslMessage.Text = "コマンド";
            this._tsslMessage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _tsssDummy1
            // 
            this._tsssDummy1.Name = "_tsssDummy1";
            this._tsssDummy1.Size = new System.Drawing.Size(16, 18);
            this._tsssDummy1.Text = "  ";
            // 
            // _tspbProgress
            // 
            this._tspbProgress.Name = "_tspbProgress";
            this._tspbProgress.Size = new System.Drawing.Size(100, 17);
            this._tspbProgress.Visible = false;
            // 
            // _tsssDummy2
            // 
            this._tsssDummy2.Name = "_tsssDummy2";
            this._tsssDummy2.Size = new System.Drawing.Size(16, 18);
            this._tsssDummy2.Text = "  ";
            // 
            // _tsStandard
            // 
            this._tsStandard.AllowMerge = false;
            this._tsStandard.Dock = System.Windows.Forms.DockStyle.None;
            this._tsStandard.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._tsbStandardNewBinder,
            this._tsbStandardOpenBinder,
            this._tsddbStandardAddProject,
            this._tsddbStandardAddItem,
            this._tsbStandardSave,
            this._tsbStandardSaveAll,
            this._tssStandardSeparator1,
            this._tsbStandardPreview,
            this._tsbStandardPrint,
            this._tssStandardSeparator2,
            this._tsbStandardCut,
            this._tsbStandardCopy,
            this._tsbStandardPaste,
            this._tssStandardSeparator3,
            this._tsbStandardUndo,
            this._tsbStandardRedo});
            this._tsStandard.Location = new System.Drawing.Point(0, 0);
            this._tsStandard.Name = "_tsStandard";
            this._tsStandard.Size = new System.Drawing.Size(341, 25);
            this._tsStandard.TabIndex = 0;
            this._tsStandard.Text = "標準ツールバー";
            // 
            // _tsbStandardNewBinder
            // 
            this._tsbStandardNewBinder.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this._tsbStandardNewBinder.Image = ((System.Drawing.Image)(resources.GetObject("_tsbStandardNewBinder.Image")));
            this._tsbStandardNewBinder.ImageTransparentColor = System.Drawing.Color.Magenta;
            this._tsbStandardNewBinder.Name = "_tsbStandardNewBinder";
            this._tsbStandardNewBinder.Size = new System.Drawing.Size(23, 22);
            this._tsbStandardNewBinder.Text = "バインダの新規作成";
            this._tsbStandardNewBinder.ToolTipText = "バインダの新規作成";
            this._tsbStandardNewBinder.Click += new System.EventHandler(this._tsToolItem_Click);
            // 
            // _tsbStandardOpenBinder
            // 
            this._tsbStandardOpenBinder.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this._tsbStandardOpenBinder.Image = ((System.Drawing.Image)(resources.GetObject("_tsbStandardOpenBinder.Image")));
            this._tsbStandardOpenBinder.ImageTransparentColor = System.Drawing.Color.Magenta;
            this._tsbStandardOpenBinder.Name = "_tsbStandardOpenBinder";
            this._tsbStandardOpenBinder.Size = new System.Drawing.Size(23, 22);
            this._tsbStandardOpenBinder.Text = "バインダを開く";
            this._tsbStandardOpenBinder.ToolTipText = "バインダを開く";
            this._tsbStandardOpenBinder.Click += new System.EventHandler(this._tsToolItem_Click);
            // 
            // _tsddbStandardAddProject
            // 
            this._tsddbStandardAddProject.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this._tsddbStandardAddProject.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._tsmiStandardAddNewProject,
            this._tsmiStandardAddExistingProject});
            this._tsddbStandardAddProject.Enabled = false;
            this._tsddbStandardAddProject.Image = ((System.Drawing.Image)(resources.GetObject("_tsddbStandardAddProject.Image")));
            this._tsddbStandardAddProject.ImageTransparentColor = System.Drawing.Color.Magenta;
            this._tsddbStandardAddProject.Name = "_tsddbStandardAddProject";
            this._tsddbStandardAddProject.Size = new System.Drawing.Size(29, 22);
            this._tsddbStandardAddProject.Text = "バインダにプロジェクトを追加";
            // 
            // _tsmiStandardAddNewProject
            // 
            this._tsmiStandardAddNewProject.Enabled = false;
            this._tsmiStandardAddNewProject.Name = "_tsmiStandardAddNewProject";
            this._tsmiStandardAddNewProject.Size = new System.Drawing.Size(220, 22);
            this._tsmiStandardAddNewProject.Text = "新規プロジェクトの追加...";
            this._tsmiStandardAddNewProject.Click += new System.EventHandler(this._tsToolItem_Click);
            // 
            // _tsmiStandardAddExistingProject
            // 
            this._tsmiStandardAddExistingProject.Enabled = false;
            this._tsmiStandardAddExistingProject.Name = "_tsmiStandardAddExistingProject";
            this._tsmiStandardAddExistingProject.Size = new System.Drawing.Size(220, 22);
            this._tsmiStandardAddExistingProject.Text = "既存プロジェクトの追加...";
            this._tsmiStandardAddExistingProject.Click += new System.EventHandler(this._tsToolItem_Click);
            // 
            // _tsddbStandardAddItem
            // 
            this._tsddbStandardAddItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this._tsddbStandardAddItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._tsmiStandardAddIndexItem,
            this.toolStripMenuItem4,
            this._tsmiStandardAddExternalFileItem,
            this.toolStripMenuItem2,
            this._tsmiStandardAddNewInternalItem,
            this._tsmiStandardAddExistingInternalItem});
            this._tsddbStandardAddItem.Enabled = false;
            this._tsddbStandardAddItem.Image = ((System.Drawing.Image)(resources.GetObject("_tsddbStandardAddItem.Image")));
            this._tsddbStandardAddItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this._tsddbStandardAddItem.Name = "_tsddbStandardAddItem";
            this._tsddbStandardAddItem.Size = new System.Drawing.Size(29, 22);
            this._tsddbStandardAddItem.Text = "プロジェクトに項目を追加";
            // 
            // _tsmiStandardAddIndexItem
            // 
            this._tsmiStandardAddIndexItem.Enabled = false;
            this._tsmiStandardAddIndexItem.Name = "_tsmiStandardAddIndexItem";
            this._tsmiStandardAddIndexItem.Size = new System.Drawing.Size(196, 22);
            this._tsmiStandardAddIndexItem.Text = "見出しの追加";
            this._tsmiStandardAddIndexItem.Click += new System.EventHandler(this._tsToolItem_Click);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(193, 6);
            // 
            // _tsmiStandardAddExternalFileItem
            // 
            this._tsmiStandardAddExternalFileItem.Enabled = false;
            this._tsmiStandardAddExternalFileItem.Name = "_tsmiStandardAddExternalFileItem";
            this._tsmiStandardAddExternalFileItem.Size = new System.Drawing.Size(196, 22);
            this._tsmiStandardAddExternalFileItem.Text = "外部ファイルの追加...";
            this._tsmiStandardAddExternalFileItem.Click += new System.EventHandler(this._tsToolItem_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(193, 6);
            // 
            // _tsmiStandardAddNewInternalItem
            // 
            this._tsmiStandardAddNewInternalItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._tsmiStandardAddNewGanttChart});
            this._tsmiStandardAddNewInternalItem.Enabled = false;
            this._tsmiStandardAddNewInternalItem.Name = "_tsmiStandardAddNewInternalItem";
            this._tsmiStandardAddNewInternalItem.Size = new System.Drawing.Size(196, 22);
            this._tsmiStandardAddNewInternalItem.Text = "新規項目の追加";
            // 
            // _tsmiStandardAddNewGanttChart
            // 
            this._tsmiStandardAddNewGanttChart.Enabled = false;
            this._tsmiStandardAddNewGanttChart.Name = "_tsmiStandardAddNewGanttChart";
            this._tsmiStandardAddNewGanttChart.Size = new System.Drawing.Size(172, 22);
            this._tsmiStandardAddNewGanttChart.Text = "ガントチャート...";
            this._tsmiStandardAddNewGanttChart.Click += new System.EventHandler(this._tsToolItem_Click);
            // 
            // _tsmiStandardAddExistingInternalItem
            // 
            this._tsmiStandardAddExistingInternalItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._tsmiStandardAddExistingGanttChart});
            this._tsmiStandardAddExistingInternalItem.Enabled = false;
            this._tsmiStandardAddExistingInternalItem.Name = "_tsmiStandardAddExistingInternalItem";
            this._tsmiStandardAddExistingInternalItem.Size = new System.Drawing.Size(196, 22);
            this._tsmiStandardAddExistingInternalItem.Text = "既存項目の追加";
            // 
            // _tsmiStandardAddExistingGanttChart
            // 
            this._tsmiStandardAddExistingGanttChart.Enabled = false;
            this._tsmiStandardAddExistingGanttChart.Name = "_tsmiStandardAddExistingGanttChart";
            this._tsmiStandardAddExistingGanttChart.Size = new System.Drawing.Size(172, 22);
            this._tsmiStandardAddExistingGanttChart.Text = "ガントチャート...";
            this._tsmiStandardAddExistingGanttChart.Click += new System.EventHandler(this._tsToolItem_Click);
            // 
            // _tsbStandardSave
            // 
            this._tsbStandardSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this._tsbStandardSave.Enabled = false;
            this._tsbStandardSave.Image = ((System.Drawing.Image)(resources.GetObject("_tsbStandardSave.Image")));
            this._tsbStandardSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this._tsbStandardSave.Name = "_tsbStandardSave";
            this._tsbStandardSave.Size = new System.Drawing.Size(23, 22);
            this._tsbStandardSave.Text = "'選択' の保存 (Ctrl+S)";
            this._tsbStandardSave.Click += new System.EventHandler(this._tsToolItem_Click);
            // 
            // _tsbStandardSaveAll
            // 
            this._tsbStandardSaveAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this._tsbStandardSaveAll.Image = ((System.Drawing.Image)(resources.GetObject("_tsbStandardSaveAll.Image")));
            this._tsbStandardSaveAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this._tsbStandardSaveAll.Name = "_tsbStandardSaveAll";
            this._tsbStandardSaveAll.Size = new System.Drawing.Size(23, 22);
            this._tsbStandardSaveAll.Text = "すべてを保存 (Ctrl+Shift+S)";
            this._tsbStandardSaveAll.Click += new System.EventHandler(this._tsToolItem_Click);
            // 
            // _tssStandardSeparator1
            // 
            this._tssStandardSeparator1.Name = "_tssStandardSeparator1";
            this._tssStandardSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // _tsbStandardPreview
            // 
            this._tsbStandardPreview.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this._tsbStandardPreview.Enabled = false;
            this._tsbStandardPreview.Image = ((System.Drawing.Image)(resources.GetObject("_tsbStandardPreview.Image")));
            this._tsbStandardPreview.ImageTransparentColor = System.Drawing.Color.Magenta;
            this._tsbStandardPreview.Name = "_tsbStandardPreview";
            this._tsbStandardPreview.Size = new System.Drawing.Size(23, 22);
            this._tsbStandardPreview.Text = "印刷プレビュー";
            this._tsbStandardPreview.Click += new System.EventHandler(this._tsToolItem_Click);
            // 
            // _tsbStandardPrint
            // 
            this._tsbStandardPrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this._tsbStandardPrint.Enabled = false;
            this._tsbStandardPrint.Image = ((System.Drawing.Image)(resources.GetObject("_tsbStandardPrint.Image")));
            this._tsbStandardPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this._tsbStandardPrint.Name = "_tsbStandardPrint";
            this._tsbStandardPrint.Size = new System.Drawing.Size(23, 22);
            this._tsbStandardPrint.Text = "印刷";
            this._tsbStandardPrint.Click += new System.EventHandler(this._tsToolItem_Click);
            // 
            // _tssStandardSeparator2
            // 
            this._tssStandardSeparator2.Name = "_tssStandardSeparator2";
            this._tssStandardSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // _tsbStandardCut
            // 
            this._tsbStandardCut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this._tsbStandardCut.Enabled = false;
            this._tsbStandardCut.Image = ((System.Drawing.Image)(resources.GetObject("_tsbStandardCut.Image")));
            this._tsbStandardCut.ImageTransparentColor = System.Drawing.Color.Magenta;
            this._tsbStandardCut.Name = "_tsbStandardCut";
            this._tsbStandardCut.Size = new System.Drawing.Size(23, 22);
            this._tsbStandardCut.Text = "切り取り (Ctrl + X)";
            this._tsbStandardCut.Click += new System.EventHandler(this._tsToolItem_Click);
            // 
            // _tsbStandardCopy
            // 
            this._tsbStandardCopy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this._tsbStandardCopy.Enabled = false;
            this._tsbStandardCopy.Image = ((System.Drawing.Image)(resources.GetObject("_tsbStandardCopy.Image")));
            this._tsbStandardCopy.ImageTransparentColor = System.Drawing.Color.Magenta;
            this._tsbStandardCopy.Name = "_tsbStandardCopy";
            this._tsbStandardCopy.Size = new System.Drawing.Size(23, 22);
            this._tsbStandardCopy.Text = "コピー (Ctrl + C)";
            this._tsbStandardCopy.Click += new System.EventHandler(this._tsToolItem_Click);
            // 
            // _tsbStandardPaste
            // 
            this._tsbStandardPaste.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this._tsbStandardPaste.Enabled = false;
            this._tsbStandardPaste.Image = ((System.Drawing.Image)(resources.GetObject("_tsbStandardPaste.Image")));
            this._tsbStandardPaste.ImageTransparentColor = System.Drawing.Color.Magenta;
            this._tsbStandardPaste.Name = "_tsbStandardPaste";
            this._tsbStandardPaste.Size = new System.Drawing.Size(23, 22);
            this._tsbStandardPaste.Text = "貼り付け (Ctrl + V)";
            this._tsbStandardPaste.Click += new System.EventHandler(this._tsToolItem_Click);
            // 
            // _tssStandardSeparator3
            // 
            this._tssStandardSeparator3.Name = "_tssStandardSeparator3";
            this._tssStandardSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // _tsbStandardUndo
            // 
            this._tsbStandardUndo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this._tsbStandardUndo.Enabled = false;
            this._tsbStandardUndo.Image = ((System.Drawing.Image)(resources.GetObject("_tsbStandardUndo.Image")));
            this._tsbStandardUndo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this._tsbStandardUndo.Name = "_tsbStandardUndo";
            this._tsbStandardUndo.Size = new System.Drawing.Size(23, 22);
            this._tsbStandardUndo.Text = "元に戻す (Ctrl + Z)";
            this._tsbStandardUndo.Click += new System.EventHandler(this._tsToolItem_Click);
            // 
            // _tsbStandardRedo
            // 
            this._tsbStandardRedo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this._tsbStandardRedo.Enabled = false;
            this._tsbStandardRedo.Image = ((System.Drawing.Image)(resources.GetObject("_tsbStandardRedo.Image")));
            this._tsbStandardRedo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this._tsbStandardRedo.Name = "_tsbStandardRedo";
            this._tsbStandardRedo.Size = new System.Drawing.Size(23, 22);
            this._tsbStandardRedo.Text = "やり直し (Ctrl + Y)";
            this._tsbStandardRedo.Click += new System.EventHandler(this._tsToolItem_Click);
            // 
            // _tspLeft
            // 
            this._tspLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this._tspLeft.Location = new System.Drawing.Point(0, 26);
            this._tspLeft.Name = "_tspLeft";
            this._tspLeft.Orientation = System.Windows.Forms.Orientation.Vertical;
            this._tspLeft.RowMargin = new System.Windows.Forms.Padding(0);
            this._tspLeft.Size = new System.Drawing.Size(0, 517);
            // 
            // _tspBottom
            // 
            this._tspBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._tspBottom.Location = new System.Drawing.Point(0, 543);
            this._tspBottom.Name = "_tspBottom";
            this._tspBottom.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this._tspBottom.RowMargin = new System.Windows.Forms.Padding(0);
            this._tspBottom.Size = new System.Drawing.Size(792, 0);
            // 
            // _tspRight
            // 
            this._tspRight.Dock = System.Windows.Forms.DockStyle.Right;
            this._tspRight.Location = new System.Drawing.Point(792, 26);
            this._tspRight.Name = "_tspRight";
            this._tspRight.Orientation = System.Windows.Forms.Orientation.Vertical;
            this._tspRight.RowMargin = new System.Windows.Forms.Padding(0);
            this._tspRight.Size = new System.Drawing.Size(0, 517);
            // 
            // _tspTop
            // 
            this._tspTop.Controls.Add(this._tsStandard);
            this._tspTop.Dock = System.Windows.Forms.DockStyle.Top;
            this._tspTop.Location = new System.Drawing.Point(0, 26);
            this._tspTop.Name = "_tspTop";
            this._tspTop.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this._tspTop.RowMargin = new System.Windows.Forms.Padding(0);
            this._tspTop.Size = new System.Drawing.Size(792, 25);
            // 
            // _pnlPalette
            // 
            this._pnlPalette.Controls.Add(this._pltPalette);
            this._pnlPalette.Dock = System.Windows.Forms.DockStyle.Left;
            this._pnlPalette.Location = new System.Drawing.Point(0, 51);
            this._pnlPalette.Name = "_pnlPalette";
            this._pnlPalette.Size = new System.Drawing.Size(200, 492);
            this._pnlPalette.TabIndex = 49;
            // 
            // _pltPalette
            // 
            this._pltPalette.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pltPalette.Location = new System.Drawing.Point(0, 0);
            this._pltPalette.Name = "_pltPalette";
            this._pltPalette.Size = new System.Drawing.Size(200, 492);
            this._pltPalette.TabIndex = 31;
            // 
            // _splPalette
            // 
            this._splPalette.Location = new System.Drawing.Point(200, 51);
            this._splPalette.MinSize = 125;
            this._splPalette.Name = "_splPalette";
            this._splPalette.Size = new System.Drawing.Size(3, 492);
            this._splPalette.TabIndex = 50;
            this._splPalette.TabStop = false;
            // 
            // _pnlMdiTabContainer
            // 
            this._pnlMdiTabContainer.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
            this._pnlMdiTabContainer.Controls.Add(this._pnlMdiTab);
            this._pnlMdiTabContainer.Dock = System.Windows.Forms.DockStyle.Top;
            this._pnlMdiTabContainer.Location = new System.Drawing.Point(203, 51);
            this._pnlMdiTabContainer.Name = "_pnlMdiTabContainer";
            this._pnlMdiTabContainer.Size = new System.Drawing.Size(589, 19);
            this._pnlMdiTabContainer.TabIndex = 51;
            // 
            // _pnlMdiTab
            // 
            this._pnlMdiTab.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._pnlMdiTab.BackColor = System.Drawing.SystemColors.Control;
            this._pnlMdiTab.Location = new System.Drawing.Point(1, 1);
            this._pnlMdiTab.Name = "_pnlMdiTab";
            this._pnlMdiTab.Size = new System.Drawing.Size(587, 18);
            this._pnlMdiTab.TabIndex = 37;
            // 
            // _lblMdiTabBottom
            // 
            this._lblMdiTabBottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(157)))), ((int)(((byte)(185)))));
            this._lblMdiTabBottom.Dock = System.Windows.Forms.DockStyle.Top;
            this._lblMdiTabBottom.Location = new System.Drawing.Point(203, 70);
            this._lblMdiTabBottom.Name = "_lblMdiTabBottom";
            this._lblMdiTabBottom.Size = new System.Drawing.Size(589, 1);
            this._lblMdiTabBottom.TabIndex = 0;
            // 
            // CpMainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(792, 566);
            this.Controls.Add(this._lblMdiTabBottom);
            this.Controls.Add(this._pnlMdiTabContainer);
            this.Controls.Add(this._splPalette);
            this.Controls.Add(this._pnlPalette);
            this.Controls.Add(this._tspTop);
            this.Controls.Add(this._tspRight);
            this.Controls.Add(this._tspBottom);
            this.Controls.Add(this._tspLeft);
            this.Controls.Add(this._ssMain);
            this.Controls.Add(this._msMain);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.MainMenuStrip = this._msMain;
            this.Name = "CpMainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Project Binder";
            this.Load += new System.EventHandler(this.CpMainForm_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.CpMainForm_FormClosed);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CpMainForm_FormClosing);
            this._msMain.ResumeLayout(false);
            this._msMain.PerformLayout();
            this._ssMain.ResumeLayout(false);
            this._ssMain.PerformLayout();
            this._tsStandard.ResumeLayout(false);
            this._tsStandard.PerformLayout();
            this._tspTop.ResumeLayout(false);
            this._tspTop.PerformLayout();
            this._pnlPalette.ResumeLayout(false);
            this._pnlMdiTabContainer.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion コンポーネント デザイナで生成されたコード

        #endregion Designer

        #region Designer - Member

        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// _tsmiWindow is assigned as this strip's MdiWindowListItem, so the strip appends the open
        /// child windows below the Window menu's fixed items.
        /// </summary>
        private System.Windows.Forms.MenuStrip _msMain;
        private System.Windows.Forms.ToolStripMenuItem _tsmiEdit;
        private System.Windows.Forms.ToolStripMenuItem _tsmiEditUndo;
        private System.Windows.Forms.ToolStripMenuItem _tsmiEditRedo;
        private System.Windows.Forms.ToolStripSeparator _tssSeparator1;
        private System.Windows.Forms.ToolStripMenuItem _tsmiEditCopy;
        private System.Windows.Forms.ToolStripMenuItem _tsmiEditCut;
        private System.Windows.Forms.ToolStripMenuItem _tsmiEditPaste;
        private System.Windows.Forms.ToolStripMenuItem _tsmiView;
        private System.Windows.Forms.ToolStripMenuItem _tsmiHelp;
        private System.Windows.Forms.ToolStripMenuItem _tsmiHelpVersion;
        /// <summary>
        /// Status updates from other threads reach this strip only through UpdateStatusMessage and
        /// UpdateStatusProgress.
        /// </summary>
        private System.Windows.Forms.StatusStrip _ssMain;
        /// <summary>
        /// AllowMerge is false in the designer, so child strips are not merged into this toolbar.
        /// </summary>
        private System.Windows.Forms.ToolStrip _tsStandard;
        private System.Windows.Forms.ToolStripButton _tsbStandardNewBinder;
        private System.Windows.Forms.ToolStripButton _tsbStandardOpenBinder;
        private System.Windows.Forms.ToolStripButton _tsbStandardSave;
        private System.Windows.Forms.ToolStripMenuItem _tsmiTool;
        private System.Windows.Forms.ToolStripMenuItem _tsmiToolOption;
        private System.Windows.Forms.ToolStripMenuItem _tsmiFile;
        private System.Windows.Forms.ToolStripMenuItem _tsmiFileNewBinder;
        private System.Windows.Forms.ToolStripMenuItem _tsmiFileOpenBinder;
        private System.Windows.Forms.ToolStripSeparator _tssFileSeparator1;
        private System.Windows.Forms.ToolStripMenuItem _tsmiFileAddProject;
        private System.Windows.Forms.ToolStripMenuItem _tsmiFileAddNewProject;
        private System.Windows.Forms.ToolStripMenuItem _tsmiFileAddExistingProject;
        private System.Windows.Forms.ToolStripMenuItem _tsmiFileRemoveProject;
        private System.Windows.Forms.ToolStripSeparator _tssFileSeparator2;
        private System.Windows.Forms.ToolStripSeparator _tssFileSeparator4;
        private System.Windows.Forms.ToolStripMenuItem _tsmiFileSaveAll;
        private System.Windows.Forms.ToolStripSeparator _tssFileSeparator5;
        private System.Windows.Forms.ToolStripMenuItem _tsmiFileExit;
        /// <summary>
        /// The check mark starts Checked and decides the toolbar's visibility on each toggle.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem _tsmiViewToolBar;
        private System.Windows.Forms.ToolStripMenuItem _tsmiViewStatusBar;
        private System.Windows.Forms.ToolStripMenuItem _tsmiViewFolderView;
        private System.Windows.Forms.ToolStripMenuItem _tsmiFileClose;
        private System.Windows.Forms.ToolStripMenuItem _tsmiFileSave;
        /// <summary>
        /// The designer text is replaced on every menu update with the selected document's name.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem _tsmiFileSaveAs;
        private System.Windows.Forms.ToolStripMenuItem _tsmiFilePrint;
        private System.Windows.Forms.ToolStripMenuItem _tsmiFilePreview;
        private System.Windows.Forms.ToolStripMenuItem _tsmiFilePageSetting;
        private System.Windows.Forms.ToolStripSeparator _tssFileSeparator6;
        private System.Windows.Forms.ToolStripButton _tsbStandardSaveAll;
        private System.Windows.Forms.ToolStripSeparator _tssStandardSeparator1;
        private System.Windows.Forms.ToolStripButton _tsbStandardPreview;
        private System.Windows.Forms.ToolStripButton _tsbStandardPrint;
        private System.Windows.Forms.ToolStripSeparator _tssStandardSeparator2;
        private System.Windows.Forms.ToolStripButton _tsbStandardCut;
        private System.Windows.Forms.ToolStripButton _tsbStandardCopy;
        private System.Windows.Forms.ToolStripButton _tsbStandardPaste;
        private System.Windows.Forms.ToolStripSeparator _tssStandardSeparator3;
        private System.Windows.Forms.ToolStripButton _tsbStandardRedo;
        private System.Windows.Forms.ToolStripPanel _tspLeft;
        private System.Windows.Forms.ToolStripPanel _tspBottom;
        private System.Windows.Forms.ToolStripPanel _tspRight;
        private System.Windows.Forms.ToolStripPanel _tspTop;
        /// <summary>
        /// Its width is the value saved to and restored from the palette location section.
        /// </summary>
        private System.Windows.Forms.Panel _pnlPalette;
        /// <summary>
        /// MinSize is 125, which limits how narrow the user can drag the palette.
        /// </summary>
        private System.Windows.Forms.Splitter _splPalette;
        /// <summary>
        /// Docked at the top of the MDI side, its height counts toward the space taken from the MDI
        /// area.
        /// </summary>
        private System.Windows.Forms.Panel _pnlMdiTabContainer;
        /// <summary>
        /// This is the host panel passed to the tab manager when the tab is registered.
        /// </summary>
        private System.Windows.Forms.Panel _pnlMdiTab;
        /// <summary>
        /// It is docked on top below the tab container, and its bottom edge is the top of the MDI
        /// area.
        /// </summary>
        private System.Windows.Forms.Label _lblMdiTabBottom;
        private System.Windows.Forms.ToolStripMenuItem _tsmiWindow;
        private System.Windows.Forms.ToolStripMenuItem _tsmiWindowCascade;
        private System.Windows.Forms.ToolStripMenuItem _tsmiWindowHorizontal;
        private System.Windows.Forms.ToolStripMenuItem _tsmiWindowVertical;
        private System.Windows.Forms.ToolStripSeparator _tssWindowSeparator1;
        private System.Windows.Forms.ToolStripButton _tsbStandardUndo;
        /// <summary>
        /// The designer text "コマンド" is also the fallback SetStatusMessageText uses for empty
        /// messages.
        /// </summary>
        private System.Windows.Forms.ToolStripStatusLabel _tsslMessage;
        /// <summary>
        /// It starts hidden with the default range of 0 to 100, and it becomes visible only through
        /// UpdateStatusProgress.
        /// </summary>
        private System.Windows.Forms.ToolStripProgressBar _tspbProgress;
        /// <summary>
        /// The two dummy labels hold two spaces each and pad the progress bar on both sides.
        /// </summary>
        private System.Windows.Forms.ToolStripStatusLabel _tsssDummy1;
        /// <summary>
        /// It fills _pnlPalette, so it resizes with the splitter and is the target of
        /// BinderPalette.
        /// </summary>
        private Palettes.CpBinderPalette _pltPalette;
        private System.Windows.Forms.ToolStripStatusLabel _tsssDummy2;
        private System.Windows.Forms.ToolStripMenuItem _tsmiFileCloseBinder;
        private System.Windows.Forms.ToolStripMenuItem _tsmiFileAddItem;
        private System.Windows.Forms.ToolStripMenuItem _tsmiFileAddNewInternalItem;
        private System.Windows.Forms.ToolStripMenuItem _tsmiFileAddExistingInternalItem;
        private System.Windows.Forms.ToolStripMenuItem _tsmiFileRemoveItem;
        private System.Windows.Forms.ToolStripSeparator _tssFileSeparator3;
        private System.Windows.Forms.ToolStripMenuItem _tsmiProject;
        private System.Windows.Forms.ToolStripMenuItem _tsmiProjectProperty;
        private System.Windows.Forms.ToolStripDropDownButton _tsddbStandardAddProject;
        private System.Windows.Forms.ToolStripDropDownButton _tsddbStandardAddItem;
        private System.Windows.Forms.ToolStripMenuItem _tsmiStandardAddNewInternalItem;
        private System.Windows.Forms.ToolStripMenuItem _tsmiStandardAddExistingInternalItem;
        private System.Windows.Forms.ToolStripMenuItem _tsmiStandardAddNewProject;
        private System.Windows.Forms.ToolStripMenuItem _tsmiStandardAddExistingProject;
        private System.Windows.Forms.ToolStripMenuItem _tsmiWindowCloseAll;
        /// <summary>
        /// Hidden in the designer. UpdateWindowMenuItems shows it only while a child window is
        /// active.
        /// </summary>
        private System.Windows.Forms.ToolStripSeparator _tssWindowSeparator2;
        private System.Windows.Forms.ToolStripMenuItem _tsmiFileAddExternalFileItem;
        private System.Windows.Forms.ToolStripMenuItem _tsmiStandardAddExternalFileItem;
        /// <summary>
        /// This separates the external-file entry from the internal-item submenus in the File
        /// menu's add-item list.
        /// </summary>
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        /// <summary>
        /// This is the toolbar drop-down's counterpart of the separator above the internal-item
        /// submenus.
        /// </summary>
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem _tsmiFileAddIndexItem;
        /// <summary>
        /// This separates the index entry from the external-file entry in the File menu's add-item
        /// list.
        /// </summary>
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem _tsmiStandardAddIndexItem;
        /// <summary>
        /// This is the toolbar drop-down's separator after the index entry.
        /// </summary>
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem _tsmiFileAddNewGanttChart;
        private System.Windows.Forms.ToolStripMenuItem _tsmiFileAddExistingGanttChart;
        private System.Windows.Forms.ToolStripMenuItem _tsmiStandardAddNewGanttChart;
        private System.Windows.Forms.ToolStripMenuItem _tsmiStandardAddExistingGanttChart;
        private System.Windows.Forms.ToolStripMenuItem _tsmiHelpLicense;
        private System.Windows.Forms.ToolStripSeparator _tssHelpSeparator2;
        private System.Windows.Forms.ToolStripMenuItem _tsmiHelpHomePage;
        private System.Windows.Forms.ToolStripSeparator _tssHelpSeparator1;

        #endregion Designer - Member
    }
}
