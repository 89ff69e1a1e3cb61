using ZENRIVAN.General.ComFramework.Configurations;
using ZENRIVAN.Solution.Common.Framework.Definitions;

namespace ZENRIVAN.Solution.Common.Framework.Configurations.FolderViews
{
	/// <summary>
	/// フォルダビューファイルカラム位置セクションインターフェースです。
	/// </summary>
	public interface IcFileColumnLocationSection : IgSection
	{
		/// <summary>
		/// 名前列幅を取得／設定する
		/// </summary>
		int NameWidth { get; set; }

		/// <summary>
		/// サイズ列幅を取得／設定する
		/// </summary>
		int SizeWidth { get; set; }

		/// <summary>
		/// 更新日時列幅を取得／設定する
		/// </summary>
		int LastUpdateTimeWidth { get; set; }
	}
}
