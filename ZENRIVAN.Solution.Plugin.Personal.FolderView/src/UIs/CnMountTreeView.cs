/*
 * Shows a tree with a single root whose children are mount nodes, one per mount, and each mount
 * node keeps its folder path in Tag. Folder nodes below a mount are named after subdirectories and
 * are built from the file system only when a node is expanded or clicked; a placeholder child is
 * added wherever a folder has subdirectories, so the expand button appears. Context menus, the F2
 * and Delete keys, label edits and drags of mount nodes become command keys that
 * ExecuteCommandCore turns into requests to CgCommandManager.Global. Before the rename and drop
 * commands run, their details are stored in fields and exposed through properties. Public methods
 * such as AddMount, RemoveMount, MoveMount and RenameMount change the mount nodes, UpdateMount
 * reacts to the file action and directory set beforehand, and each selection change raises
 * UpdatedEvent with the selected node's folder path. The root node is created when Load runs, so
 * members that reach it depend on Load having happened.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ZENRIVAN.General.ComFramework.Files;
using ZENRIVAN.General.ComFramework.Utils;
using ZENRIVAN.General.WinFramework.Applications.Commands;
using ZENRIVAN.General.WinFramework.Applications.Documents;
using ZENRIVAN.General.WinFramework.Devices.Mouses;
using ZENRIVAN.General.WinFramework.Events;
using ZENRIVAN.General.WinFramework.SubClasses.Systems.Windows.Forms;
using ZENRIVAN.General.WinFramework.Utils;
using ZENRIVAN.Solution.Common.Framework.Applications.Forms;
using ZENRIVAN.Solution.Plugin.Personal.FolderView.Applications.Commands;
using ZENRIVAN.Solution.Plugin.Personal.FolderView.Applications.Commands.AddMountCommands;
using ZENRIVAN.Solution.Plugin.Personal.FolderView.Applications.Commands.BeginRenameMountCommands;
using ZENRIVAN.Solution.Plugin.Personal.FolderView.Applications.Commands.DropMountCommands;
using ZENRIVAN.Solution.Plugin.Personal.FolderView.Applications.Commands.RemoveMountCommands;
using ZENRIVAN.Solution.Plugin.Personal.FolderView.Applications.Commands.RenameMountCommands;
using ZENRIVAN.Solution.Plugin.Personal.FolderView.Applications.Documents;










namespace ZENRIVAN.Solution.Plugin.Personal.FolderView.UIs
{
	/// <summary>
	/// ディレクトリ画面。
	/// </summary>
	/// <remarks>
	/// マウントの移動の際、TreeViewDragDropSampleProject_CSharp
	/// を参照した。
	/// </remarks>
	public class CnMountTreeView: CcMdiChildUserControl
	{
		/*===========================
		 * 定数
		 *===========================*/
		//--------------------------
		// ノード
		//--------------------------
		/// <summary>
		/// ルートノードのキー。
		/// </summary>
		private const string _NODE_KEY_ROOT = "_NODE_KEY_ROOT";
		
		/// <summary>
		/// ルートノードのテキスト。
		/// </summary>
		private const string _NODE_TEXT_ROOT = "マウント";
		
		/// <summary>
		/// ダミーノードのテキスト。
		/// </summary>
		private const string _NODE_TEXT_DUMMY = "_NODE_TEXT_DUMMY";
		
		//--------------------------
		// イメージ
		//--------------------------
		/// <summary>
		/// ルートノードイメージ。
		/// </summary>
		private const int _IMAGE_INDEX_ROOT = 0;
		
		/// <summary>
		/// 閉じたマウントノードイメージ。
		/// </summary>
		private const int _IMAGE_INDEX_CLOSE_MOUNT = 1;
		
		/// <summary>
		/// 開いたマウントノードイメージ。
		/// </summary>
		private const int _IMAGE_INDEX_OPEN_MOUNT = 2;
		
		/// <summary>
		/// 無効なマウントノードイメージ。
		/// </summary>
		private const int _IMAGE_INDEX_INVALID_MOUNT = 3;
		
		/// <summary>
		/// 閉じたフォルダノードイメージ。
		/// </summary>
		private const int _IMAGE_INDEX_CLOSE_FOLDER = 4;

		/// <summary>
		/// 開いたフォルダノードイメージ。
		/// </summary>
		private const int _IMAGE_INDEX_OPEN_FOLDER = 5;
		
		/*===========================
		 * メンバ変数
		 *===========================*/
		//--------------------------
		// コンポーネント
		//--------------------------
		/// <summary>
		/// コンポーネントコンテナ。
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// マウントツリー。
		/// </summary>
		private TreeView _tvMount;

		/// <summary>
		/// マウントフォルダのイメージリスト。
		/// </summary>
		private ImageList _imlMount;

		/// <summary>
		/// ルートノードのコンテキストメニュー。
		/// </summary>
		private ContextMenuStrip _cmsRootMount;

		/// <summary>
		/// 追加メニュー。
		/// </summary>
		private ToolStripMenuItem _tsmiContextAddMount;

		/// <summary>
		/// マウントノードのコンテキストメニュー。
		/// </summary>
		private ContextMenuStrip _cmsMount;

		/// <summary>
		/// 削除メニュー。
		/// </summary>
		private ToolStripMenuItem _tsmiContextRemoveMount;

		/// <summary>
		/// 名前の変更メニュー。
		/// </summary>
		private ToolStripMenuItem _tsmiContextBeginRenameMount;

		/// <summary>
		/// 圧縮フォルダの文字色。
		/// </summary>
		private readonly Color _FORE_COLOR_COMPRESSED = Color.Blue;

		//--------------------------
		// 非コンポーネント
		//--------------------------
		/// <summary>
		/// ディレクトリ変更イベント。
		/// </summary>
		private GeneralHandler<IdMountEventArgs> _updatedEvent;
		
		/// <summary>
		/// ディレクトリ。
		/// </summary>
		private string _directory;
		
		/// <summary>
		/// ファイル操作。
		/// </summary>
		private EdFileAction _fileAction;
			
		/// <summary>
		/// ドラッグイメージ用イメージリスト。
		/// </summary>
		private ImageList _dragImageList;
			
		/// <summary>
		/// ドロップマウントデータ。
		/// </summary>
		private CnDropMountData _dropMountData;
			
		/// <summary>
		/// 名前の変更のマウントデータ。
		/// </summary>
		private CnRenameMountData _renameMountData;














		/*===========================
		 * コンストラクタ・
		 * デストラクタ・
		 * Disposeメソッド
		 *===========================*/
		//--------------------------
		// コンストラクタ
		//--------------------------
		/// <summary>
		/// コンストラクタ。
		/// </summary>
		public CnMountTreeView()
		{
		
			//--------------------------
			// 初期処理
			//--------------------------
			// インスタンス初期化
			this.InitializeInstance();
			
			
			//--------------------------
			// コンポーネント初期化
			//--------------------------
			this.InitializeComponent();
		}
		
		//--------------------------
		// デストラクタ
		//--------------------------
		/// <summary>
		/// デストラクタ。
		/// </summary>
		~CnMountTreeView()
		{
		
			//--------------------------
			// 後始末
			//--------------------------
			// コンポーネント終了
			this.Dispose(false);
		}

		//--------------------------
		// Disposeメソッド
		//--------------------------
		/// <summary>
		/// 使用中のリソースをすべてクリーンアップする。
		/// </summary>
		/// <param name="disposing">
		/// マネージリソースが破棄される場合 true。
		/// </param>
		protected override void Dispose(bool disposing)
		{
			// The container owns the mount image list and both context menus, because
			// InitializeComponent builds them with this.components, so disposing it releases them.
			// It is touched only when disposing is true; the destructor passes false, and during
			// finalization other managed objects must not be used.
			if(disposing && (components != null))
			{
				components.Dispose();
			}
			// The base class is released after the owned components, on both the explicit and the
			// finalizing path.
			base.Dispose(disposing);
		}

		/// <summary>
		/// オブジェクトを解放する。
		/// </summary>
		/// <param name="disposing">
		/// Dispose フラグ。
		/// </param>
		protected override void DisposeCore(bool disposing)
		{
			// Member cleanup runs only for an explicit dispose. TerminateInstance drops the
			// UpdatedEvent subscribers and disposes the drop data, rename data and drag image
			// list, which are managed objects a finalizer must not touch.
			if(disposing)
			{
				// インスタンス終了
				this.TerminateInstance();
			}
			
			// Form 後始末
			base.DisposeCore(disposing);
		}

		#region コンポーネント デザイナで生成されたコード
		/// <summary>
		/// デザイナ サポートに必要なメソッド。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CnMountTreeView));
			this._tvMount = new System.Windows.Forms.TreeView();
			this._imlMount = new System.Windows.Forms.ImageList(this.components);
			this._cmsRootMount = new System.Windows.Forms.ContextMenuStrip(this.components);
			this._tsmiContextAddMount = new System.Windows.Forms.ToolStripMenuItem();
			this._cmsMount = new System.Windows.Forms.ContextMenuStrip(this.components);
			this._tsmiContextRemoveMount = new System.Windows.Forms.ToolStripMenuItem();
			this._tsmiContextBeginRenameMount = new System.Windows.Forms.ToolStripMenuItem();
			this._cmsRootMount.SuspendLayout();
			this._cmsMount.SuspendLayout();
			this.SuspendLayout();
			// 
			// _tvMount
			// 
			this._tvMount.AllowDrop = true;
			this._tvMount.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this._tvMount.Dock = System.Windows.Forms.DockStyle.Fill;
			this._tvMount.HideSelection = false;
			this._tvMount.ImageIndex = 0;
			this._tvMount.ImageList = this._imlMount;
			this._tvMount.Location = new System.Drawing.Point(0, 0);
			this._tvMount.Name = "_tvMount";
			this._tvMount.SelectedImageIndex = 0;
			this._tvMount.ShowRootLines = false;
			this._tvMount.Size = new System.Drawing.Size(200, 150);
			this._tvMount.TabIndex = 0;
			this._tvMount.QueryContinueDrag += new System.Windows.Forms.QueryContinueDragEventHandler(this._tvMount_QueryContinueDrag);
			this._tvMount.DragDrop += new System.Windows.Forms.DragEventHandler(this._tvMount_DragDrop);
			this._tvMount.MouseClick += new System.Windows.Forms.MouseEventHandler(this._tvMount_MouseClick);
			this._tvMount.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this._tvMount_BeforeExpand);
			this._tvMount.DragOver += new System.Windows.Forms.DragEventHandler(this._tvMount_DragOver);
			this._tvMount.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this._tvMount_AfterLabelEdit);
			this._tvMount.DragLeave += new System.EventHandler(this._tvMount_DragLeave);
			this._tvMount.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this._tvMount_AfterSelect);
			this._tvMount.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this._tvMount_NodeMouseClick);
			this._tvMount.GiveFeedback += new System.Windows.Forms.GiveFeedbackEventHandler(this._tvMount_GiveFeedback);
			this._tvMount.DragEnter += new System.Windows.Forms.DragEventHandler(this._tvMount_DragEnter);
			this._tvMount.KeyDown += new System.Windows.Forms.KeyEventHandler(this._tvMount_KeyDown);
			this._tvMount.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this._tvMount_ItemDrag);
			this._tvMount.MouseDown += new System.Windows.Forms.MouseEventHandler(this._tvMount_MouseDown);
			// 
			// _imlMount
			// 
			this._imlMount.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("_imlMount.ImageStream")));
			this._imlMount.TransparentColor = System.Drawing.Color.Transparent;
			this._imlMount.Images.SetKeyName(0, "MountRoot.bmp");
			this._imlMount.Images.SetKeyName(1, "MountClose.bmp");
			this._imlMount.Images.SetKeyName(2, "MountOpen.bmp");
			this._imlMount.Images.SetKeyName(3, "InvalidMount.bmp");
			this._imlMount.Images.SetKeyName(4, "FolderClose.bmp");
			this._imlMount.Images.SetKeyName(5, "FolderOpen.bmp");
			// 
			// _cmsRootMount
			// 
			this._cmsRootMount.AllowMerge = false;
			this._cmsRootMount.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this._tsmiContextAddMount});
			this._cmsRootMount.Name = "_cmsRootMount";
			this._cmsRootMount.Size = new System.Drawing.Size(111, 26);
			// 
			// _tsmiContextAddMount
			// 
			this._tsmiContextAddMount.Image = ((System.Drawing.Image)(resources.GetObject("_tsmiContextAddMount.Image")));
			this._tsmiContextAddMount.ImageTransparentColor = System.Drawing.Color.Magenta;
			this._tsmiContextAddMount.Name = "_tsmiContextAddMount";
			this._tsmiContextAddMount.Size = new System.Drawing.Size(110, 22);
			this._tsmiContextAddMount.Text = "追加(&A)";
			this._tsmiContextAddMount.Click += new System.EventHandler(this._cmsMenuItem_Click);
			// 
			// _cmsMount
			// 
			this._cmsMount.AllowMerge = false;
			this._cmsMount.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this._tsmiContextRemoveMount,
			this._tsmiContextBeginRenameMount});
			this._cmsMount.Name = "_cmsRootMount";
			this._cmsMount.Size = new System.Drawing.Size(146, 48);
			// 
			// _tsmiContextRemoveMount
			// 
			this._tsmiContextRemoveMount.Image = ((System.Drawing.Image)(resources.GetObject("_tsmiContextRemoveMount.Image")));
			this._tsmiContextRemoveMount.ImageTransparentColor = System.Drawing.Color.Magenta;
			this._tsmiContextRemoveMount.Name = "_tsmiContextRemoveMount";
			this._tsmiContextRemoveMount.Size = new System.Drawing.Size(145, 22);
			this._tsmiContextRemoveMount.Text = "削除(&D)";
			this._tsmiContextRemoveMount.Click += new System.EventHandler(this._cmsMenuItem_Click);
			// 
			// _tsmiContextBeginRenameMount
			// 
			this._tsmiContextBeginRenameMount.Image = ((System.Drawing.Image)(resources.GetObject("_tsmiContextBeginRenameMount.Image")));
			this._tsmiContextBeginRenameMount.ImageTransparentColor = System.Drawing.Color.Magenta;
			this._tsmiContextBeginRenameMount.Name = "_tsmiContextBeginRenameMount";
			this._tsmiContextBeginRenameMount.Size = new System.Drawing.Size(145, 22);
			this._tsmiContextBeginRenameMount.Text = "名前の変更(&M)";
			this._tsmiContextBeginRenameMount.Click += new System.EventHandler(this._cmsMenuItem_Click);
			// 
			// CnMountTreeView
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this._tvMount);
			this.Name = "CnMountTreeView";
			this.Size = new System.Drawing.Size(200, 150);
			this.Load += new System.EventHandler(this.CnMountTreeView_Load);
			this._cmsRootMount.ResumeLayout(false);
			this._cmsMount.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
		
		/*===========================
		 * イベントメソッド
		 *===========================*/
		//--------------------------
		// UpdatedEventプロパティイベント
		//--------------------------
		/// <summary>
		/// 更新イベント。
		/// </summary>
		public event GeneralHandler<IdMountEventArgs> UpdatedEvent
		{
			//------------
			// 追加
			//------------
			add
			{
				// デリゲート作成
				GeneralHandler<IdMountEventArgs> addHandler = value;


				// ディスパッチへ追加
				_updatedEvent = (GeneralHandler<IdMountEventArgs>)
					Delegate.Combine(_updatedEvent, addHandler);
			}
			
			//------------
			// 削除
			//------------
			remove
			{
				// デリゲート作成
				GeneralHandler<IdMountEventArgs> removeHandler = value;


				// 参照あり？
				if
				(
					CgInstanceUtil.IsNull(removeHandler) == false &&
					CgInstanceUtil.IsNull(_updatedEvent) == false
				)
				{
					// ディスパッチから削除
					_updatedEvent = (GeneralHandler<IdMountEventArgs>)
						Delegate.Remove(_updatedEvent, removeHandler);
				}
			}
		}

		/// <summary>
		/// ディレクトリを設定する。
		/// </summary>
		public string Directory
		{
			//------------
			// 設定
			//------------
			set
			{
				// メンバ変数へ保存
				_directory = value;
			}
		}
		
		/// <summary>
		/// ファイル操作を設定する。
		/// </summary>
		public EdFileAction FileAction
		{
			//------------
			// 設定
			//------------
			set
			{
				// メンバ変数へ保存
				_fileAction = value;
			}
		}
		
		/// <summary>
		/// マウントノード数取得プロパティ。
		/// </summary>
		public int MountNodeCount
		{
			//------------
			// 取得
			//------------
			get
			{
				// カウント取得
				int returnValue = RootNode.Nodes.Count;
				
				
				// カウント返却
				return returnValue;
			}
		}

		/// <summary>
		/// マウントノード選択中取得プロパティ。
		/// </summary>
		public bool IsMountNodeSelected
		{
			//------------
			// 取得
			//------------
			get
			{
				// 既定の戻り値
				bool returnValue = false;


				// 選択ノード取得
				TreeNode selectedNode =
					CgTreeViewUtil.GetSelectedNode(_tvMount);


				// 設定済みチェック
				bool isAlived =
					CgInstanceUtil.IsNull(selectedNode) == false;


				// マウントノードチェック
				bool isMountNode =
					isAlived &&
					this.IsMountNode(selectedNode);


				// マウントノード選択中？
				if(isMountNode)
				{
					// trueを返却
					returnValue = true;
				}
				
				
				// フラグ返却
				return returnValue;
			}
		}
		
		/// <summary>
		/// 選択ノードマウント取得プロパティ。
		/// </summary>
		public InMount SelectedMountNode
		{
			//------------
			// 取得
			//------------
			get
			{
				// 既定の戻り値
				InMount returnValue = null;


				// 選択ノード取得
				TreeNode selectedNode =
					CgTreeViewUtil.GetSelectedNode(_tvMount);


				// 選択中ノード取得
				bool isAlived =
					CgInstanceUtil.IsNull(selectedNode) == false;


				// マウントノードチェック
				bool isMountNode =
					isAlived &&
					this.IsMountNode(selectedNode);


				// マウントノード選択中？
				if(isMountNode)
				{
					// 値取得
					string name = selectedNode.Text;
					// For a mount node, GetNodeDirectory returns its Tag converted to a string, so
					// the mount built here pairs the visible label with the stored path. Every
					// read of this property builds a new mount object, and null comes back when
					// the root, a folder node or nothing is selected.
					string directory = this.GetNodeDirectory(selectedNode);


					// マウント作成
					returnValue = this.CreateMount(name, directory);
				}
				
				
				// マウント返却
				return returnValue;
			}
		}
		
		/// <summary>
		/// ドロップマウントデータ取得プロパティ。
		/// </summary>
		public CnDropMountData DropMountData
		{
			//------------
			// 取得
			//------------
			get
			{
				// Filled by CreateDropMountData in the DragDrop handler just before the drop
				// command key is executed. It is null until the first accepted drop, each new drop
				// disposes and replaces it, and termination sets it back to null.
				return _dropMountData;
			}
		}

		/// <summary>
		/// 名前の変更マウントデータ取得プロパティ。
		/// </summary>
		public CnRenameMountData RenameMountData
		{
			//------------
			// 取得
			//------------
			get
			{
				// Filled by CreateRenameMountData in AfterLabelEdit with the old and new labels,
				// just before the rename command key is executed. It is null until the first
				// accepted rename, replaced on each later one and cleared on termination.
				return _renameMountData;
			}
		}
		
		/// <summary>
		/// ルートノード取得プロパティ。
		/// </summary>
		private TreeNode RootNode
		{
			//------------
			// 取得
			//------------
			get
			{
				// The root is looked up by key, not by position; ClearTreeNodes adds it under
				// _NODE_KEY_ROOT when Load runs. Before that no node carries the key and the
				// TreeNodeCollection key indexer returns null, so any member that dereferences
				// this property needs Load to have run first.
				return _tvMount.Nodes[_NODE_KEY_ROOT];
			}
		}
		
		/// <summary>
		/// ドラッグイメージのスクリーン位置取得プロパティ。
		/// </summary>
		private Point DragImageScreenPoint
		{
			//------------
			// 取得
			//------------
			get
			{
				// スクリーン位置取得
				Point returnValue = CgMouseUtil.GetScreenPoint();
				
				
				// マウスポジション調整
				returnValue.X = returnValue.X - this.OwnerMdiChildForm.ScreenLocation.X;
				// Turns the cursor's screen position into one relative to the owning MDI child
				// form, which is the window the drag image is shown over. For example, a cursor at
				// screen (500, 300) over a form located at (100, 50) gives (400, 250). DragEnter
				// and QueryContinueDrag both use this, so the image follows the cursor in the
				// form's coordinates.
				returnValue.Y = returnValue.Y - this.OwnerMdiChildForm.ScreenLocation.Y;
				
				
				// スクリーン位置返却
				return returnValue;
			}
		}
		
		/*===========================
		 * イベントメソッド
		 *===========================*/
		//--------------------------
		// Loadイベント
		//--------------------------
		/// <summary>
		/// Load したときに発生する。
		/// </summary>
		/// <param name="sender">
		/// イベント発生元。
		/// </param>
		/// <param name="e">
		/// イベントデータ。
		/// </param>
		private void CnMountTreeView_Load
		(
			object		sender,
			EventArgs	e
		)
		{
			//--------------------------
			// ユーザコントロール初期化
			//--------------------------
			InitializeUserControl();
		}
		
		//--------------------------
		// KeyDownイベント
		//--------------------------
		/// <summary>
		/// キーが押されたときに発生する。
		/// </summary>
		/// <param name="sender">
		/// イベント発生元。
		/// </param>
		/// <param name="e">
		/// データ。
		/// </param>
		private void _tvMount_KeyDown
		(
			object				sender,
			KeyEventArgs		e
		)
		{
			//------------
			// 変数宣言
			//------------
			// キー
			Keys key = e.KeyCode;
			
			
			// キーで分岐
			switch(key)
			{
				//------------
				// F2
				//------------
				case Keys.F2:
					// マウントノード選択中？
					if(IsMountNodeSelected)
					{
						// 名前の変更
						ExecuteCommand(_tsmiContextBeginRenameMount.Name);
					}
					
					
					// 完了
					break;


				//------------
				// Delete
				//------------
				case Keys.Delete:
					// マウントノード選択中？
					if(IsMountNodeSelected)
					{
						// 削除実行
						ExecuteCommand(_tsmiContextRemoveMount.Name);
					}
					
					
					// 完了
					break;
			}
		}
		
		//--------------------------
		// MouseDownイベント
		//--------------------------
		/// <summary>
		/// マウスのボタンが押されたときに発生する。
		/// </summary>
		/// <param name="sender">
		/// イベント発生元。
		/// </param>
		/// <param name="e">
		/// イベントデータ。
		/// </param>
		private void _tvMount_MouseDown
		(
			object				sender,
			MouseEventArgs		e
		)
		{
			//--------------------------
			// 前準備
			//--------------------------
			// ノード取得
			TreeNode node =
				CgTreeViewUtil.GetNodeAtPoint(_tvMount, e.Location);


			// 有効 ?
			if(CgInstanceUtil.IsNull(node) == false)
			{
				// ノード選択 (ドラッグ＆ドロップ対応)
				SetSelectedNode(node, false);
			}
		}

		//--------------------------
		// MouseClickイベント
		//--------------------------
		/// <summary>
		/// マウスが押されたときに発生する。
		/// </summary>
		/// <param name="sender">
		/// イベント発生元。
		/// </param>
		/// <param name="e">
		/// イベントデータ。
		/// </param>
		private void _tvMount_MouseClick
		(
			object				sender,
			MouseEventArgs		e
		)
		{
			// 右ボタン ?
			if(CgMouseUtil.IsRightButton(e.Button))
			{
				// 座標取得
				Point point = e.Location;


				// ノード取得
				TreeNode node = CgTreeViewUtil.GetNodeAtPoint(_tvMount, point);


				// 有効 ?
				if(CgInstanceUtil.IsNull(node) == false)
				{
					// コンテキストメニュー取得
					ContextMenuStrip cms = GetContextMenuStrip(node);


					// 有効 ?
					if(CgInstanceUtil.IsAlived(cms))
					{
						// コンテキストメニュー表示
						cms.Show(_tvMount, e.Location);
					}
				}
			}
		}
		
		//--------------------------
		// Clickイベント
		//--------------------------
		/// <summary>
		/// Clickしたときに発生する。
		/// </summary>
		/// <param name="sender">
		/// イベント発生元。
		/// </param>
		/// <param name="e">
		/// イベントデータ。
		/// </param>
		private void _cmsMenuItem_Click
		(
			object			sender,
			EventArgs		e
		)
		{
			// 送信者チェック
			ToolStripItem toolStripItem = sender as ToolStripItem;
			
			
			// コマンド実行
			ExecuteCommand(toolStripItem.Name);
		}

		//--------------------------
		// BeforeExpandイベント
		//--------------------------
		/// <summary>
		/// ノードを開く前のイベントを発生する。
		/// </summary>
		/// <param name="sender">
		/// イベント発生元。
		/// </param>
		/// <param name="e">
		/// イベントデータ。
		/// </param>
		private void _tvMount_BeforeExpand
		(
			object					sender,
			TreeViewCancelEventArgs	e
		)
		{
			//--------------------------
			// 処理準備
			//--------------------------
			// 不明な操作 ?
			if(e.Action == TreeViewAction.Unknown)
			{
				// 処理終了
				return;
			}


			// ノード取得
			TreeNode currentNode = e.Node;


			// ルートノード ?
			if(IsRootNode(currentNode))
			{
				// 処理終了
				return;
			}


			//--------------------------
			// 本処理
			//--------------------------
			// 有効なノード ?
			if(IsValidNode(currentNode))
			{
				// 子ノード削除
				RemoveNodes(currentNode, false);


				// フォルダノード追加
				AddFolderNodes(currentNode);
			}
			// 無効なノード ?
			else
			{
				// エラー表示
				ShowNotExistsError(currentNode);


				// ノード削除
				RemoveNodes(currentNode, !IsMountNode(currentNode));


				// ノードイメージ設定
				SetNodeImage(currentNode, false);
			}
		}
		
		//--------------------------
		// NodeMouseClickイベント
		//--------------------------
		/// <summary>
		/// ノードでマウスがクリックされたときに発生する。
		/// </summary>
		/// <param name="sender">
		/// イベント発生元。
		/// </param>
		/// <param name="e">
		/// イベントデータ。
		/// </param>
		private void _tvMount_NodeMouseClick
		(
			object							sender,
			TreeNodeMouseClickEventArgs		e
		)
		{
			//--------------------------
			// 処理準備
			//--------------------------
			// クリックしたノード取得
			TreeNode currentNode = e.Node;


			// ルートノード ?
			if(IsRootNode(currentNode))
			{
				// 処理終了
				return;
			}


			//--------------------------
			// 本処理
			//--------------------------
			// 処理分岐
			if(IsMountNode(currentNode))
			{
				// 処理分岐
				if(IsValidNodeImage(currentNode) == false && IsValidNode(currentNode))
				{
					// ノードイメージ設定
					SetNodeImage(currentNode, true);


					// 子ノード削除
					RemoveNodes(currentNode, false);


					// フォルダノード追加
					AddFolderNodes(currentNode);
				}
				else if(IsValidNodeImage(currentNode) && IsValidNode(currentNode) == false)
				{
					// エラー表示
					ShowNotExistsError(currentNode);


					// ノード削除
					RemoveNodes(currentNode, false);


					// ノードイメージ設定
					SetNodeImage(currentNode, false);
					
					
					// 選択状態にする
					SetSelectedNode(currentNode, true);
				}
				else
				{
					// 子ノード無し時にフォルダノードリスト追加
					AddAllFolderNodeWhenNotHasChildNodes(currentNode);
				}
			}
			else
			{
				// 有効なノード ?
				bool isValidNode = this.IsValidNode(currentNode);


				// 親ノード取得
				TreeNode parentNode = currentNode.Parent;


				// 無効なノード ?
				if(isValidNode == false)
				{
					// エラー表示
					ShowNotExistsError(currentNode);


					// フォルダノード削除
					RemoveNodes(currentNode, true);


					// 親ノード有効 ?
					if(CgInstanceUtil.IsNull(parentNode) == false)
					{
						// 子ノード無し時にフォルダノードリスト追加
						AddAllFolderNodeWhenNotHasChildNodes(parentNode);
												
						
						// ノード再展開
						ReexpandNode(parentNode);


						// ノード選択
						SetSelectedNode(parentNode, true);
					}
				}
				else
				{
					// 子ノード無し時にフォルダノードリスト追加
					AddAllFolderNodeWhenNotHasChildNodes(currentNode);
				}
			}
		}
		
		//--------------------------
		// AfterSelectイベント
		//--------------------------
		/// <summary>
		/// ノードが選択されたときに発生する。
		/// </summary>
		/// <param name="sender">
		/// イベント発生元。
		/// </param>
		/// <param name="e">
		/// イベントデータ。
		/// </param>
		private void _tvMount_AfterSelect
		(
			object					sender,
			TreeViewEventArgs		e
		)
		{
			// Each selection change the tree reports is passed on to UpdatedEvent subscribers as a
			// folder path. RaiseUpdatedEvent sends an empty string for the root and the full
			// joined path for a mount or folder node.
			RaiseUpdatedEvent(e.Node);
		}

		//--------------------------
		// AfterLabelEditイベント
		//--------------------------
		/// <summary>
		/// ラベルの編集が完了したときに発生する。
		/// </summary>
		/// <param name="sender">
		/// イベントの発生元。
		/// </param>
		/// <param name="e">
		/// イベントデータ。
		/// </param>
		private void _tvMount_AfterLabelEdit
		(
			object					sender,
			NodeLabelEditEventArgs	e
		)
		{
			// 変数宣言
			TreeNode editNode = e.Node;
			// Becomes true only when a new name is rejected. That reopens editing and cancels this
			// edit, so the node keeps its old label.
			bool continueEdit = false;


			// マウントノード ?
			if(this.IsMountNode(editNode))
			{
				// 値取得
				string beforeName = editNode.Text;
				// The label is null when the user cancels the edit. A null label, or a name that
				// CgStringUtil.IsEquals with its flag set to true reports as the same, skips all
				// checks and just ends editing. CanRenameMountNode returns null for an accepted
				// name, which leads to the rename command; otherwise it returns the error text to
				// show. Example: renaming "Work" to an existing "Docs" produces the duplicate-name
				// message with "Docs" filled in, and editing is reopened.
				string afterName = e.Label;


				// 入力あり ?
				if
				(
					CgInstanceUtil.IsNull(afterName) == false &&
					CgStringUtil.IsEquals(beforeName, afterName, true) == false
				)
				{
					// 名前の変更可能チェック
					string message = CanRenameMountNode(afterName);


					// 可能 ?
					if(CgStringUtil.IsNE(message))
					{
						// 名前の変更マウントデータ作成
						CreateRenameMountData(beforeName, afterName);
						
						
						// コマンドキー設定
						string commandKey = "FOLDER_VIEW_COMMAND_KEY_RENAME_MOUNT";


						// コマンド実行
						ExecuteCommand(commandKey);
					}
					else
					{
						// エラー表示
						CgMsgBoxUtil.ShowError(this.OwnerMdiChildForm.AsForm, message);


						// 編集再実行
						continueEdit = true;
					}
				}
			}


			// 編集継続 ?
			if(continueEdit)
			{
				// ラベル編集要求
				BeginRenameMountNode();
			}
			else
			{
				// ラベル編集後処理要求
				EndRenameMountNode();
			}


			// 編集継続時はキャンセルする
			e.CancelEdit = continueEdit;
		}

		//--------------------------
		// ItemDragイベント
		//--------------------------
		/// <summary>
		/// ドラッグが開始されたときに発生する。
		/// </summary>
		/// <param name="sender">
		/// イベントの発生元。
		/// </param>
		/// <param name="e">
		/// イベントデータ。
		/// </param>
		private void _tvMount_ItemDrag
		(
			object					sender,
			ItemDragEventArgs		e
		)
		{
			// マウスボタン取得
			MouseButtons button = e.Button;


			// ノード取得
			TreeNode itemNode = e.Item as TreeNode;


			// マウントノード && 左ボタン相当 ?
			if
			(
				CgInstanceUtil.IsNull(itemNode) == false &&
				IsMountNode(itemNode) &&
				CgMouseUtil.IsLeftButton(button)
			)
			{
				// ドラッグイメージリスト設定
				SetDragImageList(itemNode);


				// 変数宣言
				Point dragPoint = CgMouseUtil.GetClientPoint(_tvMount);


				// 左端位置差分取得
				int leftDiff = _tvMount.Indent - itemNode.Bounds.Left;


				// 上端位置差分取得
				int topDiff = -(itemNode.Bounds.Top);


				// ドラッグ位置計算
				dragPoint.Offset(leftDiff, topDiff);

				
				// ドラッグイメージ表示開始
				bool isBeginImageDrag =
					CgDragUtil.BeginImageDrag(_dragImageList, 0, dragPoint);
				
				
				// ドラッグイメージ開始成功 ?
				if(isBeginImageDrag)
				{
					// ドラッグ＆ドロップ処理開始
					_tvMount.DoDragDrop(e.Item, DragDropEffects.All);
					
					
					// ドラッグイメージ表示終了
					CgDragUtil.EndImageDrag();
				}
			}
		}
		
		//--------------------------
		// DragOverイベント
		//--------------------------
		/// <summary>
		/// ドラッグ＆ドロップ操作でコントロールの境界内にドラッグが行われた時に発生する。
		/// </summary>
		/// <param name="sender">
		/// イベント発生元。
		/// </param>
		/// <param name="e">
		/// イベントデータ。
		/// </param>
		private void _tvMount_DragOver
		(
			object					sender,
			DragEventArgs			e
		)
		{
			// ドラッグ許可しない
			e.Effect = DragDropEffects.None;


			// ドラッグ許可 ?
			if
			(
				CgDragUtil.IsNoneEffect(e.AllowedEffect) == false &&
				e.Data.GetDataPresent(typeof(TreeNode))
			)
			{
				// 許可する
				e.Effect = GetDragDropEffect(e.KeyState);
			}


			// ドラッグ可能 ?
			if(CgDragUtil.IsNoneEffect(e.Effect) == false)
			{
				// ドラッグトレース
				TreeView	treeView		= _tvMount;
				// The target is found from the current cursor position converted to tree client
				// coordinates, not from DragEventArgs, whose X and Y are screen coordinates.
				Point		destToClient	= CgMouseUtil.GetClientPoint(treeView);
				// Over empty space no node is found and dest is null, which CanDrop refuses.
				TreeNode	dest			= CgTreeViewUtil.GetNodeAtPoint(treeView, destToClient);
				// This is the TreeNode that ItemDrag passed to DoDragDrop. The effect can only be
				// other than None here after the check above confirmed TreeNode data is present,
				// so the cast has data to read.
				TreeNode	source			= (TreeNode)e.Data.GetData(typeof(TreeNode));


				// ノード移動可能チェック
				bool isDrop = CanDrop(source, dest);


				// 移動不可
				if(isDrop == false)
				{
					// Drag 禁止
					e.Effect = DragDropEffects.None;
				}
			}
		}
		
		//--------------------------
		// DragEnterイベント
		//--------------------------
		/// <summary>
		/// ドラッグ＆ドロップ操作でコントロールの境界内にドラッグされた時に発生する。
		/// </summary>
		/// <param name="sender">
		/// イベント発生元。
		/// </param>
		/// <param name="e">
		/// イベントデータ。
		/// </param>
		private void _tvMount_DragEnter(object sender, DragEventArgs e)
		{
			// Each time the drag enters the tree, the drag image is shown over the owning form at
			// the cursor's form-relative position. DragLeave and DragDrop hide it again.
			CgDragUtil.EnterDragImage(this.OwnerMdiChildForm.AsForm, this.DragImageScreenPoint);
		}
		
		//--------------------------
		// DragLeaveイベント
		//--------------------------
		/// <summary>
		/// ドラッグ＆ドロップ操作でコントロールの境界内からドラッグが出たときに発生する。
		/// </summary>
		/// <param name="sender">
		/// イベント発生元。
		/// </param>
		/// <param name="e">
		/// イベントデータ。
		/// </param>
		private void _tvMount_DragLeave(object sender, EventArgs e)
		{
			// Hides the drag image when the cursor leaves the tree, so it is drawn only while over
			// this control; re-entering shows it again through DragEnter.
			CgDragUtil.LeaveDragImage(this.OwnerMdiChildForm.AsForm);
		}

		//--------------------------
		// DragDropイベント
		//--------------------------
		/// <summary>
		/// ドラッグ＆ドロップ操作の最後に発生する。
		/// </summary>
		/// <param name="sender">
		/// イベントの発生元。
		/// </param>
		/// <param name="e">
		/// イベントデータ。
		/// </param>
		private void _tvMount_DragDrop
		(
			object					sender,
			DragEventArgs			e
		)
		{
			// ドラッグイメージ非表示
			CgDragUtil.LeaveDragImage(this.OwnerMdiChildForm.AsForm);


			// ドロップ可能 ?
			if(e.Data.GetDataPresent(typeof(TreeNode)) && CgDragUtil.IsMoveEffect(e.Effect))
			{
				// ドラッグ＆ドロップ実行
				TreeView	treeView		= _tvMount;
				// As in DragOver, the target node is read again from the cursor position at drop
				// time. The drop proceeds only with the Move effect, which GetDragDropEffect
				// grants for a plain or Shift drag.
				Point		destToClient	= CgMouseUtil.GetClientPoint(treeView);
				TreeNode	dest			= CgTreeViewUtil.GetNodeAtPoint(treeView, destToClient);
				// CanDrop below checks the source and target again at drop time; it refuses nulls,
				// non-mount nodes and drops that would not change the order.
				TreeNode	source			= (TreeNode)e.Data.GetData(typeof(TreeNode));


				// ドロップ可能
				if(CanDrop(source, dest))
				{
					// ノード値取得
					string	sourceName		= source.Text;
					// CanDrop has confirmed both nodes are mount nodes, so the source's Tag holds
					// the folder path that AddMountNode or InsertMountNode stored there.
					string	sourceDirectory	= (string)source.Tag;


					// ノードインデックス取得
					int sourceIndex			= source.Index;
					// Both indexes are positions among the root's children. Example: dragging the
					// mount at index 0 onto the one at index 3 stores SourceIndex 0 and
					// DestinationIndex 3 before the drop command key is executed.
					int destinationIndex	= dest.Index;


					// ドロップマウントデータ作成
					CreateDropMountData(sourceName, sourceDirectory, sourceIndex, destinationIndex);
					
					
					// コマンドキー設定
					string commandKey = "FOLDER_VIEW_COMMAND_KEY_DROP_MOUNT";


					// コマンド実行
					ExecuteCommand(commandKey);
				}
			}
		}

		//--------------------------
		// QueryContinueDragイベント
		//--------------------------
		/// <summary>
		/// ドラッグが継続されたときに発生する。
		/// </summary>
		/// <param name="sender">
		/// イベントの発生元。
		/// </param>
		/// <param name="e">
		/// イベントデータ。
		/// </param>
		private void _tvMount_QueryContinueDrag
		(
			object							sender,
			QueryContinueDragEventArgs		e
		)
		{
			// ドラッグイメージの表示位置移動
			CgDragUtil.MoveDragImage(this.DragImageScreenPoint);
		}

		//--------------------------
		// GiveFeedbackイベント
		//--------------------------
		/// <summary>
		/// ドラッグ操作中に発生する。
		/// </summary>
		/// <param name="sender">
		/// イベント発生元。
		/// </param>
		/// <param name="e">
		/// イベントデータ。
		/// </param>
		private void _tvMount_GiveFeedback
		(
			object						sender,
			GiveFeedbackEventArgs		e
		)
		{
			//--------------------------
			// 本処理
			//--------------------------
			// マウスカーソル可視化
			e.UseDefaultCursors = true;


			// ドラッグ＆ドロップ中 ?
			if(CgDragUtil.IsMoveEffect(e.Effect))
			{
				// During a move the system drag cursors are turned off and the plain arrow is
				// shown, so the drawn drag image is what shows the drag. For any other effect the
				// default drag cursors stay on.
				e.UseDefaultCursors = false;
				// Cursor.Current has to be set here because turning off UseDefaultCursors leaves
				// the cursor to this handler.
				Cursor.Current = Cursors.Default;
			}
		}

		/*===========================
		 * メソッド
		 *===========================*/
		//--------------------------
		// マウント操作
		//--------------------------
		/// <summary>
		/// ルートノードを展開する。
		/// </summary>
		public void ExpandRootNode()
		{
			// ルートノード取得
			TreeNode rootNode = RootNode;


			// ルートノード展開
			rootNode.Expand();
		}
		
		/// <summary>
		/// ルートノードを選択状態にする。
		/// </summary>
		public void SetSelectedRootNode()
		{
			// ノード選択
			SetSelectedNode(RootNode, false);
		}

		/// <summary>
		/// マウントを追加する。
		/// </summary>
		public void AddMount(string name, string directory)
		{
			// マウントノード追加
			AddMountNode(name, directory);


			// 選択ノード変更
			CgTreeViewUtil.SetSelectedNodeByText(RootNode, name);
		}
		
		/// <summary>
		/// マウントを挿入する。
		/// </summary>
		public void InsertMount(int index, string name, string directory)
		{
			// マウントノード追加
			InsertMountNode(index, name, directory);


			// 選択ノード変更
			CgTreeViewUtil.SetSelectedNodeByText(RootNode, name);
		}
		
		/// <summary>
		/// マウントを削除する。
		/// </summary>
		public int RemoveMount(string name)
		{
			// 戻り値作成 (処理できない:-1)
			int returnValue = -1;


			// マウントノード検索
			TreeNode mountNode = CgTreeViewUtil.GetNodeByText(RootNode, name);


			// 削除可能チェック
			bool canRemove =
				CgInstanceUtil.IsNull(mountNode) == false &&
				IsMountNode(mountNode);


			// 削除可能 ?
			if(canRemove)
			{
				// インデックス取得
				returnValue = mountNode.Index;


				// ノード削除
				RemoveNodes(mountNode, true);


				// ノード選択
				SetSelectedNode(RootNode, false);
			}
			
			
			// 結果返却
			return returnValue;
		}
		
		/// <summary>
		/// マウントを移動する。
		/// </summary>
		public void MoveMount(int index, string name, string directory)
		{
			// マウント削除
			int removeIndex = RemoveMount(name);


			// インデックスを戻す ?
			if(removeIndex < index)
			{
				// インデックス減少
				index--;
			}


			// マウントノード挿入
			InsertMount(index, name, directory);
		}
		
		/// <summary>
		/// マウントの名前変更を開始する。
		/// </summary>
		public void BeginRenameMount()
		{
			// ラベル編集
			BeginRenameMountNode();
		}
		
		/// <summary>
		/// マウントの名前を変更する。
		/// </summary>
		public void RenameMount(string beforeName, string afterName)
		{
			// マウントノード検索
			TreeNode mountNode = CgTreeViewUtil.GetNodeByText(RootNode, beforeName);
			
			
			// 処理可能チェック
			bool ok = CgInstanceUtil.IsNull(mountNode) == false;
			
			
			// 処理可能 ?
			if(ok)
			{
				// ノードテキスト変更
				mountNode.Text = afterName;
			}
		}
		
		/// <summary>
		/// マウントを更新する。
		/// </summary>
		public void UpdateMount()
		{
			// 処理分岐
			switch(_fileAction)
			{
				//-----------------------
				// ディレクトリ変更
				//-----------------------
				case EdFileAction.DirectoryMoved:
					// ユーザコントロール更新
					UpdateUserControl(EdUpdateMode.DirectoryMoved);


					// 完了
					break;


				//-----------------------
				// リフレッシュ
				//-----------------------
				case EdFileAction.Refresh:
					// ユーザコントロール更新
					UpdateUserControl(EdUpdateMode.Refresh);


					// 完了
					break;


				//-----------------------
				// アイテム選択変更
				//-----------------------
				case EdFileAction.SelectionItemChanged:
					// 処理しない
					break;


				//-----------------------
				// 想定外
				//-----------------------
				default:
					// デバッグ出力
					string locationMethodName = "UpdatedMount()";
			
					
					// 想定外処理出力
					CgDebugUtil.WriteUnhandledCase(this, locationMethodName, _fileAction);


					// 完了
					break;
			}
		}
		
		/*===========================
		 * メソッド
		 *===========================*/
		//--------------------------
		// コマンド処理
		//--------------------------
		/// <summary>
		/// コマンドを実行する。
		/// </summary>
		/// <param name="key">
		/// コマンドキー。
		/// </param>
		/// <returns>
		/// コマンド結果。
		/// </returns>
		protected override EgActions ExecuteCommandCore(string key)
		{
			// 既定の戻り値
			EgActions returnValue = EgActions.None;


			// コマンドキー分岐
			switch(key)
			{
				//-------------------
				// 追加
				//-------------------
				case "_tsmiContextAddMount":
					// The key is the Name of the root context menu's add item, passed by
					// _cmsMenuItem_Click; success returns MD_USI, and any other result returns
					// None.
					returnValue = ExecuteAddMountCommand();
					break;


				//-------------------
				// 削除
				//-------------------
				case "_tsmiContextRemoveMount":
					// Reached from the mount context menu item or from the Delete key on a
					// selected mount node; both pass the remove item's Name as the key.
					returnValue = ExecuteRemoveMountCommand();
					break;


				//-------------------
				// 名前の変更開始
				//-------------------
				case "_tsmiContextBeginRenameMount":
					// Reached from the rename menu item or from F2 on a selected mount node.
					// ExecuteBeginRenameMountCommand returns None whether or not the command
					// succeeds.
					returnValue = ExecuteBeginRenameMountCommand();
					break;


				//-------------------
				// 名前の変更
				//-------------------
				case "FOLDER_VIEW_COMMAND_KEY_RENAME_MOUNT":
					// Sent by AfterLabelEdit only after the new name passed CanRenameMountNode and
					// RenameMountData was filled.
					returnValue = ExecuteRenameMountCommand();
					break;


				//-------------------
				// ドロップ
				//-------------------
				case "FOLDER_VIEW_COMMAND_KEY_DROP_MOUNT":
					// Sent by DragDrop only after CanDrop passed and DropMountData was filled.
					returnValue = ExecuteDropMountCommand();
					break;


				//-------------------
				// 想定外
				//-------------------
				default:
					// デバッグ出力
					string locationMethodName = "ExecuteCommandCore()";
			
					
					// 想定外処理出力
					CgDebugUtil.WriteUnhandledCase(this, locationMethodName, key);


					// 完了
					break;
			}
			
			
			// 結果返却
			return returnValue;
		}

		/*===========================
		 * メソッド
		 *===========================*/
		//--------------------------
		// 初期化処理
		//--------------------------
		/// <summary>
		/// メンバ変数を初期化する。
		/// </summary>
		private void InitializeInstance()
		{
			//--------------------------
			// メンバ初期化
			//--------------------------
			_updatedEvent		= null;
			// Starts empty rather than null, because UpdateUserControlByDirectoryMovement reads
			// its Length.
			_directory			= "";
			// SelectionItemChanged is the action UpdateMount ignores, so calling UpdateMount
			// before any file action is set does nothing.
			_fileAction			= EdFileAction.SelectionItemChanged;
			// The drop data, drag image list and rename data stay null until a drag or rename
			// creates them; the Dispose helpers check for an object before releasing it.
			_dropMountData		= null;
			_dragImageList		= null;
			_renameMountData	= null;
		}
		
		/// <summary>
		/// メンバ変数を終了する。
		/// </summary>
		private void TerminateInstance()
		{
			//--------------------------
			// メンバ終了
			//--------------------------
			_updatedEvent		= null;
			// Returned to the same values the constructor set, so any member read after
			// termination sees the initial state.
			_directory			= "";
			_fileAction			= EdFileAction.SelectionItemChanged;
			
			
			// マウントデータ破棄
			DisposeDropMountData();


			// イメージリスト破棄
			DisposeDragImageList();
		
		
			// 名前の変更
			DisposeRenameMountData();
		}
		
		//--------------------------
		// データ準備
		//--------------------------
		/// <summary>
		/// ドロップマウントデータを作成する。
		/// </summary>
		private void CreateDropMountData
		(
			string			sourceName,
			string			sourceDirectory,
			int				sourceIndex,
			int				destinationIndex
		)
		{
			//--------------------------
			// マウントデータ再作成
			//--------------------------
			DisposeDropMountData();
			// Any earlier drop data is disposed first, so only the latest drop is held.
			_dropMountData = new CnDropMountData();
			
			
			// ソースマウント作成
			_dropMountData.SourceMount = CreateMount(sourceName, sourceDirectory);
			// The source mount is a new object built from the dragged node's label and path, so it
			// does not refer to the TreeNode itself.
			_dropMountData.SourceIndex = sourceIndex;
			_dropMountData.DestinationIndex = destinationIndex;
		}
		
		/// <summary>
		/// 名前変更のマウントデータを作成する。
		/// </summary>
		private void CreateRenameMountData(string beforeName, string afterName)
		{
			//--------------------------
			// マウントデータ再作成
			//--------------------------
			DisposeRenameMountData();
			// Earlier rename data is disposed before the new pair of old and new names is stored.
			_renameMountData = new CnRenameMountData();
			_renameMountData.BeforeName = beforeName;
			_renameMountData.AfterName = afterName;
		}
		
		/// <summary>
		/// ドラッグ用イメージリストを作成する。
		/// </summary>
		private void CreateDragImageList()
		{
			//--------------------------
			// ドラッグ用イメージリスト作成
			//--------------------------
			_dragImageList = new ImageList();


			// 色深度初期化
			_dragImageList.ColorDepth = ColorDepth.Depth32Bit;
		}

		//--------------------------
		// データ破棄
		//--------------------------
		/// <summary>
		/// ドロップマウントデータを破棄する。
		/// </summary>
		private void DisposeDropMountData()
		{
			//--------------------------
			// 破棄
			//--------------------------
			// マウントデータ解放要求
			if(CgInstanceUtil.IsAlived(_dropMountData))
			{
				// The field is nulled whether or not it held an object, so a second call does
				// nothing and later reads of DropMountData see null.
				_dropMountData.Dispose();
			}
			
			
			// 設定を破棄
			_dropMountData = null;
		}
		
		/// <summary>
		/// 名前変更のマウントデータを破棄する。
		/// </summary>
		private void DisposeRenameMountData()
		{
			//--------------------------
			// 破棄
			//--------------------------
			// マウントデータ解放要求
			if(CgInstanceUtil.IsAlived(_renameMountData))
			{
				// The same release-then-null pattern as the drop data, so RenameMountData reads
				// null once this has run.
				_renameMountData.Dispose();
			}
			
			
			// 設定を破棄
			_renameMountData = null;
		}
		
		/// <summary>
		/// ドラッグ用イメージリストを破棄する。
		/// </summary>
		private void DisposeDragImageList()
		{
			//--------------------------
			// 破棄
			//--------------------------
			// イメージリスト解放要求
			if(CgInstanceUtil.IsAlived(_dragImageList))
			{
				// Runs on termination and through ClearDragImageList before each drag, so only the
				// current drag's image list is kept.
				_dragImageList.Dispose();
			}
			
			
			// 設定を破棄
			_dragImageList = null;
		}
		
		/// <summary>
		/// ドラッグ用イメージリストを初期化する。
		/// </summary>
		private void ClearDragImageList()
		{
			//--------------------------
			// ドラッグ用イメージリスト初期化
			//--------------------------
			// イメージリスト破棄
			DisposeDragImageList();


			// イメージリスト作成
			CreateDragImageList();
		}
		
		//--------------------------
		// 更新処理
		//--------------------------
		/// <summary>
		/// ユーザコントロールを初期化する。
		/// </summary>
		private void InitializeUserControl()
		{
			//--------------------------
			// ツリーノード初期化
			//--------------------------
			ClearTreeNodes();
		}
		
		/// <summary>
		/// ユーザコントロールを更新する。
		/// </summary>
		private void UpdateUserControl(EdUpdateMode updateMode)
		{
			// EdUpdateMode has exactly the two values handled here; UpdateMount picks one from the
			// file action.
			switch(updateMode)
			{
				// A directory move tries to follow the new _directory by selecting a matching
				// child of the selected node.
				case EdUpdateMode.DirectoryMoved:
					// ディレクトリ移動によるユーザコントロール更新
					UpdateUserControlByDirectoryMovement();
					break;


				// A refresh rebuilds the selected node's children by collapsing and expanding it.
				case EdUpdateMode.Refresh:
					// リフレッシュによるユーザコントロール更新
					UpdateUserControlByRefresh();
					break;
			}
		}
		
		/// <summary>
		/// ディレクトリ移動によるユーザコントロールを更新する。
		/// </summary>
		private void UpdateUserControlByDirectoryMovement()
		{
			// 値取得
			string selectedDirectory = GetSelectedNodeDirectory();
			// The path is empty when nothing or the root is selected, which gives a length of 0.
			int	nextCount = selectedDirectory.Length;
			// The move counts as going deeper only when the new directory string is longer than
			// the selected node's path. Example: selected path "C:\Data" (7 characters) and
			// _directory "C:\Data\Logs" (12 characters) gives 12 > 7, so the selected node is
			// expanded and its child named after the new path is selected. A move to a shorter or
			// equal-length path changes nothing here.
			int currentCount = _directory.Length;


			// 作成 ?
			if(currentCount > nextCount)
			{
				// 選択子ノード変更
				SetSelectedChildNode(_directory);
			}
		}
		
		/// <summary>
		/// リフレッシュによるユーザコントロールを更新する。
		/// </summary>
		private void UpdateUserControlByRefresh()
		{
			// ノード取得
			TreeNode currnetNode = CgTreeViewUtil.GetSelectedNode(_tvMount);


			// 有効なノード ?
			bool isNode = CgInstanceUtil.IsNull(currnetNode) == false;
			
			
			// ノード選択
			if(isNode)
			{
				// ノード再展開
				ReexpandNode(currnetNode);
			}
		}
		
		//--------------------------
		// ノード
		//--------------------------
		/// <summary>
		/// ルートノードであるかをチェックする。
		/// </summary>
		private bool IsRootNode(TreeNode treeNode)
		{
			// ルートノードであるかチェック
			bool isRootNode = treeNode == this.RootNode;
			
			
			// 結果返却
			return isRootNode;
		}
		
		/// <summary>
		/// マウントノードであるかをチェックする。
		/// </summary>
		private bool IsMountNode(TreeNode treeNode)
		{
			// マウントノードであるかチェック
			bool isMountNode = treeNode.Parent == this.RootNode;
			
			
			// 結果返却
			return isMountNode;
		}
		
		/// <summary>
		/// 有効なノードであるかをチェックする。
		/// </summary>
		private bool IsValidNode(TreeNode treeNode)
		{
			// ディレクトリ取得
			string directoryPath = GetNodeDirectory(treeNode);


			// ディレクトリパスチェック
			bool isValidPath = CgDirectoryUtil.IsExists(directoryPath);


			// 結果返却
			return isValidPath;
		}

		/// <summary>
		/// 有効なマウントノードイメージであるかをチェックする。
		/// </summary>
		private bool IsValidNodeImage(TreeNode treeNode)
		{
			// 既定の戻り値
			bool returnValue = false;


			// マウントノードチェック
			bool isMountNode = IsMountNode(treeNode);


			// マウントノード ?
			if(isMountNode)
			{
				// マウントノードイメージチェック
				returnValue = treeNode.ImageIndex != _IMAGE_INDEX_INVALID_MOUNT;
			}
			
			
			// 結果返却
			return returnValue;
		}
		
		//--------------------------
		// マウント
		//--------------------------
		/// <summary>
		/// 存在するマウントノードであるかをチェックする。
		/// </summary>
		private bool IsExistsMountNodeByText(string text)
		{
			// マウントノード検索
			TreeNode mountNode = CgTreeViewUtil.GetNodeByText(RootNode, text);
			
			
			// 結果返却
			if(CgInstanceUtil.IsNull(mountNode) == false)
			{
				// Any node that CgTreeViewUtil.GetNodeByText finds under the root with this text
				// counts as existing. This is the check that rejects duplicate mount names on
				// rename.
				return true;
			}
			else
			{
				return false;
			}
		}
		
		/// <summary>
		/// 名前の変更するマウントノードをチェックする。
		/// </summary>
		private string CanRenameMountNode(string text)
		{
			// メッセージ作成
			string returnValue = null;


			//------------
			// 空文字列
			//------------
			// 空文字列の場合、メッセージを返す
			if(CgStringUtil.IsEmpty(text, true))
			{
				// メッセージセット
				returnValue = "マウント名を入力して下さい。";
			}
			//------------
			// 存在するマウントノード名
			//------------
			// 存在するマウントノード名であるかをチェック
			else if(IsExistsMountNodeByText(text))
			{
				// メッセージセット
				returnValue = "入力された以下のマウント名は既に存在します。\r\n他のマウント名を入力して下さい。\r\n\r\n{0}";
				
				
				// パラメータ埋め込み
				returnValue = string.Format(returnValue, text);
			}
			
			
			// 結果返却
			return returnValue;
		}
		
		//--------------------------
		// ツリー追加
		//--------------------------
		/// <summary>
		/// ツリーノードを初期化する。
		/// </summary>
		private void ClearTreeNodes()
		{
			// ノード削除
			_tvMount.Nodes.Clear();
			
			
			// ルートノード追加
			_tvMount.Nodes.Add(_NODE_KEY_ROOT, _NODE_TEXT_ROOT);
		}
		
		/// <summary>
		/// マウントノードを挿入する。
		/// </summary>
		private void InsertMountNode(int index, string text, string directory)
		{
			// ノードイメージインデックス取得
			bool isValidPath = CgDirectoryUtil.IsExists(directory);
			
			
			// アイテム作成
			TreeNode mountNode = CgTreeViewUtil.CreateNode(text);


			// 挿入
			RootNode.Nodes.Insert(index, mountNode);
			
			
			// ノードイメージ設定
			SetNodeImage(mountNode, isValidPath);


			// 値取得
			mountNode.Tag = directory;
			
			
			// ダミーノード追加
			AddDummyNode(mountNode, directory);
		}

		/// <summary>
		/// マウントノードを追加する。
		/// </summary>
		private void AddMountNode(string text, string directory)
		{
			// ノードイメージインデックス取得
			bool isValidPath = CgDirectoryUtil.IsExists(directory);


			// アイテム作成
			TreeNode mountNode = CgTreeViewUtil.CreateNode(text);


			// 追加
			RootNode.Nodes.Add(mountNode);
			
			
			// ノードイメージ設定
			SetNodeImage(mountNode, isValidPath);


			// 値取得
			mountNode.Tag = directory;
			
			
			// ダミーノード追加
			AddDummyNode(mountNode, directory);
		}
		
		/// <summary>
		/// 子ノード無し時にフォルダノードリスト追加する。
		/// </summary>
		private void AddAllFolderNodeWhenNotHasChildNodes(TreeNode treeNode)
		{
			// 子ノードありチェック
			bool hasChildNodes =
				CgTreeViewUtil.HasChildNodes(treeNode);
				
				
			// 子ノード無し ?
			if(hasChildNodes == false)
			{
				// フォルダノードリスト追加
				AddFolderNodes(treeNode);
			}
		}
		
		/// <summary>
		/// フォルダノードのリストを追加する。
		/// </summary>
		private void AddFolderNodes(TreeNode treeNode)
		{
			// ディレクトリ取得
			string directory = GetNodeDirectory(treeNode);
				
				
			// ディレクトリ情報取得
			DirectoryInfo[] directoryInfos = CgDirectoryUtil.GetSubDirectoryInfos(directory);
			
			
			// ディレクトリ情報リストあり ?
			if(CgInstanceUtil.IsNull(directoryInfos) == false)
			{
				// ディレクトリ情報リスト取得
				foreach(DirectoryInfo directoryInfo in directoryInfos)
				{
					// フォルダノード追加
					AddFolderNode(treeNode, directoryInfo.Name);
				}
			}
			
			
			// ノード閉じる
			treeNode.Collapse();
		}

		/// <summary>
		/// フォルダノードを追加する。
		/// </summary>
		private void AddFolderNode(TreeNode treeNode, string directory)
		{
			// アイテム作成
			TreeNode folderNode = CgTreeViewUtil.CreateNode(directory);
			

			// 追加
			treeNode.Nodes.Add(folderNode);
			
			
			// 文字色設定
			SetNodeForeColor(folderNode);
			
			
			// イメージ追加
			SetNodeImage(folderNode, true);


			// ダミーノード追加
			AddDummyNode(folderNode, GetNodeDirectory(folderNode));
		}
		
		/// <summary>
		/// ダミーノードを追加する。
		/// </summary>
		private void AddDummyNode(TreeNode treeNode, string directory)
		{
			// サブディレクトリ有無取得
			bool hasSubDirectory =
				CgDirectoryUtil.HasSubDirectory(directory);
				
				
			// サブディレクトリあり ?
			if(hasSubDirectory)
			{
				// アイテム作成
				TreeNode dummyNode = CgTreeViewUtil.CreateNode(_NODE_TEXT_DUMMY, 0, 0);
	
	
				// 追加
				treeNode.Nodes.Add(dummyNode);
			}
		}
		
		//--------------------------
		// ツリー削除
		//--------------------------
		/// <summary>
		/// ノードを削除する。
		/// </summary>
		private void RemoveNodes(TreeNode treeNode, bool isSelef)
		{
			// 子ノード削除
			CgTreeViewUtil.RemoveChildNodes(treeNode);


			// 自身を消す ?
			if(isSelef)
			{
				// ノード削除
				treeNode.Remove();
			}
		}
		
		/// <summary>
		/// ノードを再展開する。
		/// </summary>
		private void ReexpandNode(TreeNode treeNode)
		{
			// TreeView 更新開始
			_tvMount.BeginUpdate();
			
			
			// 選択ノードを閉じる
			treeNode.Collapse();
		
		
			// 選択ノードを開く
			treeNode.Expand();
			
			
			// TreeView 更新終了
			_tvMount.EndUpdate();
		}
		
		//--------------------------
		// ツリー選択
		//--------------------------
		/// <summary>
		/// ラベルの編集処理を開始する。
		/// </summary>
		private void BeginRenameMountNode()
		{
			// ノード選択中？
			if(IsMountNodeSelected)
			{
				// ノード取得
				TreeNode node = CgTreeViewUtil.GetSelectedNode(_tvMount);
				
				
				// 編集中チェック
				bool isEditing = node.IsEditing;
				
				
				// 編集中でない ?
				if(isEditing == false)
				{
					// ラベル編集を有効にする
					_tvMount.LabelEdit = true;


					// ラベル編集開始
					node.BeginEdit();
				}
			}
		}

		/// <summary>
		/// ラベルの編集処理を終了する。
		/// </summary>
		private void EndRenameMountNode()
		{
			// ノード選択中？
			if(IsMountNodeSelected)
			{
				// ノード取得
				TreeNode node = CgTreeViewUtil.GetSelectedNode(_tvMount);


				// 編集終了
				node.EndEdit(false);


				// ラベル編集を無効に戻す
				_tvMount.LabelEdit = false;
			}
		}
		
		/// <summary>
		/// ノードの選択状態を変更する。
		/// </summary>
		private void SetSelectedNode(TreeNode treeNode, bool beforeRoot)
		{
			// TreeView 更新開始
			_tvMount.BeginUpdate();
			
			
			// ルート選択ノード解除 ?
			if(beforeRoot)
			{
				// ノード選択
				CgTreeViewUtil.SetSelectedNode(RootNode);
			}


			// ノード選択
			CgTreeViewUtil.SetSelectedNode(treeNode);
			
			
			// TreeView 更新終了
			_tvMount.EndUpdate();
		}
		
		/// <summary>
		/// 子ノードの選択状態を変更する。
		/// </summary>
		private void SetSelectedChildNode(string directory)
		{
			// ノード取得
			TreeNode selectedNode = CgTreeViewUtil.GetSelectedNode(_tvMount);
			
			
			// 対象ノードチェック
			bool isTarget =
				CgInstanceUtil.IsNull(selectedNode) == false;
				
				
			// 子ノード作成リスト対象 ?
			if(isTarget)
			{
				// 子ノード展開
				selectedNode.Expand();


				// ディレクトリ名取得
				string directoryName =
					CgDirectoryUtil.GetDirectoryName(directory);


				// 子ノード検索
				TreeNode childNode =
					CgTreeViewUtil.GetNodeByText(selectedNode, directoryName);


				// 対象ノードチェック
				bool isExistsChildNode =
					CgInstanceUtil.IsNull(childNode) == false;
					
					
				// ノード存在 ?
				if(isExistsChildNode)
				{
					// 子ノード選択
					SetSelectedNode(childNode, false);


					// 表示位置調整
					childNode.EnsureVisible();
				}
			}
		}
		
		//--------------------------
		// ノードプロパティ
		//--------------------------
		/// <summary>
		/// ノードの文字色を設定する。
		/// </summary>
		private void SetNodeForeColor(TreeNode treeNode)
		{
			// ディレクトリ取得
			string directoryPath = GetNodeDirectory(treeNode);


			// ディレクトリパスチェック
			bool isValidPath = CgDirectoryUtil.IsExists(directoryPath);


			// 有効
			if(isValidPath)
			{
				// 属性情報取得
				IgAttributeInfo attributeInfo =
					new CgAttributeInfo(directoryPath);


				// 圧縮 ?
				if(attributeInfo.IsCompressed)
				{
					// 文字色設定
					treeNode.ForeColor = _FORE_COLOR_COMPRESSED;
				}
			}
		}
		
		/// <summary>
		/// ノードイメージを設定する。
		/// </summary>
		private void SetNodeImage(TreeNode treeNode, bool isValid)
		{
			// イメージインデックス初期化
			int imageIndex			= -1;
			// Both branches below overwrite these values, so -1 is never assigned to a node.
			int selectedImageIndex	= -1;
			
			
			// マウントチェック
			bool isMountNode	= IsMountNode(treeNode);


			// マウント ?
			if(isMountNode)
			{
				//---------------------
				// 有効
				//---------------------
				if(isValid)
				{
					// 閉じたマウント
					imageIndex = _IMAGE_INDEX_CLOSE_MOUNT;	
					
					
					// 開いたマウント
					selectedImageIndex = _IMAGE_INDEX_OPEN_MOUNT;
				}
				//---------------------
				// 無効
				//---------------------
				else
				{
					// 無効なマウント
					imageIndex = _IMAGE_INDEX_INVALID_MOUNT;


					// 無効なマウント
					selectedImageIndex = _IMAGE_INDEX_INVALID_MOUNT;
				}
			}
			//---------------------
			// フォルダ
			//---------------------
			else
			{
				// 閉じたフォルダ
				imageIndex = _IMAGE_INDEX_CLOSE_FOLDER;	
				
				
				// 開いたフォルダ
				selectedImageIndex = _IMAGE_INDEX_OPEN_FOLDER;
			}
			
			
			// ノードイメージ設定
			treeNode.ImageIndex			= imageIndex;
			// ImageIndex is drawn while the node is not selected and SelectedImageIndex while it
			// is. A valid mount therefore shows the closed mount image and switches to the open
			// one when selected, an invalid mount shows the invalid image in both states, and
			// folders switch between the closed and open folder images.
			treeNode.SelectedImageIndex	= selectedImageIndex;
		}
		
		/// <summary>
		/// 選択ノードのディレクトリを取得する。
		/// </summary>
		private string GetSelectedNodeDirectory()
		{
			//--------------------------
			// 変数宣言
			//--------------------------
			// 戻り値作成
			string directory = "";


			// ノード取得
			TreeNode selectedNode =
				CgTreeViewUtil.GetSelectedNode(_tvMount);


			//--------------------------
			// 本処理
			//--------------------------
			// 有効なノード ?
			bool isAlived =
				CgInstanceUtil.IsNull(selectedNode) == false;
			

			// 非ルートノード ?
			bool isRootNode =
				IsRootNode(selectedNode);


			// 取得可能 ?
			bool isTarget =
				isAlived && isRootNode == false;
				

			// 取得可能 ?
			if(isTarget)
			{
				// ディレクトリ取得
				directory = GetNodeDirectory(selectedNode);
			}


			// ディレクトリ返却
			return directory;
		}
		
		/*===========================
		 * メソッド
		 *===========================*/
		//--------------------------
		// ディレクトリ操作
		//--------------------------
		/// <summary>
		/// ノードのディレクトリを取得する。
		/// </summary>
		private string GetNodeDirectory(TreeNode treeNode)
		{
			//--------------------------
			// ノード取得
			//--------------------------
			TreeNode mountNode = GetMountNode(treeNode);


			//--------------------------
			// ディレクトリパス取得
			//--------------------------
			// デフォルト値セット
			string directory = Convert.ToString(mountNode.Tag);


			// 値取得
			bool isMountNode = IsMountNode(treeNode);


			// フォルダノード ?
			if(isMountNode == false)
			{
				// ディレクトリパス設定
				directory = CgFileUtil.JoinPath(directory, GetFolderNodeDirectory(treeNode));
			}
			
			
			// ディレクトリ返却
			return directory;
		}
		
		/// <summary>
		/// フォルダノードのディレクトリを取得する。
		/// </summary>
		private string GetFolderNodeDirectory(TreeNode treeNode)
		{
			// ディレクトリ格納リスト作成
			List<TreeNode> nodes = new List<TreeNode>();


			// ノード格納
			nodes.Add(treeNode);


			// 親ノード取得
			TreeNode parentNode = treeNode.Parent;


			// 存在する間リストに格納
			while(true)
			{
				// 存在チェック
				bool isAlived =
					CgInstanceUtil.IsNull(parentNode) == false;
					
					
				// マウントノードチェック
				bool isMountNode =
					isAlived &&
					this.IsMountNode(parentNode);
				
				
				// ルートノードチェック
				bool isRootNode =
					this.IsRootNode(parentNode);


				// 存在しない || マウントノード || ルートノード ?
				if
				(
					isAlived == false ||
					isMountNode ||
					isRootNode
				)
				{
					// The walk stops at the mount node, whose Tag supplies the base path in
					// GetNodeDirectory, or at the root or a missing parent. Example: for the chain
					// mount "Docs" (Tag "C:\Docs") > "A" > "B", starting at "B" the list becomes
					// [B, A] and the loop stops at "Docs". The loop below then joins A with B
					// through CgFileUtil.JoinPath, outermost first, and GetNodeDirectory appends
					// the result to "C:\Docs".
					break;
				}
				

				// ノード格納
				nodes.Add(parentNode);


				// 親ノード取得
				parentNode = parentNode.Parent;
			}


			// 要素数カウント
			int nodeCount = nodes.Count;
			
			
			// フォルダノードディレクトリ初期化
			string directory = nodes[nodeCount -1].Text;
			
			
			// 有効なリスト ?
			if(nodeCount > 1)
			{
				// ディレクトリパス作成 (深い階層）
				for(int i = nodeCount - 2; i >= 0; i--)
				{
					// ディレクトリパス作成
					directory = CgFileUtil.JoinPath(directory, nodes[i].Text);
				}
			}
			
			
			// ディレクトリパスリジェクト
			nodes.Clear();
			nodes = null;
			
			
			// ディレクトリパス返却
			return directory;
		}
		
		/// <summary>
		/// ノードが属するマウントノードを取得する。
		/// </summary>
		private TreeNode GetMountNode(TreeNode treeNode)
		{
			// マウントノード
			if(IsMountNode(treeNode))
			{
				// ノードを返却
				return treeNode;
			}
			// フォルダノード
			else
			{
				// 親マウントノードを返却
				return GetMountNode(treeNode.Parent);
			}
		}
		
		/// <summary>
		/// 無効なディレクトリエラーを表示する。
		/// </summary>
		private void ShowNotExistsError(TreeNode treeNode)
		{
			//--------------------------
			// メッセージ作成
			//--------------------------
			// 既定メッセージ
			string messageFormat =
				"以下のフォルダが存在しません。\r\n\r\n{0}";
				
				
			// マウントノード ?
			if(IsMountNode(treeNode))
			{
				// マウントノードメッセージ
				messageFormat =
					"以下のマウント先フォルダが存在しません。\r\n\r\n{0}";
			}
			
			
			// ディレクトリパス付きメッセージ作成
			string message = string.Format
			(
				messageFormat,
				GetNodeDirectory(treeNode)
			);

			
			//--------------------------
			// 表示
			//--------------------------
			// エラー表示
			CgMsgBoxUtil.ShowError(this.OwnerMdiChildForm.AsForm, message);
		}
		
		//--------------------------
		// コンテキストメニュー
		//--------------------------
		/// <summary>
		/// コンテキストメニューを取得する。
		/// </summary>
		private ContextMenuStrip GetContextMenuStrip(TreeNode treeNode)
		{
			// 既定の戻り値
			ContextMenuStrip returnValue = null;
			
			
			// ルートノード ?
			if(this.IsRootNode(treeNode))
			{
				// ルートコンテキストメニュー取得
				returnValue = _cmsRootMount;
			}
			// マウントノード ?
			else if(this.IsMountNode(treeNode))
			{
				// マウントコンテキストメニュー取得
				returnValue = _cmsMount;
			}

			
			// コンテキストメニュー返却
			return returnValue;
		}
	
		//--------------------------
		// ドラッグイメージ
		//--------------------------
		/// <summary>
		/// ドラッグイメージリストを設定する。
		/// </summary>
		private void SetDragImageList(TreeNode treeNode)
		{
			//--------------------------
			// ドラッグ用イメージリスト初期化
			//--------------------------
			ClearDragImageList();
			
			
			//--------------------------
			// サイズ作成
			//--------------------------
			// ノード境界取得
			Rectangle nodeBounds = treeNode.Bounds;


			// 幅、高さ取得
			int width	= Math.Min(nodeBounds.Width + _tvMount.Indent, 256);
			// The width adds one indent so the icon drawn at x = 0 and the label drawn at x =
			// Indent both fit, up to the image list limit of 256 pixels.
			int height	= treeNode.Bounds.Height;
	
	
			// イメージサイズ設定
			_dragImageList.ImageSize = new Size(width, height);


			//--------------------------
			// ビットマップ作成
			//--------------------------
			// ビットマップ作成
			Bitmap bitmap = new Bitmap(width, height);


			// グラフィック取得
			using(Graphics graphics = Graphics.FromImage(bitmap))
			{
				// アイコン描画
				{
					// 変数宣言
					const int		_IMAGE_IDEX_OPEN_MOUNT		= 2;
					// These match the class constants for the open and invalid mount images, which
					// InitializeComponent keys as MountOpen.bmp and InvalidMount.bmp in _imlMount.
					const int		_IMAGE_IDEX_INVALID_MOUNT	= 3;


					// 値取得
					bool			isValidNodeImage			= IsValidNodeImage(treeNode);
					// Only mount nodes start a drag, so IsValidNodeImage reports whether the mount
					// currently shows the invalid image; a valid mount is drawn with the open
					// mount icon.
					int				imageIndex					= isValidNodeImage ? _IMAGE_IDEX_OPEN_MOUNT : _IMAGE_IDEX_INVALID_MOUNT;
					// The icon is taken from the tree's own image list and drawn at the bitmap's
					// top-left corner.
					Image			mountImage					= _imlMount.Images[imageIndex];


					// アイコン描画
					graphics.DrawImage(mountImage, 0, 0);
				}


				// 文字列描画
				{
					// ブラシ作成
					using(Brush textBrush = new SolidBrush(Color.Black))
					{
						// 文字列描画
						string text = treeNode.Text;
						Font font = _tvMount.Font;
						// The label starts one indent to the right, past the icon, and one pixel
						// down, in the tree's font and in black.
						PointF point = new PointF(_tvMount.Indent, 1);
						graphics.DrawString(text, font, textBrush, point);
					}
				}
			}


			// イメージリスト追加
			_dragImageList.Images.Add(bitmap);
		}
		
		//--------------------------
		// ドラッグ＆ドロップ
		//--------------------------
		/// <summary>
		/// ドラッグ＆ドロップ時の Effect プロパティを取得する。
		/// 値の判別には下記 URL を参照した。
		/// http://msdn.microsoft.com/ja-jp/library/system.windows.forms.drageventargs.keystate.aspx
		/// </summary>
		private DragDropEffects GetDragDropEffect(int keyState)
		{
			// 既定の戻り値
			DragDropEffects returnValue = DragDropEffects.None;


			// ドラッグキー状態取得
			EgDragKeyState dragKeyState = CgDragUtil.GetDragKeyState(keyState);
			
			
			// キー状態で分岐
			switch(dragKeyState)
			{
				// ドラッグキー状態
				// A plain drag (None, the default) and the move key (Shift) map to Move. Any other
				// state yields None, and DragDrop then ignores the drop because it accepts only Move.
				case EgDragKeyState.Shift:
				case EgDragKeyState.None:
					// 許可する
					returnValue = DragDropEffects.Move;
					break;
			}
			
			
			// 結果返却
			return returnValue;
		}
		
		/// <summary>
		/// ノードが移動可能であるかをチェックする。
		/// </summary>
		private bool CanDrop(TreeNode source, TreeNode destination)
		{
			//--------------------------
			// 作成不可
			//--------------------------
			// 値取得
			bool isNull				= CgInstanceUtil.IsNull(source) || CgInstanceUtil.IsNull(destination);
			// A drop is allowed only from one mount node onto another; folder nodes, the root and
			// empty space are refused.
			bool isSameMountNode	= isNull == false && this.IsMountNode(source) &&  this.IsMountNode(destination);
			// Dropping onto itself or onto the node just after it is refused. Example with mounts
			// at 0 to 3 and source 1: destinations 1 and 2 are refused, while 0 and 3 are allowed.
			// Under MoveMount's index rule, destination 2 would remove index 1, lower the target
			// to 1 and reinsert at 1, the same place.
			bool isSameIndex		=
				isSameMountNode &&
				(
					source.Index == destination.Index ||
					source.Index == (destination.Index - 1)
				);


			// 作成不可 ?
			if(isNull || isSameMountNode == false || isSameIndex)
			{
				// 許可しない
				return false;
			}
			
			
			//--------------------------
			// 返却
			//--------------------------
			return true;
		}
		
		//--------------------------
		// イベント
		//--------------------------
		/// <summary>
		/// マウントを作成する。
		/// </summary>
		private InMount CreateMount(string name, string directory)
		{
			// 戻り値作成
			InMount returnValue = new CnMount();
			// Each call builds a new CnMount, with the node label as Name and the folder path as
			// Path.
			returnValue.Name = name;
			returnValue.Path = directory;
			
			
			// 結果返却
			return returnValue;
		}
		
		/// <summary>
		/// 更新を通知する。
		/// </summary>
		private void RaiseUpdatedEvent(TreeNode treeNode)
		{
			// ディレクトリ初期化
			string directory = "";


			// ルートノードチェック
			bool isRootNode = IsRootNode(treeNode);


			// 値取得
			if(isRootNode == false)
			{
				// 取得
				directory = GetNodeDirectory(treeNode);
			}
			
			
			// データ作成
			IdMountEventArgs eventArgs =
				new CnMountEventArgs(directory);
				
			
			// 更新通知
			CgGeneralUtil<IdMountEventArgs>.Invoke(_updatedEvent, this, eventArgs);
		}
		
		//--------------------------
		// コマンド
		//--------------------------
		/// <summary>
		/// マウント追加コマンドを実行する。
		/// </summary>
		private EgActions ExecuteAddMountCommand()
		{
			//--------------------------
			// 実行リクエスト取得
			//--------------------------
			// 値取得
			Type			commandProviderType			= typeof(CnFolderViewCommandProvider);
			// Each command method builds the same request: the folder view command provider, the
			// command type to run, the owner form's document wrapped in CgCommandDocumentArgs, and
			// this control as the first argument.
			Type			commandType					= typeof(CnAddMountCommand);
			IgDocument		document					= this.OwnerMdiChildForm.Document;
			IgCommandArgs		commandArgs					= new CgCommandDocumentArgs(document);
			// The request goes to CgCommandManager.Global; Succeeded maps to MD_USI and any other
			// result to None.
			IgCommandRequest	commandRequest				= new CgCommandRequest(this, commandProviderType, commandType, false, commandArgs);


			// 追加リクエスト
			EgCommandResult commandResult = CgCommandManager.Global.Execute(commandRequest);


			//--------------------------
			// アクション作成
			//--------------------------
			// 既定の戻り値
			EgActions returnValue = EgActions.None;


			// 成功 ?
			if(commandResult == EgCommandResult.Succeeded)
			{
				// 成功を返却
				returnValue = EgActions.MD_USI;
			}
			
			
			// 結果返却
			return returnValue;
		}
		
		/// <summary>
		/// マウント削除コマンドを実行する。
		/// </summary>
		private EgActions ExecuteRemoveMountCommand()
		{
			//--------------------------
			// 実行リクエスト取得
			//--------------------------
			// 値取得
			Type			commandProviderType			= typeof(CnFolderViewCommandProvider);
			// Builds the same request as the add command but with the remove command type. The
			// selected mount is available to it through SelectedMountNode.
			Type			commandType					= typeof(CnRemoveMountCommand);
			IgDocument		document					= this.OwnerMdiChildForm.Document;
			IgCommandArgs		commandArgs					= new CgCommandDocumentArgs(document);
			// The remove result maps the same way as add: Succeeded gives MD_USI and anything else
			// gives None.
			IgCommandRequest	commandRequest				= new CgCommandRequest(this, commandProviderType, commandType, false, commandArgs);
            
            
			// 削除リクエスト
			EgCommandResult commandResult = CgCommandManager.Global.Execute(commandRequest);


			//--------------------------
			// アクション作成
			//--------------------------
			// 既定の戻り値
			EgActions returnValue = EgActions.None;


			// 成功 ?
			if(commandResult == EgCommandResult.Succeeded)
			{
				// 成功を返却
				returnValue = EgActions.MD_USI;
			}
			
			
			// 結果返却
			return returnValue;
		}
		
		/// <summary>
		/// 名前の変更開始コマンドを実行する。
		/// </summary>
		private EgActions ExecuteBeginRenameMountCommand()
		{
			//--------------------------
			// 実行リクエスト取得
			//--------------------------
			// 値取得
			Type			commandProviderType			= typeof(CnFolderViewCommandProvider);
			// Starts the rename command; the label editing itself is opened through
			// BeginRenameMount.
			Type			commandType					= typeof(CnBeginRenameMountCommand);
			IgDocument		document					= this.OwnerMdiChildForm.Document;
			IgCommandArgs		commandArgs					= new CgCommandDocumentArgs(document);
			// Unlike the other commands, success here still returns None.
			IgCommandRequest	commandRequest				= new CgCommandRequest(this, commandProviderType, commandType, false, commandArgs);


			// 名前の変更開始リクエスト
			EgCommandResult commandResult = CgCommandManager.Global.Execute(commandRequest);


			//--------------------------
			// アクション作成
			//--------------------------
			// 既定の戻り値
			EgActions returnValue = EgActions.None;


			// 成功 ?
			if(commandResult == EgCommandResult.Succeeded)
			{
				// 成功 (ここでは処理しない)
				returnValue = EgActions.None;
			}
			
			
			// 結果返却
			return returnValue;
		}
		
		/// <summary>
		/// 名前の変更コマンドを実行する。
		/// </summary>
		private EgActions ExecuteRenameMountCommand()
		{
			//--------------------------
			// 実行リクエスト取得
			//--------------------------
			// 値取得
			Type			commandProviderType			= typeof(CnFolderViewCommandProvider);
			// Runs after AfterLabelEdit has stored the old and new names in RenameMountData.
			Type			commandType					= typeof(CnRenameMountCommand);
			IgDocument		document					= this.OwnerMdiChildForm.Document;
			IgCommandArgs		commandArgs					= new CgCommandDocumentArgs(document);
			// Succeeded maps to MD_USI; a failed or cancelled rename returns None.
			IgCommandRequest	commandRequest				= new CgCommandRequest(this, commandProviderType, commandType, false, commandArgs);


			// 名前の変更リクエスト
			EgCommandResult commandResult = CgCommandManager.Global.Execute(commandRequest);


			//--------------------------
			// アクション作成
			//--------------------------
			// 既定の戻り値
			EgActions returnValue = EgActions.None;


			// 成功 ?
			if(commandResult == EgCommandResult.Succeeded)
			{
				// 成功を返却
				returnValue = EgActions.MD_USI;
			}
			
			
			// 結果返却
			return returnValue;
		}
		
		/// <summary>
		/// ドロップコマンドを実行する。
		/// </summary>
		private EgActions ExecuteDropMountCommand()
		{
			//--------------------------
			// 実行リクエスト取得
			//--------------------------
			// 値取得
			Type			commandProviderType			= typeof(CnFolderViewCommandProvider);
			// Runs after DragDrop has stored the source mount and both indexes in DropMountData.
			Type			commandType					= typeof(CnDropMountCommand);
			IgDocument		document					= this.OwnerMdiChildForm.Document;
			IgCommandArgs		commandArgs					= new CgCommandDocumentArgs(document);
			// Succeeded maps to MD_USI and any other result to None, the same as add, remove and
			// rename.
			IgCommandRequest	commandRequest				= new CgCommandRequest(this, commandProviderType, commandType, false, commandArgs);


			// ドロップリクエスト
			EgCommandResult commandResult = CgCommandManager.Global.Execute(commandRequest);


			//--------------------------
			// アクション作成
			//--------------------------
			// 既定の戻り値
			EgActions returnValue = EgActions.None;


			// 成功 ?
			if(commandResult == EgCommandResult.Succeeded)
			{
				// 成功を返却
				returnValue = EgActions.MD_USI;
			}
			
			
			// 結果返却
			return returnValue;
		}

		/// <summary>
		/// マウント更新モード。
		/// </summary>
		private enum EdUpdateMode
		{
			//-------------------
			// モード
			//-------------------
			/// <summary>
			/// ディレクトリ移動。
			/// </summary>
			DirectoryMoved,
			
			/// <summary>
			/// リフレッシュ。
			/// </summary>
			Refresh,
		}
	}
}
