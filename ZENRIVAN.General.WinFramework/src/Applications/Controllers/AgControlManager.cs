/*
 * Starts a WinForms application from configured types: callers set the optional factory and helper
 * types, then Run creates the main form, wires the global information and license managers, shows
 * a splash, runs three initializer phases, blocks in the message loop and finally runs three
 * terminater phases. Each optional step is used only when its stored Type passes
 * CgTypeUtil.HasType against the matching interface. Run returns false as soon as the
 * duplicate-process check, the license check or any phase reports failure, and true only when
 * every used step succeeds.
 */
using System;

using ZENRIVAN.General.ComFramework.Utils;
using ZENRIVAN.General.ComFramework.OperatingSystems;
using ZENRIVAN.General.ComFramework.SubClasses.Systems;
using ZENRIVAN.General.WinFramework.Applications.Informations;
using ZENRIVAN.General.WinFramework.Applications.Licenses;
using ZENRIVAN.General.WinFramework.Threads.Splashes;

using Reflection = System.Reflection;
using Threading = System.Threading;

namespace ZENRIVAN.General.WinFramework.Applications.Controllers
{
	using Forms = System.Windows.Forms;

	/// <summary>
	/// アプリケーション管理の基底クラスです。
	/// </summary>
	public abstract class AgControlManager : IgControlManager
	{
		/// <summary>
		/// Defaults to false, so unless it is set, Run first checks for an earlier process.
		/// </summary>
		private bool _isAllowMultiplexProcess;
		private Type _informationProviderFactoryType;
		private Type _licenseProviderFactoryType;
		private Type _splashShowerType;
		private Type _initializerType;
		private Type _registerType;
		private Type _terminaterType;

		/// <summary>
		/// コンストラクタです。
		/// </summary>
		protected AgControlManager()
		{
			InitializeInstance();
		}

		/// <summary>
		/// デストラクタです。
		/// </summary>
		~AgControlManager()
		{
		}

		/// <summary>
		/// 多重起動を許可しているかどうかを指定します。
		/// </summary>
		public bool IsAllowMultiplexProcess
		{
			// The getter is protected while the setter is public, so outside code can configure
			// this flag but not read it.
			protected get
			{
				return _isAllowMultiplexProcess;
			}
			set
			{
				var isAllowMultiplexProcess = value;

				if (isAllowMultiplexProcess != _isAllowMultiplexProcess)
				{
					_isAllowMultiplexProcess = isAllowMultiplexProcess;
				}
			}
		}

		/// <summary>
		/// 情報提供者のファクトリのタイプを設定します。
		/// </summary>
		public Type InformationProviderFactoryType
		{
			set
			{
				var informationProviderFactoryType = value;

				_informationProviderFactoryType = informationProviderFactoryType;
			}
		}

		/// <summary>
		/// ライセンス提供者のファクトリのタイプを設定します。
		/// </summary>
		public Type LicenseProviderFactoryType
		{
			set
			{
				var licenseProviderFactoryType = value;

				_licenseProviderFactoryType = licenseProviderFactoryType;
			}
		}

		/// <summary>
		/// スプラッシュ表示者のタイプを設定します。
		/// </summary>
		public Type SplashShowerType
		{
			set
			{
				var splashShowerType = value;

				_splashShowerType = splashShowerType;
			}
		}

		/// <summary>
		/// 初期化者のタイプを設定します。
		/// </summary>
		public Type InitializerType
		{
			set
			{
				var initializerType = value;

				_initializerType = initializerType;
			}
		}

		/// <summary>
		/// 登録者のタイプを設定します。
		/// </summary>
		public Type RegisterType
		{
			set
			{
				var registerType = value;

				_registerType = registerType;
			}
		}

		/// <summary>
		/// 終了者のタイプを設定します。
		/// </summary>
		public Type TerminaterType
		{
			set
			{
				var terminaterType = value;

				_terminaterType = terminaterType;
			}
		}

		/// <summary>
		/// 情報の管理を利用しているかどうかを取得します。
		/// </summary>
		protected bool IsUsedInformationManager
		{
			get
			{
				return CgTypeUtil.HasType<IgInformationProviderFactory>(_informationProviderFactoryType);
			}
		}

		/// <summary>
		/// ライセンスの管理を利用しているかどうかを取得します。
		/// </summary>
		protected bool IsUsedLicenseManager
		{
			get
			{
				return CgTypeUtil.HasType<IgLicenseProviderFactory>(_licenseProviderFactoryType);
			}
		}

		/// <summary>
		/// スプラッシュ表示を利用しているかどうかを取得します。
		/// </summary>
		protected bool IsUsedSplash
		{
			get
			{
				return CgTypeUtil.HasType<IgSplashShower>(_splashShowerType);
			}
		}

