using ZENRIVAN.General.WinFramework.Applications.Prints;

namespace ZENRIVAN.General.WinFramework.Applications.Prints
{
	/// <summary>
	/// 印刷の余白を表すインターフェイスです。
	/// </summary>
	public interface IgMargins
	{
		/// <summary>
		/// 余白の左側を取得または設定します。
		/// </summary>
		float Left { get; set; }

		/// <summary>
		/// 余白の上部を取得または設定します。
		/// </summary>
		float Top { get; set; }

		/// <summary>
		/// 余白の右側を取得または設定します。
		/// </summary>
		float Right { get; set; }

		/// <summary>
		/// 余白の下部を取得または設定します。
		/// </summary>
		float Bottom { get; set; }
	}
}
