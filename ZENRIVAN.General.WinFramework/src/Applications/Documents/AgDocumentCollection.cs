using System;
using ZENRIVAN.General.ComFramework.SubClasses.Systems.Collections.Generics;
using ZENRIVAN.General.ComFramework.Utils;


namespace ZENRIVAN.General.WinFramework.Applications.Documents
{
    /// <summary>
    /// 문서 컬렉션의 추상 기능을 정의한다.
    /// </summary>
    public abstract class
        AgDocumentCollection : AgList<IgDocument>,
        IgDocumentCollection
    {
        #region 생성자와 소멸자를 정의한다.

        /// <summary>
        /// 클래스의 새 인스턴스를 초기화한다.
        /// </summary>
        protected AgDocumentCollection()
        {
            this.InitializeInstance();
        }

        /// <summary>
        /// AgDocumentCollection 클래스의 인스턴스를 해제할 때
        /// 자원 회수를 수행하는 작업을 정의한다.
        /// </summary>
        ~AgDocumentCollection()
        {
        }

        #endregion


        #region 프로퍼티

        /// <summary>
        /// 문서 변경 여부를 설정하거나 얻는다.
        /// </summary>
        public bool IsModified
        {
            get
            {
                /* 컬렉션 내 문서가 하나라도 변경된 정보를 경유했다면,
                 * 문서 컬렉션의 변경 정보는 true이다. */
                foreach (IgDocument document in this.InnerList)
                {
                    // Returns at the first modified document; an empty collection counts as
                    // unmodified.
                    if (document.IsModified == true)
                    {
                        return true;
                    }
                }

                return false;
            }
            set
            {
                /* 컬렉션 내 문서의 변경 정보를 일괄적으로 갱신해야 할
                 * 수요를 만족시킨다. */
                foreach (IgDocument document in this.InnerList)
                {
                    // Sets every document to the same value; with no documents nothing changes.
                    document.IsModified = value;
                }
            }
        }

        /// <summary>
        /// 문서 중 변경 문서의 갯수를 얻는다.
        /// </summary>
        public int ModifiedCount
        {
            get
            {
                int count = 0;

                foreach (IgDocument document in this.InnerList)
                {
                    if (document.IsModified == true)
                    {
                        count++;
                    }
                }

                // Zero for an empty collection or when nothing is modified.
                return count;
            }
        }

        /// <summary>
        /// 변경된 경로를 문자열로 얻는다.
        /// </summary>
        public string ModifiedPath
        {
            get
            {
                string path = "";

                foreach (IgDocument document in this.InnerList)
                {
                    if (document.IsModified == true)
                    {
                        // Paths are joined with CR LF between them; for documents A and C modified
                        // out of A, B, C the result is "A\r\nC". It is empty when none are
                        // modified.
                        string temp = document.Path;
                        // The separator is skipped only while the result is still empty, so a
                        // leading modified document with an empty path would make the next one
                        // start without a separator.
                        bool isNE = CgStringUtil.IsNE(path);
                        path += (isNE == true) ? temp :
                            String.Format("\r\n{0}", temp);
                    }
                }

                return path;
            }
        }

        #endregion


        #region 메서드

        /// <summary>
        /// 인스턴스를 초기화 한다.
        /// </summary>
        private void InitializeInstance()
        {
        }

        #endregion
    }
}
