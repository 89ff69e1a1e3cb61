using System.Drawing;

using ZENRIVAN.General.WinFramework.Applications.Forms;
using ZENRIVAN.General.WinFramework.SubClasses.Systems.Windows.Forms;
using ZENRIVAN.General.WinFramework.Tools.TabTools;

namespace ZENRIVAN.Solution.Common.Framework.Applications.Forms
{
    /// <summary>
    /// 子フォームインタフェースです。
    /// </summary>
    public interface IcMdiChildForm : IgForm, IgDisposableForm, IgTabable
	{
		/// <summary>
		/// マウスの現在位置を取得する
		/// </summary>
		Point ScreenLocation { get; }

		/// <summary>
		/// ストリップのマージを行います。
		/// </summary>
		void MergeStrip();

		/// <summary>
		/// ストリップの更新を行います。
		/// </summary>
		void UpdateStripItems();

		/// <summary>
		/// オプションを更新する
		/// </summary>
		void UpdateByOption();
    }
}
