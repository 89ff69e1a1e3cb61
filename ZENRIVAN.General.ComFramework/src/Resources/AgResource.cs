/*
 * Looks up strings, images and icons in file-based .resources files in the folder of the
 * configured path, for a culture chosen at construction or set later. Each lookup builds a new
 * ResourceManager from the directory and base name that CgFileUtil derives from the path. A failed
 * lookup returns null, or an empty string for strings, instead of throwing.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Resources;
using System.Threading;
using ZENRIVAN.General.ComFramework.Files;
using ZENRIVAN.General.ComFramework.Utils;

namespace ZENRIVAN.General.ComFramework.Resources
{
    /// <summary>
    /// リソースファイル操作処理基礎クラス クラスの定義です
    /// </summary>
    public abstract class AgResource : IgResource
    {
        #region 定数定義
        #endregion

        #region 変数定義
        /// <summary>
        /// リソースファイルパス
        /// </summary>
        private System.String _path;

        /// <summary>
        /// 文化固有値資源管理
        /// </summary> 
        private System.Globalization.CultureInfo _cultureInfo;
        #endregion

        /// <summary>
        /// リソースファイル操作処理基礎クラスのコンストラクタ（機能概要）
        /// </summary>
        /// <remarks>
        /// 備考
        /// </remarks>
        /// <param name="path">リソースファイルパス</param>
        protected AgResource(System.String path) : this(path, System.Threading.Thread.CurrentThread.CurrentUICulture)
        {
        }
        /// <summary>
        /// リソースファイル操作処理基礎クラスのコンストラクタ（機能概要）
        /// </summary>
        /// <remarks>
        /// 備考
        /// </remarks>
        /// <param name="path">リソースファイルパス</param>
        /// <param name="cultureInfo">文化固有値資源管理</param>
        protected AgResource(System.String path, System.Globalization.CultureInfo cultureInfo)
        {
            // The one-argument constructor captures the thread's UI culture when the object is
            // created, so later changes to the thread culture do not affect this instance.
            InitializeInstance(path, cultureInfo);
        }

        #region デストラクタ
        ~AgResource()
        {

        }
        #endregion

        #region プロパティ
        /// <summary>
        /// 文化固有値資源管理 の外部公開用のプロパティ
        /// </summary>
        public CultureInfo CultureInfo
        {
            // There is no getter. The new culture applies to every later lookup, and null makes
            // the ResourceManager use the thread's current UI culture at lookup time.
            set
            {
                System.Globalization.CultureInfo work = value;
                _cultureInfo = work;
            }
        }
        #endregion

        /// <summary>
        /// リソースファイル（基礎クラス）からオブジェクト取得
        /// </summary>
        /// <param name="key">オブジェクト得る際に利用するキー文字列</param>
        /// <returns>入力キーによってオブジェクトを戻します</returns>
        public System.Object GetObject(System.String key)
        {
            System.Object result = null;
            try
            {
                System.Resources.ResourceManager management = GetResourceManager();
                // A missing resource file throws inside the try and becomes null, and an unknown
                // key also gives null. Without a culture-specific file, the neutral resources are
                // used.
                result = management.GetObject(key, _cultureInfo);
            }
            catch (System.Exception)
            {
                //資源取得失敗時はnullを戻します
                result = null;
            }
            return result;

        }
        /// <summary>
        /// リソースファイルからビットマップを取得
        /// </summary>
        /// <param name="key">オブジェクト得る際に利用するキー文字列</param>
        /// <returns>入力キーによってビットマップを戻します</returns>
        public System.Drawing.Bitmap GetBitmap(System.String key)
        {
            System.Object work = GetObject(key);
            if (false == CgInstanceUtil.IsNull(work))
            {
                // A resource of another type makes this cast throw InvalidCastException, which is
                // not caught here.
                return (System.Drawing.Bitmap)work;
            }
            return null;
        }
        /// <summary>
        /// リソースファイルからアイコンを取得
        /// </summary>
        /// <param name="key">オブジェクト得る際に利用するキー文字列</param>
        /// <returns>入力キーによってアイコンを戻します</returns>
        public System.Drawing.Icon GetIcon(System.String key)
        {
            System.Object work = GetObject(key);
            if (!CgInstanceUtil.IsNull(work))
            {
                // As with GetBitmap, a non-icon resource makes the cast throw.
                return (System.Drawing.Icon)work;
            }
            return null;
        }
        /// <summary>
        /// リソースファイルから文字列を取得
        /// </summary>
        /// <param name="key">オブジェクト得る際に利用するキー文字列</param>
        /// <returns>入力キーによって文字列を戻します</returns>
        public System.String GetString(System.String key)
        {
            System.String result = "";
            try
            {
                System.Resources.ResourceManager management = GetResourceManager();
                result = management.GetString(key, _cultureInfo);
                // Callers never get null: an unknown key or any failure gives an empty string. An
                // empty result therefore cannot distinguish a missing key from an empty value.
                result = (CgInstanceUtil.IsNull(result) ? "" : result);
            }
            catch (System.Exception)
            {
                //資源取得失敗時は空文字列を戻します
                result = "";
            }
            return result;
        }

        #region プライベート関数
        /// <summary>
        /// リソースファイル（基礎クラス）初期化処理
        /// </summary>
        /// <param name="path">リソースファイルパス</param>
        /// <param name="cultureInfo">文化固有値資源管理</param>
        private void InitializeInstance(string path, CultureInfo cultureInfo)
        {
            _path = path;
            _cultureInfo = cultureInfo;
        }

        /// <summary>
        /// 資源エンクロージャ
        /// </summary>
        /// <returns>資源エンクロージャ</returns>
        private ResourceManager GetResourceManager()
        {
            String directory = CgFileUtil.GetDirectory(_path);
            String basename = CgFileUtil.GetBaseName(_path);
            // A file-based manager looks in the directory for basename.resources and for culture
            // files such as basename.ja-JP.resources. The null argument keeps the default resource
            // set type.
            ResourceManager manager = ResourceManager.CreateFileBasedResourceManager(basename, directory, null);
            return manager;
        }
        #endregion
    }
}
