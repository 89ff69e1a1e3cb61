using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using ZENRIVAN.General.ComFramework.Exceptions;

namespace ZENRIVAN.General.ComFramework.Resources
{
    /// <summary>
    ///   리소스 관리자 기본 클래스.
    /// </summary>
    public abstract class AgResourceManager : IgResourceManager
    {
        //==================================================
        // Private Variables...
        //==================================================

        /// <summary>
        ///   리소스 컬렉션.
        /// </summary>
        private Dictionary<string, IgResource> _resources;

        /// <summary>
        ///   문화권 정보.
        /// </summary>
        private CultureInfo _cultureInfo;

        //==================================================
        // Constructor / Destructor...
        //==================================================

        /// <summary>
        ///   기본 생성자.
        /// </summary>
        protected AgResourceManager()
        {
            this.InitializeInstance();
        }

        /// <summary>
        ///   소멸자.
        /// </summary>
        ~AgResourceManager()
        {
        }

        //==================================================
        // Methods...
        //==================================================

        #region Indexer...

        /// <summary>
        ///   리소스 인덱서.
        /// </summary>
        /// <param name="key">리소스 키 값.</param>
        /// <returns>리소스.</returns>
        public IgResource this[string key]
        {
            get
            {
                IgResource result = null;
                // An unknown key yields null rather than throwing.
                _resources.TryGetValue(key, out result);
                return result;
            }
        }

        #endregion

        #region Methods...

        /// <summary>
        ///   문화권 정보 쓰기용.
        /// </summary>
        public CultureInfo CultureInfo
        {
            set
            {
                CultureInfo cultureInfo = value;
                // Setting the culture that is already current does nothing. A different culture is
                // pushed to every registered resource, so all of them stay in step.
                if(!_cultureInfo.Equals(cultureInfo))
                {
                    _cultureInfo = cultureInfo;
                    foreach (IgResource resource in _resources.Values)
                    {
                        // 문화권 정보 변경 알리기.
                        resource.CultureInfo = cultureInfo;
                    }
                }
            }
        }

        /// <summary>
        ///   리소스 추가.
        /// </summary>
        /// <param name="key">키.</param>
        /// <param name="resource">리소스 타입.</param>
        public void Add(string key, IgResource resource)
        {
            // A duplicate key is silently ignored, and the first registration stays.
            if (!_resources.ContainsKey(key))
            {
                _resources.Add(key, resource);
            }
        }

        /// <summary>
        ///   리소스 삭제.
        /// </summary>
        /// <param name="key">키.</param>
        public void Remove(string key)
        {
            if (_resources.ContainsKey(key))
            {
                _resources.Remove(key);
            }
        }

        /// <summary>
        ///   리소스 참조 획득.
        /// </summary>
        /// <param name="key">리소스 키 값.</param>
        /// <param name="path">리소스 경로.</param>
        /// <returns>리소스 참조.</returns>
        /// <remarks>
        ///   지정된 키의 리소스가 없으면 새로운 리소스 타입이 리소스 관리자에 자동 등록된다.
        /// </remarks>
        public IgResource GetResource(string key, string path)
        {
            if(!_resources.ContainsKey(key))
            {
                // The path is used only on the first call for a key. Later calls return the
                // existing resource even when they pass a different path.
                IgResource resource = new CgResource(path);
                resource.CultureInfo = _cultureInfo;
                _resources.Add(key, resource);
            }
            return _resources[key];
        }

        #endregion

        #region Instance Control Methods...

        /// <summary>
        ///   인스턴스 초기화.
        /// </summary>
        private void InitializeInstance()
        {
            _resources = new Dictionary<string, IgResource>();
            // The starting culture is the current thread's UI culture at construction time.
            _cultureInfo = Thread.CurrentThread.CurrentUICulture;
        }

        #endregion
    }
}
