/*
 * Concrete header operator that adds no behaviour: reading, validation and writing all come from
 * AcDocumentHeaderOperator. Its dispose override only passes the call on after an empty cleanup
 * step.
 */
using ZENRIVAN.General.ComFramework.Files.Xmls;

namespace ZENRIVAN.Solution.Common.Framework.Applications.Documents {
	/// <summary>
	/// <para>クラス名     : CcDocumentHeaderOperator</para>
	/// <para>サマリ説明   : 文書ヘッダ操作オペレータです。</para>
	/// </summary>
	public class CcDocumentHeaderOperator : AcDocumentHeaderOperator {
		/// <summary>
		/// デフォルトコンストラクタです。
		/// </summary>
		public CcDocumentHeaderOperator() {
			this.InitializeInstance();
		}
		/// <summary>
		/// インスタンスが資源を獲得したままでガベージコレクトされるのを防ぎます。
		/// </summary>
		~CcDocumentHeaderOperator() {
			// Passes false so the managed cleanup step is skipped during finalization.
			this.Dispose(false);
		}
		/// <summary>
		/// 管理資源のみを解放します。
		/// </summary>
		protected override void DisposeCore(bool disposing) {
			if(disposing) {
				this.TerminateInstance();
			}
			base.DisposeCore(disposing);
		}

		private void InitializeInstance() {
		}
		
		private void TerminateInstance() {
		}
	}
}
