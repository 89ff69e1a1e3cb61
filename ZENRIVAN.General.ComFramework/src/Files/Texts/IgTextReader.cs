namespace ZENRIVAN.General.ComFramework.Files.Texts
{
    using ZENRIVAN.General.ComFramework.SubClasses.Systems;

    /// <summary>
    /// テキスト形式で読み込みを行うための定義を提供します。
    /// </summary>
    public interface IgTextReader : System.IDisposable, IgDisposable, IgFile
    {
        #region メソッド

        /// <summary>
        /// テキストファイルをオープンし、リソース取得を行います。
        /// </summary>
        void Open();

        /// <summary>
        /// オープンしているファイルを閉じ、リソース解放を行います。
        /// </summary>
        void Close();

        /// <summary>
        /// オープンしているファイルから読み込みを行います。
        /// </summary>
        /// <returns>1行の読み込みを行った結果。</returns>
        string ReadLine();

        /// <summary>
        /// オープンしているファイルから読込を行います。
        /// </summary>
        /// <returns>全ての読込を行った結果。</returns>
        string ReadAll();
        #endregion
    }
}
