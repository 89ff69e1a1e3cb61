#region NameSpaces

using System.Drawing;
using System.Windows.Forms;

using ZENRIVAN.General.WinFramework.Utils;
using ZENRIVAN.Solution.Common.Framework.Applications.Documents;
using ZENRIVAN.General.ComFramework.OperatingSystems;

#endregion

namespace ZENRIVAN.Solution.Common.Framework.UIs.Palettes.BinderPalettes {
	/// <summary>
	/// 外部項目ノードクラス
	/// </summary>
	public class CcExternalFileItemNode : ApFileItemNode, IcExternalFileItemNode {
		#region Consts

		/// <summary>
		/// 画像インデックス (有効なドキュメント＆？)
		/// </summary>
		private const int _IMAGE_INDEX_QUESTION = 6;

		/// <summary>
		/// 画像インデックス (無効)
		/// </summary>
		private const int _IMAGE_INDEX_INVALID = 7;

		#endregion

		#region Constructions&Destructor

		/// <summary>
		/// 唯一のコンストラクタ
		/// </summary>
		/// <param name="imageList">イメージリスト</param>
		/// <param name="documentPath">ドキュメントパス</param>
		public CcExternalFileItemNode(ImageList imageList, string documentPath) : base(documentPath) {
			//インスタンス初期化
			InitializeInstance(imageList);
		}

		/// <summary>
		/// デストラクタ
		/// </summary>
		~CcExternalFileItemNode() {
			// The finalizer passes false, so only the base class release runs and
			// TerminateInstance is skipped.
			Dispose(false);
		}

		/// <summary>
		/// 解放処理
		/// </summary>
		/// <param name="disposing">true 明示された解放 ， false ファイナライザからの解放</param>
		protected override void DisposeCore(bool disposing) {
			// TerminateInstance runs only on explicit disposal; the finalizer path goes straight
			// to the base class release.
			if (disposing == true) {
				//インスタンス消去
				TerminateInstance();
			}

			//基本クラスの解放処理
			base.DisposeCore(disposing);
		}

		#endregion

		#region IAbstructDocumentFileItemNode メンバ

		/// <summary>
		/// ドキュメント Id
		/// </summary>
		public override EcDocumentId DocumentId {
			// Every instance reports External, whatever file the path points to.
			get { return EcDocumentId.External; }
		}

		/// <summary>
		/// 項目ファイル画面表示
		/// </summary>
		public override void ShowFileItemForm() {
			//プロセスの実行
			bool executed = IsValid;

			// executed starts as the existence check, so it ends false both for a missing file and
			// for a failed launch, and SetImageIndex gets false in either case.
			if (executed == true) {
				//項目ファイル実行
				executed = CgProcessUtil.Execute(DocumentPath);

				if (executed == false) {
					//エラーメッセージの表示
					string message = "以下の外部ファイルが実行できませんでした。\r\n\r\n{0}";
					ShowError(message, DocumentPath);
				}
			} else {
				//エラーメッセージの表示
				string message = "以下の外部ファイルが存在しません。\r\n\r\n{0}";
				ShowError(message, DocumentPath);
			}

			//画像リストの設定
			SetImageIndex(executed);
		}

		#endregion

		#region Privates

		/// <summary>
		/// インスタンス初期化
		/// </summary>
		/// <param name="imageList">イメージリスト</param>
		private void InitializeInstance(ImageList imageList) {
			//アイコン追加
			AddIcon(imageList);

			// AddIcon runs first, so a missing file still has both image indices set before the
			// error is shown.
			if (IsValid == false) {
				//エラーメッセージの表示
				string message = "以下の外部ファイルが存在しません。\r\n\r\n{0}";
				ShowError(message, DocumentPath);
			}
		}

		/// <summary>
		/// インスタンス消去
		/// </summary>
		private void TerminateInstance() {
		}

		/// <summary>
		/// アイコン追加
		/// </summary>
		/// <param name="imageList">イメージリスト</param>
		private void AddIcon(ImageList imageList) {
			// Index 6 is kept when the file is missing or no system icon is returned, so such a
			// node still gets a fixed image.
			int validImageIndex = _IMAGE_INDEX_QUESTION;

			if (IsValid == true) {
				//アイコンの設定
				EgIconSize iconSize = EgIconSize.Small;
				Icon icon = CgIconUtil.GetSystemIcon(DocumentPath, iconSize);

				if (ZENRIVAN.General.ComFramework.Utils.CgInstanceUtil.IsAlived(icon) == true) {
					imageList.Images.Add(icon);

					// The icon was just appended, so its index is the last one: a list of 8 images
					// holds 9 after the add and this gives 8. Each valid node adds its own copy,
					// so the list grows by one per node.
					validImageIndex = imageList.Images.Count - 1;
				}
			}

			ValidImageIndex = validImageIndex;
			InvalidImageIndex = _IMAGE_INDEX_INVALID;
		}

		#endregion
	}
}
