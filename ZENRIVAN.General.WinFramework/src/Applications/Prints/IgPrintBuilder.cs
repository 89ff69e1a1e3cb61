using ZENRIVAN.General.WinFramework.Applications.Prints;

namespace ZENRIVAN.General.WinFramework.Applications.Prints
{
	/// <summary>
	/// 印刷の構築を行うインターフェイスです。
	/// </summary>
	public interface IgPrintBuilder
	{
		/// <summary>
		/// 印刷を生成する。
		/// </summary>
		/// <returns>印刷。</returns>
		IgPrint Create();

		/// <summary>
		/// 構築対象かどうか。
		/// </summary>
		/// <param name="printRequest">印刷依頼。</param>
		/// <returns>処理結果。</returns>
		bool CanHandle(IgPrintRequest printRequest);
	}
}
