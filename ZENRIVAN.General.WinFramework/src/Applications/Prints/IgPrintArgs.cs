using ZENRIVAN.General.WinFramework.Applications.Prints;

namespace ZENRIVAN.General.WinFramework.Applications.Prints
{
	/// <summary>
	/// 印刷情報を表すインターフェイスです。
	/// </summary>
	public interface IgPrintArgs
	{
		/// <summary>
		/// 印刷情報が持っている余白を取得する。
		/// </summary>
		IgMargins Margins { get; }
	}
}
