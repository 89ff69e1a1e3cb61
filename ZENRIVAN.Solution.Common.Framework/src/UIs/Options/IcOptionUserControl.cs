namespace ZENRIVAN.Solution.Common.Framework.UIs.Options {
	using System.Windows.Forms;
	using ZENRIVAN.General.WinFramework.SubClasses;
	using ZENRIVAN.General.WinFramework.SubClasses.Systems.Windows.Forms;
	

	/// <summary>
	/// オプションユーザーコントロールインターフェース
	/// </summary>
	public interface IcOptionUserControl : IgDisposableUserControl {
		#region メソッド
		/// <summary>
		/// 適用
		/// </summary>
		void Apply();
		#endregion
	}
}
