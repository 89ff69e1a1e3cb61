/*
 * Stores configuration values as Item elements with key and value attributes inside per-section
 * elements under a Configuration root, and reads or updates them through XPath. Construction
 * builds two helpers on the inherited Path and Encode: an operator that edits a loaded document in
 * memory, and a writer that streams a new file. Derived classes reach both helpers through
 * protected properties. Lookups and updates go through the operator. The WriteStartRoot,
 * WriteStartSection, WriteItem, WriteEndSection and WriteEndRoot calls go to the writer and must
 * be made in nesting order. Disposal releases both helpers before the base clears the path and
 * encoding.
 */
using System.Text;
using ZENRIVAN.General.ComFramework.Files.Xmls;
using ZENRIVAN.General.ComFramework.Utils;

namespace ZENRIVAN.General.ComFramework.Configurations
{
    /// <summary>
    /// XMLライタ設定ファイルのための基礎クラス クラスの定義です
    /// </summary>
    public abstract class AgXmlConfiguration : AgConfiguration, IgXmlConfiguration
    {
        #region 定数定義
        /// <summary>
        /// ルート要素
        /// </summary>
        private const string _ROOT = "Configuration";

        /// <summary>
        /// 要素
        /// </summary>
        private const string _ITEM = "Item";

        /// <summary>
        /// キー属性
        /// </summary>
        private const string _KEY = "key";

        /// <summary>
        /// 値属性
        /// </summary>
        private const string _VALUE = "value";

        /// <summary>
        /// XPath /Configuration/{0}/Item[@key='{1}']/@value
        /// </summary>
        private const string _XPATH_FORMAT_VALUE = "/Configuration/{0}/Item[@key='{1}']/@value";
        #endregion

        #region 変数定義
        /// <summary>
        /// Xmlファイル読み込み
        /// </summary>
        private IgXmlOperator _xmlOperator;

        /// <summary>
        /// Xmlファイル書き出し
        /// </summary>
        private IgXmlWriter _xmlWriter;
        #endregion

        /// <summary>
        /// XMLライタ設定ファイルのための基礎クラスのコンストラクタ（機能概要）
        /// </summary>
        /// <remarks>
        /// 備考
        /// </remarks>
        /// <param name="path">ファイル名（フルパス）</param>
        protected AgXmlConfiguration(string path) : this(path, System.Text.Encoding.Default)
        {
        }
        /// <summary>
        /// XMLライタ設定ファイルのための基礎クラスのコンストラクタ（機能概要）
        /// </summary>
        /// <remarks>
        /// 備考
        /// </remarks>
        /// <param name="path">ファイル名（フルパス）</param>
        /// <param name="encode">文字コード</param>
        protected AgXmlConfiguration(string path, System.Text.Encoding encode) : base(path, encode)
        {
            // This runs after the base constructor has stored Path and Encode, which the helper
            // factories read. Creating the helpers only builds them and does not open the file.
            InitializeInstance();
        }
        /// <summary>
        /// XMLライタ設定ファイルのための基礎クラスのコンストラクタ（機能概要）
        /// </summary>
        /// <remarks>
        /// 備考
        /// </remarks>
        /// <param name="source">複製元オブジェクト</param>
        protected AgXmlConfiguration(AgXmlConfiguration source) : base(source)
        {
            // The base constructor has already copied the source's path and encoding. The copy
            // therefore gets its own new operator and writer built from those values rather than
            // sharing the source's instances, and neither starts open.
            CloneInstance(source);
        }

        #region デストラクタ
        /// <summary>
        /// C# chains finalizers, so the base finalizers also call Dispose(false) after this one.
        /// The disposed flag kept by AgDisposable lets only the first call do any work.
        /// </summary>
        ~AgXmlConfiguration()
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
            // Only an explicit Dispose releases the helper objects. During finalization they may
            // already have been finalized themselves, so they are left alone.
            if (disposing)
            {
                TerminateInstance();
            }

