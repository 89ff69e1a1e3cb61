using ZENRIVAN.General.ComFramework.Configurations;

using ZENRIVAN.Solution.Common.Framework.Configurations;
using ZENRIVAN.Solution.Common.Framework.Configurations.GanttCharts;

namespace ZENRIVAN.Solution.Common.Framework.Configurations.FolderViews
{
    /// <summary>
    /// フォルダビューコンフィギュレーションインターフェースです。
    /// </summary>
    public interface IcFolderViewConfiguration : IcXmlConfiguration
	{
		/// <summary>
		/// ドキュメントセクションを取得する
		/// </summary>
		IcDocumentSection DocumentSection { get; }

		/// <summary>
		/// マウント位置セクションを取得する
		/// </summary>
		IcMountLocationSection MountLocationSection { get; }

		/// <summary>
		/// ファイル位置セクションを取得する
		/// </summary>
		IcFileLocationSection FileLocationSection { get; }

		/// <summary>
		/// ファイルカラム位置セクションを取得する
		/// </summary>
		IcFileColumnLocationSection FileColumnLocationSection { get; }

		/// <summary>
		/// 表示項目カラム位置セクションを取得する
		/// </summary>
		IcDetailColumnLocationSection DetailColumnLocationSection { get; }
	}
}
