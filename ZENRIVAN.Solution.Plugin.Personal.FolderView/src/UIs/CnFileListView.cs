using System;
using System.Drawing;
using System.Windows.Forms;
using ZENRIVAN.General.ComFramework.Files;
using ZENRIVAN.General.ComFramework.OperatingSystems;
using ZENRIVAN.General.ComFramework.Utils;
using ZENRIVAN.General.WinFramework.Utils;
using ZENRIVAN.General.WinFramework.Events;
using ZENRIVAN.Solution.Common.Framework.Configurations;
using ZENRIVAN.Solution.Common.Framework.Configurations.FolderViews;
using ZENRIVAN.Solution.Common.Framework.Applications.Forms;

namespace ZENRIVAN.Solution.Plugin.Personal.FolderView.UIs
{
	/// <summary>
	/// ファイルリストビュー UIクラス
	/// </summary>
	public class CnFileListView : CcMdiChildUserControl
	{
		/// <summary>
		/// Header texts are indexed by column position, so their order must match the columns added
		/// in InitializeComponent: name, size, last update time.
		/// </summary>
		private readonly string[] _HEADER_TEXTS = new string[3]{"名前", "サイズ", "最終更新日時"};
		/// <summary>
		/// Index 0 marks ascending and index 1 descending; SetHeaderText appends one of them after
		/// a space to the sorted column's text.
		/// </summary>
		private readonly string[] _SORT_MARKS = new string[2]{"△", "▽"};

		private readonly Color _FORE_COLOR_COMPRESSED = Color.Blue;

		/// <summary>
		/// Backing delegate for UpdatedEvent; it stays null until the first handler is added.
		/// </summary>
		private GeneralHandler<CnFileEventArgs> _updatedEvent;

		private string _directory;
		private ImageList _imageList;
		private CnFileListViewComparer _sorter;

		// ウィンドウズ デザイナ変数
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.ListView _lvFile;
		private System.Windows.Forms.ColumnHeader _chName;
		private System.Windows.Forms.ColumnHeader _chSize;
		private System.Windows.Forms.ColumnHeader _chLastUpdateTime;

		#region コンストラクタ
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public CnFileListView()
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
		~CnFileListView()
		{
			// The finalizer passes false, so TerminateInstance runs only on an explicit Dispose.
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

			base.DisposeCore(disposing);
		}
		#endregion

		#region 更新ハンドラ
		/// <summary>
		/// 更新ハンドラ
		/// </summary>
		/// <remarks>
		/// 規定値 : なし
		/// 最大数 : なし
		/// 変更権 : プログレムにあり
		/// 削除権 : プログレムにあり
		/// </remarks>
		public event GeneralHandler<CnFileEventArgs> UpdatedEvent
		{
			add
			{
				_updatedEvent += value;
			}
			// Removal is skipped when either the handler or the stored delegate is null.
			remove
			{
				// ハンドラが存在するなら?
				if	( !value.IsNull() && !_updatedEvent.IsNull() )
				{
					_updatedEvent -= value;
				}
			}
		}
		#endregion

		#region フォルダ
		/// <summary>
		/// フォルダ
		/// </summary>
		public string Directory
		{
			// Only stores the path; the list is not reloaded until UpdateFile is called.
			set
			{
				_directory = value;
			}
		}
		#endregion

		#region 存在フォルダ
		/// <summary>
		/// 存在フォルダ
		/// </summary>
		private bool IsExistsDirectory
		{
			// An empty or malformed path yields false before the file system is queried, so the
			// existence check only sees well-formed paths.
			get
			{
				// フォルダ未定義なら?
				if	( _directory.IsNE() )
				{
					return false;
				}

				// 誤ったフォルダパスなら?
				if	( !CgFileUtil.IsValidPath(_directory) )
				{
					return false;
				}

				// フォルダ存在確認
				return CgDirectoryUtil.IsExists(_directory);
			}
		}
		#endregion

		#region イメージ リスト 最終添え字
		/// <summary>
		/// イメージ リスト 最終添え字
		/// </summary>
		private int LastImageIndex
		{
			get
			{
				// Index of the icon added last, or -1 when the list is empty. CreateItem reads it
				// right after a successful add, so each item points at its own icon.
				return _imageList.Images.Count - 1;
			}
		}
		#endregion

