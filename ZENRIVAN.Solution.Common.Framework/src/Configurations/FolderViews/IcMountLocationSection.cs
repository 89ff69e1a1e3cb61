using ZENRIVAN.General.ComFramework.Configurations;

namespace ZENRIVAN.Solution.Common.Framework.Configurations.FolderViews
{
    /// <summary>
    /// マウント位置セクションインターフェースです。
    /// </summary>
    public interface IcMountLocationSection : IgSection
	{
		/// <summary>
		/// 幅を取得／設定する
		/// </summary>
		int Width { get; set; }
	}
}
