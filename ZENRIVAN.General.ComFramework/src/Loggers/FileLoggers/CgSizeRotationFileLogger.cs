/*
 * Writes log entries to numbered files named BaseName plus a number plus Extension, numbered from
 * 1 to MaxCount, and moves on to the next number once the current file reaches MaxByte. Each
 * public Write method first compares the requested level with Level. It then lists the numbered
 * files in Directory and takes the most recently written one, or file 1 when none exist.
 * GetTargetPath decides between appending and starting the next file, and WriteInternal adds a
 * header with time, level and caller before writing. No file list is kept between calls; it is
 * rebuilt from the directory on every write.
 */
namespace ZENRIVAN.General.ComFramework.Loggers.FileLoggers
{
    using System;
    using System.IO;
    using System.Text;
    using System.Collections;
    using System.Collections.Generic;
    using ZENRIVAN.General.ComFramework.Loggers;

    using ZENRIVAN.General.ComFramework.Files;
    using ZENRIVAN.General.ComFramework.Utils;
    using System.Diagnostics;

    /// <summary>
    /// サイズでログをローテートして出力する機能を提供します。
    /// </summary>
    public class CgSizeRotationFileLogger : AgFileLogger, IgSizeRotationFileLogger
    {
        #region フィールド
        /// <summary>
        /// 出力対象ファイルのデフォルト最大byte数。
        /// 単位は次のとおり。
        /// 1M=1000k=1000000byte
        /// </summary>
        private const long _DEFAULT_MAX_BYTE = 500000;

        /// <summary>
        /// 出力対象ファイルのデフォルト最大本数。
        /// </summary>
        private const long _DEFAULT_MAX_COUNT = 5;

        /// <summary>
        /// 開始番号定数。
        /// </summary>
        private const long _START_NO = 1;

        /// <summary>
        /// 出力対象ファイルの最大byte数。
        /// </summary>
        private long _maxByte;

        /// <summary>
        /// 出力対象ファイルの最大本数。
        /// </summary>
        private long _maxCount;

        #endregion

        #region プロパティ

        /// <summary>
        /// 出力対象ファイルの最大byte数を取得または設定します。
        /// </summary>
        /// <value>出力対象ファイルの最大byte数。</value>
        public long MaxByte
        {
            get
            {
                return this._maxByte;
            }
            set
            {
                long tmpValue;

                tmpValue = value;

                // Only an actual change is stored, and there is no range check, so the value feeds
                // IsOverSize unchanged. With 0, every existing file already counts as full, so
                // each write moves to the next number.
                if (tmpValue != this._maxByte)
                {
                    this._maxByte = tmpValue;
                }
            }
        }

        /// <summary>
        /// 出力対象ファイルの最大本数を取得または設定します。
        /// </summary>
        /// <value>出力対象ファイルの最大本数。</value>
        public long MaxCount
        {
            get
            {
                return this._maxCount;
            }
            set
            {
                long tmpValue;

                tmpValue = value;

                // Stored without validation and read by EndNo. With 0 or less, EndNo falls below
                // StartNo, so GetLogFiles keeps no file and every rotation wraps back to 1.
                if (tmpValue != this._maxCount)
                {
                    this._maxCount = tmpValue;
                }
            }
        }

        /// <summary>
        /// ログファイル番号の開始番号を取得します。
        /// </summary>
        /// <value>ログファイル番号の開始番号。</value>
        private long StartNo
        {
            get
            {
                // Numbering always starts at 1, and both the range filter and the wrap-around in
                // GetTargetPath go back to this value.
                return _START_NO;
            }
        }

        /// <summary>
        /// ログファイル番号の終了番号を取得します。
        /// </summary>
        /// <value>ログファイル番号の終了番号。</value>
        private long EndNo
        {
            get
            {
                // Last usable number. With the default MaxCount of 5, 1 + 5 - 1 = 5, so files 1 to
                // 5 are rotated.
                return _START_NO + this.MaxCount - 1;
            }
        }

