/*
 * Reads, writes, creates and deletes keys under HKEY_CURRENT_USER or HKEY_LOCAL_MACHINE through
 * Microsoft.Win32.RegistryKey. Each key operation follows the same pattern: GetHiveRegistryKey
 * picks the root key, the named subkey is opened or created, and a finally block closes the subkey
 * and then the root. Exceptions are caught and turned into false or null, so callers see failure
 * only through the return value. NotifyUpdatedRegistry opens no key and only sends a shell change
 * notice.
 */
using System;
using Microsoft.Win32;
using ZENRIVAN.General.ComFramework.Utils;
using System.Runtime.InteropServices;

namespace ZENRIVAN.General.ComFramework.OperatingSystems.Registries
{
	/// <summary>
	/// レジストリを操作するユーティリティクラスです。
	/// </summary>
	public static class CgRegistryUtils
	{
		/// <summary>
		/// 指定したサブキーの下にサブキーが作成されているかを検証します。
		/// </summary>
		/// <param name="hive"></param>
		/// <param name="subKey"></param>
		/// <returns></returns>
		public static bool IsExistsSubKey(RegistryHive hive, string subKey)
		{
			bool isExists = false;

			RegistryKey basekey = null;
			RegistryKey subRegistryKey = null;
			try
			{
				// For a hive other than CurrentUser or LocalMachine this is null, so the next call
				// throws NullReferenceException and the catch turns it into false; every method
				// below behaves the same way.
				basekey = GetHiveRegistryKey(hive);
				// OpenSubKey opens the key read-only and returns null for a missing path instead
				// of throwing, and the null test relies on this.
				subRegistryKey = basekey.OpenSubKey(subKey);
				isExists = !CgInstanceUtil.IsNull(subRegistryKey);
			}
			catch (Exception)
			{
				isExists = false;
			}
			finally
			{
				if (!CgInstanceUtil.IsNull(subRegistryKey))
				{
					subRegistryKey.Close();
					subRegistryKey = null;
				}
				if (!CgInstanceUtil.IsNull(basekey))
				{
					basekey.Close();
					basekey = null;
				}
			}

			return isExists;
		}

		/// <summary>
		/// 指定したサブキーを作成します。
		/// </summary>
		/// <param name="hive"></param>
		/// <param name="subKey"></param>
		/// <returns></returns>
		public static bool CreateSubKey(RegistryHive hive, string subKey)
		{
			bool isSuccess = false;

			RegistryKey basekey = null;
			RegistryKey subRegistryKey = null;
			try
			{
				basekey = GetHiveRegistryKey(hive);
				// CreateSubKey also opens a key that already exists and creates any missing levels
				// of the path, so an existing key counts as success too.
				subRegistryKey = basekey.CreateSubKey(subKey);
				isSuccess = !CgInstanceUtil.IsNull(subRegistryKey);
			}
			catch (Exception)
			{
				isSuccess = false;
			}
			finally
			{
				if (!CgInstanceUtil.IsNull(subRegistryKey))
				{
					subRegistryKey.Close();
					subRegistryKey = null;
				}
				if (!CgInstanceUtil.IsNull(basekey))
				{
					basekey.Close();
					basekey = null;
				}
			}

			return isSuccess;
		}

		/// <summary>
		/// 指定したサブキーとその下に存在するキーを削除します。
		/// </summary>
		/// <param name="hive"></param>
		/// <param name="subKey"></param>
		/// <returns></returns>
		public static bool RemoveSubKey(RegistryHive hive, string subKey)
		{
			// This starts as true, so a subkey that does not exist counts as a successful removal;
			// only an exception yields false.
			bool isSuccess = true;

			RegistryKey basekey = null;
			RegistryKey subRegistryKey = null;
			try
			{
				basekey = GetHiveRegistryKey(hive);
				subRegistryKey = basekey.OpenSubKey(subKey);
				if (!CgInstanceUtil.IsNull(subRegistryKey))
				{
					// The subkey is opened only to count its children and choose the delete call.
					// Deletion goes through basekey, and DeleteSubKey's false argument stops it
					// from throwing if the key is already gone.
					if (subRegistryKey.SubKeyCount > 0)
					{
						//子供がいるのでツリーごと削除
						basekey.DeleteSubKeyTree(subKey);
					}
					else
					{
						//子供がいないので1つだけ削除
						basekey.DeleteSubKey(subKey, false);
					}
				}
			}
			catch (Exception)
			{
				isSuccess = false;
			}
			finally
			{
				if (!CgInstanceUtil.IsNull(subRegistryKey))
				{
					subRegistryKey.Close();
					subRegistryKey = null;
				}
				if (!CgInstanceUtil.IsNull(basekey))
				{
					basekey.Close();
					basekey = null;
				}
			}

			return isSuccess;
		}

