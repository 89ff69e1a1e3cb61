/*
 * Concrete, instantiable form of AgDeviceInfo; the display and printer info classes create it to
 * hold their device contexts. It adds no state, and its initialization and termination steps are
 * empty.
 */
using System.Windows.Forms;
using ZENRIVAN.General.ComFramework.SubClasses.Systems;
using ZENRIVAN.General.ComFramework.Utils;

namespace ZENRIVAN.General.WinFramework.Devices
{
    public class CgDeviceInfo : AgDeviceInfo
    {
        #region Constructors/Destructors

        //--------//
        // SYSTEM //
        //--------//        
        public CgDeviceInfo()
        {
            InitializeInstance();
        }
        ~CgDeviceInfo()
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
            // Nothing of its own to release; forwarding to the base is what deletes the device
            // context.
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
        }

        //---------//
        // DESTROY //
        //---------//
        private void TerminateInstance()
        {
        }
        #endregion
    }
}