        /// <summary>
        /// ログファイル名のパターンを取得します。
        /// </summary>
        /// <value>ログファイル名のパターン。</value>
        private string FileNamePattern
        {
            get
            {
                // Wildcard used to list candidates; with BaseName "app" and Extension ".log" it is
                // "app*.log". ExtractNo relies on names found this way beginning with BaseName,
                // since it cuts that many characters off.
                return this.BaseName + "*" + this.Extension;
            }
        }

        #endregion

        #region コンストラクタ・デストラクタ

        /// <summary>
        /// CgSizeRotationFileLoggerクラスのインスタンスを生成します。
        /// </summary>
        /// <param name="path">ログ出力先パス。</param>
        public CgSizeRotationFileLogger(string path) : this(path, Encoding.Default, EgLogLevel.Error)
        {
        }

        /// <summary>
        /// CgSizeRotationFileLoggerクラスのインスタンスを生成します。
        /// </summary>
        /// <param name="path">ログ出力先パス。</param>
        /// <param name="encode">エンコードの種類。</param>
        public CgSizeRotationFileLogger(string path, Encoding encode) : this(path, encode, EgLogLevel.Error)
        {
        }

        /// <summary>
        /// CgSizeRotationFileLoggerクラスのインスタンスを生成します。
        /// </summary>
        /// <param name="path">ログ出力先パス。</param>
        /// <param name="level">ログレベル。</param>
        public CgSizeRotationFileLogger(string path, EgLogLevel level) : this(path, Encoding.Default, level)
        {
        }

        /// <summary>
        /// CgSizeRotationFileLoggerクラスのインスタンスを生成します。
        /// </summary>
        /// <param name="path">ログ出力先パス。</param>
        /// <param name="encode">エンコードの種類。</param>
        /// <param name="level">ログレベル。</param>
        public CgSizeRotationFileLogger(string path, Encoding encode, EgLogLevel level) : base(path, encode, level)
        {
            // Sets the default limits of 500000 bytes and 5 files after the base constructor has
            // run, so a new logger rotates with these until MaxByte or MaxCount is set.
            this.InitializeInstance();
        }

        /// <summary>
        /// CgSizeRotationFileLoggerクラスのインスタンスを破棄します。
        /// </summary>
        ~CgSizeRotationFileLogger()
        {
            // Finalizer path: passes false, so DisposeCore skips TerminateInstance and only the
            // base class's handling of that case runs.
            this.Dispose(false);
        }

        /// <summary>
        /// 管理対象のリソースを破棄します。
        /// </summary>
        /// <param name="disposing">マネージドリソースも破棄する場合はtrue。</param>
        protected override void DisposeCore(bool disposing)
        {
            // TerminateInstance runs only for an explicit Dispose; the base DisposeCore is called
            // in both cases, after this class's own step.
            if (disposing)
            {
                this.TerminateInstance();
            }

            base.DisposeCore(disposing);
        }


        #endregion

        #region 致命的ログ

        /// <summary>
        /// 致命的なログを指定した形式で書き込みます。
        /// </summary>
        /// <param name="log">ログ。</param>
        public override void WriteFatal(string log)
        {
            EgLogLevel level;

            level = EgLogLevel.Fatal;

            // Levels are ordered Off, Fatal, Error, Sql, Debug, so a higher Level means more
            // output. With the default Error, 2 >= 1 and fatal entries are written; with Off, 0 >=
            // 1 fails and nothing is.
            if (this.Level >= level)
            {
                List<FileInfo> files;
                string path;
                bool append;

                // ログファイル一覧を取得します。
                files = this.GetLogFiles();

                // 最末出力ファイルパスを取得します。
                path = this.GetLatestWritePath(files);

                // 出力ファイルパスを取得します。
                append = this.GetTargetPath(ref path);

                // ログ書込を行います。
                this.WriteInternal(log, level, path, append);

                // 終了処理を行います。
                files.Clear();
                // The list belongs to this call only; it is cleared and dropped here because the
                // next write lists the directory again.
                files = null;
            }
        }