		#region ユーザ コントロール ロード
		/// <summary>
		/// ユーザ コントロール ロード
		/// </summary>
		/// <param name="sender">イベント送信元</param>
		/// <param name="e">イベント引数</param>
		private void CnFileListView_Load(object sender, EventArgs e)
		{
			// ユーザ コントロール初期化
			InitializeUserControl();
		}
		#endregion

		#region カラム クリック
		/// <summary>
		/// カラム クリック
		/// </summary>
		/// <param name="sender">イベント送信元</param>
		/// <param name="e">イベント引数</param>
		private void _lvFile_ColumnClick(object sender, ColumnClickEventArgs e)
		{
			// カラム位置を求める
			int columnIndex = e.Column;

			// A column index with no matching enum value falls back to Size.
			EdFileListViewColumn defaultColumn = EdFileListViewColumn.Size;
			_sorter.Column = CgConvertUtil.ToEnum<EdFileListViewColumn>(columnIndex, defaultColumn);

			// The size column is sorted in one pass; other columns are sorted twice, first with
			// IsDirectory false and then true. BeginUpdate holds repainting until both passes
			// finish.
			_lvFile.BeginUpdate();

			// サイズなら?
			if	( columnIndex == (int)EdFileListViewColumn.Size )
			{
				// リストをソートするためにソート メソッドを呼ぶ
				_lvFile.Sort();
			}
			else
			{
				// ファイルのみ並び替える
				_sorter.IsDirectory = false;

				// リストをソートするためにソート メソッドを呼ぶ
				_lvFile.Sort();

				// フォルダのみ並び替える
				_sorter.IsDirectory = true;

				// リストをソートするためにソート メソッドを呼ぶ
				_lvFile.Sort();
			}

			// Runs after the sorter's column is set, so the sort mark moves to the clicked column.
			SetHeaderText();

			_lvFile.EndUpdate();
		}
		#endregion

		#region アイテム アクティブ
		/// <summary>
		/// アイテム アクティブ
		/// </summary>
		/// <param name="sender">イベント送信元</param>
		/// <param name="e">イベント引数</param>
		private void _lvFile_ItemActivate(object sender, EventArgs e)
		{
			// 選択項目を取得
			ListViewItem selectedItem = _lvFile.GetSelectedItem();

			// アイテムが存在するなら?
			if	( !selectedItem.IsNull() )
			{
				// フォルダ選択というケース?
				string path = CgFileUtil.JoinPath(_directory, selectedItem.Text);

				// フォルダが存在するなら?
				if	( CgDirectoryUtil.IsExists(path) )
				{
					// Opening a subfolder makes it the current folder; UpdateFile reloads the list
					// and raises DirectoryMoved with the new path.
					_directory = path;
					UpdateFile();
				}
				// ファイルが存在するなら?
				else if	( CgFileUtil.IsExists(path) )
				{
					// ファイルが実行できる?
					bool isSuccess = CgProcessUtil.Execute(path);

					// 実行に失敗したなら?
					if	( !isSuccess )
					{
						// Shown only when Execute reports failure; the list and the current folder
						// are left as they are.
						string message = string.Format("以下のファイルが実行できませんでした。\r\n\r\n{0}", path);
						CgMsgBoxUtil.ShowError(message);
					}
				}
			}
		}
		#endregion

		#region アイテム選択変更時
		/// <summary>
		/// アイテム選択変更時
		/// </summary>
		/// <param name="sender">イベント送信元</param>
		/// <param name="e">イベント引数</param>
		private void _lvFile_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
		{
			// 対象ファイルを求める
			string path = CgFileUtil.JoinPath(_directory, e.Item.Text);

			// 対象ファイルが存在するなら?
			if	( IsExistsPath(path) )
			{
				// 選択イベント発生
				RaiseUpdatedEvent(path, EdFileAction.SelectionItemChanged);
			}
			// 対象ファイルが存在しないなら?
			else
			{
				// The entry vanished after the list was built, so an error is shown and the list
				// is reloaded. That raises a Refresh event instead of a selection event.
				string message1 = "以下のフォルダまたはファイルが存在しません。\r\n\r\n{0}";
				string message2 = string.Format(message1, path);
				CgMsgBoxUtil.ShowError(OwnerMdiChildForm.AsForm, message2);

				// 更新者に更新せよ
				UpdateUserControl(EdUpdateMode.Refresh);
			}
		}
		#endregion

