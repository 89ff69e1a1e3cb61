using System.Xml;
using ZENRIVAN.General.WinFramework.Applications.Documents;
using ZENRIVAN.Solution.Common.Framework.Configurations;
using ZENRIVAN.Solution.Common.Framework.Configurations.FolderViews;
using ZENRIVAN.Solution.Common.Framework.Applications.Documents;
using ZENRIVAN.Solution.Common.Framework.Definitions;

namespace ZENRIVAN.Solution.Plugin.Personal.FolderView.Applications.Documents
{
	/// <summary>
	/// フォルダビュー ドキュメント セーバ クラス
	/// </summary>
	public class CnFolderViewDocumentSaver : AcDocumentSaver
	{
		#region コンストラクタ
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public CnFolderViewDocumentSaver()
		{
			// 実体初期化
			InitializeInstance();
		}
		#endregion
		
		#region デストラクタ
		/// <summary>
		/// デストラクタ
		/// </summary>
		~CnFolderViewDocumentSaver()
		{
			// The finalizer passes false, so TerminateInstance runs only on an explicit Dispose.
			this.Dispose(false);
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

		#region ドキュメント名
		/// <summary>
		/// ドキュメント名
		/// </summary>
		protected override string Name
		{
			get
			{
				return "フォルダビュー";
			}
		}
		#endregion

		#region ファイル ダイアログ文字列
		/// <summary>
		/// ファイル ダイアログ文字列
		/// </summary>
		protected override string FileDialogText
		{
			get
			{
				return "フォルダビューの別名保存";
			}
		}
		#endregion

		#region ドキュメント
		/// <summary>
		/// ドキュメント
		/// </summary>
		/// <returns>ドキュメント</returns>
		private InFolderViewDocument Document
		{
			get
			{
				// The "as" cast yields null if the base document is of another type.
				InFolderViewDocument document = base.Document as InFolderViewDocument;

				return document;
			}
		}
		#endregion

		#region 拡張子を登録する
		/// <summary>
		/// 拡張子を登録する
		/// </summary>
		protected override void RegistExtensions()
		{
			// Elements 0 and 1 of the filter constant are passed together as one extension entry.
			AddExtension(
				CcConstUtil.FOLDER_VIEW_DOCUMENT_FILE_DIALOG_FILTER[0],
				CcConstUtil.FOLDER_VIEW_DOCUMENT_FILE_DIALOG_FILTER[1] );
		}
		#endregion

		#region 保存開始
		/// <summary>
		/// 保存開始
		/// </summary>
		protected override void SaveBegin()
		{
			// フォルダビュー 構成を取得する
			IcFolderViewConfiguration configuration = CcConfigurationUtil.FolderView;
			{
				// 操作中パスを設定
				Path = configuration.DocumentSection.Path;
			}

			// 読み取り専用ファイルに保存しようとして失敗したケース?
			if	( IsReadOnly )
			{
				// A read-only target is reported, and DocumentResult is set to Failed before
				// leaving SaveBegin.
				ShowError(GetMessage("以下のデータファイルは、読み取り専用に設定されているため保存できませんでした。\r\n\r\n{0}"));
				DocumentResult = EgDocumentResult.Failed;

				return;
			}
		}
		#endregion

		#region ドキュメント ファイルを保存する
		/// <summary>
		/// ドキュメント ファイルを保存する
		/// </summary>
		/// <returns>ドキュメント ヘッダ情報</returns>
		protected override IcDocumentHeader SaveDocumentFile()
		{
			// 開く
			XmlWriter.Open(Formatting.Indented, 2);

			// ルート 開始
			XmlWriter.WriteStartRoot("Document");

			/////////// ヘッダ ///////////
			// ドキュメント ヘッダ情報を取得する
			IcDocumentHeader documentHeader
				= HeaderOperator.WriteHeader(EcDocumentId.FolderView);

			/////////// データ ///////////
			WriteData();

			// ルート 終了
			XmlWriter.WriteEndRoot();

			// 閉じる
			XmlWriter.Close();

			// The header is written inside the Document root, before the Data element, and is
			// returned to the caller.
			return documentHeader;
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
		}
		#endregion

		#region 実体終了
		/// <summary>
		/// 実体終了
		/// </summary>
		private void TerminateInstance()
		{
			///////// 非公開変数 ///////
		}
		#endregion

		#region データを書き込む
		/// <summary>
		/// データを書き込む
		/// </summary>
		private void WriteData()
		{
			// データ 開始
			XmlWriter.WriteStartElement("Data");

			// マウント群を書き込む
			WriteMounts();
			
			// データ 終了
			XmlWriter.WriteEndElement();
		}
		#endregion

		#region マウント群を書き込む
		/// <summary>
		/// マウント群を書き込む
		/// </summary>
		private void WriteMounts()
		{
			// Mounts wraps one Mount element per entry, in the document's list order.
			XmlWriter.WriteStartElement("Mounts");

			// 総数
			int max = Document.Mounts.Count;

			for ( int i=0 ; i<Document.Mounts.Count ; i++ )
			{
				// マウント単体を書き込む
				WriteMount(Document.Mounts[i]);

				// Reports i+1 of max, so the last mount reaches max. With 4 mounts the reported
				// steps are 1, 2, 3 and 4.
				UpdateProgress(GetProgress(0, max, i+1));
			}

			XmlWriter.WriteEndElement();
		}
		#endregion

		#region マウント単体を書き込む
		/// <summary>
		/// マウント単体を書き込む
		/// </summary>
		/// <param name="mount">マウント</param>
		private void WriteMount(InMount mount)
		{
			string name = mount.Name;		// マウント名
			string path = mount.Path;		// マウント パス

			// Each mount is written as a Mount element with its name and path passed as name/value
			// pairs.
			XmlWriter.WriteElement(
				"Mount",
				"name", name,
				"path", path);
		}
		#endregion
	}
}
