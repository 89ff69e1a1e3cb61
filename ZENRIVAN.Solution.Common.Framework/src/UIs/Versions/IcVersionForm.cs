using ZENRIVAN.General.WinFramework.SubClasses.Systems.Windows.Forms;

namespace ZENRIVAN.Solution.Common.Framework.UIs.Versions
{
	/// <summary>
	/// バージョンフォームインタフェースです。
	/// </summary>
	public interface IcVersionForm : IgDisposableForm
	{
	}
}
