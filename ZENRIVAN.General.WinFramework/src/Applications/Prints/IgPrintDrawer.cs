using Drawing = System.Drawing;

using ZENRIVAN.General.ComFramework.SubClasses.Systems;
using ZENRIVAN.General.WinFramework.Applications;
using ZENRIVAN.General.WinFramework.Applications.Prints;

namespace ZENRIVAN.General.WinFramework.Applications.Prints
{
	/// <summary>
	/// 印刷で描画を行うインターフェイスです。
	/// </summary>
	public interface IgPrintDrawer : IgDisposable
	{
		/// <summary>
		/// 印刷を行う。
		/// </summary>
		void Print();
	}
}
