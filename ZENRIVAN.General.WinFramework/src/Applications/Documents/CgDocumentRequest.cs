using System;

namespace ZENRIVAN.General.WinFramework.Applications.Documents
{
    /// <summary>
    /// Every constructor forwards unchanged to the base and then runs InitializeInstance.
    /// isBackground is always the last argument. The overloads with a type go one way, the ones
    /// with isOverwrite the other.
    /// </summary>
    public class CgDocumentRequest : AgDocumentRequest
    {
        /// <summary>
        /// コンストラクタです。引数で指定した型です。
        /// </summary>
        /// <param name="type"></param>
        /// <param name="isBackground"></param>
        public CgDocumentRequest(Type type, Boolean isBackground)
            : base(type, isBackground)
        {
            /* インスタンスの初期化 */
            InitializeInstance();
        }
        /// <summary>
        /// コンストラクタです。引数で指定した型です。
        /// </summary>
        /// <param name="type"></param>
        /// <param name="handler"></param>
        /// <param name="isBackground"></param>
        public CgDocumentRequest(Type type, ZENRIVAN.General.ComFramework.Files.PathValidationHandler handler, Boolean isBackground)
            : base(type, handler, isBackground)
        {
            /* インスタンスの初期化 */
            InitializeInstance();
        }
        /// <summary>
        /// コンストラクタです。引数で指定した型と初期ディレクトリです。
        /// </summary>
        /// <param name="type"></param>
        /// <param name="directory"></param>
        /// <param name="isBackground"></param>
        public CgDocumentRequest(Type type, String directory, Boolean isBackground)
            : base(type, directory, isBackground)
        {
            /* インスタンスの初期化 */
            InitializeInstance();
        }
        /// <summary>
        /// コンストラクタです。引数で指定した型と初期ディレクトリです。
        /// </summary>
        /// <param name="type"></param>
        /// <param name="directory"></param>
        /// <param name="handler"></param>
        /// <param name="isBackground"></param>
        public CgDocumentRequest(Type type, String directory, ZENRIVAN.General.ComFramework.Files.PathValidationHandler handler, Boolean isBackground)
            : base(type, directory, handler, isBackground)
        {
            /* インスタンスの初期化 */
            InitializeInstance();
        }
        /// <summary>
        /// コンストラクタです。引数で指定した型と初期ディレクトリとファイルパスです。
        /// </summary>
        /// <param name="type"></param>
        /// <param name="directory"></param>
        /// <param name="path"></param>
        /// <param name="isBackground"></param>
        public CgDocumentRequest(Type type, String directory, String path, Boolean isBackground)
            : base(type, directory, path, isBackground)
        {
            /* インスタンスの初期化 */
            InitializeInstance();
        }
        /// <summary>
        /// コンストラクタです。引数で指定した型と初期ディレクトリとファイルパスです。
        /// </summary>
        /// <param name="type"></param>
        /// <param name="directory"></param>
        /// <param name="path"></param>
        /// <param name="handler"></param>
        /// <param name="isBackground"></param>
        public CgDocumentRequest(Type type, String directory, String path, ZENRIVAN.General.ComFramework.Files.PathValidationHandler handler, Boolean isBackground)
            : base(type, directory, path, handler, isBackground)
        {
            /* インスタンスの初期化 */
            InitializeInstance();
        }
        /// <summary>
        /// コンストラクタです。引数で指定した上書き可否です。
        /// </summary>
        /// <param name="isOverwrite"></param>
        /// <param name="isBackground"></param>
        public CgDocumentRequest(Boolean isOverwrite, Boolean isBackground)
            : base(isOverwrite, isBackground)
        {
            /* インスタンスの初期化 */
            InitializeInstance();
        }
        /// <summary>
        /// コンストラクタです。引数で指定した初期ディレクトリと上書き可否です。
        /// </summary>
        /// <param name="directory"></param>
        /// <param name="isOverwrite"></param>
        /// <param name="isBackground"></param>
        public CgDocumentRequest(String directory, Boolean isOverwrite, Boolean isBackground)
            : base(directory, isOverwrite, isBackground)
        {
            /* インスタンスの初期化 */
            InitializeInstance();
        }
        /// <summary>
        /// コンストラクタです。引数で指定したパス検証ハンドラと上書き可否です。
        /// </summary>
        /// <param name="handler"></param>
        /// <param name="isOverwrite"></param>
        /// <param name="isBackground"></param>
        public CgDocumentRequest(ZENRIVAN.General.ComFramework.Files.PathValidationHandler handler, Boolean isOverwrite, Boolean isBackground)
            : base(handler, isOverwrite, isBackground)
        {
            /* インスタンスの初期化 */
            InitializeInstance();
        }
        /// <summary>
        /// コンストラクタです。引数で指定した初期ディレクトリとパス検証ハンドラと上書き可否です。
        /// </summary>
        /// <param name="directory"></param>
        /// <param name="handler"></param>
        /// <param name="isOverwrite"></param>
        /// <param name="isBackground"></param>
        public CgDocumentRequest(String directory, ZENRIVAN.General.ComFramework.Files.PathValidationHandler handler, Boolean isOverwrite, Boolean isBackground)
            : base(directory, handler, isOverwrite, isBackground)
        {
            /* インスタンスの初期化 */
            InitializeInstance();
        }
        /// <summary>
        /// デストラクタです。
        /// </summary>
        ~CgDocumentRequest()
        {
        }

        /// <summary>
        /// インスタンスを初期化します。
        /// </summary>
        private void InitializeInstance()
        {
        }
    }
}
