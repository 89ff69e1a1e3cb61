/*
 * Launches external programs and brings windows to the front, using System.Diagnostics.Process to
 * start programs and two user32 calls to activate windows. Execute reports failure as false
 * instead of throwing and closes its Process object when it is done. ShowPrevProcess looks for
 * another running process with the current process's name and activates the first one it finds.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;

using CgInstanceUtil = ZENRIVAN.General.ComFramework.Utils.CgInstanceUtil;

namespace ZENRIVAN.General.ComFramework.OperatingSystems
{
	public static class CgProcessUtil
	{
		/// <summary>
		/// 指定したプロセスを生成・起動します。
		/// </summary>
		/// <param name="path"></param>
		/// <returns></returns>
		public static bool Execute(string path)
		{
			return Execute(path, false);
		}
		/// <summary>
		/// 指定したプロセスを生成・起動します。
		/// </summary>
		/// <param name="path"></param>
		/// <param name="isWait"></param>
		/// <returns></returns>
		public static bool Execute(string path, bool isWait)
		{
			// This starts as true and is cleared only when Start or WaitForExit throws, so a path
			// that cannot be started returns false instead of raising an exception.
			bool isSuccess = true;

			Process process = new Process();
			try
			{
				process.StartInfo.FileName = path;
				process.Start();
				if (isWait)
				{
					process.WaitForExit();
				}
			}
			catch (Exception)
			{
				isSuccess = false;
			}
			finally
			{
				// When CgInstanceUtil.IsAlived accepts the object, it is closed and disposed;
				// closing releases this handle and does not end the started program.
				if (CgInstanceUtil.IsAlived(process))
				{
					process.Close();
					process.Dispose();
					process = null;
				}
			}

			return isSuccess;
		}

		/// <summary>
		/// すでに同じプロセスが起動している場合、そのプロセスをすべて表示します。
		/// </summary>
		/// <returns></returns>
		public static bool ShowPrevProcess()
		{
			Process me = Process.GetCurrentProcess();
			Process[] sames = Process.GetProcessesByName(me.ProcessName);
			bool isPrev = false;
			foreach (Process same in sames)
			{
				// isPrev is recomputed for each entry, so the current process itself yields false.
				// The loop stops at the first other process, so at most one window is restored and
				// activated, and the method returns whether one was found.
				isPrev = (same.Id != me.Id);
				if (isPrev)
				{
					// SW_NORMAL restores a minimized window before SetForegroundWindow brings it
					// to the front.
					Win32.ShowWindow(same.MainWindowHandle, Win32.SW_NORMAL);
					Win32.SetForegroundWindow(same.MainWindowHandle);

					break;
				}
			}
			sames = null;

			return isPrev;
		}

		/// <summary>
		/// 指定したフォームを最前面へ表示します。
		/// </summary>
		/// <returns></returns>
		public static void SetForeground(System.Windows.Forms.Form form)
		{
			Win32.SetForegroundWindow(form.Handle);
		}


		// ネステッドクラス定義
		private static class Win32
		{
			/// <summary>
			/// 非アクティブで;アイコン化されていたら、res:パラメータの指定通り復元、
			/// 非アクティブだが;アイコン化されていないのなら、res:のパラメータは無視
			/// 該当する物がない場合;プロセスはそのままでもいいが;アイコン化するというような
			/// 動作もある。
			/// </summary>
			public const int SW_NORMAL = 1;

			[DllImport("USER32.DLL", CharSet = CharSet.Auto)]
			public static extern int ShowWindow(IntPtr hWnd, int nCmdShow);
			[DllImport("USER32.DLL", CharSet = CharSet.Auto)]
			public static extern bool SetForegroundWindow(IntPtr hWnd);

		}
	}
}
