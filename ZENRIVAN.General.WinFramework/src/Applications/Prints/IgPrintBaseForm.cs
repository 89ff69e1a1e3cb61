using ZENRIVAN.General.ComFramework.SubClasses.Systems;

using Reflections = System.Reflection;

using ZENRIVAN.General.WinFramework.Applications.Prints;

namespace ZENRIVAN.General.WinFramework.Applications.Prints
{
	/// <summary>
	/// 印刷画面の基底クラスのインターフェイスです。
	/// </summary>
	public interface IgPrintBaseForm : IgDisposable
	{
		/// <summary>
		/// フォームを表示する。
		/// </summary>
		/// <returns>結果の列挙子</returns>
		System.Windows.Forms.DialogResult ShowForm();
	}
}
