namespace ZENRIVAN.General.ComFramework.Files.Binaries
{
    using System;
    using ZENRIVAN.General.ComFramework.SubClasses.Systems;

    /// <summary>
    /// バイナリー形式で書き込みを行うための定義を提供します。
    /// </summary>
    public interface IgBinaryWriter : IDisposable, IgDisposable, IgFile
    {
        #region メソッド

        /// <summary>
        /// バイナリファイルをオープンし、リソース取得を行います。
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
        /// <param name="bytes">バイナリデータ。</param>
        void WriteBytes(byte[] bytes);
        #endregion
    }
}
