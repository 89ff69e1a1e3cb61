using ZENRIVAN.General.WinFramework.SubClasses.Systems.Windows.Forms;

namespace ZENRIVAN.Solution.Common.Framework.Applications.Licenses
{
	/// <summary>
	/// ライセンスフォームインタフェースです。
	/// </summary>
	public interface IcLicenseForm : IgDisposableForm
	{
	}
}
