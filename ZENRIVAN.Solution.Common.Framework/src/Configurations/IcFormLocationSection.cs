using System.Windows.Forms;

using ZENRIVAN.General.ComFramework.Configurations;

namespace ZENRIVAN.Solution.Common.Framework.Configurations
{
	/// <summary>
	/// フォーム位置セクションインターフェースです。
	/// </summary>
	public interface IcFormLocationSection : IgSection
	{
		/// <summary>
		/// 左を取得／設定する
		/// </summary>
		int Left { get; set; }

		/// <summary>
		///  上を取得／設定する
		/// </summary>
		int Top { get; set; }

		/// <summary>
		///  幅を取得／設定する
		/// </summary>
		int Width { get; set; }

		/// <summary>
		/// 高さを取得／設定する
		/// </summary>
		int Height { get; set; }

		/// <summary>
		/// 状態を取得／設定する
		/// </summary>
		FormWindowState State { get; set; }
	}
}
