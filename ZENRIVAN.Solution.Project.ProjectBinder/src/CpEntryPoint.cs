using System;
using System.Windows.Forms;

using ZENRIVAN.General.WinFramework.Applications.Controllers;
using ZENRIVAN.General.WinFramework.Applications.Documents;
using ZENRIVAN.General.WinFramework.Applications.Forms;
using ZENRIVAN.General.WinFramework.Applications.Prints;
using ZENRIVAN.Solution.Common.Framework.Applications.Controllers;
using ZENRIVAN.Solution.Common.Framework.Applications.Informations;
using ZENRIVAN.Solution.Common.Framework.Applications.Licenses;
using ZENRIVAN.Solution.Common.Framework.Utils;
using ZENRIVAN.Solution.Project.ProjectBinder.Applications.Controllers;

namespace ZENRIVAN.Solution.Project.ProjectBinder
{
	public static class CpEntryPoint
	{
		/// <summary>엔트리 포인트를 설정한다.</summary>
		[STAThread]
		public static void Main()
		{
			try
			{
				CcUnhandledUtil.SetUnhandledHandler();
				
                Application.EnableVisualStyles();
                
				SetControllerType();
                
                CgControlManager.Global.Run(typeof(UIs.CpMainForm));
			}
			catch (Exception)
			{
#if DEBUG
				throw;
#endif
			}
		}
		
		/// <summary>컨트롤러의 타입을 설정한다.</summary>
		private static void SetControllerType()
		{
			IgControlManager manager = CgControlManager.Global;

			manager.IsAllowMultiplexProcess					= false;
			manager.InformationProviderFactoryType			= typeof(CcInformationProviderFactory);
			manager.LicenseProviderFactoryType				= typeof(CcLicenseProviderFactory);
			manager.SplashShowerType						= typeof(CcSplashShower);
			manager.InitializerType							= typeof(CcInitializer);
			manager.RegisterType							= typeof(CpRegister);
			manager.TerminaterType							= typeof(CcTerminater);
		}
	}
}
