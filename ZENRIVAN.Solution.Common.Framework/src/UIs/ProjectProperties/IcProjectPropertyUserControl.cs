namespace ZENRIVAN.Solution.Common.Framework.UIs.ProjectProperties {
	using System.Windows.Forms;
	using ZENRIVAN.General.WinFramework.SubClasses;
	using ZENRIVAN.General.WinFramework.SubClasses.Systems.Windows.Forms;
	

	/// <summary>
	/// プロジェクトプロパティユーザコントロールインターフェース
	/// </summary>
	public interface IcProjectPropertyUserControl : IgDisposableUserControl {
		#region メソッド
		/// <summary>
		/// 適用
		/// </summary>
		void Apply();
		#endregion
	}
}
