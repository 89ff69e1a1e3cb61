namespace ZENRIVAN.General.ComFramework.Files.Texts
{
    using ZENRIVAN.General.ComFramework.SubClasses.Systems;

    /// <summary>
    /// テキスト形式で書き込みを行うための定義を提供します。
    /// </summary>
    public interface IgTextWriter : System.IDisposable, IgDisposable, IgFile
    {
        #region メソッド

        /// <summary>
        /// テキストファイルをオープンし、リソース取得を行います。
        /// </summary>
        /// <param name="isAppend">追記かどうかを指定する。trueの場合は追記、falseの場合は上書き。</param>
        void Open(bool isAppend);

        /// <summary>
        /// オープンしているファイルを閉じ、リソース解放を行います。
        /// </summary>
        void Close();

        /// <summary>
        /// オープンしているファイルに書き込みを行います。
        /// </summary>
        /// <param name="text">1行の書き込みを行う文字列。</param>
        void WriteLine(string text);

        /// <summary>
        /// オープンしているファイルに書き込みを行います。
        /// </summary>
        /// <param name="text">全ての書き込みを行う文字列。</param>
        void WriteAll(string text);

        #endregion
    }
}
