/*
 * Concrete, instantiable form of AgMouseToolSelector that adds no state or behavior; its
 * constructor only runs an empty initialization step, so all behavior comes from the base.
 */
namespace ZENRIVAN.General.WinFramework.Tools.MouseTools
{
    public class CgMouseToolSelector : AgMouseToolSelector
    {
        #region Constructors/Destructors

        //--------//
        // SYSTEM //
        //--------//
        public CgMouseToolSelector()
        {
            InitializeInstance();
        }
        ~CgMouseToolSelector()
        {
        }

        #endregion

        #region Methods

        //--------//
        // CREATE //
        //--------//
        private void InitializeInstance()
        {
        }

        #endregion
    }
}
