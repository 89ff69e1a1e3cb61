using System;


namespace ZENRIVAN.General.WinFramework.Applications.Documents
{
    /// <summary>
    /// 문서 빌더의 추상 기능을 정의한다.
    /// </summary>
    public abstract class
        AgDocumentBuilder : IgDocumentBuilder
    {
        #region 멤버 변수를 선언한다.

        private Type _documentType;

        #endregion


        #region 생성자와 소멸자를 정의한다.

        /// <summary>
        /// 클래스의 새 인스턴스를 초기화한다.
        /// </summary>
        /// <param name="documentType">문서 형식을 제공할 Type을 제공한다.</param>
        protected AgDocumentBuilder(Type documentType)
        {
            this.InitializeInstance(documentType);
        }

        /// <summary>
        /// AgDocumentBuilder 클래스의 인스턴스를 해제할 때
        /// 자원 회수를 수행하는 작업을 정의한다.
        /// </summary>
        ~AgDocumentBuilder()
        {
        }

        #endregion


        #region 프로퍼티

        /// <summary>
        /// 문서 형식을 얻는다.
        /// </summary>
        public Type DocumentType
        {
            get
            {
                return _documentType;
            }
            private set
            {
                Type type = value;
                _documentType = type;
            }
        }

        /// <summary>
        /// Capabilities default to off and their operators to null; a subclass enabling one should
        /// also return the matching object.
        /// </summary>
        public virtual bool CanCreate
        {
            get
            {
                return false;
            }
        }

        public virtual bool CanLoad
        {
            get
            {
                return false;
            }
        }

        public virtual bool CanSave
        {
            get
            {
                return false;
            }
        }

        public virtual IgDocumentCreator Creator
        {
            get
            {
                return null;
            }
        }

        public virtual IgDocumentLoader Loader
        {
            get
            {
                return null;
            }
        }

        public virtual IgDocumentSaver Saver
        {
            get
            {
                return null;
            }
        }

        #endregion


        #region 메서드

        /// <summary>
        /// 지정한 형식을 핸들링 할 수 있는지 여부에 따라 true 또는 false
        /// 를 반환한다.
        /// </summary>
        /// <param name="documentType">문서 형식을 제공할 Type을 제공한다.</param>
        public bool CanHandle(Type documentType)
        {
            // Matches only the exact type, not subclasses; a null argument throws here.
            if (documentType.Equals(this.DocumentType) == true)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 지정된 문서 형식을 이용하여
        /// 인스턴스를 초기화 한다.
        /// </summary>
        /// <param name="documentType">
        /// 문서 형식을 제공할 Type을 제공한다.
        /// </param>
        private void InitializeInstance(Type documentType)
        {
            this.DocumentType = documentType;
        }

        #endregion
    }
}