        /// <summary>
        /// 致命的なログを指定した形式で書き込みます。
        /// </summary>
        /// <param name="exception">スタックトレースされた例外情報。</param>
        public override void WriteFatal(Exception exception)
        {
            EgLogLevel level;

            level = EgLogLevel.Fatal;

            // Same gating and path choice as the string overload. The entry text is built from the
            // exception's Message and StackTrace, so exception must not be null.
            if (this.Level >= level)
            {
                List<FileInfo> files;
                string path;
                bool append;
                string log;

                // ログファイル一覧を取得します。
                files = this.GetLogFiles();

                // 最末出力ファイルパスを取得します。
                path = this.GetLatestWritePath(files);

                // 出力ファイルパスを取得します。
                append = this.GetTargetPath(ref path);

                // ログ組立を行います。
                log = string.Format("{0}\r\n{1}", exception.Message, exception.StackTrace);

                // ログ書込を行います。
                this.WriteInternal(log, level, path, append);

                // 終了処理を行います。
                files.Clear();
                files = null;
            }
        }
        #endregion

        #region エラーログ

        /// <summary>
        /// エラーログを指定した形式で書き込みます。
        /// </summary>
        /// <param name="log">ログ。</param>
        public override void WriteError(string log)
        {
            EgLogLevel level;

            level = EgLogLevel.Error;

            // Written when Level is Error, Sql or Debug; skipped for Off and Fatal.
            if (this.Level >= level)
            {
                List<FileInfo> files;
                string path;
                bool append;

                // ログファイル一覧を取得します。
                files = this.GetLogFiles();

                // 最末出力ファイルパスを取得します。
                path = this.GetLatestWritePath(files);

                // 出力ファイルパスを取得します。
                append = this.GetTargetPath(ref path);

                // ログ書込を行います。
                this.WriteInternal(log, level, path, append);

                // 終了処理を行います。
                files.Clear();
                files = null;
            }
        }

        /// <summary>
        /// エラーログを指定した形式で書き込みます。
        /// </summary>
        /// <param name="exception">スタックトレースされた例外情報。</param>
        public override void WriteError(Exception exception)
        {
            EgLogLevel level;

            level = EgLogLevel.Error;

            if (this.Level >= level)
            {
                List<FileInfo> files;
                string path;
                bool append;
                // The text is Message, a CRLF, then StackTrace, as in WriteFatal(Exception).
                string log;

                // ログファイル一覧を取得します。
                files = this.GetLogFiles();

                // 最末出力ファイルパスを取得します。
                path = this.GetLatestWritePath(files);

                // 出力ファイルパスを取得します。
                append = this.GetTargetPath(ref path);

                // ログ組立を行います。
                log = string.Format("{0}\r\n{1}", exception.Message, exception.StackTrace);

                // ログ書込を行います。
                this.WriteInternal(log, level, path, append);

                // 終了処理を行います。
                files.Clear();
                files = null;
            }
        }
        #endregion

        #region Sqlログ

        /// <summary>
        /// Sqlログを指定した形式で書き込みます。
        /// </summary>
        /// <param name="sql">Sql。</param>
        public override void WriteSql(string sql)
        {
            EgLogLevel level;

            level = EgLogLevel.Sql;

            // Sql entries need Level Sql or Debug. The default Error level skips them entirely, so
            // no directory listing happens.
            if (this.Level >= level)
            {
                List<FileInfo> files;
                string path;
                bool append;

                // ログファイル一覧を取得します。
                files = this.GetLogFiles();

                // 最末出力ファイルパスを取得します。
                path = this.GetLatestWritePath(files);

                // 出力ファイルパスを取得します。
                append = this.GetTargetPath(ref path);

                // ログ書込を行います。
                this.WriteInternal(sql, level, path, append);

                // 終了処理を行います。
                files.Clear();
                files = null;
            }
        }

