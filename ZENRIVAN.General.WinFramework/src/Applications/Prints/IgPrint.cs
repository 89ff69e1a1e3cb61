using System.Drawing.Printing;
using System.Windows.Forms;

using ZENRIVAN.General.ComFramework.SubClasses.Systems;
using ZENRIVAN.General.WinFramework.Applications;
using ZENRIVAN.General.WinFramework.Applications.Prints;

namespace ZENRIVAN.General.WinFramework.Applications.Prints
{
	/// <summary>
	/// 印刷を行うインターフェイスです。
	/// </summary>
	public interface IgPrint  : IgDisposable
	{
		/// <summary>
		/// ページ設定が使用可能かどうか。
		/// </summary>
		bool CanPageSetting { get; }

		/// <summary>
		/// 印刷設定が使用可能かどうか。
		/// </summary>
		bool CanPrintSetting { get; }

		/// <summary>
		/// 印刷プレビューが使用可能かどうか。
		/// </summary>
		bool CanPreview { get; }

		/// <summary>
		/// 印刷を行えるかどうかを取得する。
		/// </summary>
		bool CanPrint { get; }

		/// <summary>
		/// ページ設定画面を表示する。
		/// </summary>
		/// <param name="printRequest">印刷依頼。</param>
		/// <returns>処理結果</returns>
		DialogResult ShowPageSetting(IgPrintRequest printRequest);

		/// <summary>
		/// 印刷設定画面を表示する。
		/// </summary>
		/// <param name="printRequest">印刷依頼。</param>
		/// <returns>処理結果</returns>
		DialogResult ShowPrintSetting(IgPrintRequest printRequest);

		/// <summary>
		/// 印刷プレビュー画面を表示する。
		/// </summary>
		/// <param name="printRequest">印刷依頼。</param>
		/// <returns>処理結果</returns>
		DialogResult ShowPreview(IgPrintRequest printRequest);

		/// <summary>
		/// 印刷を行う。
		/// </summary>
		/// <param name="printRequest">印刷依頼。</param>
		void Print(IgPrintRequest printRequest);
	}
}
