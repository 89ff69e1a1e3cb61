namespace ZENRIVAN.General.ComFramework.Files.Binaries
{
    using ZENRIVAN.General.ComFramework.SubClasses.Systems;

    /// <summary>
    /// バイナリー形式で読み込みを行うための定義を提供します。
    /// </summary>
    public interface IgBinaryReader : System.IDisposable, IgDisposable, IgFile
    {
        #region メソッド

        /// <summary>
        /// バイナリファイルをオープンし、リソース取得を行います。
        /// </summary>
        void Open();

        /// <summary>
        /// オープンしているファイルを閉じ、リソース解放を行います。
        /// </summary>
        void Close();

        /// <summary>
        /// オープンしているファイルから読み込みを行います。
        /// </summary>
        /// <returns>1ファイルの読み込みを行った結果。</returns>
        byte[] ReadBytes();
        #endregion
    }
}
