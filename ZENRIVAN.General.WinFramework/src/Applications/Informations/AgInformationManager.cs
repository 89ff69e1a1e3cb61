using System;
using ZENRIVAN.General.ComFramework.SubClasses.Systems;
using ZENRIVAN.General.WinFramework.Applications.UndoRedos;


namespace ZENRIVAN.General.WinFramework.Applications.Informations
{
    /// <summary>
    /// 정보 관리자의 추상 기능을 정의한다.
    /// </summary>
    public abstract class
        AgInformationManager : IgInformationManager
    {
        #region 멤버 변수를 선언한다.

        private object _syncRoot;        
        private Type _factoryType;
        /// <summary>
        /// Volatile so the double-checked read in Provider sees a fully published provider.
        /// </summary>
        private volatile IgInformationProvider _provider;

        #endregion


        #region 생성자와 소멸자를 정의한다.

        /// <summary>
        /// 클래스의 새 인스턴스를 초기화한다.
        /// </summary>
        protected AgInformationManager()
        {
            this.InitializeInstance();
        }

        /// <summary>
        /// AgInformationManager 클래스의 인스턴스를 해제할 때
        /// 자원 회수를 수행하는 작업을 정의한다.
        /// </summary>
        ~AgInformationManager()
        {
        }

        #endregion


        #region 프로퍼티

        /// <summary>
        /// 정보 공급자를 위한 팩토리 형식을 설정한다.
        /// </summary>
        /// <value>
        /// 정보 공급자를 위한 팩토리에 대한 Type를 설정한다.
        /// </value>
        public Type FactoryType
        {
            // Only takes effect before the first Provider read; after that the cached provider is
            // returned regardless of the type.
            set
            {
                Type type = value;
                _factoryType = type;
            }
        }

        /// <summary>
        /// 정보 공급자를 얻는다.
        /// </summary>
        /// <value>
        /// 정보 공급자에 대한 IgInformationProvider를 얻는다.
        /// </value>
        public IgInformationProvider Provider
        {
            get
            {
                if (_provider == null)
                {
                    // Creation happens once under the lock, so concurrent first reads share one
                    // provider.
                    lock (_syncRoot)
                    {
                        if (_provider == null)
                        {
                            /* 지정된 형식 즉, "팩토리 형식"에 대한
                             * 정보 공급자 팩토리 참조를 가져오고 
                             * 참조된 팩토리의 정보 공급자를 가져온다.
                             * 이때 형식이 위치한 어셈블리는 동적 로딩 된다. */

                            IgInformationProviderFactory factory =
                                AgInformationProviderFactory.GetFactory
                                (_factoryType);
                            _provider = factory.Provider;
                        }
                    }
                }

                return _provider;
            }
        }

        #endregion


        #region 메서드

        /// <summary>
        /// 인스턴스를 초기화 한다.
        /// </summary>
        private void InitializeInstance()
        {
            _syncRoot = new object();
            _factoryType = null;
            _provider = null;
        }

        #endregion
    }
}
