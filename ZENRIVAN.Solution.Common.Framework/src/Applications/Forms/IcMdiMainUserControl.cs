using ZENRIVAN.General.WinFramework.SubClasses.Systems.Windows.Forms;

namespace ZENRIVAN.Solution.Common.Framework.Applications.Forms
{
    /// <summary>
    /// 親フォームユーザーコントロールインタフェースです。
    /// </summary>
    public interface IcMdiMainUserControl : IgDisposableUserControl, IgCommandExecutable
	{
		/// <summary>
		/// 設定を行います。
		/// </summary>
		void SetConfiguration();

		/// <summary>
		/// 取得を行います。
		/// </summary>
		void GetConfiguration();
    }
}
