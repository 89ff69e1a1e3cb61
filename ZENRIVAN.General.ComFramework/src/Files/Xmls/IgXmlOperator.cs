namespace ZENRIVAN.General.ComFramework.Files.Xmls
{
    using System;
    using System.Xml;
    using ZENRIVAN.General.ComFramework.SubClasses.Systems;
    using ZENRIVAN.General.ComFramework.Files;

    /// <summary>
    /// Xml内包クラスの定義を提供します。
    /// </summary>
    public interface IgXmlOperator : System.IDisposable, IgDisposable, IgFile
    {
        #region プロパティ

        /// <summary>
        /// ファイルのオープン状態を取得します。
        /// </summary>
        bool IsOpen { get; }

        #endregion

        #region メソッド

        /// <summary>
        /// ファイルをオープンします。
        /// </summary>
        void Open();

        /// <summary>
        /// ファイルを再度オープンします。
        /// </summary>
        void Reopen();

        /// <summary>
        /// ファイルをセーブします。
        /// </summary>
        void Save();

        /// <summary>
        /// ファイルをクローズします。
        /// </summary>
        void Close();

        /// <summary>
        /// 指定したXpathの指すノードを取得します。
        /// </summary>
        /// <param name="xpath">ノードのXpath。</param>
        /// <returns>ノード。</returns>
        XmlNode GetNode(string xpath);

        /// <summary>
        /// 指定したノードからXpathの指すノードを取得します。
        /// </summary>
        /// <param name="node">基点となるノード。</param>
        /// <param name="xpath">ノードのXpath。</param>
        /// <returns>ノード。</returns>
        XmlNode GetNode(XmlNode node, string xpath);

        /// <summary>
        /// 指定したノードからXpathの指すノード一覧を取得します。
        /// </summary>
        /// <param name="node">基点となるノード。</param>
        /// <param name="xpath">ノードのXpath。</param>
        /// <returns>ノード一覧。</returns>
        XmlNodeList GetNodes(XmlNode node, string xpath);

        /// <summary>
        /// 指定したXpathの指すノード一覧を取得します。
        /// </summary>
        /// <param name="xpath">ノードのXpath。</param>
        /// <returns>ノード一覧。</returns>
        XmlNodeList GetNodes(string xpath);

        /// <summary>
        /// 指定したノードからXpathの指すノードの値を取得します。
        /// </summary>
        /// <param name="node">基点となるノード。</param>
        /// <param name="xpath">ノードのXpath。</param>
        /// <returns>ノードの値。</returns>
        string GetValue(XmlNode node, string xpath);

        /// <summary>
        /// 指定したノードからXpathの指すノードの値を取得します。
        /// </summary>
        /// <param name="node">基点となるノード。</param>
        /// <param name="xpath">ノードのXpath。</param>
        /// <param name="def">デフォルト値。</param>
        /// <returns>ノードの値。</returns>
        string GetValue(XmlNode node, string xpath, string def);

        /// <summary>
        /// 指定したXpathのノードから取得する値を返却します。
        /// </summary>
        /// <param name="xpath">ノードのXpath。</param>
        /// <returns>値。</returns>
        string GetValue(string xpath);

        /// <summary>
        /// 指定したXpathのノードから取得する値を返却します。
        /// </summary>
        /// <param name="xpath">ノードのXpath。</param>
        /// <param name="def">デフォルト値。</param>
        /// <returns>値。</returns>
        string GetValue(string xpath, string def);

        /// <summary>
        /// 指定したノードからXpathの指すノードの値を書き換えます。
        /// </summary>
        /// <param name="node">基点となるノード。</param>
        /// <param name="xpath">ノードのXpath。</param>
        /// <param name="value">ノードの値。</param>
        /// <returns>呼び出し結果。成功した場合はtrue、それ以外はfalse。</returns>
        bool SetValue(XmlNode node, string xpath, string value);

        /// <summary>
        /// 指定したXpathのノードに値を書き込みます。
        /// </summary>
        /// <param name="xpath">ノードのXpath。</param>
        /// <param name="value">値。</param>
        /// <returns>呼び出し結果。成功した場合はtrue、それ以外はfalse。</returns>
        bool SetValue(string xpath, string value);

        #endregion
    }
}
