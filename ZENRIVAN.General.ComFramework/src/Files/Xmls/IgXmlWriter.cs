namespace ZENRIVAN.General.ComFramework.Files.Xmls
{
    using System;
    using System.Collections.Generic;
    using System.Xml;
    using ZENRIVAN.General.ComFramework.SubClasses.Systems;

    /// <summary>
    /// XmlのWriterのインタフェースを提供します。
    /// </summary>
    public interface IgXmlWriter : IDisposable, IgDisposable, IgFile
    {
        #region メソッド
        /// <summary>
        /// XMLファイルを開きます。
        /// </summary>
        /// <param name="formatting">フォーマットの種別。</param>
        /// <param name="indent">インデント数。</param>
        void Open(Formatting formatting, int indent);

        /// <summary>
        /// ファイルをクローズします。
        /// </summary>
        void Close();

        /// <summary>
        /// ルート要素の開始を書き込みます。
        /// </summary>
        /// <param name="root">ルートノードの名称。</param>
        void WriteStartRoot(string root);

        /// <summary>
        /// ルート要素の終了を書き込みます。
        /// </summary>
        void WriteEndRoot();


        /// <summary>
        /// 要素の開始を書き込みます。
        /// </summary>
        /// <param name="element">エレメント。</param>
        void WriteStartElement(string element);

        /// <summary>
        /// 要素の終了を書き込みます。
        /// </summary>
        void WriteEndElement();

        /// <summary>
        /// 属性を書き込みます。
        /// </summary>
        /// <param name="attribute">属性。</param>
        /// <param name="value">値。</param>
        void WriteAttribute(string attribute, string value);

        /// <summary>
        /// 要素を書き込みます。
        /// </summary>
        /// <param name="element">エレメント。</param>
        /// <param name="value">エレメントの値。</param>
        void WriteElement(string element, string value);

        /// <summary>
        /// 要素を書き込みます。
        /// </summary>
        /// <param name="element">エレメント。</param>
        /// <param name="attribute">属性。</param>
        /// <param name="value">値。</param>
        void WriteElement(string element, string attribute, string value);

        /// <summary>
        /// 要素を書き込みます。
        /// </summary>
        /// <param name="element">エレメント。</param>
        /// <param name="attribute1">属性。</param>
        /// <param name="value1">値。</param>
        /// <param name="attribute2">属性。</param>
        /// <param name="value2">値。</param>
        void WriteElement(string element, string attribute1, string value1, string attribute2, string value2);

        /// <summary>
        /// 要素を書き込みます。
        /// </summary>
        /// <param name="element">エレメント。</param>
        /// <param name="attributeValuePairs">属性値ペア。</param>
        void WriteElement(string element, List<KeyValuePair<string, string>> attributeValuePairs);

        #endregion
    }
}
