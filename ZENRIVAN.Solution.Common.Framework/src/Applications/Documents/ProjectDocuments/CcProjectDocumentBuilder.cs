using System;

using ZENRIVAN.General.ComFramework.Utils;
using ZENRIVAN.General.WinFramework.Applications.Documents;

namespace ZENRIVAN.Solution.Common.Framework.Applications.Documents.ProjectDocuments {
	/// <summary>
	/// <para>クラス名     : CcProjectDocumentBuilder</para>
	/// <para>サマリ説明   : CcProjectDocumentBuilderクラスは、プロジェクトの生成機能を提供します。</para>
	/// </summary>
	public class CcProjectDocumentBuilder : AgDocumentBuilder {

		private static readonly System.Type __TYPE = typeof(CcProjectDocument);

		/// <summary>
		/// 登録します。
		/// </summary>
		public static void Regist() {
			// Project documents become available through the global document manager only after
			// this runs.
			IgDocumentManager documentManager = CgDocumentManager.Global;
			documentManager.AddBuilder(new CcProjectDocumentBuilder());
		}
		
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public CcProjectDocumentBuilder() : base(__TYPE) {
			this.InitializeInstance();
		}
		/// <summary>
		/// デストラクタ
		/// </summary>
		~CcProjectDocumentBuilder() {
		}
		/// <summary>
		/// ジェネレータが有効かどうかを取得します。
		/// </summary>
		public override bool CanCreate {
			// Creating, loading and saving are all supported unconditionally.
			get {
				return true;
			}
		}
		/// <summary>
		/// ローダが有効かどうかを取得します。
		/// </summary>
		public override bool CanLoad {
			get {
				return true;
			}
		}
		/// <summary>
		/// セーバが有効かどうかを取得します。
		/// </summary>
		public override bool CanSave {
			get {
				return true;
			}
		}
		/// <summary>
		/// クリエータを取得します。
		/// </summary>
		public override IgDocumentCreator Creator {
			// Each getter builds a new instance, so no state carries over between operations. The
			// caller owns the result, and the saver is disposable.
			get {
				return new CcProjectDocumentCreator();
			}
		}
		/// <summary>
		/// ローダを取得します。
		/// </summary>
		public override IgDocumentLoader Loader {
			get {
				return new CcProjectDocumentLoader();
			}
		}
		/// <summary>
		/// セーバを取得します。
		/// </summary>
		public override IgDocumentSaver Saver {
			get {
				return new CcProjectDocumentSaver();
			}
		}
		
		private void InitializeInstance() {
		}
	}
}
