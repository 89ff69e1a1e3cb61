using ZENRIVAN.General.WinFramework.Applications.Documents;

namespace ZENRIVAN.General.WinFramework.Applications.Documents
{
	/// <summary>
	/// 文書処理の結果を指定する列挙子です。
	/// </summary>
	public enum EgDocumentResult
	{
		/// <summary>
		/// キャンセルした
		/// </summary>
		Canceled,

		/// <summary>
		/// 失敗した
		/// </summary>
		Failed,

		/// <summary>
		/// 成功した
		/// </summary>
		Succeeded
	}
}
