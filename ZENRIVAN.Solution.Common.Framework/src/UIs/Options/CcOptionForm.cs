/*
 * Shows a modal options dialog in which each tree node's Tag string is a key that picks one option
 * panel, which appears in the right-hand container. Panels are created lazily on first selection
 * and then cached in a dictionary, so a panel's edits survive switching between nodes. OK (through
 * FormClosing with DialogResult OK) or Apply calls Apply on every cached panel, saves the global
 * configuration, and asks each live MDI child form to refresh. Panels never opened are never
 * created, so their Apply never runs. The cache is created in the constructor, and its panels are
 * disposed only on explicit disposal through DisposeCore.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using ZENRIVAN.General.WinFramework.Applications.Forms;
using ZENRIVAN.General.WinFramework.SubClasses.Systems.Windows.Forms;
using ZENRIVAN.General.WinFramework.Utils;
using ZENRIVAN.General.ComFramework.Utils;
using ZENRIVAN.Solution.Common.Framework.Applications.Forms;
using ZENRIVAN.General.ComFramework.Configurations;

namespace ZENRIVAN.Solution.Common.Framework.UIs.Options
{
    /// <summary>
    /// オプションフォーム
    /// </summary>
    public class CcOptionForm : CgDisposableForm
    {
        #region 定数

        // ---------------
        // オプションキー
        // ---------------
        const string _OPTION_KEY_PROJECT_GANTT_CHART_GRID           = "[プロジェクト] - [ガントチャート] - [グリッド]";             //カレンダーグリッド オプションキー
        /// <summary>
        /// Each key must match, character for character, the Tag set on its tree node in
        /// InitializeComponent and its case label in CreateOptionUserControl; a key that matches no
        /// case falls to the default branch there.
        /// </summary>
        const string _OPTION_KEY_PROJECT_GANTT_CHART_NEW_PLAN_COLOR = "[プロジェクト] - [ガントチャート] - [新規作成時の計画色]";     //新規作成時の計画色 オプションキー
        const string _OPTION_KEY_PROJECT_GANTT_ZIGZAG               = "[プロジェクト] - [ガントチャート] - [イナズマ線]";         //イナズマ線 オプションキー
        const string _OPTION_KEY_PERSONAL_FOLDER_VIEW               = "[パーソナル] - [フォルダビュー]";                         //フォルダビュー オプションキー

        #endregion

        #region 列挙型

        /// <summary>
        /// ユーザーインターフェース更新モード
        /// </summary>
        private enum EcUpdateMode
        {
            //初期表示
            Initialize,
        }

        #endregion


        #region フィールド

        // ----------------
        // コンポーネント
        // ----------------
        private IContainer components;          //! コンポーネントデザイナで使用するコンテナ

        private Panel _pnlTopSpacer;            //! トップ余白
        private Panel _pnlLeftSpacer;           //! 左サイド余白
        private Panel _pnlBottomSpacer;         //! ボトム余白
        private Panel _pnlRightSpacer;          //! 右サイド余白
        private Panel _pnlIndexContainer;       //! 目次コンテナ
        private Panel _pnlButtonContainer;      //! ボタンコンテナ
        private Button _btnCancel;              //! キャンセル ボタン
        private Button _btnOk;                  //! OK ボタン
        private Label _lblLine;                 //! 線ラベル
        private Panel _pnlTitleContainer;       //! タイトルコンテナ
        /// <summary>
        /// Parent nodes carry the Tag of their first leaf, so selecting プロジェクト or ガントチャート shows the
        /// same grid panel as selecting グリッド.
        /// </summary>
        private TreeView _tvIndex;              //! ツリービュー
        private Panel _pnlIndexRightSpacer;     //! 目次右余白
        /// <summary>
        /// Docked at the bottom of the index column with height 31, the same height as the button
        /// bar, so the tree ends level with the top of the buttons.
        /// </summary>
        private Panel panel1;                   //! パネル１
        private Button _btnApply;               //! 適用 ボタン
        private Panel _pnlTitleSpacer;          //! タイトル余白
        private Label _lblTitle;                //! ラベル
        private Panel _pnlOptionContainer;      //! オプションコンテナ

        #endregion

        #region Private変数

        // ------------
        // Private変数
        // ------------
        
        /// <summary>オプションユーザーコントロール Dictionary（KEY：オプションキー）</summary>
        private Dictionary<string, IcOptionUserControl> _optionUserControls;

        #endregion

        #region 後始末

        /// <summary>
        /// リソースを破棄
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region InitializeComponent

        /// <summary>
        /// InitializeComponent
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("グリッド");
            System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode("新規作成時の計画色");
            System.Windows.Forms.TreeNode treeNode3 = new System.Windows.Forms.TreeNode("イナズマ線");
            System.Windows.Forms.TreeNode treeNode4 = new System.Windows.Forms.TreeNode("ガントチャート", new System.Windows.Forms.TreeNode[] {
            treeNode1,
            treeNode2,
            treeNode3});
            System.Windows.Forms.TreeNode treeNode5 = new System.Windows.Forms.TreeNode("プロジェクト", new System.Windows.Forms.TreeNode[] {
            treeNode4});
            System.Windows.Forms.TreeNode treeNode6 = new System.Windows.Forms.TreeNode("フォルダビュー");
            System.Windows.Forms.TreeNode treeNode7 = new System.Windows.Forms.TreeNode("パーソナル", new System.Windows.Forms.TreeNode[] {
            treeNode6});
            this._pnlTopSpacer = new System.Windows.Forms.Panel();
            this._pnlLeftSpacer = new System.Windows.Forms.Panel();
            this._pnlBottomSpacer = new System.Windows.Forms.Panel();
            this._pnlRightSpacer = new System.Windows.Forms.Panel();
            this._pnlIndexContainer = new System.Windows.Forms.Panel();
            this._tvIndex = new System.Windows.Forms.TreeView();
            this._pnlIndexRightSpacer = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this._pnlButtonContainer = new System.Windows.Forms.Panel();
            this._btnApply = new System.Windows.Forms.Button();
            this._lblLine = new System.Windows.Forms.Label();
            this._btnCancel = new System.Windows.Forms.Button();
            this._btnOk = new System.Windows.Forms.Button();
            this._pnlTitleContainer = new System.Windows.Forms.Panel();
            this._lblTitle = new System.Windows.Forms.Label();
            this._pnlTitleSpacer = new System.Windows.Forms.Panel();
            this._pnlOptionContainer = new System.Windows.Forms.Panel();
            this._pnlIndexContainer.SuspendLayout();
            this._pnlButtonContainer.SuspendLayout();
            this._pnlTitleContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // _pnlTopSpacer
            // 
            this._pnlTopSpacer.Dock = System.Windows.Forms.DockStyle.Top;
            this._pnlTopSpacer.Location = new System.Drawing.Point(0, 0);
            this._pnlTopSpacer.Name = "_pnlTopSpacer";
            this._pnlTopSpacer.Size = new System.Drawing.Size(604, 8);
            this._pnlTopSpacer.TabIndex = 0;
            // 
            // _pnlLeftSpacer
            // 
            this._pnlLeftSpacer.Dock = System.Windows.Forms.DockStyle.Left;
            this._pnlLeftSpacer.Location = new System.Drawing.Point(0, 8);
            this._pnlLeftSpacer.Name = "_pnlLeftSpacer";
            this._pnlLeftSpacer.Size = new System.Drawing.Size(8, 472);
            this._pnlLeftSpacer.TabIndex = 1;
            // 
            // _pnlBottomSpacer
            // 
            this._pnlBottomSpacer.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._pnlBottomSpacer.Location = new System.Drawing.Point(8, 472);
            this._pnlBottomSpacer.Name = "_pnlBottomSpacer";
            this._pnlBottomSpacer.Size = new System.Drawing.Size(596, 8);
            this._pnlBottomSpacer.TabIndex = 2;
            // 
            // _pnlRightSpacer
            // 
            this._pnlRightSpacer.Dock = System.Windows.Forms.DockStyle.Right;
            this._pnlRightSpacer.Location = new System.Drawing.Point(596, 8);
            this._pnlRightSpacer.Name = "_pnlRightSpacer";
            this._pnlRightSpacer.Size = new System.Drawing.Size(8, 464);
            this._pnlRightSpacer.TabIndex = 3;
            // 
            // _pnlIndexContainer
            // 
            this._pnlIndexContainer.Controls.Add(this._tvIndex);
            this._pnlIndexContainer.Controls.Add(this._pnlIndexRightSpacer);
            this._pnlIndexContainer.Controls.Add(this.panel1);
            this._pnlIndexContainer.Dock = System.Windows.Forms.DockStyle.Left;
            this._pnlIndexContainer.Location = new System.Drawing.Point(8, 8);
            this._pnlIndexContainer.Name = "_pnlIndexContainer";
            this._pnlIndexContainer.Size = new System.Drawing.Size(208, 464);
            this._pnlIndexContainer.TabIndex = 4;
            // 
            // _tvIndex
            // 
            this._tvIndex.Dock = System.Windows.Forms.DockStyle.Fill;
            this._tvIndex.ItemHeight = 18;
            this._tvIndex.Location = new System.Drawing.Point(0, 0);
            this._tvIndex.Name = "_tvIndex";
            treeNode1.Name = "_tnProjectGanttChartGrid";
            treeNode1.Tag = "[プロジェクト] - [ガントチャート] - [グリッド]";
            treeNode1.Text = "グリッド";
            treeNode2.Name = "_tnProjectGanttChartPlanColor";
            treeNode2.Tag = "[プロジェクト] - [ガントチャート] - [新規作成時の計画色]";
            treeNode2.Text = "新規作成時の計画色";
            treeNode3.Name = "_tnProjectGanttChartZigzag";
            treeNode3.Tag = "[プロジェクト] - [ガントチャート] - [イナズマ線]";
            treeNode3.Text = "イナズマ線";
            treeNode4.Name = "_tnProjectGanttChart";
            treeNode4.Tag = "[プロジェクト] - [ガントチャート] - [グリッド]";
            treeNode4.Text = "ガントチャート";
            treeNode5.Name = "_tnProject";
            treeNode5.Tag = "[プロジェクト] - [ガントチャート] - [グリッド]";
            treeNode5.Text = "プロジェクト";
            treeNode6.Name = "_tnPersonalFolderView";
            treeNode6.Tag = "[パーソナル] - [フォルダビュー]";
            treeNode6.Text = "フォルダビュー";
            treeNode7.Name = "_tnPersonal";
            treeNode7.Tag = "[パーソナル] - [フォルダビュー]";
            treeNode7.Text = "パーソナル";
            this._tvIndex.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode5,
            treeNode7});
            this._tvIndex.Size = new System.Drawing.Size(188, 433);
            this._tvIndex.TabIndex = 0;
            this._tvIndex.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this._tvIndex_AfterSelect);
            // 
            // _pnlIndexRightSpacer
            // 
            this._pnlIndexRightSpacer.Dock = System.Windows.Forms.DockStyle.Right;
            this._pnlIndexRightSpacer.Location = new System.Drawing.Point(188, 0);
            this._pnlIndexRightSpacer.Name = "_pnlIndexRightSpacer";
            this._pnlIndexRightSpacer.Size = new System.Drawing.Size(20, 433);
            this._pnlIndexRightSpacer.TabIndex = 2;
            // 
            // panel1
            // 
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 433);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(208, 31);
            this.panel1.TabIndex = 1;
            // 
            // _pnlButtonContainer
            // 
            this._pnlButtonContainer.Controls.Add(this._btnApply);
            this._pnlButtonContainer.Controls.Add(this._lblLine);
            this._pnlButtonContainer.Controls.Add(this._btnCancel);
            this._pnlButtonContainer.Controls.Add(this._btnOk);
            this._pnlButtonContainer.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._pnlButtonContainer.Location = new System.Drawing.Point(216, 441);
            this._pnlButtonContainer.Name = "_pnlButtonContainer";
            this._pnlButtonContainer.Size = new System.Drawing.Size(380, 31);
            this._pnlButtonContainer.TabIndex = 7;
            // 
            // _btnApply
            // 
            this._btnApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._btnApply.Location = new System.Drawing.Point(305, 8);
            this._btnApply.Name = "_btnApply";
            this._btnApply.Size = new System.Drawing.Size(75, 23);
            this._btnApply.TabIndex = 2;
            this._btnApply.Text = "適用";
            this._btnApply.UseVisualStyleBackColor = true;
            this._btnApply.Click += new System.EventHandler(this._btnApply_Click);
            // 
            // _lblLine
            // 
            this._lblLine.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
            this._lblLine.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this._lblLine.Dock = System.Windows.Forms.DockStyle.Top;
            this._lblLine.Location = new System.Drawing.Point(0, 0);
            this._lblLine.Name = "_lblLine";
            this._lblLine.Size = new System.Drawing.Size(380, 2);
            this._lblLine.TabIndex = 6;
            // 
            // _btnCancel
            // 
            this._btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this._btnCancel.Location = new System.Drawing.Point(226, 8);
            this._btnCancel.Name = "_btnCancel";
            this._btnCancel.Size = new System.Drawing.Size(75, 23);
            this._btnCancel.TabIndex = 1;
            this._btnCancel.Text = "キャンセル";
            this._btnCancel.UseVisualStyleBackColor = true;
            this._btnCancel.Click += new System.EventHandler(this._btnCancel_Click);
            // 
            // _btnOk
            // 
            this._btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._btnOk.Location = new System.Drawing.Point(147, 8);
            this._btnOk.Name = "_btnOk";
            this._btnOk.Size = new System.Drawing.Size(75, 23);
            this._btnOk.TabIndex = 0;
            this._btnOk.Text = "OK";
            this._btnOk.UseVisualStyleBackColor = true;
            this._btnOk.Click += new System.EventHandler(this._btnOK_Click);
            // 
            // _pnlTitleContainer
            // 
            this._pnlTitleContainer.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this._pnlTitleContainer.Controls.Add(this._lblTitle);
            this._pnlTitleContainer.Dock = System.Windows.Forms.DockStyle.Top;
            this._pnlTitleContainer.Location = new System.Drawing.Point(216, 8);
            this._pnlTitleContainer.Name = "_pnlTitleContainer";
            this._pnlTitleContainer.Size = new System.Drawing.Size(380, 20);
            this._pnlTitleContainer.TabIndex = 4;
            // 
            // _lblTitle
            // 
            this._lblTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this._lblTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this._lblTitle.Location = new System.Drawing.Point(0, 0);
            this._lblTitle.Name = "_lblTitle";
            this._lblTitle.Size = new System.Drawing.Size(376, 16);
            this._lblTitle.TabIndex = 0;
            this._lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _pnlTitleSpacer
            // 
            this._pnlTitleSpacer.Dock = System.Windows.Forms.DockStyle.Top;
            this._pnlTitleSpacer.Location = new System.Drawing.Point(216, 28);
            this._pnlTitleSpacer.Name = "_pnlTitleSpacer";
            this._pnlTitleSpacer.Size = new System.Drawing.Size(380, 8);
            this._pnlTitleSpacer.TabIndex = 5;
            // 
            // _pnlOptionContainer
            // 
            this._pnlOptionContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnlOptionContainer.Location = new System.Drawing.Point(216, 36);
            this._pnlOptionContainer.Name = "_pnlOptionContainer";
            this._pnlOptionContainer.Size = new System.Drawing.Size(380, 405);
            this._pnlOptionContainer.TabIndex = 6;
            // 
            // CcOptionForm
            // 
            this.AcceptButton = this._btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this._btnCancel;
            this.ClientSize = new System.Drawing.Size(604, 480);
            this.Controls.Add(this._pnlOptionContainer);
            this.Controls.Add(this._pnlTitleSpacer);
            this.Controls.Add(this._pnlTitleContainer);
            this.Controls.Add(this._pnlButtonContainer);
            this.Controls.Add(this._pnlIndexContainer);
            this.Controls.Add(this._pnlRightSpacer);
            this.Controls.Add(this._pnlBottomSpacer);
            this.Controls.Add(this._pnlLeftSpacer);
            this.Controls.Add(this._pnlTopSpacer);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CcOptionForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "オプション";
            this.Load += new System.EventHandler(this.CcOptionForm_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.CcOptionForm_FormClosed);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CcOptionForm_FormClosing);
            this._pnlIndexContainer.ResumeLayout(false);
            this._pnlButtonContainer.ResumeLayout(false);
            this._pnlTitleContainer.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        #region コンストラクタ・デストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CcOptionForm()
        {
            // The cache dictionary is created before InitializeComponent wires the tree's
            // AfterSelect handler, so every lookup finds a dictionary.
            InitializeInstance();

            InitializeComponent();

        }

        /// <summary>
        /// デストラクタ
        /// </summary>
        ~CcOptionForm()
        {
            // Passing false makes DisposeCore skip TerminateInstance, so the cached panels are not
            // disposed from the finalizer.
            Dispose(false);
        }

        /// <summary>
        /// Dispose（本質的処理）
        /// </summary>
        /// <param name="disposing">Disposingフラグ</param>
        protected override void DisposeCore(bool disposing)
        {
            // Cached panels are disposed only on explicit disposal.
            if (disposing)
            {
                TerminateInstance();
            }

            base.DisposeCore(disposing);
        }

        #endregion

        #region イベントハンドラ

        /// <summary>
        /// [イベント] - ロード
        /// </summary>
        private void CcOptionForm_Load(object sender, System.EventArgs e)
        {
            // ---- フォーム初期化 ----
            InitializeForm();
        }

        /// <summary>
        /// [イベント] - フォームクロージング
        /// </summary>
        /// <remarks>どの終了方法：['[x]','Alt+[F4]','タスクバー右クリック[閉じる]'等]でも
        /// 終了前に呼び出される。</remarks>
        private void CcOptionForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // ---- 適用 ----  
            if (this.DialogResult == DialogResult.OK)
            {
                // Order matters: panels write their values first, SaveAll then persists them, and
                // only then are MDI children told to refresh from the saved settings.
                ApplyData();

                CgConfigurationManager.Global.SaveAll();

                Notify();
            }
        }

        /// <summary>
        /// [イベント] - フォームクローズ
        /// </summary>
        private void CcOptionForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // ---- フォーム終了 ----
            TerminateForm();
        }

        /// <summary>
        /// [イベント] - OK ボタン クリック
        /// </summary>
        private void _btnOK_Click(object sender, EventArgs e)
        {
            // DialogResult is set before Close so that FormClosing sees OK and applies the
            // changes; Enter also lands here because this button is the AcceptButton.
            this.DialogResult = DialogResult.OK;

            this.Close();
        }

        /// <summary>
        /// [イベント] - キャンセル ボタン クリック
        /// </summary>
        private void _btnCancel_Click(object sender, EventArgs e)
        {
            // With Cancel, FormClosing skips ApplyData, so edits held in the cached panels are
            // discarded with the form.
            this.DialogResult = DialogResult.Cancel;

            this.Close();
        }

        /// <summary>
        /// [イベント] - 適用 ボタン クリック
        /// </summary>
        private void _btnApply_Click(object sender, EventArgs e)
        {
            // DialogResult stays None so the modal dialog remains open, and a later close through
            // the title-bar [x] does not apply the changes again.
            this.DialogResult = DialogResult.None;

            ApplyData();

            CgConfigurationManager.Global.SaveAll();

            Notify();
        }

        /// <summary>
        /// [イベント] - ツリービュー選択後
        /// </summary>
        private void _tvIndex_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // ---- ノード取得 ----
            TreeNode node = e.Node;
            // Guard against an event without a node.
            if (CgInstanceUtil.IsNull(node)) { return; }    //オブジェクトNULLの場合

            // ---- オプションコントロール表示 ----
            String optionKey = (String)node.Tag;
            // Every node's Tag is a string assigned in InitializeComponent, so the cast holds for
            // the tree as built there.
            ShowOptionUserControl(optionKey);
        }

        #endregion

        #region Privateメソッド

        /// <summary>
        /// インスタンス初期化
        /// </summary>
        private void InitializeInstance()
        {
            // Starts with an empty cache that GetOptionUserControl fills.
            _optionUserControls = CreateOptionUserControls();
        }

        /// <summary>
        /// インスタンス終了
        /// </summary>
        private void TerminateInstance()
        {
            // Disposes every cached panel and releases the dictionary.
            DisposeOptionUserControls();
        }

        /// <summary>
        /// オプションユーザーコントロール作成
        /// </summary>
        private Dictionary<String, IcOptionUserControl> CreateOptionUserControls()
        {
            // No panels are created up front; each one is created on its first display.
            Dictionary<String, IcOptionUserControl> optionUserControls = new Dictionary<String, IcOptionUserControl>();
            return optionUserControls;
        }

        /// <summary>
        /// オプションユーザーコントロール破棄
        /// </summary>
        private void DisposeOptionUserControls()
        {
            // ---- Dispose ----
            foreach (IcOptionUserControl optionUserControl in _optionUserControls.Values)
            {
                // Only entries that pass IsAlived are disposed.
                if (CgInstanceUtil.IsAlived(optionUserControl))
                {
                    optionUserControl.Dispose();
                }
            }
            // ---- Dictionaryクリア ----
            _optionUserControls.Clear();
            // From here the field is null, so ApplyData and GetOptionUserControl must not run
            // after disposal.
            _optionUserControls = null;
        }

        /// <summary>
        /// 報告処理
        /// </summary>
        private void Notify()
        {
            // ---- MDI子フォームを取得 ----
            IgFormCollection forms = CgFormManager.Global.MdiChildForms;

            // ---- MDI子フォーム毎に更新処理を呼び出す ----
            IcMdiChildForm mdiChildForm = null;
            // Forms that don't implement IcMdiChildForm give null from the as cast and are skipped
            // by the IsAlived check.
            foreach (Form form in forms)
            {
                mdiChildForm = form as IcMdiChildForm;

                if (CgInstanceUtil.IsAlived(mdiChildForm))
                {
                    mdiChildForm.UpdateByOption();
                }
            }

        }

        /// <summary>
        /// データ適用
        /// </summary>
        private void ApplyData()
        {
            // ---- オプションユーザーコントロール ----
            foreach ( IcOptionUserControl optionUserControl in _optionUserControls.Values )
            {
                // Only panels shown at least once are in the dictionary; if the user opened only
                // グリッド, only that panel's Apply runs.
                optionUserControl.Apply();
            }
        }

        /// <summary>
        /// フォーム初期化
        /// </summary>
        private void InitializeForm()
        {
            // Initialize is the only update mode handled.
            UpdateForm(EcUpdateMode.Initialize);
        }

        /// <summary>
        /// フォーム終了
        /// </summary>
        private void TerminateForm()
        {
        }

        /// <summary>
        /// ユーザーインターフェース更新
        /// </summary>
        /// <param name="updateMode">更新モード</param>
        private void UpdateForm(EcUpdateMode updateMode)
        {
            switch (updateMode)
            {
                // ---- 初期表示 ----
                case EcUpdateMode.Initialize:
                    // If selecting the first node raises AfterSelect, the call below only reuses
                    // the cached panel, because GetOptionUserControl returns the existing entry.
                    SetupIndexTreeView();

                    // 最初のオプションユーザーコントロール表示
                    String firstOptionKey = CcOptionForm._OPTION_KEY_PROJECT_GANTT_CHART_GRID;
                    ShowOptionUserControl(firstOptionKey);
                    break;
            }
        }

        /// <summary>
        /// 目次ツリービューセットアップ
        /// </summary>
        private void SetupIndexTreeView()
        {
            // ---- ツリービュー展開 ----
            _tvIndex.ExpandAll();

            // ---- 一番最初のノード選択 ----
            TreeNode selNode = _tvIndex.Nodes[0].Nodes[0].Nodes[0];
            // The path プロジェクト > ガントチャート > グリッド depends on the node order built in
            // InitializeComponent; reordering the tree changes which node is selected first.
            CgTreeViewUtil.SetSelectedNode(selNode);
        }

        //== オプションユーザーコントロール ==

        /// <summary>
        /// オプションユーザーコントロール作成
        /// </summary>
        private IcOptionUserControl CreateOptionUserControl(String key)
        {
            // Stays null unless the key matches one of the cases.
            IcOptionUserControl optionUserControl = null;

            switch (key)
            {
                //--- プロジェクト グリッド ---
                case _OPTION_KEY_PROJECT_GANTT_CHART_GRID:
                    optionUserControl = new CcGanttChartGridOption();
                    break;

                //--- プロジェクト 新規作成時の計画色 ---
                case _OPTION_KEY_PROJECT_GANTT_CHART_NEW_PLAN_COLOR:
                    optionUserControl = new CcGanttChartNewPlanColorOption();
                    break;

                //--- プロジェクト イナズマ線 ---
                case _OPTION_KEY_PROJECT_GANTT_ZIGZAG:
                    optionUserControl = new CcGanttChartZigzagOption();
                    break;

                //--- パーソナル フォルダビュー ---
                case _OPTION_KEY_PERSONAL_FOLDER_VIEW:
                    optionUserControl = new CcFolderViewOption();
                    break;

                //--- 想定外 ---
                default:
                    String message = "CreateOptionUserControl()";
                    // The key is logged with CgDebugUtil, and null is returned.
                    CgDebugUtil.WriteUnhandledCase(this,message,key);
                    break;
            }

            return optionUserControl;
        }

        /// <summary>
        /// オプションユーザーコントロール取得
        /// </summary>
        private IcOptionUserControl GetOptionUserControl(String key)
        {
            Dictionary<String, IcOptionUserControl> optionUserControls = _optionUserControls;

            IcOptionUserControl optionUserControl = null;
            // Each key is created once and cached for the life of the form; selecting グリッド twice
            // reuses one CcGanttChartGridOption.
            if (optionUserControls.ContainsKey(key))
            {
                optionUserControl = optionUserControls[key];
            }
            else
            {
                optionUserControl = CreateOptionUserControl(key);
                // The result is cached whatever CreateOptionUserControl returned, so a key is
                // never created twice.
                optionUserControls.Add(key, optionUserControl);
            }

            return optionUserControl;
        }

        /// <summary>
        /// オプションユーザーコントロール表示
        /// </summary>
        private void ShowOptionUserControl(String key)
        {
            // ---- オプションユーザーコントロール取得 ----
            IcOptionUserControl optionUserControl = GetOptionUserControl(key);

            // ---- オプションユーザーコントロール準備 ----
            optionUserControl.AsUserControl.Dock = DockStyle.Fill;

            // ---- コンテナに追加 ----  //タイトル表示コンテナ
            _lblTitle.Text = key;
            // Controls.Clear detaches the previous panel without disposing it; the panel stays in
            // the dictionary with its edited state until Apply or disposal.
            _pnlOptionContainer.Controls.Clear();
            // The title label shows the raw key string.
            _pnlOptionContainer.Controls.Add(optionUserControl.AsUserControl);
        }

        #endregion

    }
}
