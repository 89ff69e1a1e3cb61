using ZENRIVAN.General.ComFramework.Configurations;
using ZENRIVAN.Solution.Common.Framework.Definitions;

namespace ZENRIVAN.Solution.Common.Framework.Configurations.FolderViews
{
	/// <summary>
	/// フォルダビュー表示項目カラム位置セクションインターフェースです。
	/// </summary>
	public interface IcDetailColumnLocationSection : IgSection
	{
		/// <summary>
		/// 項目列幅を取得／設定する
		/// </summary>
		int ItemWidth { get; set; }

		/// <summary>
		/// 値列幅を取得／設定する
		/// </summary>
		int ValueWidth { get; set; }
	}
}
