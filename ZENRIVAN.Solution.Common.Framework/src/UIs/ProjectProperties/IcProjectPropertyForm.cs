using ZENRIVAN.General.WinFramework.SubClasses.Systems.Windows.Forms;

namespace ZENRIVAN.Solution.Common.Framework.UIs.ProjectProperties
{
	/// <summary>
	/// プロジェクトプロパティフォームインタフェースです。
	/// </summary>
	public interface IcProjectPropertyForm : IgDisposableForm
	{
	}
}
