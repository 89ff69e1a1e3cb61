using ZENRIVAN.General.ComFramework.SubClasses.Systems;

namespace ZENRIVAN.General.WinFramework.Threads.Workers
{
	/// <summary>
	/// 破棄可能なスレッド処理を表すインターフェイスです。
	/// </summary>
	public interface IgDisposableWorkerThread : IgWorkerThread, IgDisposable
	{
	}
}