            // Calling the base last keeps Path and Encode set while the helpers are released; the
            // base clears them afterwards.
            base.DisposeCore(disposing);
        }
        #endregion
        /// <summary>
        /// This class itself never opens, loads or saves the document, so derived classes do that
        /// through this property.
        /// </summary>
        protected IgXmlOperator XmlOperator
        {
            get
            {
                return _xmlOperator;
            }
        }
        /// <summary>
        /// The writer is also created unopened. Its Open must be called through this property
        /// before the Write methods below, otherwise they reach a null XmlTextWriter.
        /// </summary>
        protected IgXmlWriter XmlWriter
        {
            get
            {
                return _xmlWriter;
            }
        }
        /// <summary>
        /// ライタ設定ファイル情報の生成処理（ルート要素開始）
        /// </summary>
        public void WriteStartRoot()
        {
            // Writes the XML declaration and the Configuration start tag, so this must be the
            // first write after the writer is opened.
            _xmlWriter.WriteStartRoot(_ROOT);
        }
        /// <summary>
        /// ライタ設定ファイル情報の生成処理（ルート要素終了）
        /// </summary>
        public void WriteEndRoot()
        {
            _xmlWriter.WriteEndRoot();
        }
        /// <summary>
        /// ライタ設定ファイル情報の生成処理（セクション要素開始）
        /// </summary>
        /// <param name="section">タグ名文字列</param>
        public void WriteStartSection(string section)
        {
            // The section name becomes the element name exactly as given. Calling this again
            // before WriteEndSection nests one section inside another.
            _xmlWriter.WriteStartElement(section);
        }
        /// <summary>
        /// ライタ設定ファイル情報の生成処理（セクション要素終了）
        /// </summary>
        public void WriteEndSection()
        {
            _xmlWriter.WriteEndElement();
        }
        /// <summary>
        /// ライタ設定ファイル情報の生成処理
        /// </summary>
        /// <param name="key">キー文字列</param>
        /// <param name="value">値</param>
        public void WriteItem(string key, int value)
        {
            WriteItem(key, CgConvertUtil.ToString(value));
        }
        /// <summary>
        /// ライタ設定ファイル情報の生成処理
        /// </summary>
        /// <param name="key">キー文字列</param>
        /// <param name="value">値文字列</param>
        public void WriteItem(string key, string value)
        {
            // Each item is one empty element whose attributes hold the key and the value. For
            // example, inside WriteStartSection("Window"), WriteItem("Width", "800") writes <Item
            // key="Width" value="800" />, which is the shape GetValue's XPath looks for.
            _xmlWriter.WriteElement(_ITEM, _KEY, key, _VALUE, value);
        }
        /// <summary>
        /// ライタ設定ファイルから文字列の取得処理
        /// </summary>
        /// <param name="section">タグに対するパス</param>
        /// <param name="key">キー文字列</param>
        /// <param name="def">値がない場合に指定する初期値</param>
        /// <returns>取得文字列</returns>
        public sealed override string GetValue(string section, string key, string def)
        {
            // For section "Window" and key "Width" the path is
            // /Configuration/Window/Item[@key='Width']/@value. The section text is inserted
            // unchanged, so "Window/Size" reaches a nested element. The inherited int overload
            // also lands here, because it calls this virtual method.
            string work = string.Format(_XPATH_FORMAT_VALUE, section, key);
            // The operator returns def when no attribute matches, when no document is loaded, or
            // when the selection throws, so a missing entry does not raise an exception here.
            return _xmlOperator.GetValue(work, def);
        }

        /// <summary>
        /// ライタ設定ファイルへの文字列の保持処理
        /// </summary>
        /// <param name="section">タグに対するパス</param>
        /// <param name="key">キー文字列</param>
        /// <param name="value">値</param>
        /// <returns>保持結果</returns>
        public sealed override bool SetValue(string section, string key, string value)
        {
            // Uses the same path as GetValue. Only an existing value attribute in the loaded
            // document is changed; the call returns false if the attribute is absent, so new items
            // must be produced with the Write methods. The change reaches disk only when the
            // operator saves.
            string work = string.Format(_XPATH_FORMAT_VALUE, section, key);
            return _xmlOperator.SetValue(work, value);
        }

        #region プライベート関数
        /// <summary>
        /// XMLライタ設定ファイル初期化処理
        /// </summary>
        private void InitializeInstance()
        {
            _xmlOperator = CreateXmlOperator();
            _xmlWriter = CreateXmlWriter();
        }

        /// <summary>
        /// 複製元オブジェクトから複製「先」へと再初期化を行う処理メソッド
        /// </summary>
        /// <param name="source">複製元オブジェクト</param>
        private void CloneInstance(AgXmlConfiguration source)
        {
            _xmlOperator = CreateXmlOperator();
            _xmlWriter = CreateXmlWriter();
        }

        /// <summary>
        /// 後始末処理メソッド
        /// </summary>
        private void TerminateInstance()
        {
            DisposeXmlOperator();
            DisposeXmlWriter();
        }

        /// <summary>
        /// エンクロージャ生成用メソッド
        /// </summary>
        /// <returns>エンクロージャ</returns>
        private IgXmlOperator CreateXmlOperator()
        {
            IgXmlOperator enclosure = new CgXmlOperator(Path, Encode);
            return enclosure;
        }

        /// <summary>
        /// ライタ設定Xmlへの書き込み処理生成用メソッド
        /// </summary>
        /// <returns>エンクロージャ</returns>
        private IgXmlWriter CreateXmlWriter()
        {
            IgXmlWriter enclosure = new CgXmlWriter(Path, Encode);
            return enclosure;
        }

        /// <summary>
        /// エンクロージャ破棄用メソッド
        /// </summary>
        private void DisposeXmlOperator()
        {
            // The helper is disposed only when CgInstanceUtil.IsAlived accepts it. The field is
            // cleared either way, so the property returns null afterwards.
            if (CgInstanceUtil.IsAlived(_xmlOperator))
            {
                _xmlOperator.Dispose();
            }
            _xmlOperator = null;
        }

        /// <summary>
        /// エンクロージャ破棄用メソッド
        /// </summary>
        private void DisposeXmlWriter()
        {
            if (CgInstanceUtil.IsAlived(_xmlWriter))
            {
                _xmlWriter.Dispose();
            }
            _xmlWriter = null;
        }
        #endregion
    }
}
