using ZENRIVAN.General.ComFramework.SubClasses.Systems;
using ZENRIVAN.General.WinFramework.Devices;

namespace ZENRIVAN.General.WinFramework.Devices
{
	/// <summary>
	/// 機器の情報を保持するインターフェイスです。
	/// </summary>
	public interface IgDeviceInfo : IgDisposable
	{
		/// <summary>
		/// デバイスが有効かどうかを取得します。
		/// </summary>
		bool IsValidDevice { get; }

		/// <summary>
		/// デバイスを作成する。
		/// </summary>
		/// <param name="driver">デバイスドライバモジュールの名前。</param>
		/// <param name="device">デバイスの名前。</param>
		void CreateDevice(string driver, string device);

		/// <summary>
		/// デバイスパラメータを取得する。
		/// </summary>
		/// <param name="type">環境情報の種類。</param>
		/// <returns>デバイスパラメータ。</returns>
		int GetDeviceInfo(EgDeviceInfoType type);
	}
}