		#region 構成を設定する
		/// <summary>
		/// 構成を設定する
		/// </summary>
		public override void SetConfiguration()
		{
			// Applies the saved column widths from the configuration section to the headers.
			SetColumnLocation();
		}
		#endregion

		#region 構成を取得する
		/// <summary>
		/// 構成を取得する
		/// </summary>
		public override void GetConfiguration()
		{
			// Copies the current header widths back into the configuration section, the reverse of
			// SetColumnLocation.
			GetColumnLocation();
		}
		#endregion

		#region ファイル更新
		/// <summary>
		/// ファイル更新
		/// </summary>
		public void UpdateFile()
		{
			// 移動者に更新せよ
			UpdateUserControl(EdUpdateMode.DirectoryMovement);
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
			_updatedEvent = null;
			// With an empty path IsExistsDirectory is false, so a reload shows an empty list until
			// Directory is set.
			_directory = "";
			// The image list is built by ClearImageList on the first reload, not here.
			_imageList = null;
			// The sorter is created here, but it is attached to the list only when the control
			// loads.
			_sorter = new CnFileListViewComparer();
		}
		#endregion

		#region 実体終了
		/// <summary>
		/// 実体終了
		/// </summary>
		private void TerminateInstance()
		{
			///////// 非公開変数 ///////
			_updatedEvent = null;
			_directory = "";
			DisposeImageList();
			_sorter = null;
		}
		#endregion

		#region イメージ リスト作成
		/// <summary>
		/// イメージ リスト作成
		/// </summary>
		private void CreateImageList()
		{
			// A new list is made for each reload. Setting it as SmallImageList makes item
			// ImageIndex values refer to this list.
			_imageList = new ImageList();

			// 色を規定する
			_imageList.ColorDepth = ColorDepth.Depth32Bit;

			// ファイルリストビューに、イメージ リストを、
			// スモール時に使うイメージ リストに設定する
			_lvFile.SmallImageList = _imageList;
		}
		#endregion

		#region イメージ リスト クリア
		/// <summary>
		/// イメージ リスト クリア
		/// </summary>
		private void ClearImageList()
		{
			// アン初期化
			DisposeImageList();

			// 作成
			CreateImageList();
		}
		#endregion

		#region イメージ リスト アン初期化
		/// <summary>
		/// イメージ リスト アン初期化
		/// </summary>
		private void DisposeImageList()
		{
			// イメージ リストが実体化されているなら?
			if	( _imageList.IsAlived() )
			{
				// アン初期化する
				_imageList.Dispose();
			}
			// Set to null after disposal, so the IsAlived check skips it on the next call.
			_imageList = null;
		}
		#endregion

		#region ユーザ コントロール初期化
		/// <summary>
		/// ユーザ コントロール初期化
		/// </summary>
		private void InitializeUserControl()
		{
			// リストビューに比較ロジック オブジェクトを登録する
			_lvFile.ListViewItemSorter = _sorter;
		}
		#endregion

		#region ユーザ コントロール更新
		/// <summary>
		/// ユーザ コントロール更新
		/// </summary>
		/// <param name="updateMode">更新モード</param>
		private void UpdateUserControl(EdUpdateMode updateMode)
		{
			// Both modes reload the list the same way and differ only in the action they report.
			switch ( updateMode )
			{
			// フォルダ移動に伴う更新なら?
			case EdUpdateMode.DirectoryMovement:
				UpdateUserControlByCommon();

				// 移動イベント発生
				RaiseUpdatedEvent(_directory, EdFileAction.DirectoryMoved);
				break;
			// リフレッシュで更新なら?
			case EdUpdateMode.Refresh:
				UpdateUserControlByCommon();

				// リフレッシュ イベント発生
				RaiseUpdatedEvent(_directory, EdFileAction.Refresh);
				break;
			}
		}
		#endregion

