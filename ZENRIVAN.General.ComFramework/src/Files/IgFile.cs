namespace ZENRIVAN.General.ComFramework.Files
{
    using System;
    using System.Text;
    using ZENRIVAN.General.ComFramework.Files;
    using ZENRIVAN.General.ComFramework.SubClasses.Systems;

    /// <summary>
    /// すべてのファイルの定義を提供します。
    /// </summary>
    public interface IgFile : System.IDisposable, IgDisposable
    {
        #region プロパティ

        /// <summary>
        /// ファイルのパスを取得します。
        /// </summary>
        /// <value>ファイルのパス。</value>
        string Path { get; }

        /// <summary>
        /// エンコードの種類を取得します。
        /// </summary>
        /// <value>エンコードの種類。</value>
        Encoding Encode { get; }

        #endregion
    }
}
