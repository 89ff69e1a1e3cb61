using ZENRIVAN.General.ComFramework.Configurations;

namespace ZENRIVAN.Solution.Common.Framework.Configurations.FolderViews
{
    /// <summary>
    /// ファイルビュー位置セクションインターフェースです。
    /// </summary>
    public interface IcFileLocationSection : IgSection
	{
		/// <summary>
		///  高さを取得／設定する
		/// </summary>
		int Height { get; set; }
	}
}