		#region ユーザ コントロールを共通更新する
		/// <summary>
		/// ユーザ コントロールを共通更新する
		/// </summary>
		private void UpdateUserControlByCommon()
		{
			// リストビュー アイテムをクリアする
			ClearListViewItems();

			// フォルダ存在するなら?
			if	( IsExistsDirectory )
			{
				// Headers and items are set only when the folder exists. When it does not, the
				// list stays empty, but the caller still raises its event.
				SetHeaderText();

				// リストビュー アイテムを設定する
				SetListViewItems();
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
			IcFileColumnLocationSection section = CcConfigurationUtil.FolderView.FileColumnLocationSection;

			// カラム位置を設定する
			_chName.Width = section.NameWidth;
			_chSize.Width = section.SizeWidth;
			_chLastUpdateTime.Width = section.LastUpdateTimeWidth;
		}
		#endregion

		#region カラム位置を取得する
		/// <summary>
		/// カラム位置を取得する
		/// </summary>
		private void GetColumnLocation()
		{
			// カラム位置の設定を取得
			IcFileColumnLocationSection section = CcConfigurationUtil.FolderView.FileColumnLocationSection;

			// カラム位置を取得する
			section.NameWidth = _chName.Width;
			section.SizeWidth = _chSize.Width;
			section.LastUpdateTimeWidth = _chLastUpdateTime.Width;
		}
		#endregion

		#region イメージ リストを追加する
		/// <summary>
		/// イメージ リストを追加する
		/// </summary>
		/// <param name="path">パス</param>
		/// <returns>追加ステータス</returns>
		private bool AddImageList(string path)
		{
			// ファイルに紐付けされたアイコンを取り出す
            Icon icon = CgIconUtil.GetSystemIcon(path, EgIconSize.Small);

			// アイコンが生きているなら?
			if	( icon.IsAlived() )
			{
				// イメージリストに追加する
				_imageList.Images.Add(icon);

				// True tells the caller that LastImageIndex now refers to this path's icon.
				return true;
			}

			// No icon was found, so the item keeps no image index.
			return false;
		}
		#endregion

		#region ヘッダ テキストを設定する
		/// <summary>
		/// ヘッダ テキストを設定する
		/// </summary>
		private void SetHeaderText()
		{
			// The loop reads _HEADER_TEXTS by index, so there must be no more than three columns.
			int headerCount = _lvFile.Columns.Count;

			// ヘッダー数分処理
			for	( int index=0 ; index<headerCount ; index++ )
			{
				ColumnHeader header = _lvFile.Columns[index];
				// ソートされているカラムなら?
				if	( index == (int)_sorter.Column )
				{
					string mark = _SORT_MARKS[0];

					// 降順なら?
					if	( _sorter.Order == SortOrder.Descending )
					{
						mark = _SORT_MARKS[1];
					}

					header.Text = _HEADER_TEXTS[index] + " " + mark;
				}
				else
				{
					// テキストを設定する
					header.Text = _HEADER_TEXTS[index];
				}
			}
		}
		#endregion

		#region リストビュー アイテムをクリアする
		/// <summary>
		/// リストビュー アイテムをクリアする
		/// </summary>
		private void ClearListViewItems()
		{
			// リストビュー アイテムをクリアする
			_lvFile.Items.Clear();
		}
		#endregion

		#region リストビュー アイテムを設定する
		/// <summary>
		/// リストビュー アイテムを設定する
		/// </summary>
		private void SetListViewItems()
		{
			// イメージ リストをクリアする
			ClearImageList();

			// The image list is rebuilt first, so icon indexes start at 0 for this folder. Folders
			// are added before files.
			_lvFile.BeginUpdate();

			// 全フォルダ アイテムを追加する
			AddAllFolderItem();

			// 全ファイル アイテムを追加する
			AddAllFileItem();

			_lvFile.EndUpdate();
		}
		#endregion

		#region 全フォルダ アイテムを追加する
		/// <summary>
		/// 全フォルダ アイテムを追加する
		/// </summary>
		private void AddAllFolderItem()
		{
			// 現ディレクトリ配下のフォルダを列挙する
			string[] directories = CgDirectoryUtil.GetSubDirectories(_directory);

			// 取得できているなら?
			if	( !directories.IsNull() )
			{
				// 取得してなくなるまで繰り返す
				foreach ( string directory in directories )
				{
					// Each folder is added with its icon, colour and a blank size cell.
					AddFolderItem(directory);
				}
			}
		}
		#endregion

		#region フォルダ アイテムを追加する
		/// <summary>
		/// フォルダ アイテムを追加する
		/// </summary>
		/// <param name="directory">フォルダ</param>
		private void AddFolderItem(string directory)
		{
			// 表示フォルダ名を取得する
			string text = CgDirectoryUtil.GetDirectoryName(directory);

			// 表示アイテムを作る
			ListViewItem listViewItem = CreateItem(text, directory);

			// タグ ファイル種類をフォルダにする
			listViewItem.Tag = true;

			// 色をフォルダに設定する
			SetItemForeColor(listViewItem, directory);

			// サブ アイテムを追加する
			listViewItem.SubItems.Add("");
			// Folders get an empty size cell so the date stays in the third column.
			listViewItem.SubItems.Add(GetLastUpdateTime(directory));

			// リストビュー アイテムを追加する
			_lvFile.Items.Add(listViewItem);
		}
		#endregion

		#region 全ファイル アイテムを追加する
		/// <summary>
		/// 全ファイル アイテムを追加する
		/// </summary>
		private void AddAllFileItem()
		{
			// 現ディレクトリ配下のファイルを列挙する
			string[] filePaths = CgDirectoryUtil.GetFiles(_directory);

			// 取得できているなら?
			if	( !filePaths.IsNull() )
			{
				// 取得してなくなるまで繰り返す
				foreach ( string filePath in filePaths )
				{
					AddFileItem(filePath);
				}
			}
		}
		#endregion

		#region ファイル アイテムを追加する
		/// <summary>
		/// ファイル アイテムを追加する
		/// </summary>
		/// <param name="path">パス</param>
		private void AddFileItem(string path)
		{
			// 表示ファイル名を取得する
			string text = CgFileUtil.GetFileName(path);

			// 表示アイテムを作る
			ListViewItem listViewItem = CreateItem(text, path);

			// タグ ファイル種類をファイルにする
			listViewItem.Tag = false;

			// 色をファイルに設定する
			SetItemForeColor(listViewItem, path);

			// サブ アイテムを追加する
			listViewItem.SubItems.Add(GetSizeByKB(path));
			// The size cell comes before the date, matching the header order.
			listViewItem.SubItems.Add(GetLastUpdateTime(path));

			// リストビュー アイテムを追加する
			_lvFile.Items.Add(listViewItem);
		}
		#endregion

		#region アイテムを作成する
		/// <summary>
		/// アイテムを作成する
		/// </summary>
		/// <param name="text">テキスト</param>
		/// <param name="path">パス</param>
		/// <returns>アイテム</returns>
		private ListViewItem CreateItem(string text, string path)
		{
			ListViewItem listViewItem = CgListViewUtil.CreateItem(text);

			// The image index is set only when an icon was actually added.
			if	( AddImageList(path) )
			{
				listViewItem.ImageIndex = LastImageIndex;
			}

			return listViewItem;
		}
		#endregion

		#region アイテム色設定
		/// <summary>
		/// アイテム色設定
		/// </summary>
		/// <param name="listViewItem">リストビュー アイテム</param>
		/// <param name="path">パス</param>
		private void SetItemForeColor(ListViewItem listViewItem, string path)
		{
			IgAttributeInfo attributeInfo = new CgAttributeInfo(path);

			// 圧縮なら?
			if	( attributeInfo.IsCompressed )
			{
				// Only compressed entries are recoloured; all others keep the list's default
				// colour.
				listViewItem.ForeColor = _FORE_COLOR_COMPRESSED;
			}
		}
		#endregion

		#region 対象パスが存在するか
		/// <summary>
		/// 対象パスが存在するか
		/// </summary>
		/// <param name="path">パス</param>
		/// <returns>存在ステータス</returns>
		private bool IsExistsPath(string path)
		{
			// フォルダが存在しない、
			// かつ、ファイルが存在しない
			// なら、
			if	( !CgDirectoryUtil.IsExists(path)
			 &&	  !CgFileUtil.IsExists(path) )
			{
				return false;
			}

			return true;
		}
		#endregion

		#region バイト数を求める
		/// <summary>
		/// バイト数を求める
		/// </summary>
		/// <param name="path">パス</param>
		/// <returns>バイト数文字列</returns>
		private string GetSizeByKB(string path)
		{
			// KB単位のサイズを小数点2位で丸める
			double size = CgFileUtil.GetSizeByKB(path);
			// The KB value is rounded to two decimals. For example, 1205.6318 becomes 1205.63.
			size = CgNumericUtil.Round(size, 2);

			// Groups thousands and always shows two decimals, so 1205.63 becomes "1,205.63 KB" and
			// 0 becomes "0.00 KB".
			return string.Format("{0:#,##0.00} KB", size);
		}
		#endregion

		#region 最終更新時刻を求める
		/// <summary>
		/// 最終更新時刻を求める
		/// </summary>
		/// <param name="path">パス</param>
		/// <returns>最終更新時刻文字列</returns>
		private string GetLastUpdateTime(string path)
		{
			// Stays empty when the time comes back as DateTime.MinValue, which is treated as no
			// value.
			string lastUpdateTime = "";
			System.DateTime dateTime = CgFileUtil.GetLastWriteTime(path);

			// 最小値以外?
			if	( dateTime != System.DateTime.MinValue )
			{
				lastUpdateTime = dateTime.ToString("yyyy/MM/dd HH:mm:ss");
			}

			return lastUpdateTime;
		}
		#endregion

		#region 更新イベント発生
		/// <summary>
		/// 更新イベント発生
		/// </summary>
		/// <param name="path">パス</param>
		/// <param name="fileAction">ファイル動作</param>
		private void RaiseUpdatedEvent(string path, EdFileAction fileAction)
		{
			// Handlers receive the path and the action, so one event covers folder moves,
			// refreshes and selection changes.
			CnFileEventArgs e = new CnFileEventArgs(path, fileAction);

			// 発生
			CgGeneralUtil<CnFileEventArgs>.Invoke(_updatedEvent, this, e);
		}
		#endregion

		#region 使用中のリソースをすべてクリーンアップします。
		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
		protected override void Dispose(bool disposing)
		{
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
			_lvFile = new System.Windows.Forms.ListView();
			_chName = new System.Windows.Forms.ColumnHeader();
			_chSize = new System.Windows.Forms.ColumnHeader();
			_chLastUpdateTime = new System.Windows.Forms.ColumnHeader();
			SuspendLayout();
			// 
			// _lvFile
			// 
			_lvFile.BorderStyle = System.Windows.Forms.BorderStyle.None;
			_lvFile.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { _chName, _chSize, _chLastUpdateTime });
			_lvFile.Dock = System.Windows.Forms.DockStyle.Fill;
			_lvFile.HideSelection = false;
			_lvFile.Location = new System.Drawing.Point(0, 0);
			_lvFile.MultiSelect = false;
			_lvFile.Name = "_lvFile";
			_lvFile.Size = new System.Drawing.Size(389, 261);
			_lvFile.TabIndex = 0;
			_lvFile.UseCompatibleStateImageBehavior = false;
			_lvFile.View = System.Windows.Forms.View.Details;
			_lvFile.ItemActivate += _lvFile_ItemActivate;
			_lvFile.ColumnClick += _lvFile_ColumnClick;
			_lvFile.ItemSelectionChanged += _lvFile_ItemSelectionChanged;
			// 
			// _chName
			// 
			_chName.Text = "名前";
			_chName.Width = 160;
			// 
			// _chSize
			// 
			_chSize.Text = "サイズ";
			_chSize.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			_chSize.Width = 77;
			// 
			// _chLastUpdateTime
			// 
			_chLastUpdateTime.Text = "最終更新日時";
			_chLastUpdateTime.Width = 117;
			// 
			// CnFileListView
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			Controls.Add(_lvFile);
			Name = "CnFileListView";
			Size = new System.Drawing.Size(389, 261);
			Load += CnFileListView_Load;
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
			/// DirectoryMovement and Refresh reload the same way and differ only in the
			/// EdFileAction reported.
			/// </summary>
			DirectoryMovement = 0,
			Refresh = 1,
		}
		#endregion
	}
}
