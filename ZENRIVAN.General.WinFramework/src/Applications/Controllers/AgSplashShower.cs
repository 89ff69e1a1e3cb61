/*
 * Opens a splash screen for a main form. A subclass supplies the splash thread through
 * CreateSplashTread, and Show clears its Message and Version. It then passes the thread with the
 * form to CgToolFormsUtil.ShowSplash and returns the controller from that call for the caller to
 * drive.
 */
using System;
using System.Windows.Forms;

using ZENRIVAN.General.WinFramework.Threads.Splashes;
using ZENRIVAN.General.WinFramework.Tools.ToolForms;

namespace ZENRIVAN.General.WinFramework.Applications.Controllers
{
	public abstract class AgSplashShower : IgSplashShower
	{
        #region 생성자, 소멸자
		protected AgSplashShower()
        {
            this.InitializeInstance();
        }
		~AgSplashShower()
        {
        }
        #endregion

		#region Methods - virtual
        protected abstract IgSplashThread CreateSplashTread();
		#endregion

		#region Method - public
        public IgSplashThreadController Show(Form mainForm)
        {
			IgSplashThread splashThread = this.CreateSplashTread();
            splashThread.Message = "";
            splashThread.Version = "";

            IgSplashThreadController splashThreadController = CgToolFormsUtil.ShowSplash(splashThread, mainForm);

            return splashThreadController;
        }
		#endregion

        #region 초기화
		private void InitializeInstance()
		{
		}
		#endregion
	}
}
