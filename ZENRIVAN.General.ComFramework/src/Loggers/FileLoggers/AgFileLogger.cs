namespace ZENRIVAN.General.ComFramework.Loggers.FileLoggers
{
    using System;
    using System.Collections;
    using System.Text;
    using ZENRIVAN.General.ComFramework.Files;
    using ZENRIVAN.General.ComFramework.Loggers;
    using ZENRIVAN.General.ComFramework.SubClasses.Systems;

    /// <summary>
    /// テキスト形式でログをファイルに出力する機能の基礎を提供します。
    /// </summary>
    public abstract class AgFileLogger : AgDisposable, IgFileLogger
    {
        #region フィールド

        /// <summary>
        /// ログファイルのパス。
        /// </summary>
        private string _path;

        /// <summary>
        /// ログファイルのエンコードの種類。
        /// </summary>
        private Encoding _encode;

        /// <summary>
        /// ログレベル。
        /// </summary>
        private EgLogLevel _level;

        #endregion

        #region プロパティ

        /// <summary>
        /// ログファイルのパスを取得します。
        /// </summary>
        /// <value>ログファイルのパス。</value>
        public string Path
        {
            get
            {
                return this._path;
            }
        }

        /// <summary>
        /// ログファイルのエンコードの種類を取得します。
        /// </summary>
        /// <value>ログファイルのエンコードの種類。</value>
        public Encoding Encode
        {
            get
            {
                return this._encode;
            }
        }

        /// <summary>
        /// ログレベルを取得または設定します。
        /// </summary>
        /// <value>ログレベル。</value>
        public EgLogLevel Level
        {
            get
            {
                return this._level;
            }
            set
            {
                EgLogLevel tmpValue;

                tmpValue = value;

                if (tmpValue != this._level)
                {
                    this._level = tmpValue;
                }
            }
        }

        /// <summary>
        /// ログファイルの出力先ディレクトリを取得します。
        /// </summary>
        /// <value>ログファイルの出力先ディレクトリ。</value>
        protected string Directory
        {
            get
            {
                return CgFileUtil.GetDirectory(this.Path);
            }
        }

        /// <summary>
        /// ログファイルの拡張子を除いたファイル名を取得します。
        /// </summary>
        /// <value>ログファイルの拡張子を除いたファイル名。</value>
        protected string BaseName
        {
            get
            {
                return CgFileUtil.GetBaseName(this.Path);
            }
        }

        /// <summary>
        /// ログファイルの拡張子を取得します。
        /// </summary>
        /// <value>ログファイルの拡張子。</value>
        protected string Extension
        {
            get
            {
                return CgFileUtil.GetExtension(this.Path);
            }
        }

        #endregion

        #region コンストラクタ・デストラクタ

        /// <summary>
        /// AgFileLoggerクラスのインスタンスを生成します。
        /// </summary>
        /// <param name="path">ログ出力先パス。</param>
        /// <param name="encode">エンコードの種類。</param>
        /// <param name="level">ログレベル。</param>
        protected AgFileLogger(string path, Encoding encode, EgLogLevel level)
        {
            this.InitializeInstance(path, encode, level);
        }

        /// <summary>
        /// AgFileLoggerクラスのインスタンスを破棄します。
        /// </summary>
        ~AgFileLogger()
        {
            this.Dispose(false);
        }

        /// <summary>
        /// 管理対象のリソースを破棄します。
        /// </summary>
        /// <param name="disposing">マネージドリソースも破棄する場合はtrue。</param>
        protected override void DisposeCore(bool disposing)
        {
            if (disposing)
            {
                this.TerminateInstance();
            }

            base.DisposeCore(disposing);
        }

        #endregion

        #region 抽象メソッド

        /// <summary>
        /// 致命的なログを指定した形式で書き込みます。
        /// </summary>
        /// <param name="log">ログ。</param>
        public abstract void WriteFatal(string log);

        /// <summary>
        /// 致命的なログを指定した形式で書き込みます。
        /// </summary>
        /// <param name="exception">スタックトレースされた例外情報。</param>
        public abstract void WriteFatal(Exception exception);

        /// <summary>
        /// エラーログを指定した形式で書き込みます。
        /// </summary>
        /// <param name="log">ログ。</param>
        public abstract void WriteError(string log);

        /// <summary>
        /// エラーログを指定した形式で書き込みます。
        /// </summary>
        /// <param name="exception">スタックトレースされた例外情報。</param>
        public abstract void WriteError(Exception exception);

        /// <summary>
        /// Sqlログを指定した形式で書き込みます。
        /// </summary>
        /// <param name="sql">Sql。</param>
        public abstract void WriteSql(string sql);

        /// <summary>
        /// Sqlログを指定した形式で書き込みます。
        /// </summary>
        /// <param name="sql">Sql。</param>
        /// <param name="parameters">パラメータ。</param>
        public abstract void WriteSql(string sql, Hashtable parameters);

        /// <summary>
        /// デバッグログを指定した形式で書き込みます。
        /// </summary>
        /// <param name="log">ログ。</param>
        public abstract void WriteDebug(string log);

        #endregion

        #region instanceメソッド

        /// <summary>
        /// このインスタンスを初期化します。
        /// </summary>
        /// <param name="path">ログ出力先パス。</param>
        /// <param name="encode">エンコードの種類。</param>
        /// <param name="level">ログレベル。</param>
        private void InitializeInstance(string path, Encoding encode, EgLogLevel level)
        {
            this._path = path;
            this._encode = encode;
            this._level = level;
        }

        /// <summary>
        /// このインスタンスを終了します。
        /// </summary>
        private void TerminateInstance()
        {
        }

        #endregion
    }
}
