using ZENRIVAN.General.ComFramework.SubClasses.Systems;

namespace ZENRIVAN.General.WinFramework.Applications.Documents
{
	/// <summary>
	/// 文書のヘッダの操作を行うインターフェイスです。
	/// </summary>
	public interface IgDocumentHeaderOperator : IgDisposable
	{
	}
}
