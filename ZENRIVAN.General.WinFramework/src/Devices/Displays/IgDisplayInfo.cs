using ZENRIVAN.General.ComFramework.SubClasses.Systems;
using ZENRIVAN.General.WinFramework.Devices;
using ZENRIVAN.General.WinFramework.Devices.Displays;

namespace ZENRIVAN.General.WinFramework.Devices.Displays
{
	/// <summary>
	/// ディスプレイの情報を保持するインターフェイスです。
	/// </summary>
	public interface IgDisplayInfo : IgDisposable
	{
		/// <summary>
		/// 1インチ当たりのピクセル数 (X)を取得する。
		/// </summary>
		int PixelPerInchX { get; }

		/// <summary>
		/// 1インチ当たりのピクセル数 (Y)を取得する。
		/// </summary>
		int PixelPerInchY { get; }

		/// <summary>
		/// 横幅(ピクセル単位)を取得する。
		/// </summary>
		int WidthByPixel { get; }

		/// <summary>
		/// 横幅(ミリ単位)を取得する。
		/// </summary>
		int WidthByMilimeter { get; }

		/// <summary>
		/// 縦幅(ピクセル単位)を取得する。
		/// </summary>
		int HeightByPixel { get; }

		/// <summary>
		/// 縦幅(ミリ単位)を取得する。
		/// </summary>
		int HeightByMilimeter { get; }

		/// <summary>
		/// リフレッシュレートを取得する。
		/// </summary>
		int RefreshRate { get; }
	}
}
