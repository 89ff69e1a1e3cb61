/*
 * Writes a new XML file in sequence through an XmlTextWriter created on the inherited Path and
 * Encode. Open creates or overwrites the file and sets the layout. WriteStartRoot, then nested
 * start and end elements with attributes or single values, then WriteEndRoot must follow in
 * document order. Close or Dispose flushes and releases the file. Each write method calls straight
 * into the writer, so calling one before Open, or out of order, throws from XmlTextWriter.
 */
using System.Text;
using System.IO;
using System.Xml;
using System.Collections.Generic;
using ZENRIVAN.General.ComFramework.Utils;

namespace ZENRIVAN.General.ComFramework.Files.Xmls
{
    /// <summary>
    /// Xmlファイル出力用ストリーム基礎クラス クラスの定義です
    /// </summary>
    public abstract class AgXmlWriter : AgFile, IgXmlWriter
    {
        #region 定数定義
        #endregion

        #region 変数定義
        /// <summary>
        /// Xmlファイル出力用ストリーム
        /// </summary>
        System.Xml.XmlTextWriter _xmlTextWriter;
        #endregion

        /// <summary>
        /// Xmlファイル出力用ストリームのコンストラクタ（機能概要）
        /// </summary>
        /// <remarks>
        /// 備考
        /// </remarks>
        /// <param name="path">ファイル名（フルパス）</param>
        protected AgXmlWriter(string path) : this(path, System.Text.Encoding.Default)
        {
        }
        /// <summary>
        /// Xmlファイル出力用ストリームのコンストラクタ（機能概要）
        /// </summary>
        /// <remarks>
        /// 備考
        /// </remarks>
        /// <param name="path">ファイル名（フルパス）</param>
        /// <param name="encode">文字コード</param>
        protected AgXmlWriter(string path, System.Text.Encoding encode) : base(path, encode)
        {
            InitializeInstance();
        }

        #region デストラクタ
        ~AgXmlWriter()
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
                TerminateInstance();
            }

