/*
 * Shows details of one file or folder path as two-column rows of item and value in a list view.
 * The caller sets Path and FileAction and then calls UpdateDetail. UpdateDetail always clears the
 * list, and refills it only when the action is a selection change and the path exists as a file or
 * a folder. SetConfiguration and GetConfiguration copy the two column widths between the folder
 * view configuration section and the column headers, in opposite directions.
 */
using System;
using System.Windows.Forms;
using ZENRIVAN.General.ComFramework.Files;
using ZENRIVAN.General.ComFramework.Utils;
using ZENRIVAN.General.WinFramework.Utils;
using ZENRIVAN.Solution.Common.Framework.Applications.Forms;
using ZENRIVAN.Solution.Common.Framework.Configurations;
using ZENRIVAN.Solution.Common.Framework.Configurations.FolderViews;

namespace ZENRIVAN.Solution.Plugin.Personal.FolderView.UIs
{
	/// <summary>
	/// 詳細リストビュー UIクラス
	/// </summary>
	public class CnDetailListView : CcMdiChildUserControl
	{
		/// <summary>
		/// Holds the path whose details are shown; it starts empty and is read again on every
		/// refresh.
		/// </summary>
		private string _path;
		/// <summary>
		/// Only SelectionItemChanged lets rows be shown; any other action leaves the list empty
		/// after a refresh.
		/// </summary>
		private EdFileAction _fileAction;

		// ウィンドウズ デザイナ変数
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Filled by AddItems with ten rows: path, type, three times and five attribute flags.
		/// </summary>
		private System.Windows.Forms.ListView _lvDetail;
		private System.Windows.Forms.ColumnHeader _chItem;
		private System.Windows.Forms.ColumnHeader _chValue;

		#region コンストラクタ
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public CnDetailListView()
		{
			// 実体初期化
			InitializeInstance();

			// ウィンドウズ デザイナ サポートに必要
			InitializeComponent();
		}
		#endregion

		#region デストラクタ
		/// <summary>
		/// デストラクタ
		/// </summary>
		~CnDetailListView()
		{
			// Passing false makes the Dispose override below skip disposing components.
			Dispose(false);
		}
		#endregion

		#region アン初期化
		/// <summary>
		/// アン初期化
		/// </summary>
		/// <param name="disposing">マネージリソース解放メソッドから呼び出されたか</param>
		protected override void DisposeCore(bool disposing)
		{
			// アン初期化
			if	( disposing )
			{
				// 実体終了
				TerminateInstance();
			}

			// Instance state is reset before the base class finishes its own cleanup.
			base.DisposeCore(disposing);
		}
		#endregion

		#region パス
		/// <summary>
		/// パス
		/// </summary>
		public string Path
		{
			// The setter is write-only and does not refresh the list, so UpdateDetail must be
			// called afterwards.
			set
			{
				_path = value;
			}
		}
		#endregion

		#region ファイル動作を設定する
		/// <summary>
		/// ファイル動作を設定する
		/// </summary>
		public EdFileAction FileAction
		{
			// Like Path, this only stores the value; the next UpdateDetail reads it through
			// CanShow.
			set
			{
				_fileAction = value;
			}
		}
		#endregion

		#region 項目変更？
		/// <summary>
		/// 項目変更？
		/// </summary>
		private bool IsSelectionItemChanged
		{
			get
			{
				// For example, DirectoryMoved or Refresh gives false, which hides all rows.
				return (_fileAction == EdFileAction.SelectionItemChanged);
			}
		}
		#endregion

		#region 表示可能
		/// <summary>
		/// 表示可能
		/// </summary>
		private bool CanShow
		{
			get
			{
				// The path is checked for valid form first, so the existence checks run only on a
				// well-formed path.
				if	( IsSelectionItemChanged && CgFileUtil.IsValidPath(_path) )
				{
					// An existing file or an existing folder is enough to show rows.
					if	( CgFileUtil.IsExists(_path) )					return true;
					if	( CgDirectoryUtil.IsExists(_path) )				return true;
				}

				// An empty, malformed or missing path, or a non-selection action, ends here.
				return false;
			}
		}
		#endregion

