/*
 * Navigator panel for MDI tabs that adds exactly two navigators, a left one and a right one, to
 * the base's Navigators collection during construction. It holds no state of its own, its
 * termination step is empty, and disposal forwards to the base.
 */
using System.Drawing;
using System.Windows.Forms;
using ZENRIVAN.General.ComFramework.SubClasses.Systems;
using ZENRIVAN.General.ComFramework.Utils;

namespace ZENRIVAN.General.WinFramework.Tools.TabTools.MdiTabTools
{
    public class CgMdiNavigatorPanel : AgNavigatorPanel
    {
        #region Constructors/Destructors

        //--------//
        // SYSTEM //
        //--------//
        public CgMdiNavigatorPanel()
        {
            InitializeInstance();
        }
        ~CgMdiNavigatorPanel()
        {
            Dispose(false);
        }

        #endregion

        #region Methods

        //--------//
        // STATIC //
        //--------//
        protected override void DisposeCore(bool disposing)
        {
            if (disposing == true)
            {
                TerminateInstance();
            }

            base.DisposeCore(disposing);
        }

        //--------//
        // CREATE //
        //--------//
        private void InitializeInstance()
        {
            // Navigators are registered in the constructor, so the panel has both of them before
            // any caller can use it.
            RegistNavigator();
        }

        //---------//
        // DESTROY //
        //---------//
        private void TerminateInstance()
        {
        }

        //----------//
        // TRACKING //
        //----------//
        private void RegistNavigator()
        {
            // Left is added before right, so it comes first in Navigators; each navigator receives
            // its fixed position when it is created.
            Navigators.Add(new CgMdiLeftNavigator(new PointF(12, 9)));
            Navigators.Add(new CgMdiRightNavigator(new PointF(28, 9)));
        }

        #endregion
    }
}
