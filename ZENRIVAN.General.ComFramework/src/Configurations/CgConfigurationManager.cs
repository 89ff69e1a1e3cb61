/*
 * Provides one process-wide configuration manager through the Global property, which creates it on
 * first read using double-checked locking over a private lock object. All collection behaviour
 * comes from AgConfigurationManager, and this sealed class adds only the shared instance. The
 * public constructor still allows separate instances that share no state with Global.
 */
namespace ZENRIVAN.General.ComFramework.Configurations
{
    /// <summary>
    ///   환경 설정 관리자.
    /// </summary>
    public sealed class CgConfigurationManager : AgConfigurationManager
    {
        //==================================================
        // Static Veriables...
        //==================================================

        /// <summary>
        ///   동기화 개체.
        /// </summary>
        static private object __syncRoot = new object();

        /// <summary>
        ///   전역 인스턴스.
        /// </summary>
        static private volatile IgConfigurationManager __manager = null;

        //==================================================
        // Static Properties...
        //==================================================

        /// <summary>
        ///   전역 인스턴스 계산자.
        /// </summary>
        static public IgConfigurationManager Global
        {
            get
            {
                // The unlocked check lets every read after creation skip the lock, and the
                // volatile field makes each thread read the latest stored reference.
                if (__manager == null)
                {
                    lock (__syncRoot)
                    {
                        // Checked again under the lock because two threads can both pass the first
                        // test; the second one to enter then finds the instance already set and
                        // creates none.
                        if (__manager == null)
                        {
                            __manager = new CgConfigurationManager();
                        }
                    }
                }
                return __manager;
            }
        }

        //==================================================
        // Constructor / Destructor...
        //==================================================

        /// <summary>
        ///   기본 생성자.
        /// </summary>
        public CgConfigurationManager()
        {
            // The base constructor has already created the dictionary before this runs.
            this.InitializeInstance();
        }

        /// <summary>
        ///   소멸자.
        /// </summary>
        ~CgConfigurationManager()
        {

        }

        //==================================================
        // Methods...
        //==================================================

        #region Instance Control Methods...

        /// <summary>
        ///   인스턴스 초기화.
        /// </summary>
        private void InitializeInstance()
        {

        }

        #endregion
    }
}
