namespace ZENRIVAN.General.ComFramework.Loggers
{
    using System;
    using System.Collections;
    using ZENRIVAN.General.ComFramework.SubClasses.Systems;

    /// <summary>
    /// ログ出力を行うインタフェースを提供します。
    /// </summary>
    public interface IgLogger : System.IDisposable, IgDisposable
    {
        #region プロパティ

        /// <summary>
        /// ログレベルを取得または設定します。
        /// </summary>
        /// <value>ログレベル。</value>
        EgLogLevel Level { get; set; }

        #endregion

        #region メソッド

        /// <summary>
        /// 致命的なログを指定した形式で書き込みます。
        /// </summary>
        /// <param name="log">ログ。</param>
        void WriteFatal(string log);

        /// <summary>
        /// 致命的なログを指定した形式で書き込みます。
        /// </summary>
        /// <param name="exception">スタックトレースされた例外情報。</param>
        void WriteFatal(Exception exception);

        /// <summary>
        /// エラーログを指定した形式で書き込みます。
        /// </summary>
        /// <param name="log">ログ。</param>
        void WriteError(string log);

        /// <summary>
        /// エラーログを指定した形式で書き込みます。
        /// </summary>
        /// <param name="exception">スタックトレースされた例外情報。</param>
        void WriteError(Exception exception);

        /// <summary>
        /// Sqlログを指定した形式で書き込みます。
        /// </summary>
        /// <param name="sql">Sql。</param>
        void WriteSql(string sql);

        /// <summary>
        /// Sqlログを指定した形式で書き込みます。
        /// </summary>
        /// <param name="sql">Sql。</param>
        /// <param name="parameters">パラメータ。</param>
        void WriteSql(string sql, Hashtable parameters);

        /// <summary>
        /// デバッグログを指定した形式で書き込みます。
        /// </summary>
        /// <param name="log">ログ。</param>
        void WriteDebug(string log);
        #endregion
    }
}
