using ZENRIVAN.General.WinFramework.SubClasses.Systems.Windows.Forms;

namespace ZENRIVAN.Solution.Common.Framework.Applications.Forms
{
    /// <summary>
    /// 子フォームユーザーコントロールインタフェースです。
    /// </summary>
    public interface IcMdiChildUserControl : IgDisposableUserControl, IgCommandExecutable
	{
		/// <summary>
		/// フォームを取得する
		/// </summary>
		IcMdiChildForm OwnerMdiChildForm { get; }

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