		/// <summary>
		/// 指定したサブキーに値が存在するかを検証します。
		/// </summary>
		/// <param name="hive"></param>
		/// <param name="subKey"></param>
		/// <param name="value"></param>
		/// <returns></returns>
		public static bool IsExistsValue(RegistryHive hive, string subKey, string value)
		{
			bool isExists = false;

			RegistryKey basekey = null;
			RegistryKey subRegistryKey = null;
			object data = null;
			try
			{
				basekey = GetHiveRegistryKey(hive);
				subRegistryKey = basekey.OpenSubKey(subKey);
				if (!CgInstanceUtil.IsNull(subRegistryKey))
				{
					// GetValue returns null when the named value is absent, so existence is judged
					// by non-null data.
					data = subRegistryKey.GetValue(value);
					isExists = !CgInstanceUtil.IsNull(data);
				}
			}
			catch (Exception)
			{
				isExists = false;
			}
			finally
			{
				if (!CgInstanceUtil.IsNull(subRegistryKey))
				{
					subRegistryKey.Close();
					subRegistryKey = null;
				}
				if (!CgInstanceUtil.IsNull(basekey))
				{
					basekey.Close();
					basekey = null;
				}
			}

			return isExists;
		}

		/// <summary>
		/// 指定したサブキーの値のデータを取得します。
		/// </summary>
		/// <param name="hive"></param>
		/// <param name="subKey"></param>
		/// <param name="value"></param>
		/// <returns></returns>
		public static object GetData(RegistryHive hive, string subKey, string value)
		{
			RegistryKey basekey = null;
			RegistryKey subRegistryKey = null;
			object data = null;
			try
			{
				basekey = GetHiveRegistryKey(hive);
				subRegistryKey = basekey.OpenSubKey(subKey);
				if (!CgInstanceUtil.IsNull(subRegistryKey))
				{
					// The result is null when the key or value is missing and also when reading
					// throws, so callers cannot tell these cases apart.
					data = subRegistryKey.GetValue(value);
				}
			}
			catch (Exception)
			{
				data = null;
			}
			finally
			{
				if (!CgInstanceUtil.IsNull(subRegistryKey))
				{
					subRegistryKey.Close();
					subRegistryKey = null;
				}
				if (!CgInstanceUtil.IsNull(basekey))
				{
					basekey.Close();
					basekey = null;
				}
			}

			return data;
		}

		/// <summary>
		/// 指定したサブキーの値へデータを設定します。
		/// </summary>
		/// <param name="hive"></param>
		/// <param name="subKey"></param>
		/// <param name="value"></param>
		/// <param name="data"></param>
		/// <returns></returns>
		public static bool SetData(RegistryHive hive, string subKey, string value, object data)
		{
			bool isSuccess = false;

			RegistryKey basekey = null;
			RegistryKey subRegistryKey = null;
			try
			{
				basekey = GetHiveRegistryKey(hive);
				// The key is opened writable and is not created here, so SetData returns false for
				// a subkey that does not exist yet; CreateSubKey must run first.
				subRegistryKey = basekey.OpenSubKey(subKey, true);
				isSuccess = !CgInstanceUtil.IsNull(subRegistryKey);
				if (isSuccess)
				{
					// SetValue picks the registry kind from the runtime type of data: for example,
					// an int is stored as a DWORD and a string as a string value.
					subRegistryKey.SetValue(value, data);
				}
			}
			catch (Exception)
			{
				isSuccess = false;
			}
			finally
			{
				if (!CgInstanceUtil.IsNull(subRegistryKey))
				{
					subRegistryKey.Close();
					subRegistryKey = null;
				}
				if (!CgInstanceUtil.IsNull(basekey))
				{
					basekey.Close();
					basekey = null;
				}
			}

			return isSuccess;
		}

		/// <summary>
		/// レジストリが更新されたことをシステムへ通知します。
		/// </summary>
		public static void NotifyUpdatedRegistry()
		{
			// Sends the shell association-changed event with both item pointers zero, so no
			// specific item is named.
			Win32.SHChangeNotify(Win32.__SHCNE_ASSOCCHANGED, Win32.__SHCNF_IDLIST, (IntPtr)0, (IntPtr)0);
		}

		/// <summary>
		/// Only CurrentUser and LocalMachine map to root keys; any other hive returns null, which
		/// makes each caller fail through its catch block.
		/// </summary>
		private static RegistryKey GetHiveRegistryKey(RegistryHive registryHive)
		{
			RegistryKey basekey = null;
			switch (registryHive)
			{
				case RegistryHive.CurrentUser:
					basekey = Registry.CurrentUser;
					break;
				case RegistryHive.LocalMachine:
					basekey = Registry.LocalMachine;
					break;
				default:

					break;
			}

			return basekey;
		}

		// ネステッドクラス定義
		private static class Win32
		{
			public const int __SHCNE_ASSOCCHANGED = 0x08000000;
			public const uint __SHCNF_IDLIST = 0x0000;

			[DllImport("Shell32.dll")]
			public static extern void SHChangeNotify(int wEventId, uint uFlags, IntPtr dwItem1, IntPtr dwItem2);
		}
	}
}
