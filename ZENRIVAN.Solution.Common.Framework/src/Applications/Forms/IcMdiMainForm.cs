using System.Drawing;

using ZENRIVAN.General.WinFramework.SubClasses.Systems.Windows.Forms;

namespace ZENRIVAN.Solution.Common.Framework.Applications.Forms
{
	/// <summary>
	/// 親フォームインターフェースです。
	/// </summary>
	public interface IcMdiMainForm : IgDisposableForm, IgCommandExecutable
	{
		/// <summary>
		/// マウスの現在位置を取得する
		/// </summary>
		Point ScreenLocation { get; }

		/// <summary>
		/// MDIWindow の領域を取得する
		/// </summary>
		Rectangle MdiClientRectangle { get; }

		/// <summary>
		/// MDIWindow の位置を取得する
		/// </summary>
		Point MdiClientScreenLocation { get; }

		/// <summary>
		/// ストリップのアンマージを行います。
		/// </summary>
		void UnMergeStrip();

		/// <summary>
		/// ステータスバーにメッセージを表示する
		/// </summary>
		/// <param name="message">表示メッセージ</param>
		void UpdateStatusMessage( string message );

		/// <summary>
		/// ステータスバーにプログレスを表示する
		/// </summary>
		/// <param name="isVisibled">表示するかどうか</param>
		/// <param name="value">プログレス値</param>
		void UpdateStatusProgress( bool isVisibled, int value );
	}
}
