namespace ZENRIVAN.General.ComFramework.Loggers.FileLoggers
{
    using System;
    using System.IO;
    using System.Text;
    using ZENRIVAN.General.ComFramework.Files;
    using ZENRIVAN.General.ComFramework.Files.Texts;
    using ZENRIVAN.General.ComFramework.SubClasses.Systems;

    /// <summary>
    /// テキスト形式でログ出力を行うインタフェースを提供します。
    /// </summary>
    public interface IgFileLogger : IgLogger, System.IDisposable, IgDisposable
    {
        #region プロパティ

        /// <summary>
        /// ログファイルのパスのゲッターを取得します。
        /// </summary>
        string Path { get; }

        /// <summary>
        /// ログファイルのエンコードの種類のゲッターを取得します。
        /// </summary>
        Encoding Encode { get; }

        #endregion
    }
}
