/*
 * Concrete printer information type that forwards the printer name to AgPrinterInfo and adds only
 * the disposal hook, with empty initialize and terminate steps.
 */
using ZENRIVAN.General.ComFramework.Files;
using ZENRIVAN.General.WinFramework.Definitions;
using ZENRIVAN.General.WinFramework.Devices;
using ZENRIVAN.General.WinFramework.Devices.Printers;

namespace ZENRIVAN.General.WinFramework.Devices.Printers
{
	/// <summary>
	/// 接続されているプリンタの情報を保持する実装クラスです。
	/// </summary>
	public class CgPrinterInfo : AgPrinterInfo
	{
		/// <summary>
		/// コンストラクタです。
		/// </summary>
		/// <param name="printerName">接続されているプリンタ名。</param>
		public CgPrinterInfo(string printerName)
			: base(printerName)
		{
			InitializeInstance();
		}

		/// <summary>
		/// デストラクタです。
		/// </summary>
		~CgPrinterInfo()
		{
			Dispose(false);
		}

		/// <summary>
		/// 実体を破棄します。
		/// </summary>
		/// <param name="disposing">マネージリソースを破棄するかどうか。</param>
		protected override void DisposeCore(bool disposing)
		{
			// TerminateInstance runs only when disposing is true, as from an explicit Dispose; the
			// base cleanup is always reached afterwards.
			if (disposing)
			{
				TerminateInstance();
			}

			base.DisposeCore(disposing);
		}

		private void InitializeInstance()
		{
		}

		private void TerminateInstance()
		{
		}
	}
}
