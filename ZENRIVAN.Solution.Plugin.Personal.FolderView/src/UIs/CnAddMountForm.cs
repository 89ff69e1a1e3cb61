/*
 * Modal dialog that collects a name and a folder for a new mount. The caller passes the names
 * already in use before showing it, and reads MountName and MountFolder once it returns OK. The
 * folder can only be picked through a folder browser, whose choice is copied into a read-only text
 * box before focus moves to the name box. Clicking OK sets DialogResult, and FormClosing then
 * reads both controls into the fields and validates them. On failure it shows an error, focuses
 * the control to fix and cancels the close.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZENRIVAN.General.WinFramework.SubClasses.Systems.Windows.Forms;
using ZENRIVAN.General.WinFramework.Utils;
using ZENRIVAN.General.ComFramework.Utils;


using ZENRIVAN.Solution.Plugin.Personal.FolderView.Applications.Forms;

namespace ZENRIVAN.Solution.Plugin.Personal.FolderView.UIs
{
    public class CnAddMountForm :  CgDisposableForm
    {
        #region 列挙体定義

        /// <summary>
        /// Tells UpdateForm which controls to touch after a folder is picked or after a check
        /// fails.
        /// </summary>
        private enum EdUpdateMode
        {
            MountFolderSelected,
            InvalidMountName,
            InvalidMountFolder,
        }

        #endregion

        #region フィールド定義

        /// <summary>
        /// Names a new mount must not repeat. If this is left null, the duplicate check is skipped.
        /// </summary>
        private List<string> _existingMountNames;

        /// <summary>
        /// Output values. The name is filled only when the dialog closes with OK, so it stays empty
        /// after a cancel. The folder already holds the last folder picked.
        /// </summary>
        private string _mountName;
        private string _mountFolder;
        #endregion

        #region コントロール定義

        private IContainer components;
        private Label _lblMountFolder;
        private TextBox _txtMountFolder;
        private Button _btnFolderSelection;
        private Label _lblMountName;
        private TextBox _txtMountName;
        private Button _btnOK;
        private Button _btnCancel;

        #endregion

        #region コンストラクタ、デストラクタ

        public CnAddMountForm()
        {
            InitializeInstance();
            InitializeComponent();
        }
        ~CnAddMountForm()
        {
            Dispose(false);
        }

        //-----------

        protected override void DisposeCore(bool disposing)
        {
            if (disposing)
            {
                TerminateInstance();
            }

            base.DisposeCore(disposing);
        }

        #endregion

        #region プロパティ

        #region 入力変数

        public List<string> ExistingMountNames
        {
            set
            {
                _existingMountNames = value;
            }
        }

        #endregion

        #region 出力変数

        public string MountName
        {
            get
            {
                return _mountName;
            }
        }
        public string MountFolder
        {
            get
            {
                return _mountFolder;
            }
        }

        #endregion

        #endregion

        #region イベントハンドラ

        private void CnAddMountForm_Load(object sender, EventArgs e)
        {
            InitializeForm();
        }

        /// <summary>
        /// A close with any other result, such as Cancel or Esc, skips reading and validation
        /// entirely.
        /// </summary>
        private void CnAddMountForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (DialogResult == DialogResult.OK)
            {
                GetFormData();

                if (!(ValidateData()))
                {
                    e.Cancel = true;
                    return;
                }
            }
        }

        private void CnAddMountForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            TerminateForm();
        }

        /// <summary>
        /// A dismissed browser returns before anything changes, so the previous folder and its text
        /// stay.
        /// </summary>
        private void _btnFolderSelection_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog dialog = new FolderBrowserDialog())
            {
                dialog.Description = "マウント先を選択して下さい。";
                // Only an existing folder can be chosen, because the browser offers no button to
                // create one.
                dialog.ShowNewFolderButton = false;

                DialogResult ret = dialog.ShowDialog(this);
                if (ret != DialogResult.OK)
                {
                    return;
                }
                _mountFolder = dialog.SelectedPath;

                UpdateForm(EdUpdateMode.MountFolderSelected);
            }
        }

        private void _btnOK_Click(object sender, EventArgs e)
        {
            // Setting the result closes the modal dialog through FormClosing, which runs the
            // validation and may cancel it.
            DialogResult = DialogResult.OK;
        }

        private void _btnCancel_Click(object sender, EventArgs e)
        {
            // With Cancel as the result, FormClosing skips validation, so the dialog always closes
            // from here.
            DialogResult = DialogResult.Cancel;
            Close();
        }

        #endregion

        #region プライベートメソッド

        //-----------
        // 共通処理
        //-----------

        private void InitializeInstance()
        {
            _existingMountNames = null;
            ClearData();
        }

        private void TerminateInstance()
        {
            _existingMountNames = null;
            ClearData();
        }


        //-----------
        // データ操作系処理
        //-----------

        private void ClearMountName()
        {
            _mountName = "";
        }
        private void ClearMountFolder()
        {
            _mountFolder = "";
        }

        /// <summary>
        /// An empty message means the name is valid. The emptiness check comes first, and the
        /// duplicate scan runs only while no message is set and a name list was given. For example,
        /// with existing names ["Work"] and input "Work", the message names "Work", ShowError
        /// displays it and focuses the name box, and the method returns false.
        /// </summary>
        private bool ValidateMountName()
        {
            string message = "";

            //-------
            // 入力チェック
            //-------

            // マウント名
            if (CgStringUtil.IsNE(_mountName))
            {
                message = "マウント名を入力して下さい。";
            }

            //-------
            // 関連チェック
            //-------

            // 名前
            if (CgStringUtil.IsNE(message))
            {
                if (!(CgInstanceUtil.IsNull(_existingMountNames)))
                {
                    foreach (string name in _existingMountNames)
                    {
                        if (CgStringUtil.IsEquals(name, _mountName, true))
                        {
                            message = "入力された以下のマウント名は既に存在します。\r\n";
                            message += "他のマウント名を入力して下さい。\r\n\r\n";
                            message += "{0}";
                            // The name shown is the list entry, not the typed text.
                            message = string.Format(message, name);
                            break;
                        }
                    }
                }
            }


            //-------
            // エラー時
            //-------
            bool ret = ShowError(message, EdUpdateMode.InvalidMountName);
            if (ret)
            {
                return false;
            }

            //-------
            // 正常
            //-------

            return true;
        }


        /// <summary>
        /// The folder is only ever set from the browser, so an empty value means none has been
        /// picked yet.
        /// </summary>
        private bool ValidateMountFolder()
        {
            string message = "";

            //-------
            // 入力チェック
            //-------

            // マウント先
            if (CgStringUtil.IsNE(_mountFolder))
            {
                message = "マウント先を選択して下さい。";
            }

            //-------
            // エラー時
            //-------
            bool ret = ShowError(message, EdUpdateMode.InvalidMountFolder);
            if (ret)
            {
                return false;
            }

            //-------
            // 正常
            //-------

            return true;
        }

        //-----------


        private void ClearData()
        {
            ClearMountName();
            ClearMountFolder();
        }

        /// <summary>
        /// The name is checked before the folder, and the first failure stops the run, so at most
        /// one error box appears per OK.
        /// </summary>
        private bool ValidateData()
        {
            bool ret;

            ret = ValidateMountName();
            if (!ret)
            {
                return false;
            }

            ret = ValidateMountFolder();
            if (!ret)
            {
                return false;
            }
            return true;
        }

        //-----------
        // フォーム操作系処理
        //-----------

        private void InitializeForm()
        {
        }

        private void TerminateForm()
        {
        }

        /// <summary>
        /// Picking a folder refreshes the folder text and moves on to the name. A failed check
        /// focuses the control for that field, with the folder button standing in for the read-only
        /// folder box.
        /// </summary>
        private void UpdateForm(EdUpdateMode updateMode)
        {
            switch (updateMode)
            {
                case EdUpdateMode.MountFolderSelected:
                    SetMountFolderText();
                    SetMountNameFocus();
                    break;

                case EdUpdateMode.InvalidMountName:
                    SetMountNameFocus();
                    break;

                case EdUpdateMode.InvalidMountFolder:
                    SetFolderSelectionFocus();
                    break;
            }
        }

        /// <summary>
        /// The folder box is read-only and is written only from _mountFolder, so reading it back
        /// keeps the same value.
        /// </summary>
        private void GetFormData()
        {
            GetMountNameText();
            GetMountFolderText();
        }

        private void SetMountNameText()
        {
            _txtMountName.Text = _mountName;
        }

        private void GetMountNameText()
        {
            _mountName = _txtMountName.Text;
        }

        private void SetMountNameFocus()
        {
            CgControlUtil.SetFocus(_txtMountName, true);
        }

        private void SetMountFolderText()
        {
            _txtMountFolder.Text = _mountFolder;
        }
        private void GetMountFolderText()
        {
            _mountFolder = _txtMountFolder.Text;
        }

        private void SetFolderSelectionFocus()
        {
            CgControlUtil.SetFocus(_btnFolderSelection);
        }

        //-----------

        private bool ShowError(string message, EdUpdateMode updateMode)
        {
            if (CgStringUtil.IsNE(message))
            {
                return false;
            }

            CgMsgBoxUtil.ShowError(this, message);

            UpdateForm(updateMode);

            return true;
        }

        #endregion

        #region IDisposable メンバ

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region デザイナ

        /// <summary>
        /// Tab order runs name box, folder button, OK, Cancel, and the folder text box is left out
        /// of the tab order. AcceptButton maps Enter to the OK handler, and CancelButton maps Esc
        /// to Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            _lblMountFolder = new Label();
            _txtMountFolder = new TextBox();
            _btnFolderSelection = new Button();
            _lblMountName = new Label();
            _txtMountName = new TextBox();
            _btnOK = new Button();
            _btnCancel = new Button();
            SuspendLayout();
            //
            // _lblMountFolder
            //
            _lblMountFolder.AutoSize = true;
            _lblMountFolder.Location = new Point(12, 38);
            _lblMountFolder.Name = "_lblMountFolder";
            _lblMountFolder.Size = new Size(52, 12);
            _lblMountFolder.TabIndex = 2;
            _lblMountFolder.Text = "マウント先";
            //
            // _txtMountFolder
            //
            _txtMountFolder.Location = new Point(68, 35);
            _txtMountFolder.Name = "_txtMountFolder";
            _txtMountFolder.ReadOnly = true;
            _txtMountFolder.Size = new Size(232, 19);
            _txtMountFolder.TabIndex = 3;
            _txtMountFolder.TabStop = false;
            //
            // _btnFolderSelection
            //
            _btnFolderSelection.Location = new Point(306, 33);
            _btnFolderSelection.Name = "_btnFolderSelection";
            _btnFolderSelection.Size = new Size(26, 23);
            _btnFolderSelection.TabIndex = 4;
            _btnFolderSelection.Text = "...";
            _btnFolderSelection.Click += new EventHandler(_btnFolderSelection_Click);
            //
            // _lblMountName
            //
            _lblMountName.AutoSize = true;
            _lblMountName.Location = new Point(12, 15);
            _lblMountName.Name = "_lblMountName";
            _lblMountName.Size = new Size(52, 12);
            _lblMountName.TabIndex = 0;
            _lblMountName.Text = "マウント名";
            //
            // _txtMountName
            //
            _txtMountName.ImeMode = ImeMode.NoControl;
            _txtMountName.Location = new Point(68, 12);
            _txtMountName.Name = "_txtMountName";
            _txtMountName.Size = new Size(264, 19);
            _txtMountName.TabIndex = 1;
            //
            // _btnOK
            //
            _btnOK.Location = new Point(178, 61);
            _btnOK.Name = "_btnOK";
            _btnOK.Size = new Size(75, 23);
            _btnOK.TabIndex = 5;
            _btnOK.Text = "OK";
            _btnOK.Click += new EventHandler(_btnOK_Click);
            //
            // _btnCancel
            //
            _btnCancel.DialogResult = DialogResult.Cancel;
            _btnCancel.Location = new Point(257, 61);
            _btnCancel.Name = "_btnCancel";
            _btnCancel.Size = new Size(75, 23);
            _btnCancel.TabIndex = 6;
            _btnCancel.Text = "キャンセル";
            _btnCancel.Click += new EventHandler(_btnCancel_Click);
            //
            // CnAddMountForm
            //
            AcceptButton = _btnOK;
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = _btnCancel;
            ClientSize = new Size(341, 94);
            Controls.Add(_btnCancel);
            Controls.Add(_btnOK);
            Controls.Add(_txtMountName);
            Controls.Add(_lblMountName);
            Controls.Add(_btnFolderSelection);
            Controls.Add(_txtMountFolder);
            Controls.Add(_lblMountFolder);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "CnAddMountForm";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "マウントの追加";
            FormClosed += new FormClosedEventHandler(CnAddMountForm_FormClosed);
            FormClosing += new FormClosingEventHandler(CnAddMountForm_FormClosing);
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

    }
}
