using System.Drawing.Printing;
using System.Windows.Forms;

using ZENRIVAN.General.WinFramework.Applications;
using ZENRIVAN.General.WinFramework.Applications.Prints;

namespace ZENRIVAN.General.WinFramework.Applications.Prints
{
	/// <summary>
	/// 印刷の管理を行うインターフェイスです。
	/// </summary>
	public interface IgPrintManager
	{
		/// <summary>
		/// 印刷可能なプリンタが存在しているかどうかを取得する。
		/// </summary>
		bool IsExistsPrinter { get; }

		/// <summary>
		/// 印刷の構築者を登録する。
		/// </summary>
		/// <param name="printBuilder">印刷の構築者。</param>
		void AddBuilder(IgPrintBuilder printBuilder);

		/// <summary>
		/// ページ設定画面を表示する。
		/// </summary>
		/// <param name="printRequest">印刷依頼。</param>
		/// <returns>処理結果。</returns>
		DialogResult ShowPageSetting(IgPrintRequest printRequest);

		/// <summary>
		/// 印刷設定画面を表示する。
		/// </summary>
		/// <param name="printRequest">印刷依頼。</param>
		/// <returns>処理結果。</returns>
		DialogResult ShowPrintSetting(IgPrintRequest printRequest);

		/// <summary>
		/// 印刷プレビュー画面を表示する。
		/// </summary>
		/// <param name="printRequest">印刷依頼。</param>
		/// <returns>処理結果。</returns>
		DialogResult ShowPreview(IgPrintRequest printRequest);

		/// <summary>
		/// 印刷を行う。
		/// </summary>
		/// <param name="printRequest">印刷依頼。</param>
		void Print(IgPrintRequest printRequest);
	}
}
