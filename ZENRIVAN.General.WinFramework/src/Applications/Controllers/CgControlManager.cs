/*
 * Supplies a lazily created, process-wide control manager alongside the ordinary public
 * constructor.
 */
using ZENRIVAN.General.WinFramework.Applications.Controllers;

using Threading = System.Threading;

namespace ZENRIVAN.General.WinFramework.Applications.Controllers
{
	/// <summary>
	/// アプリケーション管理の実装クラスです。
	/// </summary>
	public sealed class CgControlManager : AgControlManager
	{
		private static object __syncRoot = new object();
		/// <summary>
		/// Volatile so that the unlocked first check sees a fully published instance.
		/// </summary>
		private static volatile IgControlManager __manager = null;

		/// <summary>
		/// グローバルアプリケーション管理を取得します。
		/// </summary>
		public static IgControlManager Global
		{
			get
			{
				if (__manager == null)
				{
					lock (__syncRoot)
					{
						// Rechecked under the lock so two threads racing past the first check
						// create only one instance.
						if (__manager == null)
						{
							__manager = new CgControlManager();
						}
					}
				}

				return __manager;
			}
		}

		/// <summary>
		/// コンストラクタです。
		/// </summary>
		public CgControlManager()
		{
			InitializeInstance();
		}

		/// <summary>
		/// デストラクタです。
		/// </summary>
		~CgControlManager()
		{
		}

		private void InitializeInstance()
		{
		}
	}
}