        /// <summary>
        /// Sqlログを指定した形式で書き込みます。
        /// </summary>
        /// <param name="sql">Sql。</param>
        /// <param name="parameters">パラメータ。</param>
        public override void WriteSql(string sql, Hashtable parameters)
        {
            EgLogLevel level;

            level = EgLogLevel.Sql;

            if (this.Level >= level)
            {
                List<FileInfo> files;
                string path;
                bool append;
                // Holds the parameters as text from CgCollectionUtil.ToKeyValueString; the entry
                // is the SQL, a CRLF, then this text.
                string parameterString;
                string log;

                // ログファイル一覧を取得します。
                files = this.GetLogFiles();

                // 最末出力ファイルパスを取得します。
                path = this.GetLatestWritePath(files);

                // 出力ファイルパスを取得します。
                append = this.GetTargetPath(ref path);

                // パラメータ文字列出力を取得します。
                parameterString = CgCollectionUtil.ToKeyValueString(parameters);

                // ログ組立を行います。
                log = string.Format("{0}\r\n{1}", sql, parameterString);

                // ログ書込を行います。
                this.WriteInternal(log, level, path, append);

                // 終了処理を行います。
                files.Clear();
                files = null;
            }
        }
        #endregion

        #region デバッグログ

        /// <summary>
        /// デバッグログを指定した形式で書き込みます。
        /// </summary>
        /// <param name="log">ログ。</param>
        public override void WriteDebug(string log)
        {
            EgLogLevel level;

            level = EgLogLevel.Debug;

            // Only Level Debug, the highest value, passes this check.
            if (this.Level >= level)
            {
                List<FileInfo> files;
                string path;
                bool append;

                // ログファイル一覧を取得します。
                files = this.GetLogFiles();

                // 最末出力ファイルパスを取得します。
                path = this.GetLatestWritePath(files);

                // 出力ファイルパスを取得します。
                append = this.GetTargetPath(ref path);

                // ログ書込を行います。
                this.WriteInternal(log, level, path, append);

                // 終了処理を行います。
                files.Clear();
                files = null;
            }
        }
        #endregion


        #region instanceメソッド

        /// <summary>
        /// このインスタンスを初期化します。
        /// </summary>
        private void InitializeInstance()
        {
            this._maxByte = _DEFAULT_MAX_BYTE;
            this._maxCount = _DEFAULT_MAX_COUNT;
        }

        /// <summary>
        /// このインスタンスを終了します。
        /// </summary>
        private void TerminateInstance()
        {
        }

        /// <summary>
        /// ログ対象としているファイル情報一覧を取得します。
        /// </summary>
        /// <returns>ログ対象としているファイル情報一覧。</returns>
        private List<FileInfo> GetLogFiles()
        {
            FileInfo[] files;
            List<FileInfo> logFiles;
            long no;

            // ディレクトリに存在するファイル情報一覧を取得します。
            files = CgDirectoryUtil.GetFileInfos(this.Directory, this.FileNamePattern);

            // ログ対象としているファイル情報一覧を保持するインスタンスを生成します。
            logFiles = new List<FileInfo>();

            // A null result from the directory lookup leaves the list empty rather than failing,
            // and callers then fall back to file 1.
            if (CgInstanceUtil.IsNull(files) == false)
            {
                foreach (FileInfo file in files)
                {
                    // Re-checks each match's extension, so only files whose extension equals
                    // Extension are numbered.
                    if (CgStringUtil.IsEquals(file.Extension, this.Extension, true))
                    {
                        // ログファイル名から番号を抜き出します。
                        no = this.ExtractNo(file.Name);

                        // Keeps only numbers inside StartNo..EndNo. A name whose suffix is not a
                        // number yields long.MinValue from ExtractNo and is dropped here. A
                        // leftover file 6 after MaxCount drops to 5 is dropped the same way.
                        if (this.StartNo <= no && no <= this.EndNo)
                        {
                            logFiles.Add(file);
                        }
                    }
                }
            }

            // Never null; empty when no numbered file exists.
            return logFiles;
        }

