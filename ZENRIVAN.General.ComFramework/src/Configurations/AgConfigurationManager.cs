using System.Collections.Generic;

namespace ZENRIVAN.General.ComFramework.Configurations
{
    /// <summary>
    ///   환경 설정 관리자 기본 클래스.
    /// </summary>
    public abstract class AgConfigurationManager : IgConfigurationManager
    {
        //==================================================
        // Private Variables...
        //==================================================

        /// <summary>
        ///   환경 설정 컬렉션.
        /// </summary>
        private Dictionary<string, IgConfiguration> _configurations;

        //==================================================
        // Constructor / Destructor...
        //==================================================

        /// <summary>
        ///   기본 생성자.
        /// </summary>
        protected AgConfigurationManager()
        {
            this.InitializeInstance();
        }

        /// <summary>
        ///   소멸자.
        /// </summary>
        ~AgConfigurationManager()
        {

        }

        //==================================================
        // Methods...
        //==================================================

        #region Implements IgConfigurationManager...

        #region Indexer...

        /// <summary>
        ///   환경 설정 참조 인덱서.
        /// </summary>
        /// <param name="key">컬렉션 키.</param>
        /// <returns>환경 설정 참조.</returns>
        public IgConfiguration this[string key]
        {
            get
            {
                IgConfiguration result = null;
                // An unknown key yields null rather than throwing.
                _configurations.TryGetValue(key, out result);
                return result;
            }
        }

        #endregion

        #region Methods...
        /// <summary>
        ///   컬렉션 환경 설정 추가.
        /// </summary>
        /// <param name="key">환경 설정 컬렉션 키.</param>
        /// <param name="configuration">환경 설정 인스턴스.</param>
        public void Add(string key, IgConfiguration configuration)
        {
            if(!_configurations.ContainsKey(key))
            {
                // A duplicate key is ignored. The passed configuration is then not stored and is
                // not disposed by the manager.
                _configurations.Add(key, configuration);
            }
        }

        /// <summary>
        ///   컬렉션 환경 설정 제거.
        /// </summary>
        /// <param name="key">환경 설정 컬렉션 키.</param>
        /// <remarks>
        ///   컬렉션에서 환경 설정을 제거하는 동시에 환경 설정 참조 역시 dispose() 메소드가 호출된다.
        /// </remarks>
        public void Remove(string key)
        {
            if (_configurations.ContainsKey(key))
            {
                IgConfiguration configuration = _configurations[key];
                // The entry leaves the collection before it is disposed, so the collection never
                // holds a disposed configuration.
                _configurations.Remove(key);
                configuration.Dispose();
            }
        }

        /// <summary>
        ///   컬렉션 환경 설정 전체 제거.
        /// </summary>
        /// <remarks>
        ///   컬렉션에서 모든 환경 설정을 제거하는 동시에 환경 설정 참조 역시 dispose() 메소드가 호출된다.
        /// </remarks>
        public void RemoveAll()
        {
            // Every configuration is disposed before the collection is emptied. The manager owns
            // what it holds.
            foreach (IgConfiguration configuration in _configurations.Values)
            {
                configuration.Dispose();
            }
            _configurations.Clear();
        }

        /// <summary>
        ///   컬렉션 환경 설정 개별 부하.
        /// </summary>
        /// <param name="key">환경 설정 컬렉션 키.</param>
        public bool Load(string key)
        {
            if(_configurations.ContainsKey(key))
            {
                IgConfiguration configuration = _configurations[key];
                // An unknown key returns true, the same as a successful load.
                return configuration.Load();
            }
            return true;
        }

        /// <summary>
        ///   컬렉션 환경 설정 전체 부하.
        /// </summary>
        public void LoadAll()
        {
            // Individual results are ignored, and an exception from one configuration stops the
            // remaining loads.
            foreach (IgConfiguration configuration in _configurations.Values)
            {
                configuration.Load();
            }
        }

        /// <summary>
        ///   컬렉션 환경 설정 개별 저장.
        /// </summary>
        /// <param name="key">환경 설정 컬렉션 키.</param>
        public bool Save(string key)
        {
            if (_configurations.ContainsKey(key))
            {
                IgConfiguration configuration = _configurations[key];
                return configuration.Save();
            }
            // An unknown key returns true, the same as a successful save.
            return true;
        }

        /// <summary>
        ///   컬렉션 환경 설정 전체 저장.
        /// </summary>
        public void SaveAll()
        {
            foreach (IgConfiguration configuration in _configurations.Values)
            {
                // Individual results are ignored, and an exception from one configuration stops
                // the remaining saves.
                configuration.Save();
            }
        }

        #endregion

        #endregion

        #region Instance Control Methods...

        /// <summary>
        ///   인스턴스 초기화.
        /// </summary>
        private void InitializeInstance()
        {
            _configurations = new Dictionary<string, IgConfiguration>();
        }

        #endregion
    }
}
