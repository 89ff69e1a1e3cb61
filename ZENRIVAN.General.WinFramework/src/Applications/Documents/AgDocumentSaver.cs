using System.Windows.Forms;
using ZENRIVAN.General.ComFramework.Files;


namespace ZENRIVAN.General.WinFramework.Applications.Documents
{
    /// <summary>
    /// 문서 저장자의 추상 기능을 정의한다.
    /// </summary>
    public abstract class
        AgDocumentSaver : AgDocumentOperator,
        IgDocumentSaver
    {
        #region 생성자와 소멸자를 정의한다.

        /// <summary>
        /// 클래스의 새 인스턴스를 초기화한다.
        /// </summary>
        protected AgDocumentSaver()
        {
            this.InitializeInstance();
        }

        /// <summary>
        /// AgDocumentSaver 클래스의 인스턴스를 해제할 때
        /// 자원 회수를 수행하는 작업을 정의한다.
        /// </summary>
        ~AgDocumentSaver()
        {
            /* 관리되지 않는 자원이 있을 경우 사용하며
               수정 하지 않는다. 정리 코드는 다음 Dispose(bool)에
               작성하도록 한다. */
            this.Dispose(false);
        }

        #endregion


        #region 폐기 및 소멸자를 정의한다.

        /// <summary>
        /// 자원을 정리한다.
        /// </summary>
        /// <param name="disposing">
        /// 관리되는 자원을 정리하는 작업을 포함할 경우 true로 지정한다.
        /// 관리되지 않는 자원을 정리하는 작업만 포함할 경우 false로 지정한다.
        /// </param>
        protected override void DisposeCore(bool disposing)
        {
            if (disposing == true)
            {
                // 관리되는 상태 인스턴스를 해제한다.
                this.TerminateInstance();
            }

            // 관리되지 않는 상태 인스턴스를 해제하고
            // caller의 Dispose()가 실행되도록 한다.

            base.DisposeCore(disposing);
        }

        #endregion


        #region 메서드

        /// <summary>
        /// 지정한 문서를 요청 문서에 따라 저장한다.
        /// </summary>
        /// <param name="document">
        /// 문서를 제공할 IgDocument를 제공한다.
        /// </param>
        /// <param name="documentRequest">
        /// 작업 요청을 제공할 IgDocumentRequest를 제공한다.
        /// </param>
        public EgDocumentResult Save(
            IgDocument document,
            IgDocumentRequest documentRequest)
        {
            // Document and request are stored on the operator first because every later step reads
            // them through properties.
            this.Document = document;
            this.DocumentRequest = documentRequest;

            /* 저장 시작 전에 경로가 정상적인 경우가 아니면
             * 취소한다. */
            if (this.IsSucceeded == true)
            {
                this.SaveBegin();
            }

            if (this.IsSucceeded == true)
            {
                this.StartOperation();
            }

            /* 마무리 작업, 문서 경로, 편집 여부를 갱신한다. */
            if (this.IsSucceeded == true)
            {
                this.SaveEnd();
            }

            /* 최종 저장 결과를 반환한다. */
            this.SaveFinal();
            return this.DocumentResult;
        }

        /// <summary>
        /// 저장 전 경로를 획득하는 등의
        /// 저장 준비 작업을 수행한다.
        /// </summary>
        protected virtual void SaveBegin()
        {
            /* 덮어쓰기 일 경우에는 대화 상자 없이 즉시
             * 경로를 획득한다. */
            if (this.DocumentRequest.IsOverwrite == true)
            {
                // An overwrite reuses the document's current path with no dialog and no path
                // validation.
                this.Path = this.Document.Path;
                return;
            }

            /* 덮어쓰기가 아니므로 파일 저장 대화 상자를 이용해
             * 경로를 획득한다. 이 과정에서 경로 유효성 또한 검사한다. 
             * 유효하지 않은 경로라고 판단될 경우 함수를 종료하고 최종적으로
             * 파일 저장이 되지 않도록 DocumentResult를 Cancel로 설정한다. */
            string path = this.ShowSaveFileDialog();
            // A cancelled dialog or an invalid path ends the save as Canceled.
            if (CgFileUtil.IsValidPath(path) == false)
            {
                this.DocumentResult = EgDocumentResult.Canceled;
                return;
            }

            /* 경로 유효성 검사 핸들러가 제공되었을 경우 검사하여
             * false를 반환하면 저장을 취소한다. */
            if (this.DocumentRequest.HasPathValidationHandler == true &&
                this.DocumentRequest.PathValidationHandler(path) == false)
            {
                this.DocumentResult = EgDocumentResult.Canceled;
                return;
            }

            /* 문서에 설정될 수 있도록 경로를 지정한다. */
            this.Path = path;
        }

        /// <summary>
        /// 저장 후
        /// 문서 경로 등의 마무리 작업을 수행한다.
        /// </summary>
        protected virtual void SaveEnd()
        {
            /* 경로를 키 값으로 설정하고 문서 경로를 저장한 경로로 설정한다.
             * 편집 정보도 변경되었을 수 있기 때문에 저장 이후의 처리를 통해
             * 갱신한다. */
            this.Document.Key = this.Path;
            this.Document.Path = this.Path;
            this.Document.IsModified = false;
        }

        /// <summary>
        /// 저장 결과와 관계없이 마지막에 호출되어
        /// 문서 저장 과정을 마치는 등의 마무리 작업을 수행한다.
        /// </summary>
        protected virtual void SaveFinal()
        {
        }

        /// <summary>
        /// 인스턴스를 초기화 한다.
        /// </summary>
        private void InitializeInstance()
        {
        }

        /// <summary>
        /// 인스턴스를 해제 한다.
        /// </summary>
        private void TerminateInstance()
        {
        }

        #endregion
    }
}
