namespace ZENRIVAN.Solution.Common.Framework.Applications.Forms
{
	/// <summary>
	/// 親フォームステータスの操作を行うインタフェースです。
	/// </summary>
	public interface IcMdiMainStatusOperator
	{
		/// <summary>
		/// プログレスバーを表示するかどうか
		/// </summary>
		bool IsProgressVisibled { set; }

		/// <summary>
		/// 変更の開始処理を行います。
		/// </summary>
		void BeginUpdate();

		/// <summary>
		/// 変更の終了処理を行います。
		/// </summary>
		void EndUpdate();

		/// <summary>
		/// メッセージを変更する場合に呼び出す関数です。
		/// </summary>
		/// <param name="message">メッセージ</param>
		void UpdateMessage( string message );

		/// <summary>
		/// ステータスバーのプログレスを更新する
		/// </summary>
		/// <param name="value">プログレス値</param>
		void UpdateProgress( int value );
	}
}