		#region ユーザ コントロール ロード
		/// <summary>
		/// ユーザ コントロール ロード
		/// </summary>
		/// <param name="sender">イベント送信元</param>
		/// <param name="e">イベント引数</param>
		private void CnDetailListView_Load(object sender, EventArgs e)
		{
			// ユーザ コントロール初期化
			InitializeUserControl();
		}
		#endregion

		#region 構成を設定する
		/// <summary>
		/// 構成を設定する
		/// </summary>
		public override void SetConfiguration()
		{
			// Applies the saved widths to the headers; GetConfiguration writes the current widths
			// back.
			SetColumnLocation();
		}
		#endregion

		#region 構成を取得する
		/// <summary>
		/// 構成を取得する
		/// </summary>
		public override void GetConfiguration()
		{
			GetColumnLocation();
		}
		#endregion

		#region 詳細を更新する
		/// <summary>
		/// 詳細を更新する
		/// </summary>
		public void UpdateDetail()
		{
			// 更新者に更新せよ
			UpdateUserControl(EdUpdateMode.Update);
		}
		#endregion
		
		#region 実体初期化
		/// <summary>
		/// 実体初期化
		/// </summary>
		private void InitializeInstance()
		{
			///////// プロパティ ///////
			///////// 非公開変数 ///////
			_path = "";
			// Defaults to the one action that allows display, so setting only Path is enough to
			// show rows.
			_fileAction = EdFileAction.SelectionItemChanged;
		}
		#endregion

		#region 実体終了
		/// <summary>
		/// 実体終了
		/// </summary>
		private void TerminateInstance()
		{
			///////// 非公開変数 ///////
			_path = "";
			// Restores the same defaults as InitializeInstance.
			_fileAction = EdFileAction.SelectionItemChanged;
		}
		#endregion

		#region ユーザ コントロール初期化
		/// <summary>
		/// ユーザ コントロール初期化
		/// </summary>
		private void InitializeUserControl()
		{
		}
		#endregion
		
		#region ユーザ コントロール更新
		/// <summary>
		/// ユーザ コントロール更新
		/// </summary>
		/// <param name="updateMode">更新モード</param>
		private void UpdateUserControl(EdUpdateMode updateMode)
		{
			// There is only one mode, so any other value would leave the list unchanged.
			switch ( updateMode )
			{
			// 本更新なら?
			case EdUpdateMode.Update:
				// リストビュー アイテムをクリアする
				ClearListViewItems();

				// The list is cleared before this check, so rows for an old path disappear even
				// when the new one cannot be shown.
				if	( CanShow )
				{
					// リストビュー アイテムを設定する
					SetListViewItems();
				}
				break;
			}
		}
		#endregion

		#region カラム位置を設定する
		/// <summary>
		/// カラム位置を設定する
		/// </summary>
		private void SetColumnLocation()
		{
			// カラム位置の設定を取得
			IcDetailColumnLocationSection section = CcConfigurationUtil.FolderView.DetailColumnLocationSection;

			// カラム位置を設定する
			_chItem.Width = section.ItemWidth;
			// Widths come straight from the configuration section, with no range check here.
			_chValue.Width = section.ValueWidth;
		}
		#endregion

		#region カラム位置を取得する
		/// <summary>
		/// カラム位置を取得する
		/// </summary>
		private void GetColumnLocation()
		{
			// カラム位置の設定を取得
			IcDetailColumnLocationSection section = CcConfigurationUtil.FolderView.DetailColumnLocationSection;

			// カラム位置を取得する
			section.ItemWidth = _chItem.Width;
			// Stores the widths the user may have dragged, so SetConfiguration can restore them
			// later.
			section.ValueWidth = _chValue.Width;
		}
		#endregion

