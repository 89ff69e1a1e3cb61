/*
 * Base license provider whose defaults report a trial license that fails its check.
 */
using ZENRIVAN.General.WinFramework.Applications.Licenses;

namespace ZENRIVAN.General.WinFramework.Applications.Licenses
{
	/// <summary>
	/// ライセンス提供者の基底クラスです。
	/// </summary>
	public abstract class AgLicenseProvider : IgLicenseProvider
	{
		private bool _isTrial;

		/// <summary>
		/// コンストラクタです。
		/// </summary>
		protected AgLicenseProvider()
		{
			InitializeInstance();
		}

		/// <summary>
		/// デストラクタです。
		/// </summary>
		~AgLicenseProvider()
		{
		}

		/// <summary>
		/// トライアルかどうかを取得します。
		/// </summary>
		public bool IsTrial
		{
			get
			{
				return _isTrial;
			}
			protected set
			{
				var isTrial = value;

				if (isTrial != _isTrial)
				{
					_isTrial = isTrial;
				}
			}
		}

		/// <summary>
		/// ライセンスをチェックする。
		/// </summary>
		/// <returns>処理結果。</returns>
		public virtual bool Check()
		{
			// Unless a subclass overrides this, the check fails, and AgControlManager.Run stops
			// startup when its provider's check fails.
			return false;
		}

		private void InitializeInstance()
		{
			// Starts as trial; only subclasses can change it.
			_isTrial = true;
		}
	}
}
