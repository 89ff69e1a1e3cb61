/*
 * Concrete display information type that adds only the disposal hook to AgDisplayInfo; its
 * initialize and terminate steps are empty.
 */
using ZENRIVAN.General.ComFramework.Exceptions;
using ZENRIVAN.General.ComFramework.Files;
using ZENRIVAN.General.ComFramework.Utils;
using ZENRIVAN.General.WinFramework.Definitions;
using ZENRIVAN.General.WinFramework.Devices;
using ZENRIVAN.General.WinFramework.Devices.Displays;

namespace ZENRIVAN.General.WinFramework.Devices.Displays
{
	/// <summary>
	/// ディスプレイの情報を保持する実装クラスです。
	/// </summary>
	public class CgDisplayInfo : AgDisplayInfo
	{
		/// <summary>
		/// コンストラクタです。
		/// </summary>
		public CgDisplayInfo()
		{
			InitializeInstance();
		}

		/// <summary>
		/// デストラクタです。
		/// </summary>
		~CgDisplayInfo()
		{
			// The finalizer requests cleanup with disposing false.
			Dispose(false);
		}

		/// <summary>
		/// 実体を破棄します。
		/// </summary>
		/// <param name="disposing">マネージリソースを破棄するかどうか。</param>
		protected override void DisposeCore(bool disposing)
		{
			// TerminateInstance runs only for explicit disposal with disposing true; the base
			// DisposeCore is called in either case.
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