		#region リストビュー アイテムをクリアする
		/// <summary>
		/// リストビュー アイテムをクリアする
		/// </summary>
		private void ClearListViewItems()
		{
			// リストビュー アイテムをクリアする
			_lvDetail.Items.Clear();
		}
		#endregion

		#region リストビュー アイテムを設定する
		/// <summary>
		/// リストビュー アイテムを設定する
		/// </summary>
		private void SetListViewItems()
		{
			// Suspends repainting while the ten rows are added, and EndUpdate draws them once.
			_lvDetail.BeginUpdate();

			// ファイルの情報を表示する
			AddItems(_path);

			_lvDetail.EndUpdate();
		}
		#endregion
		
		#region アイテム追加
		/// <summary>
		/// アイテム追加
		/// </summary>
		/// <param name="path">パス</param>
		private void AddItems(string path)
		{
			// Attributes are read once here and shared by the type row and the five flag rows.
			IgAttributeInfo attributeInfo = new CgAttributeInfo(_path);

			// Rows are added in a fixed order, so a row's position in the list always matches its
			// meaning.
			AddPathItem();
			AddTypeItem(attributeInfo);
			AddCreationTimeItem(_path);
			AddLastAccessTimeItem(_path);
			AddLastWriteTimeItem(_path);
			AddYesNoItem("システム", attributeInfo.IsSystem);
			AddYesNoItem("隠し", attributeInfo.IsHidden);
			AddYesNoItem("読取専用", attributeInfo.IsReadOnly);
			AddYesNoItem("圧縮", attributeInfo.IsCompressed);
			AddYesNoItem("暗号", attributeInfo.IsEncrypted);
		}
		#endregion

		#region パス アイテム追加
		/// <summary>
		/// パス アイテム追加
		/// </summary>
		private void AddPathItem()
		{
			ListViewItem item = CgListViewUtil.CreateItem("パス");

			item.SubItems.Add(_path);

			_lvDetail.Items.Add(item);
		}
		#endregion
		
		#region タイプ アイテム追加
		/// <summary>
		/// タイプ アイテム追加
		/// </summary>
		/// <param name="attributeInfo">属性情報</param>
		private void AddTypeItem(IgAttributeInfo attributeInfo)
		{
			ListViewItem item = CgListViewUtil.CreateItem("タイプ");

			string file = "ファイル";
			// Only the directory attribute decides the label; any other entry is shown as a file.
			if	( attributeInfo.IsDirectory )
			{
				file = "フォルダ";
			}

			item.SubItems.Add(file);

			_lvDetail.Items.Add(item);
		}
		#endregion
		
		#region 作成日時 アイテム追加
		/// <summary>
		/// 作成日時 アイテム追加
		/// </summary>
		/// <param name="path">パス</param>
		private void AddCreationTimeItem(string path)
		{
			ListViewItem item = CgListViewUtil.CreateItem("作成日時");

			// Kept when the time comes back as DateTime.MinValue, which IsValidDateTime treats as
			// unknown.
			string time = "不明";
			System.DateTime dateTime = CgFileUtil.GetCreationTime(path);
			if	( IsValidDateTime(dateTime) )
			{
				// Uses a four-digit year and a 24-hour clock, with the date parts separated by
				// slashes.
				time = dateTime.ToString("yyyy/MM/dd HH:mm:ss");
			}

			item.SubItems.Add(time);

			_lvDetail.Items.Add(item);
		}
		#endregion

		#region 最終アクセス日時 アイテム追加
		/// <summary>
		/// 最終アクセス日時 アイテム追加
		/// </summary>
		/// <param name="path">パス</param>
		private void AddLastAccessTimeItem(string path)
		{
			ListViewItem item = CgListViewUtil.CreateItem("最終アクセス日時");

			// Same unknown fallback as the creation time row.
			string time = "不明";
			System.DateTime dateTime = CgFileUtil.GetLastAccessTime(path);
			if	( IsValidDateTime(dateTime) )
			{
				time = dateTime.ToString("yyyy/MM/dd HH:mm:ss");
			}

			item.SubItems.Add(time);

			_lvDetail.Items.Add(item);
		}
		#endregion
		
