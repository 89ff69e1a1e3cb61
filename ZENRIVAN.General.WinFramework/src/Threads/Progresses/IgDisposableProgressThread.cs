using ZENRIVAN.General.ComFramework.SubClasses.Systems;

namespace ZENRIVAN.General.WinFramework.Threads.Progresses
{
	/// <summary>
	/// 破棄可能な進捗スレッド処理を表すインターフェイスです。
	/// </summary>
	public interface IgDisposableProgressThread : IgProgressThread, IgDisposable
	{
	}
}