            base.DisposeCore(disposing);
        }
        #endregion
        protected XmlTextWriter Writer
        {
            get
            {
                return _xmlTextWriter;
            }
        }
        /// <summary>
        /// ファイルオープン処理
        /// </summary>
        /// <param name="formatting">Xmlテキストフォーマット用</param>
        /// <param name="indent">インデント設定</param>
        public void Open(Formatting formatting, int indent)
        {
            try
            {
                // Creating the writer creates the file, or truncates an existing one, before
                // anything is written.
                _xmlTextWriter = new XmlTextWriter(Path, Encode);
                _xmlTextWriter.Formatting = formatting;
                // Indentation counts indent characters per nesting level and applies only with
                // Formatting.Indented. A negative value throws after the file has already been
                // created, and the catch closes that writer.
                _xmlTextWriter.Indentation = indent;
            }
            catch (System.Exception)
            {
                //失敗時の処理
                Close();
                throw;
            }
        }
        /// <summary>
        /// ファイルクローズ処理
        /// </summary>
        public void Close()
        {
            //ストリーム利用中の場合ののみクローズを行う
            if (false == CgInstanceUtil.IsNull(_xmlTextWriter))
            {
                // Closing flushes buffered output and closes the file. Clearing the field makes
                // repeated calls harmless.
                _xmlTextWriter.Close();
                _xmlTextWriter = null;
            }
        }
        /// <summary>
        /// 開始ルート要素書き込み処理
        /// </summary>
        /// <param name="root">ルート要素</param>
        public void WriteStartRoot(string root)
        {
            // The declaration must come before any element, so this is the first call after Open.
            _xmlTextWriter.WriteStartDocument();
            _xmlTextWriter.WriteStartElement(root);
        }
        /// <summary>
        /// 終了ルート要素書き込み処理
        /// </summary>
        public void WriteEndRoot()
        {
            _xmlTextWriter.WriteEndElement();
            // WriteEndDocument also closes any elements still open before it ends the document.
            _xmlTextWriter.WriteEndDocument();
        }
        /// <summary>
        /// 開始要素書き込み処理
        /// </summary>
        /// <param name="element">書き込み文字列</param>
        public void WriteStartElement(string element)
        {
            // Attributes for this element must be written before any content or child element.
            _xmlTextWriter.WriteStartElement(element);
        }
        /// <summary>
        /// 終了要素書き込み処理
        /// </summary>
        public void WriteEndElement()
        {
            _xmlTextWriter.WriteEndElement();
        }
        /// <summary>
        /// 属性書き込み処理
        /// </summary>
        /// <param name="attribute">属性</param>
        /// <param name="value">属性値</param>
        public void WriteAttribute(string attribute, string value)
        {
            // Valid only directly after a start element and before any of its content.
            _xmlTextWriter.WriteAttributeString(attribute, value);
        }
        /// <summary>
        /// 要素書き込み処理
        /// </summary>
        /// <param name="element">要素</param>
        /// <param name="value">要素値</param>
        public void WriteElement(string element, string value)
        {
            _xmlTextWriter.WriteStartElement(element);
            // WriteValue escapes characters such as < and &, so WriteElement("Name", "a&b") writes
            // <Name>a&amp;b</Name>.
            _xmlTextWriter.WriteValue(value);
            _xmlTextWriter.WriteEndElement();
        }
        /// <summary>
        /// 要素書き込み処理
        /// </summary>
        /// <param name="element">要素</param>
        /// <param name="attribute">属性</param>
        /// <param name="value">属性値</param>
        public void WriteElement(string element, string attribute, string value)
        {
            _xmlTextWriter.WriteStartElement(element);
            _xmlTextWriter.WriteAttributeString(attribute, value);
            // An element that has only attributes is closed in the short form, for example <Item
            // key="k" />.
            _xmlTextWriter.WriteEndElement();
        }
        /// <summary>
        /// 要素書き込み処理
        /// </summary>
        /// <param name="element">要素</param>
        /// <param name="attribute1">属性１</param>
        /// <param name="value1">属性値１</param>
        /// <param name="attribute2">属性２</param>
        /// <param name="value2">属性値２</param>
        public void WriteElement(string element, string attribute1, string value1, string attribute2, string value2)
        {
            _xmlTextWriter.WriteStartElement(element);
            _xmlTextWriter.WriteAttributeString(attribute1, value1);
            // Called with "Item", "key", "Width", "value", "800", this writes <Item key="Width"
            // value="800" />.
            _xmlTextWriter.WriteAttributeString(attribute2, value2);
            _xmlTextWriter.WriteEndElement();
        }
        /// <summary>
        /// 要素書き込み処理
        /// </summary>
        /// <param name="element">要素</param>
        /// <param name="attributeValuePairs">属性・属性値ペア</param>
        public void WriteElement(string element, List<KeyValuePair<string, string>> attributeValuePairs)
        {
            List<KeyValuePair<string, string>> work = attributeValuePairs;
            _xmlTextWriter.WriteStartElement(element);

            int count = work.Count;
            for (int i = 0; i < count; i++)
            {
                KeyValuePair<string, string> pair = work[i];
                // Attributes are written in list order, with each pair giving the attribute name
                // and its value. An empty list writes an element with no attributes.
                _xmlTextWriter.WriteAttributeString(pair.Key, pair.Value);
            }
            _xmlTextWriter.WriteEndElement();
        }

        #region プライベート関数
        /// <summary>
        /// Xmlライタ初期化処理
        /// </summary>
        private void InitializeInstance()
        {
            _xmlTextWriter = null;
        }

        /// <summary>
        /// 後始末処理メソッド
        /// </summary>
        private void TerminateInstance()
        {
            Close();
        }
        #endregion
    }
}
