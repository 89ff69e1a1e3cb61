namespace ZENRIVAN.General.ComFramework.Loggers.FileLoggers
{
    using System;

    /// <summary>
    /// サイズでログをローテートして出力するインタフェースを提供します。
    /// </summary>
    public interface IgSizeRotationFileLogger : IgFileLogger, IgLogger, System.IDisposable
    {
        #region プロパティ

        /// <summary>
        /// 出力対象ファイルの最大byte数を取得または設定します。
        /// </summary>
        /// <value>出力対象ファイルの最大byte数。</value>
        long MaxByte { get; set; }

        /// <summary>
        /// 出力対象ファイルの最大本数を取得または設定します。
        /// </summary>
        /// <value>出力対象ファイルの最大本数。</value>
        long MaxCount { get; set; }

        #endregion
    }
}
