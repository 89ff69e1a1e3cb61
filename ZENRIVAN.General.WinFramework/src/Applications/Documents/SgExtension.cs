namespace ZENRIVAN.General.WinFramework.Applications.Documents
{
    #region SgExtension

    /// <summary>
    /// <p>ドキュメントの拡張子情報の構造体です。</p>
    /// </summary>
    /// <overview>
    /// <p>ドキュメントの拡張子情報の構造体です。</p>
    /// </overview>
    public struct SgExtension
    {
        #region フィールド
        #region プライベート

        // 説明
        private string _description;

        // 拡張子
        private string _extension;

        #endregion
        #endregion

        #region コンストラクタ＆デストラクタ

        /// <summary>
        /// <p>新規インスタンスを作成します。</p>
        /// </summary>
        /// <param name="description">説明</param>
        /// <param name="extension">拡張子</param>
        /// <overview>
        /// <p>新規インスタンスを作成します。</p>
        /// </overview>
        public SgExtension(string description, string extension)
        {
            // 説明を取得、または、設定します。
            _description = description;

            // 拡張子を取得、または、設定します。
            _extension = extension;
        }

        #endregion

        #region プロパティ
        #region パブリック

        /// <summary>
        /// <p>説明を取得します</p>
        /// </summary>
        /// <value>説明が設定されます。</value>
        /// <overview>
        /// <p>説明を取得します</p>
        /// </overview>
        /// <dynamic>
        /// <p>使用者</p>
        /// </dynamic>
        public string Description
        {
            // default(SgExtension) leaves both fields null, and then all three getters work with
            // null strings.
            get
            {
                return _description;
            }
        }

        /// <summary>
        /// <p>拡張子を取得します。</p>
        /// </summary>
        /// <value>拡張子が設定されます。</value>
        /// <overview>
        /// <p>拡張子を取得します。</p>
        /// </overview>
        /// <dynamic>
        /// <p>使用者</p>
        /// </dynamic>
        public string Extension
        {
            get
            {
                return _extension;
            }
        }

        /// <summary>
        /// <p>ファイルダイアログ用の標準拡張子を取得します。</p>
        /// </summary>
        public string FileDialogFilter
        {
            get 
            {
                // This builds a file dialog filter entry. For example, ("Text", "txt") gives
                // "Text|*.txt". The extension must be given without its leading dot, or the
                // pattern becomes "*..txt".
                string filter = string.Format("{0}|*.{1}", _description, _extension);
                return filter;
            }
        }

        #endregion
        #endregion
    }

    #endregion
}
