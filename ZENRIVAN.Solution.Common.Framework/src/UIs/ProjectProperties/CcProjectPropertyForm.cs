/*
 * Shows a fixed-size dialog for editing a project's settings, with a tree of four pages on the
 * left and the selected page on the right under a title label. Each page control is created on its
 * first selection from the node's Tag key and cached in a dictionary, so later selections reuse
 * it. OK and Apply call Apply on every cached page and then tell each open MDI child form whose
 * project holds an equal property object to refresh; Cancel closes without applying. The
 * constructor stores the property before building the controls, the Load event shows the basic
 * page, and disposal disposes every cached page that is still alive.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using ZENRIVAN.General.ComFramework.Utils;
using ZENRIVAN.General.WinFramework.Applications.Forms;
using ZENRIVAN.General.WinFramework.Utils;
using ZENRIVAN.Solution.Common.Framework.Applications.Forms;

namespace ZENRIVAN.Solution.Common.Framework.UIs.ProjectProperties
{
	public class
	CcProjectPropertyForm : ZENRIVAN.General.WinFramework.SubClasses.Systems.Windows.Forms.CgDisposableForm,
							IcProjectPropertyForm
	{
		#region 定数
		/// <summary>
		/// Each key serves as a tree node Tag, a dictionary key, a case in
		/// CreateProjectPropertyUserControl and the title text, so all four uses must keep the same
		/// string.
		/// </summary>
		private const	string	_PROJECT_PROPERTY_KEY_BASIC  = "[基本]";
		private const	string	_PROJECT_PROPERTY_KEY_MEMBER = "[メンバー]";
		private const	string	_PROJECT_PROPERTY_KEY_HOLIDAY = "[休日]";
		private const	string	_PROJECT_PROPERTY_KEY_MEMO = "[メモ]";
		#endregion

		#region コンポーネントの宣言変数
		private	IContainer	components;
		private	Panel		_pnlTopSpacer;
		private	Panel		_pnlLeftSpacer;
		private	Panel		_pnlBottomSpacer;
		private	Panel		_pnlRightSpacer;
		private	Panel		_pnlContainer;
		private	Panel		_pnlIndexContainer;
		private	Panel		_pnlButtonContainer;
		private	Button		_btnCancel;
		private	Button		_btnOk;
		private	Panel		_pnlIndexTop;
		private	Panel		_pnlIndexBottom;
		private	TreeView	_tvIndex;
		private	Panel		_pnlIndexRightSpacer;
		private	Label		_lblLine;
		private	Button		_btnApply;
		private	Panel		_pnlProjectPropertyContainer;
		private	Panel		_pnlTitleSpacer;
		private	Panel		_pnlTitleContainer;
		private	Label		_lblTitle;
		#endregion

		#region プロパティ変数
		//	プロジェクト設定情報
		private	ZENRIVAN.Solution.Common.Framework.Applications.Documents.ProjectDocuments.IcProperty	_property;
		#endregion

		#region メンバ変数
		//	プロジェクトプロパティ用ユーザーコントロール
		private	Dictionary<string, IcProjectPropertyUserControl>	_projectPropertyUserControls;
		#endregion

		#region コンポーネント デザイナで生成されたコード 
		/// <summary> 
		/// デザイナのサポートに必要なメソッドです。このメソッドの内容を 
		/// コード エディタで変更しないでください。
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Docking is laid out in reverse order of adding, so the Fill panel added first to the
		/// form and to each container takes the space left by the edge panels added after it.
		/// </summary>
		private void InitializeComponent()
		{
			_pnlTopSpacer = new System.Windows.Forms.Panel();
			_pnlLeftSpacer = new System.Windows.Forms.Panel();
			_pnlBottomSpacer = new System.Windows.Forms.Panel();
			_pnlRightSpacer = new System.Windows.Forms.Panel();
			_pnlContainer = new System.Windows.Forms.Panel();
			_pnlProjectPropertyContainer = new System.Windows.Forms.Panel();
			_pnlTitleSpacer = new System.Windows.Forms.Panel();
			_pnlTitleContainer = new System.Windows.Forms.Panel();
			_lblTitle = new System.Windows.Forms.Label();
			_pnlButtonContainer = new System.Windows.Forms.Panel();
			_btnApply = new System.Windows.Forms.Button();
			_lblLine = new System.Windows.Forms.Label();
			_btnCancel = new System.Windows.Forms.Button();
			_btnOk = new System.Windows.Forms.Button();
			_pnlIndexContainer = new System.Windows.Forms.Panel();
			_pnlIndexTop = new System.Windows.Forms.Panel();
			_tvIndex = new System.Windows.Forms.TreeView();
			_pnlIndexRightSpacer = new System.Windows.Forms.Panel();
			_pnlIndexBottom = new System.Windows.Forms.Panel();
			_pnlContainer.SuspendLayout();
			_pnlTitleContainer.SuspendLayout();
			_pnlButtonContainer.SuspendLayout();
			_pnlIndexContainer.SuspendLayout();
			_pnlIndexTop.SuspendLayout();
			this.SuspendLayout();
			// 
			// _pnlTopSpacer
			// 
			_pnlTopSpacer.Dock = System.Windows.Forms.DockStyle.Top;
			_pnlTopSpacer.Location = new System.Drawing.Point(0, 0);
			_pnlTopSpacer.Name = "_pnlTopSpacer";
			_pnlTopSpacer.Size = new System.Drawing.Size(509, 8);
			_pnlTopSpacer.TabIndex = 0;
			// 
			// _pnlLeftSpacer
			// 
			_pnlLeftSpacer.Dock = System.Windows.Forms.DockStyle.Left;
			_pnlLeftSpacer.Location = new System.Drawing.Point(0, 8);
			_pnlLeftSpacer.Name = "_pnlLeftSpacer";
			_pnlLeftSpacer.Size = new System.Drawing.Size(8, 427);
			_pnlLeftSpacer.TabIndex = 1;
			// 
			// _pnlBottomSpacer
			// 
			_pnlBottomSpacer.Dock = System.Windows.Forms.DockStyle.Bottom;
			_pnlBottomSpacer.Location = new System.Drawing.Point(8, 427);
			_pnlBottomSpacer.Name = "_pnlBottomSpacer";
			_pnlBottomSpacer.Size = new System.Drawing.Size(501, 8);
			_pnlBottomSpacer.TabIndex = 2;
			// 
			// _pnlRightSpacer
			// 
			_pnlRightSpacer.Dock = System.Windows.Forms.DockStyle.Right;
			_pnlRightSpacer.Location = new System.Drawing.Point(501, 8);
			_pnlRightSpacer.Name = "_pnlRightSpacer";
			_pnlRightSpacer.Size = new System.Drawing.Size(8, 419);
			_pnlRightSpacer.TabIndex = 3;
			// 
			// _pnlContainer
			// 
			_pnlContainer.Controls.Add(this._pnlProjectPropertyContainer);
			_pnlContainer.Controls.Add(this._pnlTitleSpacer);
			_pnlContainer.Controls.Add(this._pnlTitleContainer);
			_pnlContainer.Controls.Add(this._pnlButtonContainer);
			_pnlContainer.Controls.Add(this._pnlIndexContainer);
			_pnlContainer.Dock = System.Windows.Forms.DockStyle.Fill;
			_pnlContainer.Location = new System.Drawing.Point(8, 8);
			_pnlContainer.Name = "_pnlContainer";
			_pnlContainer.Size = new System.Drawing.Size(493, 419);
			_pnlContainer.TabIndex = 4;
			// 
			// _pnlProjectPropertyContainer
			// 
			_pnlProjectPropertyContainer.Dock = System.Windows.Forms.DockStyle.Fill;
			_pnlProjectPropertyContainer.Location = new System.Drawing.Point(133, 28);
			_pnlProjectPropertyContainer.Name = "_pnlProjectPropertyContainer";
			_pnlProjectPropertyContainer.Size = new System.Drawing.Size(360, 360);
			_pnlProjectPropertyContainer.TabIndex = 2;
			// 
			// _pnlTitleSpacer
			// 
			_pnlTitleSpacer.Dock = System.Windows.Forms.DockStyle.Top;
			_pnlTitleSpacer.Location = new System.Drawing.Point(133, 20);
			_pnlTitleSpacer.Name = "_pnlTitleSpacer";
			_pnlTitleSpacer.Size = new System.Drawing.Size(360, 8);
			_pnlTitleSpacer.TabIndex = 1;
			// 
			// _pnlTitleContainer
			// 
			_pnlTitleContainer.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			_pnlTitleContainer.Controls.Add(this._lblTitle);
			_pnlTitleContainer.Dock = System.Windows.Forms.DockStyle.Top;
			_pnlTitleContainer.Location = new System.Drawing.Point(133, 0);
			_pnlTitleContainer.Name = "_pnlTitleContainer";
			_pnlTitleContainer.Size = new System.Drawing.Size(360, 20);
			_pnlTitleContainer.TabIndex = 0;
			// 
			// _lblTitle
			// 
			_lblTitle.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
			_lblTitle.Dock = System.Windows.Forms.DockStyle.Fill;
			_lblTitle.Location = new System.Drawing.Point(0, 0);
			_lblTitle.Name = "_lblTitle";
			_lblTitle.Size = new System.Drawing.Size(356, 16);
			_lblTitle.TabIndex = 0;
			_lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// _pnlButtonContainer
			// 
			_pnlButtonContainer.Controls.Add(this._btnApply);
			_pnlButtonContainer.Controls.Add(this._lblLine);
			_pnlButtonContainer.Controls.Add(this._btnCancel);
			_pnlButtonContainer.Controls.Add(this._btnOk);
			_pnlButtonContainer.Dock = System.Windows.Forms.DockStyle.Bottom;
			_pnlButtonContainer.Location = new System.Drawing.Point(133, 388);
			_pnlButtonContainer.Name = "_pnlButtonContainer";
			_pnlButtonContainer.Size = new System.Drawing.Size(360, 31);
			_pnlButtonContainer.TabIndex = 3;
			// 
			// _btnApply
			// 
			_btnApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			_btnApply.Location = new System.Drawing.Point(285, 8);
			_btnApply.Name = "_btnApply";
			_btnApply.Size = new System.Drawing.Size(75, 23);
			_btnApply.TabIndex = 2;
			_btnApply.Text = "適用";
			_btnApply.UseVisualStyleBackColor = true;
			_btnApply.Click += new System.EventHandler(this._btnApply_Click);
			// 
			// _lblLine
			// 
			_lblLine.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(172)), ((System.Byte)(168)), ((System.Byte)(153)));
			_lblLine.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			_lblLine.Dock = System.Windows.Forms.DockStyle.Top;
			_lblLine.Location = new System.Drawing.Point(0, 0);
			_lblLine.Name = "_lblLine";
			_lblLine.Size = new System.Drawing.Size(360, 2);
			_lblLine.TabIndex = 7;
			// 
			// _btnCancel
			// 
			_btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			_btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			_btnCancel.Location = new System.Drawing.Point(207, 8);
			_btnCancel.Name = "_btnCancel";
			_btnCancel.Size = new System.Drawing.Size(75, 23);
			_btnCancel.TabIndex = 1;
			_btnCancel.Text = "キャンセル";
			_btnCancel.UseVisualStyleBackColor = true;
			_btnCancel.Click += new System.EventHandler(this._btnCancel_Click);
			// 
			// _btnOk
			// 
			_btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			_btnOk.Location = new System.Drawing.Point(128, 8);
			_btnOk.Name = "_btnOk";
			_btnOk.Size = new System.Drawing.Size(75, 23);
			_btnOk.TabIndex = 0;
			_btnOk.Text = "OK";
			_btnOk.UseVisualStyleBackColor = true;
			_btnOk.Click += new System.EventHandler(this._btnOK_Click);
			// 
			// _pnlIndexContainer
			// 
			_pnlIndexContainer.Controls.Add(this._pnlIndexTop);
			_pnlIndexContainer.Controls.Add(this._pnlIndexBottom);
			_pnlIndexContainer.Dock = System.Windows.Forms.DockStyle.Left;
			_pnlIndexContainer.Location = new System.Drawing.Point(0, 0);
			_pnlIndexContainer.Name = "_pnlIndexContainer";
			_pnlIndexContainer.Size = new System.Drawing.Size(133, 419);
			_pnlIndexContainer.TabIndex = 0;
			// 
			// _pnlIndexTop
			// 
			_pnlIndexTop.Controls.Add(this._tvIndex);
			_pnlIndexTop.Controls.Add(this._pnlIndexRightSpacer);
			_pnlIndexTop.Dock = System.Windows.Forms.DockStyle.Fill;
			_pnlIndexTop.Location = new System.Drawing.Point(0, 0);
			_pnlIndexTop.Name = "_pnlIndexTop";
			_pnlIndexTop.Size = new System.Drawing.Size(133, 388);
			_pnlIndexTop.TabIndex = 1;
			// 
			// _tvIndex
			// 
			_tvIndex.Dock = System.Windows.Forms.DockStyle.Fill;
			_tvIndex.Font = new System.Drawing.Font("MS UI Gothic", 9.00F);
			_tvIndex.HideSelection = false;
			_tvIndex.ItemHeight = 18;
			_tvIndex.Location = new System.Drawing.Point(0, 0);
			_tvIndex.Name = "_tvIndex";
			_tvIndex.Nodes.AddRange(
				new System.Windows.Forms.TreeNode[] {
														new System.Windows.Forms.TreeNode("基本", new System.Windows.Forms.TreeNode[] {

														}) {
															Name = "_tnBasic",
															Tag = _PROJECT_PROPERTY_KEY_BASIC,
															Text = "基本"
														},
														new System.Windows.Forms.TreeNode("メンバー", new System.Windows.Forms.TreeNode[] {

														}) {
															Name = "_tnMember",
															Tag = _PROJECT_PROPERTY_KEY_MEMBER,
															Text = "メンバー"
														},
														new System.Windows.Forms.TreeNode("休日", new System.Windows.Forms.TreeNode[] {

														}) {
															Name = "_tnHoliday",
															Tag = _PROJECT_PROPERTY_KEY_HOLIDAY,
															Text = "休日"
														},
														new System.Windows.Forms.TreeNode("メモ", new System.Windows.Forms.TreeNode[] {

														}) {
															Name = "_tnMemo",
															Tag = _PROJECT_PROPERTY_KEY_MEMO,
															Text = "メモ"
														}
													});
			_tvIndex.Size = new System.Drawing.Size(113, 388);
			_tvIndex.TabIndex = 0;
			_tvIndex.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this._tvIndex_AfterSelect);
			// 
			// _pnlIndexRightSpacer
			// 
			_pnlIndexRightSpacer.Dock = System.Windows.Forms.DockStyle.Right;
			_pnlIndexRightSpacer.Location = new System.Drawing.Point(113, 0);
			_pnlIndexRightSpacer.Name = "_pnlIndexRightSpacer";
			_pnlIndexRightSpacer.Size = new System.Drawing.Size(20, 388);
			_pnlIndexRightSpacer.TabIndex = 1;
			// 
			// _pnlIndexBottom
			// 
			_pnlIndexBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			_pnlIndexBottom.Location = new System.Drawing.Point(0, 388);
			_pnlIndexBottom.Name = "_pnlIndexBottom";
			_pnlIndexBottom.Size = new System.Drawing.Size(133, 31);
			_pnlIndexBottom.TabIndex = 0;
			// 
			// CcProjectPropertyForm
			//
			this.AcceptButton = _btnOk;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6.00F, 12.00F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = _btnCancel;
			this.ClientSize = new System.Drawing.Size(509, 435);
			this.Controls.Add(this._pnlContainer);
			this.Controls.Add(this._pnlRightSpacer);
			this.Controls.Add(this._pnlBottomSpacer);
			this.Controls.Add(this._pnlLeftSpacer);
			this.Controls.Add(this._pnlTopSpacer);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CcProjectPropertyForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "プロジェクトプロパティ";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.CcProjectPropertyForm_FormClosed);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CcProjectPropertyForm_FormClosing);
			this.Load += new System.EventHandler(this.CcProjectPropertyForm_Load);
			_pnlContainer.ResumeLayout(false);
			_pnlTitleContainer.ResumeLayout(false);
			_pnlButtonContainer.ResumeLayout(false);
			_pnlIndexContainer.ResumeLayout(false);
			_pnlIndexTop.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		#region 構築child/消滅
		/// <summary>
		/// コンストラクタです。
		/// </summary>
		/// <param name="property">プロジェクト設定ドキュメント</param>
		public
		CcProjectPropertyForm(ZENRIVAN.Solution.Common.Framework.Applications.Documents.
								ProjectDocuments.IcProperty property)
		{
			//	変数初期化処理
			this.InitializeInstance(property);
			//	デザイナ生成の処理
			this.InitializeComponent();
		}

		/// <summary>
		/// finalizeコンストラクタです。
		/// </summary>
		~CcProjectPropertyForm()
		{
			//	コンポーネントの後始末
			this.Dispose(false);
		}

		// class CcProjectPropertyForm
		protected override void
		DisposeCore(bool disposing)
		{
			// Only the Dispose path, not the finalizer, disposes the cached page controls and
			// drops the property reference.
			if (disposing == true) {
				//	変数の後始末
				this.TerminateInstance();
				//	コンポーネントの後始末処理はデザイナが生成した伝達先で行なう。
			}
			base.DisposeCore(disposing);
		}
		#endregion

		#region コンストラクタ/消滅child
		// class CcProjectPropertyForm

		private void
		CcProjectPropertyForm_Load(object sender, System.EventArgs e)
		{
			// Runs once the form loads, after InitializeComponent, so the tree and panels exist
			// when the first page is shown.
			this.InitializeForm();
		}

		// class CcProjectPropertyForm

		private void
		CcProjectPropertyForm_FormClosing
		(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			// Only an OK result applies the pages; closing with Cancel or Escape skips this step.
			if (base.DialogResult == DialogResult.OK) {
				//	データを適用します。
				this.ApplyData();
				//	プロジェクト設定変更通知
				Cursor.Current = Cursors.WaitCursor;
				// Notify runs after ApplyData so the refreshed forms see the applied values; the
				// wait cursor covers the refresh.
				this.Notify();
			}
		}

		// class CcProjectPropertyForm

		private void
		CcProjectPropertyForm_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			this.TerminateForm();
		}


		private void
		_btnOK_Click(object sender, System.EventArgs e)
		{
			// The OK result is set before Close so the FormClosing handler sees it and applies the
			// data.
			base.DialogResult = DialogResult.OK;
			this.Close();
		}

		private void
		_btnCancel_Click(object sender, System.EventArgs e)
		{
			base.DialogResult = DialogResult.Cancel;
			this.Close();
		}

		private void
		_btnApply_Click(object sender, System.EventArgs e)
		{
			// Data is applied and forms are notified as with OK, but the dialog stays open.
			base.DialogResult = DialogResult.None;
			this.ApplyData();
			//	プロジェクト設定変更通知
			Cursor.Current = Cursors.WaitCursor;
			this.Notify();
		}

		private void
		_tvIndex_AfterSelect(object sender, TreeViewEventArgs e)
		{
			//	選択したノードを取得します。
			TreeNode	node = e.Node;
			// Tag holds the page key; all four nodes carry string tags, so the cast succeeds for
			// each of them.
			if (CgInstanceUtil.IsNull(node) == false) {
				//	キーを取得します。
				string	key = (string)(node.Tag);
				//	プロジェクトプロパティ用ユーザーコントロールを表示します。
				this.ShowProjectPropertyUserControl(key);
			}
		}
		#endregion

		#region プロパティ
		#endregion

		#region public static メソッド
		#endregion

		#region public メソッド
		#endregion

		#region public override メソッド
		#endregion

		#region protected static メソッド
		#endregion

		#region protected メソッド
		#endregion

		#region protected override メソッド
		#endregion

		#region private static メソッド
		#endregion

		#region private メソッド
		// class CcProjectPropertyForm

		/// <summary>
		/// インスタンス変数の初期化をします。
		/// </summary>
		private void
		InitializeInstance
		(ZENRIVAN.Solution.Common.Framework.Applications.Documents.ProjectDocuments.IcProperty property)
		{
			//	プロジェクトプロパティ用ユーザーコントロールを生成します。
			_projectPropertyUserControls = this.CreateProjectPropertyUserControls();

			//	プロジェクト設定情報を取得します。
			_property = property;
		}

		/// <summary>
		/// インスタンス変数の後始末をします。
		/// </summary>
		private void
		TerminateInstance()
		{
			//	プロジェクトプロパティ用ユーザーコントロールを消滅させます。
			this.DisposeProjectPropertyUserControls();

			//	プロジェクト設定情報をクリアします。
			_property = null;
		}

		/// <summary>
		/// プロジェクトプロパティ用ユーザーコントロールを生成します。
		/// </summary>
		private Dictionary<string, IcProjectPropertyUserControl>
		CreateProjectPropertyUserControls()
		{
			// Starts empty; pages are added only as they are first shown.
			return new Dictionary<string, IcProjectPropertyUserControl>();
		}

		/// <summary>
		/// プロジェクトプロパティ用ユーザーコントロールを消滅させます。
		/// </summary>
		private void
		DisposeProjectPropertyUserControls()
		{
			Dictionary<string, IcProjectPropertyUserControl>	controls;

			//	わかりやすさのためローカル変数に代入します。
			controls = _projectPropertyUserControls;
			//	アイテム数分ループします。
			foreach (IcProjectPropertyUserControl control in controls.Values) {
				//	参照している場合は
				if (CgInstanceUtil.IsAlived(control) == true) {
					//	消滅させます。
					control.Dispose();
				}
			}

			//	項目を削除します。
			_projectPropertyUserControls.Clear();

			//	参照をクリアします。
			_projectPropertyUserControls = null;
		}

		/// <summary>
		/// データを適用します。
		/// </summary>
		private void
		ApplyData()
		{
			Dictionary<string, IcProjectPropertyUserControl>	projectPropertys;

			//	わかりやすさのためローカル変数に代入します。
			projectPropertys = _projectPropertyUserControls;

			//	表示しているコントロールのデータを適用します。
			foreach (IcProjectPropertyUserControl projectProperty in projectPropertys.Values) {
				// Only pages that were shown exist here, so only those apply: if the user opened
				// just the basic and memo pages, Apply runs twice.
				projectProperty.Apply();
			}
		}

		/// <summary>
		/// フォームを初期化します。
		/// </summary>
		private void
		InitializeForm()
		{
			this.UpdateForm(EcUpdateMode.Initialize);
		}

		/// <summary>
		/// フォームを終了処理します。
		/// </summary>
		private void
		TerminateForm()
		{
		}

		// メソッド
		/// <summary>
		/// 全体的にフォームを更新します。
		/// </summary>
		/// <param name="updateMode">更新モード</param>
		private void
		UpdateForm(EcUpdateMode updateMode)
		{
			switch (updateMode) {
			// Initialize is the only mode. The basic page is shown directly after the first node
			// is selected; if that selection also raises AfterSelect, the second request finds the
			// page cached and reuses it.
			case EcUpdateMode.Initialize:
				//	インデックスのツリービューの初期設定をします。
				this.SetupIndexTreeView();

				//	表示するキーを取得します。
				string	key = _PROJECT_PROPERTY_KEY_BASIC;
				//	プロジェクトプロパティ用ユーザーコントロールを表示します。
				this.ShowProjectPropertyUserControl(key);
				break;
			}
		}

		//	メソッド
		/// <summary>
		/// インデックスツリービューの初期設定をします。
		/// </summary>
		private void
		SetupIndexTreeView()
		{
			//	展開します。
			_tvIndex.ExpandAll();
			//	１つ目のノードを選択します。
			CgTreeViewUtil.SetSelectedNode(_tvIndex.Nodes[0]);
		}

		/// <summary>
		/// プロジェクトプロパティ用ユーザーコントロールを生成します。
		/// </summary>
		private IcProjectPropertyUserControl
		CreateProjectPropertyUserControl(string key)
		{
			IcProjectPropertyUserControl	projectPropertyUserControl = null;

			// Maps a key to its page, each built on the same property object; an unknown key is
			// logged and yields null.
			switch (key) {
			case _PROJECT_PROPERTY_KEY_BASIC:
				projectPropertyUserControl = new CcBasicProjectProperty(_property);
				break;
			case _PROJECT_PROPERTY_KEY_MEMBER:
				projectPropertyUserControl = new CcMemberProjectProperty(_property);
				break;
			case _PROJECT_PROPERTY_KEY_HOLIDAY:
				projectPropertyUserControl = new CcHolidayProjectProperty(_property);
				break;
			case _PROJECT_PROPERTY_KEY_MEMO:
				projectPropertyUserControl = new CcMemoProjectProperty(_property);
				break;
			default:
				string	title;

				title = "CreateProjectPropertyUserControl()";
				CgDebugUtil.WriteUnhandledCase(this, title, key);
				break;
			}
			return projectPropertyUserControl;
		}

		// メソッド
		/// <summary>
		/// プロジェクトプロパティ用ユーザーコントロールを取得します。
		/// </summary>
		private IcProjectPropertyUserControl   
		GetProjectPropertyUserControl(string key)
		{
			Dictionary<string, IcProjectPropertyUserControl>	projectProperties;
			IcProjectPropertyUserControl						projectProperty = null;

			//	わかりやすさのためローカル変数に代入します。
			projectProperties = _projectPropertyUserControls;

			//	生成済みの場合は
			if (projectProperties.ContainsKey(key) == true) {
				// Returns the cached instance, so edits made on a page survive switching to
				// another page and back.
				projectProperty = projectProperties[key];
			//	未生成の場合は
			} else {
				//	プロジェクトプロパティ用ユーザーコントロールを生成します。
				projectProperty = CreateProjectPropertyUserControl(key);
				//	プロジェクトプロパティ用ユーザーコントロール情報を登録します。
				projectProperties.Add(key, projectProperty);
			}
			return projectProperty;
		}

		/// <summary>
		/// プロジェクトプロパティ用ユーザーコントロールを表示します。
		/// </summary>
		/// <param name="key">プロジェクトプロパティ用ユーザーコントロールのキー</param>
		private void
		ShowProjectPropertyUserControl(string key)
		{
			// Sets the title to the bracketed key itself, for example [基本], then swaps the panel's
			// child for this page. Controls.Clear removes the previous page without disposing it,
			// so it stays cached for reuse and is disposed with the form.
			IcProjectPropertyUserControl	control;

			//	プロジェクトプロパティ用ユーザーコントロールを取得します。
			control = this.GetProjectPropertyUserControl(key);
			//	コントロールをDock設定をします。
			control.AsUserControl.Dock = DockStyle.Fill;
			//	項目名を設定します。
			_lblTitle.Text = key;
			//	以前のプロジェクトプロパティ用ユーザーコントロールを取り除きます。
			_pnlProjectPropertyContainer.Controls.Clear();
			//	プロジェクトプロパティ用ユーザーコントロールを追加します。
			_pnlProjectPropertyContainer.Controls.Add(control.AsUserControl);
		}

		// メソッド
		private void
		Notify()
		{
			// Visits every MDI child; only forms implementing IcFileItemMdiChildForm whose project
			// property Equals this dialog's property are told to update.
			IgFormCollection	formCollection;

			//	子供のMDIフォーム一覧を取得します。
			formCollection = CgFormManager.Global.MdiChildForms;
			//	子供のMDIフォーム一覧から
			foreach (Form form in formCollection) {
				IcFileItemMdiChildForm	fileItemForm;
				ZENRIVAN.Solution.Common.Framework.Applications.Documents.ProjectDocuments.IcProperty	property;

				fileItemForm = form as IcFileItemMdiChildForm;
				// The as cast yields null for other form types, which this check skips.
				if (CgInstanceUtil.IsAlived(fileItemForm) == true) {
					property = fileItemForm.ProjectDocument.Property;
					//	このクラスが保持しているものと一致したら
					if (_property.Equals(property) == true) {
						//	プロジェクト設定の変更通知
						fileItemForm.UpdateByProjectProperty();
					}
				}
			}
		}
		#endregion

		#region イベントハンドラ
		#endregion

		#region private 列挙型

		//	新設列挙型
		/// <summary>
		/// 更新モードです。
		/// </summary>
		private enum	EcUpdateMode
		{
			/// <summary>
			/// 初期化
			/// </summary>
			Initialize,
		}
		#endregion

		#region アクセサの実装
		#endregion

		#region アクセサのオーバライド
		#endregion

		#region IcProjectPropertyFormの実装
		#endregion

		#region IcProjectPropertyFormのオーバライド
		#endregion
	}
}
