/*
 * Loads an XML file into an XmlDocument, reads and changes node values by XPath, and writes the
 * document back to the inherited Path. IsOpen reflects only whether a document is held in memory,
 * because the file is closed again as soon as Open finishes loading. Value reads return null or a
 * supplied default instead of throwing, and updates return false on failure. GetNode(xpath), both
 * GetNodes overloads and Save let exceptions through. Changes made with SetValue stay in memory
 * until Save, and Close or Reopen discards them.
 */
using System;
using System.IO;
using System.Text;
using System.Xml;
using ZENRIVAN.General.ComFramework.Utils;

namespace ZENRIVAN.General.ComFramework.Files.Xmls
{
    /// <summary>
    /// Xml操作基礎クラス クラスの定義です
    /// </summary>
    public abstract class AgXmlOperator : AgFile, IgXmlOperator
    {
        #region 定数定義
        #endregion

        #region 変数定義
        /// <summary>
        /// Xml デキュメント管理
        /// </summary>
        System.Xml.XmlDocument _xmlDocument;
        #endregion

        /// <summary>
        /// Xml操作基礎クラスのコンストラクタ（機能概要）
        /// </summary>
        /// <remarks>
        /// 備考
        /// </remarks>
        /// <param name="path">ファイル名（フルパス）</param>
        protected AgXmlOperator(string path) : this(path, System.Text.Encoding.Default)
        {
        }
        /// <summary>
        /// Xml操作基礎クラスのコンストラクタ（機能概要）
        /// </summary>
        /// <remarks>
        /// 備考
        /// </remarks>
        /// <param name="path">ファイル名（フルパス）</param>
        /// <param name="encode">文字コード</param>
        protected AgXmlOperator(string path, System.Text.Encoding encode) : base(path, encode)
        {
            InitializeInstance();
        }

        #region デストラクタ
        ~AgXmlOperator()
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
        #region プロパティ
        /// <summary>
        /// ファイルオープン状態 の外部公開用のプロパティ
        /// </summary>
        public Boolean IsOpen
        {
            get
            {
                // Becomes true once a document has been loaded. Close sets it back to false by
                // dropping the document.
                return (false == CgInstanceUtil.IsNull(_xmlDocument));
            }
        }
        protected XmlDocument XmlDocument
        {
            get
            {
                return _xmlDocument;
            }
        }
        #endregion

        /// <summary>
        /// ファイルオープン処理
        /// </summary>
        public void Open()
        {
            // Calling Open while a document is loaded does nothing. Use Reopen to pick up changes
            // made to the file since the last load.
            if (false == IsOpen)
            {
                try
                {
                    using (StreamReader reader = new StreamReader(Path, Encode))
                    {
                        // The document is assigned before Load runs, so a failed Load would leave
                        // an empty document in the field. The catch clears it through Close so
                        // that IsOpen stays false.
                        _xmlDocument = new XmlDocument();
                        // With no resolver, Load does not fetch external resources such as a DTD
                        // or external entities referenced by the file.
                        _xmlDocument.XmlResolver = null;
                        // The using block closes the reader after loading, so the file is not held
                        // open while the document is in memory.
                        _xmlDocument.Load(reader);
                    }
                }
                catch (System.Exception)
                {
                    //失敗時の処理
                    Close();
                    throw;
                }
            }
        }
        /// <summary>
        /// ファイル再オープン処理
        /// </summary>
        public void Reopen()
        {
            // Dropping the document first makes the IsOpen check in Open fail, which forces a
            // fresh load. Unsaved changes are lost.
            Close();
            Open();
        }
        /// <summary>
        /// ファイルセーブ処理
        /// </summary>
        public void Save()
        {
            try
            {
                // XmlDocument.Save(string) is not given Encode. The output encoding therefore
                // comes from the document's XML declaration, or is UTF-8 when there is none.
                // Before Open the field is null and the call throws.
                _xmlDocument.Save(Path);
            }
            catch (System.Exception)
            {
                //失敗時の処理
                throw;
            }
        }
        /// <summary>
        /// ファイルクローズ処理
        /// </summary>
        public void Close()
        {
            // Only the in-memory document is dropped; no file handle is held at this point, and
            // unsaved edits are discarded.
            _xmlDocument = null;
        }

        #region ノードアドレス取得用処理
        /// <summary>
        /// ノード取得処理
        /// </summary>
        /// <param name="xpath">XPath（ドッット形式）</param>
        /// <returns>指定のノードを返却します</returns>
        public System.Xml.XmlNode GetNode(string xpath)
        {
            // Unlike the node overload, this one does not catch. An invalid expression throws
            // XPathException, and a call before Open throws because no document is held.
            return _xmlDocument.SelectSingleNode(xpath);
        }

        /// <summary>
        /// ノード取得処理
        /// </summary>
        /// <param name="node">起点となるノード</param>
        /// <param name="xpath">XPath（ドッット形式）</param>
        /// <returns>指定のノードを返却します</returns>
        public System.Xml.XmlNode GetNode(System.Xml.XmlNode node, string xpath)
        {
            XmlNode work = null;
            try
            {
                // Any failure, including a null node or an invalid expression, returns null here.
                work = node.SelectSingleNode(xpath);
            }
            catch (System.Exception)
            {
                work = null;
            }
            return work;
        }