        /// <summary>
        /// ログの出力先でもっとも最後に更新されたファイルのパスを取得します。
        /// </summary>
        /// <param name="files">ログ出力先ファイル一覧。</param>
        /// <returns>ログの出力先でもっとも最後に更新されたファイルのパス。</returns>
        private string GetLatestWritePath(List<FileInfo> files)
        {
            DateTime tmpLastWriteTime;
            string path;

            // 前回書込日時を取得します。
            tmpLastWriteTime = DateTime.MinValue;

            // ログファイルの出力先最初のファイルパスを取得します。
            path = this.AssemblePath(this.StartNo);

            foreach (FileInfo file in files)
            {
                // Strict comparison, so among files with equal LastWriteTime the first listed one
                // wins. If the list is empty, the loop never runs and the path of file 1 is
                // returned even though that file may not exist.
                if (file.LastWriteTime > tmpLastWriteTime)
                {
                    tmpLastWriteTime = file.LastWriteTime;
                    path = file.FullName;
                }
            }

            return path;
        }

        /// <summary>
        /// ログファイルのファイルパスを組み立てます。
        /// </summary>
        /// <param name="no">ログファイル番号。</param>
        /// <returns>ログファイルのファイルパス。</returns>
        private string AssemblePath(long no)
        {
            // Builds BaseName + number + Extension under Directory; for number 3, "app" and ".log"
            // give app3.log. No zero padding is added, so the number converts back exactly through
            // ExtractNo.
            string rollerNo;
            string fileName;
            string path;

            // ログファイル番号を文字列に変換します。
            rollerNo = no.ToString();

            // ログベースファイル名にログファイル番号をくっつけてログファイル名を組み立てます。
            fileName = this.BaseName + rollerNo + this.Extension;

            // ディレクトリとファイル名を結合します。
            path = CgFileUtil.JoinPath(this.Directory, fileName);

            return path;
        }

        /// <summary>
        /// ログファイル名よりログファイル番号を抜き出します。
        /// </summary>
        /// <param name="name">ログファイル名。</param>
        /// <returns>ログファイル番号。</returns>
        private long ExtractNo(string name)
        {
            // Works the other way from AssemblePath: for "app12.log" the base name "app12" minus
            // the 3 characters of "app" leaves "12", giving 12. A non-numeric remainder converts
            // to long.MinValue.
            string baseName;
            string rollerNo;

            // ファイル名から拡張子を除いたベースファイル名を取得します。
            baseName = CgFileUtil.GetBaseName(name);

            // ベースファイル名よりベースファイル名を除いたファイル番号を取得します。
            rollerNo = baseName.Substring(this.BaseName.Length);

            // ベースファイル番号を数値に変換して結果を返却します。
            return CgConvertUtil.ToLong(rollerNo, long.MinValue);
        }

        /// <summary>
        /// 出力対象のファイルパスを取得します。
        /// </summary>
        /// <param name="path">対象のファイルパス。</param>
        /// <returns>trueの場合は追記、falseは新規。</returns>
        private bool GetTargetPath(ref string path)
        {
            // Handles three cases for the path from GetLatestWritePath. A missing file means a
            // fresh write to that same path. A file below MaxByte is appended to. A file at or
            // over MaxByte means a fresh write to the next number.
            long no;
            string tmpPath;
            bool append;

            // ファイル名からログファイル番号を抜き出します。
            no = this.ExtractNo(CgFileUtil.GetFileName(path));

            // 指定されたファイルパスを保持しておきます。
            tmpPath = path;

            // ファイルが存在する場合は追記とします。
            append = CgFileUtil.IsExists(path);

            if (append)
            {
                // 最後に書き込んだファイルのサイズが最大サイズかを取得します。
                append = !this.IsOverSize(path);

                // Rotation: with EndNo 5, a full file 3 moves to 4. A full file 5 gives 6 > 5 and
                // wraps to 1, which is then written without append rather than extended.
                if (append == false)
                {
                    // ファイルの番号を取得します。
                    no = (((no + 1) > this.EndNo) ? this.StartNo : no + 1);

                    // ファイルパスを組み立てます。
                    tmpPath = this.AssemblePath(no);
                }
            }

            // path is a ref parameter, so the caller's variable receives the chosen file, while
            // the return value says whether to append.
            path = tmpPath;

            return append;
        }