		#region 最終更新日時 アイテム追加
		/// <summary>
		/// 最終更新日時 アイテム追加
		/// </summary>
		/// <param name="path">パス</param>
		private void AddLastWriteTimeItem(string path)
		{
			ListViewItem item = CgListViewUtil.CreateItem("最終更新日時");

			// Same unknown fallback as the other two time rows.
			string time = "不明";
			System.DateTime dateTime = CgFileUtil.GetLastWriteTime(path);
			if	( IsValidDateTime(dateTime) )
			{
				time = dateTime.ToString("yyyy/MM/dd HH:mm:ss");
			}

			item.SubItems.Add(time);

			_lvDetail.Items.Add(item);
		}
		#endregion
		
		#region はい|いいえ アイテム追加
		/// <summary>
		/// はい|いいえ アイテム追加
		/// </summary>
		/// <param name="text">テキスト</param>
		/// <param name="isYes">はい？</param>
		private void AddYesNoItem(string text, bool isYes)
		{
			ListViewItem item = CgListViewUtil.CreateItem(text);

			// A true flag is shown as ○ and a false flag as ×.
			string yesno = isYes ? "○" : "×";

			item.SubItems.Add(yesno);

			_lvDetail.Items.Add(item);
		}
		#endregion

		#region 有効日時か
		/// <summary>
		/// 有効日時か
		/// </summary>
		/// <param name="dateTime">日時</param>
		/// <returns>有効ステータス</returns>
		private bool IsValidDateTime(System.DateTime dateTime)
		{
			// 最小値じゃない?
			return (dateTime != System.DateTime.MinValue);
		}
		#endregion

		#region 使用中のリソースをすべてクリーンアップします。
		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
		protected override void Dispose(bool disposing)
		{
			// Designer components are disposed only on an explicit dispose, never from the
			// finalizer path.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		#endregion

		#region ウィンドウズ フォーム デザイナで生成されたコード 
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			_lvDetail = new System.Windows.Forms.ListView();
			_chItem = new System.Windows.Forms.ColumnHeader();
			_chValue = new System.Windows.Forms.ColumnHeader();
			SuspendLayout();
			// 
			// _lvDetail
			// 
			_lvDetail.BorderStyle = System.Windows.Forms.BorderStyle.None;
			_lvDetail.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { _chItem, _chValue });
			_lvDetail.Dock = System.Windows.Forms.DockStyle.Fill;
			_lvDetail.FullRowSelect = true;
			_lvDetail.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			_lvDetail.Location = new System.Drawing.Point(0, 0);
			_lvDetail.MultiSelect = false;
			_lvDetail.Name = "_lvDetail";
			_lvDetail.Size = new System.Drawing.Size(389, 103);
			_lvDetail.TabIndex = 0;
			_lvDetail.UseCompatibleStateImageBehavior = false;
			_lvDetail.View = System.Windows.Forms.View.Details;
			// 
			// _chItem
			// 
			_chItem.Text = "項目";
			_chItem.Width = 138;
			// 
			// _chValue
			// 
			_chValue.Text = "値";
			_chValue.Width = 219;
			// 
			// CnDetailListView
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			Controls.Add(_lvDetail);
			Name = "CnDetailListView";
			Size = new System.Drawing.Size(389, 103);
			Load += CnDetailListView_Load;
			ResumeLayout(false);
		}
		#endregion

		#region 更新モード
		/// <summary>
		/// 更新モード
		/// </summary>
		private enum EdUpdateMode
		{
			/// <summary>
			/// This is the only mode, and UpdateDetail passes it to request a full clear and
			/// reload.
			/// </summary>
			Update = 0,
		}
		#endregion
	}
}