        /// <summary>
        /// ノードリスト取得処理
        /// </summary>
        /// <param name="node">起点となるノード</param>
        /// <param name="xpath">XPath（ドッット形式）</param>
        /// <returns>指定のノードリストを返却します</returns>
        public System.Xml.XmlNodeList GetNodes(XmlNode node, String xpath)
        {
            // An invalid expression or a null node throws; an expression that matches nothing
            // returns an empty list.
            return node.SelectNodes(xpath);
        }
        /// <summary>
        /// ノードリスト取得処理
        /// </summary>
        /// <param name="xpath">XPath（ドッット形式）</param>
        /// <returns>指定のノードリストを返却します</returns>
        public System.Xml.XmlNodeList GetNodes(string xpath)
        {
            return _xmlDocument.SelectNodes(xpath);
        }
        #endregion

        #region ノードアドレスから文字列取得用処理
        /// <summary>
        /// 指定のノードから文字列を取得します
        /// </summary>
        /// <param name="node">起点となるノード</param>
        /// <param name="xpath">XPath（ドッット形式）</param>
        /// <returns>指定のノードの値を返却します</returns>
        public String GetValue(XmlNode node, String xpath)
        {
            String result = null;
            try
            {
                XmlNode work = node.SelectSingleNode(xpath);
                if (false == CgInstanceUtil.IsNull(work))
                {
                    // Value holds text only for attribute, text and similar nodes. For an element
                    // it is null, so the caller gets null and the default overloads fall back to
                    // def.
                    result = work.Value;
                }
            }
            catch (System.Exception)
            {
                result = null;
            }
            return result;
        }

        /// <summary>
        /// 指定のノードから文字列を取得します
        /// </summary>
        /// <param name="node">起点となるノードの基礎クラス</param>
        /// <param name="xpath">XPath（ドッット形式）</param>
        /// <param name="def">ノードの定義が無い場合に指定する初期値文字列</param>
        /// <returns>指定のノードの値を返却します</returns>
        public String GetValue(XmlNode node, String xpath, String def)
        {
            String result = GetValue(node, xpath);
            // For example, the xpath "Item[@key='Width']/@value" over an Item with value="800"
            // gives "800". A path that names the Item element itself yields null, so def is
            // returned.
            if (CgInstanceUtil.IsNull(result))
            {
                return def;
            }
            return result;
        }

        /// <summary>
        /// 指定のノードから文字列を取得します
        /// </summary>
        /// <param name="xpath">XPath（ドッット形式）</param>
        /// <returns>指定のノードから文字列を取得</returns>
        public String GetValue(String xpath)
        {
            String result = null;
            try
            {
                // Starting from the loaded document,
                // /Configuration/Window/Item[@key='Width']/@value returns that attribute's text.
                // With no document loaded, the call throws inside the try and null is returned.
                XmlNode work = _xmlDocument.SelectSingleNode(xpath);
                if (false == CgInstanceUtil.IsNull(work))
                {
                    result = work.Value;
                }
            }
            catch (System.Exception)
            {
                result = null;
            }
            return result;
        }
        /// <summary>
        /// 指定のノードから文字列を取得します
        /// </summary>
        /// <param name="xpath">XPath（ドッット形式）</param>
        /// <param name="def">ノードの定義が無い場合に指定する初期値文字列</param>
        /// <returns>指定のノードから文字列を取得</returns>
        public String GetValue(string xpath, string def)
        {
            // def is returned whenever GetValue(xpath) gives null: no match, an element node, no
            // loaded document, or an invalid expression.
            string result = GetValue(xpath);
            if (CgInstanceUtil.IsNull(result))
            {
                return def;
            }
            return result;
        }
        #endregion

        #region ノード更新用処理
        /// <summary>
        /// ノード更新処理
        /// </summary>
        /// <param name="node">起点となるノード</param>
        /// <param name="xpath">XPath（ドッット形式）</param>
        /// <param name="value">更新値文字列</param>
        /// <returns>指定のノードを持っているかを判定し、ノードを持っている場合のみノード更新して、正常終了かを戻します</returns>
        public Boolean SetValue(XmlNode node, String xpath, String value)
        {
            Boolean result = false;
            try
            {
                XmlNode work = node.SelectSingleNode(xpath);
                // Only an existing node is updated; nothing is created, so a missing node gives
                // false.
                result = (false == CgInstanceUtil.IsNull(work));
                if (result)
                {
                    // Setting Value on an element throws InvalidOperationException, which the
                    // catch turns into false. Target an attribute or text node instead.
                    work.Value = value;
                }
            }
            catch (System.Exception)
            {
                result = false;
            }
            return result;
        }
        /// <summary>
        /// ノード更新処理
        /// </summary>
        /// <param name="xpath">XPath文字列（ドット形式、スペース区切り）</param>
        /// <param name="value">更新値文字列</param>
        /// <returns>指定のノードを持っているかを判定し、ノードを持っている場合のみノード更新して、正常終了かを戻します</returns>
        public Boolean SetValue(String xpath, String value)
        {
            Boolean result = false;
            try
            {
                // Works on the loaded document; before Open the selection throws and the result is
                // false. A successful change stays in memory until Save.
                XmlNode work = _xmlDocument.SelectSingleNode(xpath);
                result = (false == CgInstanceUtil.IsNull(work));
                if (result)
                {
                    work.Value = value;
                }
            }
            catch (System.Exception)
            {
                result = false;
            }
            return result;
        }
        #endregion

        #region プライベート関数
        /// <summary>
        /// Xml操作基礎クラス初期化処理
        /// </summary>
        private void InitializeInstance()
        {
            _xmlDocument = null;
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