		/// <summary>
		/// 初期化を利用しているかどうかを取得します。
		/// </summary>
		protected bool IsUsedInitializer
		{
			get
			{
				return CgTypeUtil.HasType<IgInitializer>(_initializerType);
			}
		}

		/// <summary>
		/// 登録を利用しているかどうかを取得します。
		/// </summary>
		protected bool IsUsedRegister
		{
			get
			{
				return CgTypeUtil.HasType<IgRegister>(_registerType);
			}
		}

		/// <summary>
		/// 終了を利用しているかどうかを取得します。
		/// </summary>
		protected bool IsUsedTerminater
		{
			get
			{
				return CgTypeUtil.HasType<IgTerminater>(_terminaterType);
			}
		}

		/// <summary>
		/// スプラッシュ表示者を取得します。
		/// </summary>
		protected IgSplashShower SplashShower
		{
			get
			{
				// Each read of this property, and of the three below, calls CgInstanceUtil.Create
				// again on the stored type rather than caching an instance.
				return (IgSplashShower )CgInstanceUtil.Create(_splashShowerType);
			}
		}

		/// <summary>
		/// 初期化者を取得します。
		/// </summary>
		protected IgInitializer Initializer
		{
			get
			{
				return (IgInitializer )CgInstanceUtil.Create(_initializerType);
			}
		}

		/// <summary>
		/// 登録者を取得します。
		/// </summary>
		protected IgRegister Register
		{
			get
			{
				return (IgRegister )CgInstanceUtil.Create(_registerType);
			}
		}

		/// <summary>
		/// 終了者を取得します。
		/// </summary>
		protected IgTerminater Terminater
		{
			get
			{
				return (IgTerminater )CgInstanceUtil.Create(_terminaterType);
			}
		}

		/// <summary>
		/// アプリケーションを実行する。
		/// </summary>
		/// <param name="mainFormType">メインフォームのタイプ。</param>
		/// <returns>処理結果。</returns>
		public virtual bool Run(Type mainFormType)
		{
			// When multiple processes are disallowed and CgProcessUtil.ShowPrevProcess reports
			// true, Run returns false before any form or manager is touched.
			if (!IsAllowMultiplexProcess && CgProcessUtil.ShowPrevProcess())
			{
				return false;
			}

			// The main form is created before the license check, so a failed check still leaves it
			// constructed but never passed to Application.Run.
			var mainForm = (Forms.Form )CgInstanceUtil.Create(mainFormType);
			IgInformationManager infomationManager = null;

			if (IsUsedInformationManager)
			{
				// The global information manager gets its factory type before Provider is read,
				// and that provider then receives the main form.
				infomationManager = CgInformationManager.Global;
				infomationManager.FactoryType = _informationProviderFactoryType;
				infomationManager.Provider.MainForm = mainForm;
			}

			IgLicenseManager licenseManager = null;

			if (IsUsedLicenseManager)
			{
				licenseManager = CgLicenseManager.Global;
				licenseManager.FactoryType = _licenseProviderFactoryType;

				// A failed license check ends Run with false before the splash or initializer run.
				if (!licenseManager.Provider.Check())
				{
					return false;
				}
			}

			IgSplashThreadController controller = null;

			if (IsUsedSplash)
			{
				// Without a splash type, controller stays null and is passed as null to every
				// initializer phase.
				controller = SplashShower.Show(mainForm);
			}

			IgRegister register = null;

			if (IsUsedRegister)
			{
				// The register is created once and the same object is shared by all three
				// initializer phases; without a register type they receive null.
				register = Register;
			}

			if (IsUsedInitializer)
			{
				// Phases run strictly Begin, Core, End, and the first false stops startup before
				// Application.Run. Each phase is called on the object returned by a separate
				// Initializer read.
				if (!Initializer.InitializeBegin(mainForm, controller, register))
				{
					return false;
				}

				if (!Initializer.InitializeCore(mainForm, controller, register))
				{
					return false;
				}

				if (!Initializer.InitializeEnd(mainForm, controller, register))
				{
					return false;
				}
			}

			// Blocks in the message loop until the main form closes; termination runs only
			// afterwards.
			Forms.Application.Run(mainForm);

			if (IsUsedTerminater)
			{
				// A termination failure also makes Run return false, even though the application
				// has already run.
				if (!Terminater.TerminateBegin())
				{
					return false;
				}

				if (!Terminater.TerminateCore())
				{
					return false;
				}

				if (!Terminater.TerminateEnd())
				{
					return false;
				}
			}

			return true;
		}

		private void InitializeInstance()
		{
			_isAllowMultiplexProcess = false;
			_informationProviderFactoryType = null;
			_licenseProviderFactoryType = null;
			_splashShowerType = null;
			_initializerType = null;
			_registerType = null;
			_terminaterType = null;
		}
	}
}
