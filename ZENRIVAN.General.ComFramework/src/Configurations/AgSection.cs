using System;
using ZENRIVAN.General.ComFramework.Bases;
using ZENRIVAN.General.ComFramework.Exceptions;

namespace ZENRIVAN.General.ComFramework.Configurations
{
    /// <summary>
    ///   환경 설정 섹션 기본 클래스.
    /// </summary>
    public abstract class AgSection : IgSection
    {
        //==================================================
        // Constructor / Destructor...
        //==================================================

        /// <summary>
        ///   기본 생성자.
        /// </summary>
        protected AgSection()
        {
            // Load and Save are no-ops by default, so a derived section only overrides the
            // direction it needs.
            this.InitializeInstance();
        }

        /// <summary>
        ///   복제 생성자.
        /// </summary>
        /// <param name="source">원본.</param>
        /// <exception cref="CgArgumentErrorException">가변자가 유효하지 않을 때 예외 처리.</exception>
        protected AgSection(AgSection source)
        {
            // Adds no copied state here. Any copying is left to the derived copy constructor.
            this.CloneInstance(source);
        }

        /// <summary>
        ///   소멸자.
        /// </summary>
        ~AgSection()
        {
        }

        //==================================================
        // Methods...
        //==================================================

        #region Implements IgSection...

        #region Methods...

        /// <summary>
        ///   환경 파일 부하.
        /// </summary>
        /// <param name="ownerConfiguration">환경 설정 작업자.</param>
        public virtual void Load(IgConfiguration ownerConfiguration)
        {

        }

        /// <summary>
        ///   환경 파일 저장.
        /// </summary>
        /// <param name="ownerConfiguration">환경 설정 작업자.</param>
        public virtual void Save(IgConfiguration ownerConfiguration)
        {

        }
        #endregion

        #endregion

        #region Implements ICloneable...

        /// <summary>
        /// Each derived section supplies its own copy.
        /// </summary>
        public abstract object Clone();

        #endregion

        #region Virtual Instance Control Methods...

        /// <summary>
        ///   인스턴스 초기화시 수행.
        /// </summary>
        private void InitializeInstance()
        {
            
        }

        /// <summary>
        ///   복제 과정 수행.
        /// </summary>
        /// <param name="source">원본.</param>
        private void CloneInstance(AgSection source)
        {

        }

        #endregion
    }
}
