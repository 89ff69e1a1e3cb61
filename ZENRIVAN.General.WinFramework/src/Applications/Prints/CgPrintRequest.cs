/*
 * Concrete print request that passes its four values straight to AgPrintRequest, which stores them
 * unchanged for the life of the object. Its own initializer and finalizer do nothing.
 */
using System;
using ZENRIVAN.General.ComFramework.Utils;

namespace ZENRIVAN.General.WinFramework.Applications.Prints
{
    /// <summary>
    /// Use this type wherever an IgPrintRequest is needed, for instance for the CgPrintBaseForm
    /// constructor.
    /// </summary>
    public class CgPrintRequest : AgPrintRequest
    {
        #region CONSTRUCTION & DESTRUCTION

        /// <summary>
        /// 印刷要求子情報を生成する。
        /// </summary>
        /// <param name="executant">依頼者</param>
        /// <param name="printType">印刷型</param>
        /// <param name="printDocument">印刷文書</param>
        /// <param name="printArgs">印刷引数</param>
        public CgPrintRequest(object executant, Type printType, System.Drawing.Printing.PrintDocument printDocument, IgPrintArgs printArgs)
        : base(executant, printType, printDocument, printArgs)
        { InitializeInstance(); }

        /// <summary>
        /// ファイナライザ
        /// </summary>
        ~CgPrintRequest()
        { }

        #endregion


        #region METHOD

        /// <summary>
        /// インスタンスを初期化します。
        /// </summary>
        private void InitializeInstance()
        { }

        #endregion
    }
}
