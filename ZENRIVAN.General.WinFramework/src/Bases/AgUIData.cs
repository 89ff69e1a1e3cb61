/*
 * Base for disposable UI data objects whose finalizer runs Dispose(false), sending unreleased
 * instances through AgDisposable's non-disposing cleanup path.
 */
using ZENRIVAN.General.ComFramework.SubClasses.Systems;

namespace ZENRIVAN.General.WinFramework.Bases
{
    public abstract class AgUIData : AgDisposable, IgUIData
    {
        #region 생성자, 소멸자
        protected AgUIData()
        {
        }
        ~AgUIData()
        {
            this.Dispose(false);
        }
        #endregion
    }
}
