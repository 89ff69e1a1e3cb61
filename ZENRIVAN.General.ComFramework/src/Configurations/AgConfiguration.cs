using System;
using ZENRIVAN.General.ComFramework.SubClasses.Systems;
using System.Text;
using ZENRIVAN.General.ComFramework.Utils;

namespace ZENRIVAN.General.ComFramework.Configurations
{
    /// <summary>
    /// 設定ファイルクラス基礎クラス クラスの定義です
    /// </summary>
    public abstract class AgConfiguration : AgDisposable, IgConfiguration
    {
        #region 定数定義
        #endregion

        #region 変数定義
        /// <summary>
        /// 設定ファイルパス
        /// </summary>
        private string _path;

        /// <summary>
        /// 設定ファイルの文字コード
        /// </summary>
        private System.Text.Encoding _encode;
        #endregion

        /// <summary>
        /// 設定ファイルクラス基礎クラスのコンストラクタ（機能概要）
        /// </summary>
        /// <remarks>
        /// 備考
        /// </remarks>
        /// <param name="path">ファイル名（フルパス）</param>
        protected AgConfiguration(string path) : this(path, System.Text.Encoding.Default)
        {
        }
        /// <summary>
        /// 設定ファイルクラス基礎クラスのコンストラクタ（機能概要）
        /// </summary>
        /// <remarks>
        /// 備考
        /// </remarks>
        /// <param name="path">ファイル名（フルパス）</param>
        /// <param name="encode">文字コード</param>
        protected AgConfiguration(string path, System.Text.Encoding encode)
        {
            // Stores path and encoding only. Reading the file is left to Load.
            InitializeInstance(path, encode);
        }
        /// <summary>
        /// 設定ファイルクラス基礎クラスのコンストラクタ（機能概要）
        /// </summary>
        /// <remarks>
        /// 備考
        /// </remarks>
        /// <param name="source">複製元オブジェクト</param>
        protected AgConfiguration(AgConfiguration source)
        {
            // Used by Clone. It copies the same path and Encoding references.
            CloneInstance(source);
        }

        #region デストラクタ
        ~AgConfiguration()
        {
            Dispose(false);
        }
        #endregion

        #region 保護メンバ
        /// <summary>
        /// 派生オブジェクト破棄処理メンバ
        /// </summary>
        /// <param name="disposing">破棄用フラグ</param>
        protected override void DisposeCore(bool disposing)
        {
            if (disposing)
            {
                // Explicit Dispose only. The finalizer skips clearing fields.
                TerminateInstance();
            }

            base.DisposeCore(disposing);
        }
        #endregion
        #region プロパティ
        /// <summary>
        /// 設定ファイルパス の外部公開用のプロパティ
        /// </summary>
        public string Path
        {
            get
            {
                return _path;
            }
        }

        /// <summary>
        /// 設定ファイルの文字コード の外部公開用のプロパティ
        /// </summary>
        public Encoding Encode
        {
            get
            {
                return _encode;
            }
        }
        #endregion

        /// <summary>
        /// 設定ファイルから数値の取得処理
        /// </summary>
        /// <param name="section">タグに対するパス</param>
        /// <param name="key">キー文字列</param>
        /// <param name="def">値がない場合に指定する初期値</param>
        /// <returns>取得値</returns>
        public virtual int GetValue(String section, String key, int def)
        {
            // The int is round-tripped through text. The default is passed as a string, and a
            // value that cannot be parsed also falls back to def.
            String work = GetValue(section, key, CgConvertUtil.ToString(def));
            int result = CgConvertUtil.ToInt(work, def);
            return result;
        }
        /// <summary>
        /// 設定ファイルから文字列の取得処理
        /// </summary>
        /// <param name="section">タグに対するパス</param>
        /// <param name="key">キー文字列</param>
        /// <param name="def">値がない場合に指定する初期値</param>
        /// <returns>取得文字列</returns>
        public virtual String GetValue(String section, String key, String def)
        {
            // The base has no storage and always returns def, so subclasses must override this to
            // read anything.
            return def;
        }
        /// <summary>
        /// 設定ファイルへの数値の保持処理
        /// </summary>
        /// <param name="section">タグに対するパス</param>
        /// <param name="key">キー文字列</param>
        /// <param name="value">値</param>
        /// <returns>保持結果</returns>
        public virtual Boolean SetValue(String section, String key, int value)
        {
            // The int is stored as its string form and read back by the int GetValue.
            return SetValue(section, key, CgConvertUtil.ToString(value));
        }
        /// <summary>
        /// 設定ファイルへの文字列の保持処理
        /// </summary>
        /// <param name="section">タグに対するパス</param>
        /// <param name="key">キー文字列</param>
        /// <param name="value">値</param>
        /// <returns>保持結果</returns>
        public virtual Boolean SetValue(String section, String key, String value)
        {
            // The base stores nothing yet reports success.
            return true;
        }
        /// <summary>
        /// 設定ファイルからの読み込み処理
        /// </summary>
        /// <returns>読み込み結果</returns>
        public abstract bool Load();
        /// <summary>
        /// 設定ファイルへの保存処理
        /// </summary>
        /// <returns>保存結果</returns>
        public abstract bool Save();

        #region ICloneableインターフェース
        /// <summary>
        /// 派生オブジェクト複製メンバ
        /// </summary>
        /// <returns>複製オブジェクト</returns>
        public abstract object Clone();
        #endregion

        #region プライベート関数
        /// <summary>
        /// 設定ファイルの初期化処理メソッド
        /// </summary>
        /// <param name="path">ファイル名（フルパス）</param>
        /// <param name="encode">文字コードエンコーディングクラス</param>
        private void InitializeInstance(string path, Encoding encode)
        {
            _path = path;
            _encode = encode;
        }

        /// <summary>
        /// 複製元オブジェクトから複製「先」へと再初期化を行う処理メソッド
        /// </summary>
        /// <param name="source">複製元オブジェクト</param>
        private void CloneInstance(AgConfiguration source)
        {
            // Only the path and encoding carry over. Subclasses copy or rebuild any open state
            // themselves.
            _path = source._path;
            _encode = source._encode;
        }

        /// <summary>
        /// 後始末処理メソッド
        /// </summary>
        private void TerminateInstance()
        {
            // After Dispose, Path and Encode are null.
            _path = null;
            _encode = null;
        }
        #endregion
    }
}
