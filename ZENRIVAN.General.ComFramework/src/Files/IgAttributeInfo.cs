namespace ZENRIVAN.General.ComFramework.Files
{
    /// <summary>
    /// 属性情報の定義を行うインタフェースを提供します。
    /// </summary>
    public interface IgAttributeInfo
    {
        #region プロパティ

        /// <summary>
        /// 属性情報の属性を取得します。
        /// </summary>
        /// <value>属性情報の属性。</value>
        System.IO.FileAttributes Attributes { get; }

        /// <summary>
        /// ファイルがアーカイブかを表す値のゲッターを取得します。
        /// </summary>
        bool IsArchive { get; }

        /// <summary>
        /// ファイルが圧縮されているかを表す値のゲッターを取得します。
        /// </summary>
        bool IsCompressed { get; }

        /// <summary>
        /// ファイルがデバイスかを表す値のゲッターを取得します。
        /// </summary>
        bool IsDevice { get; }

        /// <summary>
        /// ファイルがディレクトリかを表す値のゲッターを取得します。
        /// </summary>
        bool IsDirectory { get; }

        /// <summary>
        /// ファイルが暗号化されているかを表す値のゲッターを取得します。
        /// </summary>
        bool IsEncrypted { get; }

        /// <summary>
        /// ファイルが隠しファイルかを表す値のゲッターを取得します。
        /// </summary>
        bool IsHidden { get; }

        /// <summary>
        /// ファイルが未設定かを表す値のゲッターを取得します。
        /// </summary>
        bool IsNormal { get; }

        /// <summary>
        /// ファイルがインデックスが作成されていないかを表す値のゲッターを取得します。
        /// </summary>
        bool IsNotContentIndexed { get; }

        /// <summary>
        /// ファイルがオフラインかを表す値のゲッターを取得します。
        /// </summary>
        bool IsOffline { get; }

        /// <summary>
        /// ファイルが読み込み専用かを表す値のゲッターを取得します。
        /// </summary>
        bool IsReadOnly { get; }

        /// <summary>
        /// ファイルがポイント再分析かを表す値のゲッターを取得します。
        /// </summary>
        bool IsReparsePoint { get; }

        /// <summary>
        /// ファイルがスパースかを表す値のゲッターを取得します。
        /// </summary>
        bool IsSparseFile { get; }

        /// <summary>
        /// ファイルがシステムかを表す値のゲッターを取得します。
        /// </summary>
        bool IsSystem { get; }

        /// <summary>
        /// ファイルが一時かを表す値のゲッターを取得します。
        /// </summary>
        bool IsTemporary { get; }

        #endregion
    }
}
