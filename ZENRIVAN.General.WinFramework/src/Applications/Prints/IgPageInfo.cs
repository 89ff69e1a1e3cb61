using ZENRIVAN.General.WinFramework.Applications.Prints;

namespace ZENRIVAN.General.WinFramework.Applications.Prints
{
	/// <summary>
	/// 印刷ページの情報を表すインターフェイスです。
	/// </summary>
	public interface IgPageInfo
	{
		/// <summary>
		/// 最初のページ番号を取得する。
		/// </summary>
		int FirstPageNo { get; }

		/// <summary>
		/// 最後のページ番号を取得する。
		/// </summary>
		int LastPageNo { get; }

		/// <summary>
		/// 現在のページ番号を取得する。
		/// </summary>
		int CurrentPageNo { get; }

		/// <summary>
		/// 最初のページへ移動する。
		/// </summary>
		void MoveFirst();

		/// <summary>
		/// 前のページへ移動する。
		/// </summary>
		void MovePrevious();

		/// <summary>
		/// 次のページへ移動する。
		/// </summary>
		void MoveNext();

		/// <summary>
		/// 最後のページへ移動する。
		/// </summary>
		void MoveLast();
	}
}