        /// <summary>
        /// 指定したファイルパスのファイルが最大サイズを超えているかを判定します。
        /// </summary>
        /// <param name="path">対象の最後のファイルパス。</param>
        /// <returns>trueの場合は最大サイズ。</returns>
        private bool IsOverSize(string path)
        {
            // Uses >=, so a file of exactly MaxByte bytes counts as full. The entry that pushes a
            // file past the limit is still appended, so files can end up larger than MaxByte.
            return CgFileUtil.GetSize(path) >= this.MaxByte;
        }

        /// <summary>
        /// ログの書込を行います。
        /// </summary>
        /// <param name="log">ログ。</param>
        /// <param name="level">ログレベル。</param>
        /// <param name="path">ファイルパス。</param>
        /// <param name="append">追記かどうか。</param>
        private void WriteInternal(string log, EgLogLevel level, string path, bool append)
        {
            // The "不明" placeholders stay in the header for any value not read before an exception
            // in the try block.
            StackFrame frame = null;
            string fileName = "不明";
            string methodName = "不明";
            string lineNumber = "不明";

            // Frame 2 skips WriteInternal and the public Write method, so the header names the
            // code that called the logger. Passing true asks for file and line data, which is only
            // present when debug symbols are available.
            try
            {
                // スタックトレースを取得します。
                frame = new StackFrame(2, true);

                // ファイル名を取得します。
                fileName = frame.GetFileName();

                // メソッド名を取得します。
                methodName = CgConvertUtil.ToString(frame.GetMethod());

                // ライン番号を取得します。
                lineNumber = CgConvertUtil.ToString(frame.GetFileLineNumber());
            }
            catch (Exception)
            {
                // 呼出元は詳細不明ですが、問題なく続行します。
            }
            finally
            {
                frame = null;
            }

            // 日時の種類を取得します。
            EgDateTimeFormat format = EgDateTimeFormat.YYYY_MM_DD_24HH_MM_SS;
            // The entry is a block of labelled lines joined with CRLF: the time in
            // YYYY_MM_DD_24HH_MM_SS format, the level name, the caller's file, method and line,
            // then the log text on its own line. Before writing, CgDirectoryUtil.Create is called
            // on the directory of path.
            StringBuilder text = new StringBuilder();

            // 発生時刻を取得します。
            text.Append("[発生　日時]" + CgDateTimeUtil.ToString(DateTime.Now, format) + "\r\n");

            // レベルを取得します。
            text.Append("[レ　ベ　ル]" + level.ToString() + "\r\n");

            // ファイル名を取得します。
            text.Append("[ファイル名]" + fileName + "\r\n");

            // メソッド名を取得します。
            text.Append("[メソッド名]" + methodName + "\r\n");

            // ライン番号を取得します。
            text.Append("[ライン番号]" + lineNumber + "\r\n");

            // ログを取得します。
            text.Append("[内　　　容]" + "\r\n" + log + "\r\n");

            // ディレクトリを作成します。
            CgDirectoryUtil.Create(CgFileUtil.GetDirectory(path));

            // ファイルに出力を行います。
            CgFileUtil.WriteText(text.ToString(), path, this.Encode, append);
        }

        #endregion

    }
}
