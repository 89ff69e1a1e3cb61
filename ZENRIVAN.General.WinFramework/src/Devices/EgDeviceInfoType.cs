using ZENRIVAN.General.WinFramework.Devices;

namespace ZENRIVAN.General.WinFramework.Devices
{
	/// <summary>
	/// 環境情報の種類を指定する列挙子です。
	/// </summary>
	public enum EgDeviceInfoType
	{
		/// <summary>
		/// ドライババージョン
		/// </summary>
		DriverVersion = 0,

		/// <summary>
		/// テクノロジ
		/// </summary>
		Technology = 2,

		/// <summary>
		/// 画素数で表す画面の幅
		/// </summary>
		HorzSize = 4,

		/// <summary>
		/// 画素数で表す画面の高さ
		/// </summary>
		VertSize = 6,

		/// <summary>
		/// 水平方向の解像度(単位:ピクセル)
		/// </summary>
		HorzRes = 8,

		/// <summary>
		/// 垂直方向の解像度(単位:ピクセル)
		/// </summary>
		VertRes = 10,

		/// <summary>
		/// デバイスごとのピクセルの色数
		/// </summary>
		BitsPixel = 12,

		/// <summary>
		/// Number of Color Planes
		/// </summary>
		Planes = 14,

		/// <summary>
		/// デバイスで使えるブラシ数
		/// </summary>
		NumBrushes = 16,

		/// <summary>
		/// デバイスで使えるペン数
		/// </summary>
		NumPens = 18,

		/// <summary>
		/// デバイスで使えるマーカ数(未使用)
		/// </summary>
		NumMarkers = 20,

		/// <summary>
		/// デバイスで使えるフォント数(未使用)
		/// </summary>
		NumFonts = 22,

		/// <summary>
		/// デバイスで使える色インデックスの数(16 ssbBPPのみ)
		/// </summary>
		NumColors = 24,

		/// <summary>
		/// デバイスごとのDEVICE構造体のサイズ
		/// </summary>
		PDeviceSize = 26,

		/// <summary>
		/// デバイスの曲線描画能力
		/// </summary>
		CurveCaps = 28,

		/// <summary>
		/// デバイスの線描画能力
		/// </summary>
		LineCaps = 30,

		/// <summary>
		/// デバイスの外形線描画能力
		/// </summary>
		PolygonAlCaps = 32,

		/// <summary>
		/// デバイスの文字描画能力
		/// </summary>
		TextCaps = 34,

		/// <summary>
		/// デバイスのクリッピング能力
		/// </summary>
		ClipCaps = 36,

		/// <summary>
		/// デバイスのビットブロック転送能力
		/// </summary>
		RasterCaps = 38,

		/// <summary>
		/// LOGPIXELSX/LOGPIXELSYの正規化した値
		/// </summary>
		AspectX = 40,

		/// <summary>
		/// LOGPIXELSX/LOGPIXELSYの正規化した値
		/// </summary>
		AspectY = 42,

		/// <summary>
		/// LogPixelsX / LogPixelsY
		/// </summary>
		AspectXY = 44,

		/// <summary>
		/// LogPixelsX: 1インチあたりのピクセル数
		/// </summary>
		LogPixelsX = 88,

		/// <summary>
		/// LogpixelsY: 1インチあたりのピクセル数
		/// </summary>
		LogpixelsY = 90,

		/// <summary>
		/// パレットテーブルの数
		/// </summary>
		SizePalette = 104,

		/// <summary>
		/// 予約されたエントリの数
		/// </summary>
		NumReserved = 106,

		/// <summary>
		/// 実際のカラー分解量
		/// </summary>
		ColorRes = 108,

		/// <summary>
		/// Printing Related DeviceCaps. These values are the phisycal print area sizes in device units.
		/// </summary>
		PhysicalWidth = 110,

		/// <summary>
		/// PhysicalWidth through PhysicalOffsetY are consecutive indices in device units for the
		/// printable area; keep them contiguous and unchanged.
		/// </summary>
		PhysicalHeight = 111,

		PhysicalOffsetX = 112,

		PhysicalOffsetY = 113,

		/// <summary>
		/// 装置の対象倍率
		/// </summary>
		ScalingFactorX = 114,

		/// <summary>
		/// 装置の対象倍率
		/// </summary>
		ScalingFactorY = 115,

		/// <summary>
		/// 現在のVGAのリフレッシュ速度(Hz)
		/// </summary>
		VRefresh = 116,

		/// <summary>
		/// Desktop Related DeviceCaps. These values are the pixel size of the DeskTop.
		/// </summary>
		DesktopVertRes = 117,

		/// <summary>
		/// DesktopVertRes comes before DesktopHorzRes in this numbering, unlike the HorzRes and
		/// VertRes pair above; do not swap them.
		/// </summary>
		DesktopHorzRes = 118,

		/// <summary>
		/// Preferred blt alignment
		/// </summary>
		BltAlignment = 119,

		/// <summary>
		/// Shading and Blending caps
		/// </summary>
		ShadEblendCaps = 120,

		/// <summary>
		/// Color Management caps
		/// </summary>
		ColorMgmtCaps = 121,
	}
}
