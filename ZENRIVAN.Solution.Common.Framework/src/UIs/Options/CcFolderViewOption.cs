/*
 * Lets the user pick the folder view data file on an options page and passes that choice to the
 * shared configuration. The constructor clones the shared configuration into _configuration, and
 * the Load event copies the clone's path into the text box. The browse button stores a chosen path
 * in the clone and refreshes the text box. Apply writes the clone's path back to the shared
 * configuration. Disposing the page disposes the clone and clears it.
 */
using System;
using System.Windows.Forms;

using ZENRIVAN.Solution.Common.Framework.Definitions;
using ZENRIVAN.Solution.Common.Framework.Configurations;
using ZENRIVAN.Solution.Common.Framework.Configurations.FolderViews;

using ZENRIVAN.General.ComFramework.Utils;
using ZENRIVAN.General.WinFramework.Utils;
using ZENRIVAN.General.ComFramework.Files;

namespace ZENRIVAN.Solution.Common.Framework.UIs.Options
{
    /// <summary>
    /// フォルダビューのオプションを設定するための基底クラスです。
    /// このクラスは継承できます。
    /// </summary>
    public partial class CcFolderViewOption : CcOptionUserControl
    {
        #region CcFolderViewOption の定数

        /// <summary>
        /// Selects the branch in UpdateUserControl; both values end in the same text box refresh.
        /// </summary>
        private enum EcUpdateMode { Initialize, DataFileSelected }

        #endregion

        #region CcFolderViewOption のフィールド

        /// <summary>
        /// Working clone owned by this page: created in the constructor, then disposed and set to
        /// null in TerminateInstance.
        /// </summary>
        private IcFolderViewConfiguration _configuration;
        
        #endregion

        #region CcFolderViewOption のコンストラクタ

        /// <summary>
        /// The working copy of the configuration must exist before InitializeComponent, since the
        /// form events read it.
        /// </summary>
        public CcFolderViewOption()
        {
            InitializeInstance();
            InitializeComponent();
        }

        #endregion

        #region CcFolderViewOption のデストラクタ

        /// <summary>
        /// The finalizer passes false, so TerminateInstance is skipped and the clone is disposed
        /// only by an explicit Dispose.
        /// </summary>
        ~CcFolderViewOption()
        {
            Dispose(false);
        }

        protected override void DisposeCore(bool disposing)
        {
            if (disposing) {
                TerminateInstance();
            }

            base.DisposeCore(disposing);
        }

        #endregion

        #region CcFolderViewOption のイベント

        /// <summary>
        /// The text box is filled on Load, after InitializeComponent has created it, using the
        /// clone's current path.
        /// </summary>
        private void CcFolderViewOption_Load(object sender, EventArgs e)
        {
            InitializeUserControl();
        }

        private void _btnDataFileSelection_Click(object sender, EventArgs e)
        {
            Form owner = CgControlUtil.GetOwnerForm(this);
            string title = "フォルダビューファイル選択";
            // The dialog opens in the folder of the current data file.
            string directory = CgFileUtil.GetDirectory(_configuration.DocumentSection.Path);
            string extension = CcConstUtil.FOLDER_VIEW_DOCUMENT_FILE_DIALOG_FILTER[1];
            string filter = CcConstUtil.FOLDER_VIEW_DOCUMENT_FILE_DIALOG_FILTER[0];
            // Builds a "description|*.ext" pattern from the two filter entries.
            filter = filter + "|*." + extension;

            string path = CgDialogUtil.ShowSaveFileDialog(owner, title, directory, extension, filter, true);

            // Cancelling or an invalid path leaves the working copy unchanged.
            if (CgFileUtil.IsValidPath(path)) {
                _configuration.DocumentSection.Path = path;
                UpdateUserControl(EcUpdateMode.DataFileSelected);
            }
        }

        #endregion

        #region CcFolderViewOption のメソッド

        #region パブリックメソッド

        /// <summary>
        /// Without this call, a path chosen on the page stays in the clone and is lost when the
        /// page is disposed.
        /// </summary>
        public override void Apply()
        {
            ApplyData();
        }

        #endregion

        #region 内部メソッド

        private void InitializeInstance()
        {
            _configuration = CreateConfiguration();
        }

        private void TerminateInstance()
        {
            DisposeConfiguration();
        }

        /// <summary>
        /// The page edits a clone, so nothing reaches the global configuration until Apply.
        /// </summary>
        private IcFolderViewConfiguration CreateConfiguration()
        {
            IcFolderViewConfiguration configuration = CcConfigurationUtil.FolderView;
            return (IcFolderViewConfiguration)configuration.Clone();
        }

        private void ApplyConfiguration()
        {
            IcFolderViewConfiguration configuration = CcConfigurationUtil.FolderView;
            // Apply copies only the data file path back to the global configuration.
            configuration.DocumentSection.Path = _configuration.DocumentSection.Path;
        }

        private void DisposeConfiguration()
        {
            if (CgInstanceUtil.IsAlived(_configuration)) {
                _configuration.Dispose();
            }

            _configuration = null;
        }

        private void ApplyData()
        {
            ApplyConfiguration();
        }

        private void InitializeUserControl()
        {
            UpdateUserControl(EcUpdateMode.Initialize);
        }

        /// <summary>
        /// Any value outside the two cases leaves the text box as it is.
        /// </summary>
        private void UpdateUserControl(EcUpdateMode updateMode)
        {
            switch (updateMode) {
            case EcUpdateMode.Initialize:
                SetDataFileText();
                break;

            case EcUpdateMode.DataFileSelected:
                SetDataFileText();
                break;
            }
        }

        private void SetDataFileText()
        {
            // Shows the clone's path, not the shared one, so a chosen but unapplied file is what
            // the user sees.
            _txtDataFile.Text = _configuration.DocumentSection.Path;
        }

        #endregion

        #endregion
    }
}
